/*
 * Three entry points run on an emulated CPU context and memory, and each step is mirrored into the
 * PGXP tracker when CpuTracking is on. func_80102CB0_stage4 starts inside an 80-byte frame that
 * already exists. It fills halfword fields of a stack block at SP+0x10 three times, using a value
 * at S0+0x54 and two stack halfwords, and calls GsSortFastSprite after each fill. It then restores
 * RA and S0–S2 and pops that frame. func_80102D9C_stage4 builds its own 48-byte frame, copies 12
 * bytes to the stack, calls func_80028638, adjusts the two words it reads back and passes them to
 * func_80011E9C, while func_80102DFC_stage4 enters that same frame partway and runs only the final
 * call and epilogue.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage4 {
    /// <summary>
    /// Never allocates a frame, so the caller must already have lowered SP by 80 and saved S0, S1,
    /// S2 and RA at SP+0x40, 0x44, 0x48 and 0x4C, because those slots are reloaded and 80 is added
    /// to SP on exit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102CB0_stage4(CpuContext c, IMemory m) {
        // The memory passed in must be a PSMemory, or this cast throws.
        PSMemory e = (PSMemory)m;
        uint ADDRESS_v0 = c.V0;
        uint ADDRESS_v1 = c.V1;
        // The entry sum of V0 and V1 becomes the halfword at SP+0x16, and the store cast keeps
        // only its low 16 bits.
        c.V0 = ADDRESS_v0 + ADDRESS_v1;
        // Each PgxpCpu call repeats the operation just done for the tracker, using MIPS register
        // numbers (2 V0, 3 V1, 4 A0, 17 S1, 18 S2, 29 SP, 31 RA).
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ADDRESS_v0, ADDRESS_v1);
        e.WriteU16(c.SP + 0x16, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x16, c.V0);
        // SP+0x18 and SP+0x1A both take the low half of S1, and they are written again before
        // every sprite call below so each call finds them set even if an earlier call changed the
        // block.
        e.WriteU16(c.SP + 0x18, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x18, c.S1);
        e.WriteU16(c.SP + 0x1A, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x1A, c.S1);
        // RA is set to the return address the emulated call would use, for callee code that saves
        // or reads it.
        c.RA = 0x80102CC4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // This first call uses A0, A1 and A2 exactly as they stood on entry, while the later two
        // calls set A0 to SP+0x10, A1 to S2 and A2 to 0x10 explicitly.
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Second fill, with v the halfword at S0+0x54, sets SP+0x14 to [SP+0x38] minus ((v >> 3) +
        // 6), so for v = 32 it is [SP+0x38] - 10.
        c.V0 = e.ReadU16(c.S0 + 0x54);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 +0x54, c.V0);
        c.V1 = e.ReadU16(c.SP + 0x38);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x38, c.V1);
        uint ADDRESS_v0_0 = c.V0;
        c.V0 = c.V0 >> 3;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, ADDRESS_v0_0);
        uint ADDRESS_v0_1 = c.V0;
        c.V0 = c.V0 + 6;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 6, c.V0, ADDRESS_v0_1);
        uint ADDRESS_v1_0 = c.V1;
        uint ADDRESS_v0_2 = c.V0;
        c.V1 = c.V1 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, ADDRESS_v1_0, ADDRESS_v0_2);
        e.WriteU16(c.SP + 0x14, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x14, c.V1);
        c.V0 = e.ReadU16(c.S0 + 0x54);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x54, c.V0);
        uint ADDRESS_a0_0 = c.V0;
        uint ADDRESS_a0_1 = c.V0;
        // Squares v into HI:LO and uses only LO, so a square beyond the signed 32-bit range reads
        // back as negative.
        long hilo_0 = (long)((int)ADDRESS_a0_0) * ((int)ADDRESS_a0_1);
        c.LO = (uint)hilo_0; c.HI = (uint)(hilo_0 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, ADDRESS_a0_0, ADDRESS_a0_1, true);
        c.V0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
        uint ADDRESS_t2;
        // A negative value gets 15 added before the arithmetic shift by 4, so the shift rounds
        // toward zero like signed division by 16: -20 becomes -5 and shifts to -1, where shifting
        // -20 alone would give -2.
        if ((int)c.V0 >= 0){
            ADDRESS_t2 = c.SP;
            c.A0 = c.SP + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, ADDRESS_t2);
            
        } else {
            uint ADDRESS_t2_0 = c.SP;
            c.A0 = c.SP + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, ADDRESS_t2_0);
            
            uint ADDRESS_v0_3 = c.V0;
            c.V0 = c.V0 + 0xF;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 15, c.V0, ADDRESS_v0_3);
        }
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        c.A2 = 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        uint ADDRESS_v0_4 = c.V0;
        c.V0 = (uint)((int) c.V0 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, ADDRESS_v0_4);
        // SP+0x16 becomes [SP+0x3C] + v*v/16 - 8, so for v = 32 it is 1024/16 - 8 = 56 above
        // [SP+0x3C].
        c.V1 = e.ReadU16(c.SP + 0x3C);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x3C, c.V1);
        uint ADDRESS_v0_5 = c.V0;
        c.V0 = c.V0 - 8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, ADDRESS_v0_5);
        e.WriteU16(c.SP + 0x18, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x18, c.S1);
        e.WriteU16(c.SP + 0x1A, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x1A, c.S1);
        uint ADDRESS_v1_1 = c.V1;
        uint ADDRESS_v0_6 = c.V0;
        c.V1 = ADDRESS_v1_1 + ADDRESS_v0_6;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, ADDRESS_v1_1, ADDRESS_v0_6);
        e.WriteU16(c.SP + 0x16, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x16, c.V1);
        c.RA = 0x80102D20;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Third fill sets SP+0x14 to [SP+0x38] + (v >> 3) - 6, so for v = 32 it is [SP+0x38] - 2.
        c.V0 = e.ReadU16(c.S0 + 0x54);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 0x54, c.V0);
        c.V1 = e.ReadU16(c.SP + 0x38);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x38, c.V1);
        uint ADDRESS_v0_7 = c.V0;
        c.V0 = c.V0 >> 3;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, ADDRESS_v0_7);
        uint ADDRESS_v0_8 = c.V0;
        c.V0 = c.V0 - 6;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -6, c.V0, ADDRESS_v0_8);
        uint ADDRESS_v1_2 = c.V1;
        uint ADDRESS_v0_9 = c.V0;
        c.V1 = ADDRESS_v1_2 + ADDRESS_v0_9;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, ADDRESS_v1_2, ADDRESS_v0_9);
        e.WriteU16(c.SP + 0x14, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x14, c.V1);
        c.V1 = e.ReadU16(c.S0 + 0x54);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 0x54, c.V1);
        uint ADDRESS_a0_2 = c.V1;
        uint ADDRESS_a0_3 = c.V1;
        long hilo_1 = (long)((int)ADDRESS_a0_2) * ((int)ADDRESS_a0_3);
        c.LO = (uint)hilo_1; c.HI = (uint)(hilo_1 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 3, c.HI, c.LO, ADDRESS_a0_2, ADDRESS_a0_3, true);
        c.V0 = e.ReadU16(c.SP + 0x3C);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x3C, c.V0);
        
        // T0 = [SP+0x3C] - 8 is set the same way in both branches, and only a negative product
        // also gets the rounding bias of 15 in A3.
        c.A3 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
        uint ADDRESS_t1;
        if ((int)c.A3 >= 0){
            ADDRESS_t1 = c.V0;
            c.T0 = c.V0 - 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -8, c.T0, ADDRESS_t1);
            
        } else {
            uint ADDRESS_t1_0 = c.V0;
            c.T0 = c.V0 - 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -8, c.T0, ADDRESS_t1_0);
            
            uint ADDRESS_a3 = c.A3;
            c.A3 = c.A3 + 0xF;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 15, c.A3, ADDRESS_a3);
        }
        uint ADDRESS_t2_1 = c.SP;
            c.A0 = c.SP + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, ADDRESS_t2_1);
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        c.A2 = 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        uint ADDRESS_a3_0 = c.A3;
        // SP+0x16 becomes [SP+0x3C] - 8 + v*v/16 + (v >> 3), so for v = 32 it is [SP+0x3C] + 60.
        c.V0 = (uint)((int) c.A3 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 4, c.V0, ADDRESS_a3_0);
        uint ADDRESS_t0_0 = c.T0;
        uint ADDRESS_v0_10 = c.V0;
        c.V0 = ADDRESS_t0_0 + ADDRESS_v0_10;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 8, 2, c.V0, ADDRESS_t0_0, ADDRESS_v0_10);
        uint ADDRESS_v1_3 = c.V1;
        c.V1 = c.V1 >> 3;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 3, c.V1, ADDRESS_v1_3);
        uint ADDRESS_v0_11 = c.V0;
        uint ADDRESS_v1_4 = c.V1;
        c.V0 = ADDRESS_v0_11 + ADDRESS_v1_4;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ADDRESS_v0_11, ADDRESS_v1_4);
        e.WriteU16(c.SP + 0x16, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x16, c.V0);
        e.WriteU16(c.SP + 0x18, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x18, c.S1);
        e.WriteU16(c.SP + 0x1A, (ushort)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x1A, c.S1);
        c.RA = 0x80102D84;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // The epilogue reloads the registers the caller saved and releases the 80-byte frame, and
        // it must come after the calls because they use S1 and S2.
        c.RA = e.ReadU32(c.SP + 0x4C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x4C, c.RA);
        c.S2 = e.ReadU32(c.SP + 0x48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x48, c.S2);
        c.S1 = e.ReadU32(c.SP + 0x44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x44, c.S1);
        c.S0 = e.ReadU32(c.SP + 0x40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x40, c.S0);
        uint ADDRESS_sp_0 = c.SP;
        c.SP = c.SP+80;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, ADDRESS_sp_0);
        return;
    }

    /// <summary>
    /// Reserves 48 bytes, keeps RA at SP+0x28 and needs A1 to hold an address whose words at +0x68
    /// and +0x6C become the first call's A0 and A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102D9C_stage4(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        uint ADDRESS_sp_0 = c.SP;
        c.SP = c.SP - 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, ADDRESS_sp_0);
        uint ADDRESS_sp_1 = c.SP;
        c.A2 = c.SP + 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 32, c.A2, ADDRESS_sp_1);
        // T2 = 0x80100024 is the source address of the 12 bytes copied below.
        c.V0 = 0x80100000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        e.WriteU32(c.SP + 0x28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x28, c.RA);
        uint ADDRESS_v0_0 = c.V0;
        c.T2 = c.V0 + 0x24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, 36, c.T2, ADDRESS_v0_0);
        // Each ReadWordLeft/ReadWordRight pair builds one 32-bit word from an address that need
        // not be word-aligned, and the tracker only marks V1, T0 and T1 invalidated here.
        c.V1 = e.ReadWordLeft(c.V1, c.T2 + 0x3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V1 = e.ReadWordRight(c.V1, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.T0 = e.ReadWordLeft(c.T0, c.T2 + 0x7);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = e.ReadWordRight(c.T0, c.T2 + 0x4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = e.ReadWordLeft(c.T1, c.T2 + 0xB);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = e.ReadWordRight(c.T1, c.T2 + 0x8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        // The matching partial stores place the three words at SP+0x10..0x1B, the block later
        // passed as A0 to func_80011E9C.
        e.WriteWordLeft(c.SP + 0x13, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x13, c.V1);
        e.WriteWordRight(c.SP + 0x10, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x10, c.V1);
        e.WriteWordLeft(c.SP + 0x17, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x17, c.T0);
        e.WriteWordRight(c.SP + 0x14, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x14, c.T0);
        e.WriteWordLeft(c.SP + 0x1B, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1B, c.T1);
        e.WriteWordRight(c.SP + 0x18, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x18, c.T1);
        c.A0 = e.ReadU32(c.A1 + 0x68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 0x68, c.A0);
        // The second address is computed before the load overwrites A1, because it depends on A1's
        // entry value.
        uint address = c.A1 + 0x6C;
        c.A1 = e.ReadU32(address);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, address, c.A1);
        uint ADDRESS_sp_2 = c.SP;
        // A2 = SP+0x20 and A3 = SP+0x24 are passed as pointers, and the words read back from those
        // slots after the call feed the next call.
        c.A3 = c.SP + 0x24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 36, c.A3, ADDRESS_sp_2);
        c.RA = 0x80102DF0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        uint ADDRESS_sp_3 = c.SP;
        c.A0 = c.SP + 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, ADDRESS_sp_3);
        c.A3 = 0x8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.A1 = e.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x20, c.A1);
        c.A2 = e.ReadU32(c.SP + 0x24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP +0x24, c.A2);
        uint ADDRESS_a1 = c.A1;
        // Both words move by fixed amounts before the call, 29 off A1 and 126 off A2, so a slot
        // value of 100 becomes 71 and -26.
        c.A1 = c.A1 - 0x1D;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -29, c.A1, ADDRESS_a1);
        uint ADDRESS_a2 = c.A2;
        c.A2 = c.A2 - 0x7E;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -126, c.A2, ADDRESS_a2);
        c.RA = 0x80102E0C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80011E9C(c, m);
        // Restores RA and releases the 48-byte frame.
        c.RA = e.ReadU32(c.SP + 0x28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x28, c.RA);
        uint ADDRESS_sp_4 = c.SP;
        c.SP = c.SP+48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, ADDRESS_sp_4);
        return;
    }

    /// <summary>
    /// Enters the tail of func_80102D9C_stage4 and expects its 48-byte frame with RA at SP+0x28 and
    /// A0, A1 and A3 already set, reloading only A2 from SP+0x24 before the same adjustment, call
    /// and epilogue.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102DFC_stage4(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        c.A2 = e.ReadU32(c.SP + 0x24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP +0x24, c.A2);
        uint ADDRESS_a1 = c.A1;
        c.A1 = c.A1 - 0x1D;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -29, c.A1, ADDRESS_a1);
        uint ADDRESS_a2 = c.A2;
        c.A2 = c.A2 - 0x7E;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -126, c.A2, ADDRESS_a2);
        c.RA = 0x80102E0C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80011E9C(c, m);
        c.RA = e.ReadU32(c.SP + 0x28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x28, c.RA);
        uint ADDRESS_sp_4 = c.SP;
        c.SP = c.SP+48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, ADDRESS_sp_4);
        return;
    }
}
