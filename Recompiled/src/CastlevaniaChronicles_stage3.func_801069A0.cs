/*
 * Queues one sprite for the object whose address arrives in A1. A helper turns two words of the
 * object into two stack values that become the sprite's position. A 16-bit counter in the object
 * picks the texture column, and a type byte can stretch the scale. The record built at SP+16 is
 * then passed to GsSortSprite with the caller's A0 and priority 14. Everything runs in an 80-byte
 * emulated MIPS stack frame. When Pgxp.CpuTracking is on, each register or memory change is
 * mirrored to PgxpCpu using MIPS register numbers (29 is SP, 31 is RA).
 */
namespace Recompiled;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

public static partial class CastlevaniaChronicles_stage3 {
    /// <summary>
    /// Expects A1 to point at the object, which is read at offsets 5, 84, 86, 88 and 92. A0 is
    /// passed through unchanged as GsSortSprite's second argument. S0, S1, RA and SP are restored
    /// before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801069A0(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)(object)m;
        uint ___SP = c.SP;
        // Reserves 80 bytes. SP+64..72 hold the saved S1, S0 and RA, SP+56 and SP+60 receive the
        // helper's outputs, and SP+16..51 hold the sprite record.
        c.SP = c.SP - 80u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-80, c.SP, ___SP); }
        e.WriteU32(c.SP + 68u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 68u, c.S1); }
        // A0 is overwritten for the helper call, so the incoming value is parked in S1 until it
        // becomes GsSortSprite's A1.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        e.WriteU32(c.SP + 64u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 64u, c.S0); }
        // S0 keeps the object pointer across the helper call so its fields can still be read
        // afterwards.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
        uint ___SP_0 = c.SP;
        c.A2 = c.SP + 56u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)56, c.A2, ___SP_0); }
        e.WriteU32(c.SP + 72u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 72u, c.RA); }
        // The helper gets the words at S0+88 and S0+92, plus pointers to SP+56 and SP+60. Those
        // two slots are read back below as the sprite's position.
        c.A0 = e.ReadU32(c.S0 + 88u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 88u, c.A0); }
        c.A1 = e.ReadU32(c.S0 + 92u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 92u, c.A1); }
        uint ___SP_1 = c.SP;
        c.A3 = c.SP + 60u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)60, c.A3, ___SP_1); }
        // RA gets the return address that a MIPS jal at this point stores, so the callee sees the
        // same register state.
        c.RA = 2148559308u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80028638(c, m);
        c.V1 = e.ReadU16(c.S0 + 84u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 84u, c.V1); }
        // This is a divide by 6 done by multiplying by 0xAAAAAAAB, keeping HI, and shifting right
        // by 2. For example, a counter of 12 gives HI = 8, and 8 >> 2 = 2.
        c.V0 = 2863267840u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint ___V0 = c.V0;
        c.V0 = c.V0 | 43691u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)43691, c.V0, ___V0); }
        uint ___V1 = c.V1;
        uint ___V0_0 = c.V0;
        ulong temp_01_1 = ((ulong)___V1) * ((ulong)___V0_0);
        c.LO = (uint)(temp_01_1 >> 0); c.HI = (uint)(temp_01_1 >> 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, ___V1, ___V0_0, false); }
        c.V0 = e.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 56u, c.V0); }
        uint ___V0_1 = c.V0;
        // This is a signed test of the whole word at SP+56 against 128. The sprite's x below uses
        // only the low 16 bits of that word.
        c.V0 = ((int)c.V0 < 128) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)128, c.V0, ___V0_1); }
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
        uint ___T0 = c.T0;
        c.V1 = c.T0 >> 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 8, 2, c.V1, ___T0); }
        // If the position is 128 or more, the attribute word at SP+16 is 64 and the value stored
        // at SP+40 is 10. Otherwise the attribute also has bit 23 set (0x00800040) and the value
        // is -10, which is stored as 0xFFF6.
        if (c.V0 == 0u) {
            uint __V1 = c.V1;
            c.A3 = c.V1 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(7, 3, (ushort)65535, c.A3, __V1); }
            c.V0 = 64u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
            c.V0 = 10u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        } else {
            uint __V1_0 = c.V1;
            c.A3 = c.V1 & 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(7, 3, (ushort)65535, c.A3, __V1_0); }
            c.V0 = 8388608u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint ___V0_2 = c.V0;
            c.V0 = c.V0 | 64u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)64, c.V0, ___V0_2); }
            e.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
            c.V0 = 4294967286u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
        // In GsSPRITE layout, SP+40 is mx, the horizontal rotation/scale centre.
        e.WriteU16(c.SP + 40u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 40u, c.V0); }
        // Defaults are tpage 23 at SP+28 and scalex and scaley of 4096 (1.0 in the library's 4.12
        // fixed point). The record also gets cx 448 and cy 453 at SP+32 and SP+34, and rotate 0 at
        // SP+48.
        c.V0 = 23u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 28u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 28u, c.V0); }
        c.V0 = 4096u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 46u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 46u, c.V0); }
        e.WriteU16(c.SP + 44u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 44u, c.V0); }
        c.V0 = 448u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 32u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32u, c.V0); }
        c.V0 = 453u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU32(c.SP + 48u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 48u, 0u); }
        e.WriteU16(c.SP + 34u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34u, c.V0); }
        // A type byte of 2 or 4 at S0+5 replaces the default scales with values derived from the
        // halfword at S0+86.
        c.V1 = e.ReadU8(c.S0 + 5u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.V0 = 2u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        bool useOffset = c.V1 == c.V0;
        if (!useOffset) {
            c.V0 = 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            useOffset = c.V1 == c.V0;
            c.V1 = 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        }
        // With n read from S0+86, scalex becomes (16 - n) << 8 and scaley becomes (n << 8) + 4096.
        // For n = 4 that gives 3072 and 5120, and for n = 0 both stay at 4096.
        if (useOffset) {
            c.V0 = e.ReadU16(c.S0 + 86u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 86u, c.V0); }
            c.V1 = 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            uint ___V1_0 = c.V1;
            uint ___V0_3 = c.V0;
            c.V1 = ___V1_0 - ___V0_3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, ___V1_0, ___V0_3); }
            uint ___V1_1 = c.V1;
            c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, ___V1_1); }
            e.WriteU16(c.SP + 44u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 44u, c.V1); }
            c.V0 = e.ReadU16(c.S0 + 86u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 86u, c.V0); }
            uint ___V0_4 = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, ___V0_4); }
            uint ___V0_5 = c.V0;
            c.V0 = c.V0 + 4096u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)4096, c.V0, ___V0_5); }
            e.WriteU16(c.SP + 46u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 46u, c.V0); }
            c.V1 = 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        }
        // V1 is 16 on every path that reaches here, so my at SP+42 is always 16.
        e.WriteU16(c.SP + 42u, (ushort)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 42u, c.V1); }
        // Computes A3 mod 4 as A3 - ((A3 >> 2) << 2). The +3 for negative values makes the
        // arithmetic shift round toward zero, as a signed remainder needs.
        if ((int)c.A3 >= 0) {
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
        } else {
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
            uint __A3 = c.A3;
            c.V0 = c.A3 + 3u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, (short)3, c.V0, __A3); }
        }
        uint ___SP_2 = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, ___SP_2); }
        uint ___V0_6 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, ___V0_6); }
        uint ___V0_7 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, ___V0_7); }
        uint ___A3 = c.A3;
        uint ___V0_8 = c.V0;
        c.V0 = ___A3 - ___V0_8;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 7, 2, c.V0, ___A3, ___V0_8); }
        uint ___V0_9 = c.V0;
        // The texture u byte at SP+30 becomes (A3 mod 4) * 16 - 112, truncated to 8 bits. Frames 0
        // to 3 give 144, 160, 176 and 192.
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, ___V0_9); }
        uint ___V0_10 = c.V0;
        c.V0 = c.V0 - 112u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-112, c.V0, ___V0_10); }
        e.WriteU8(c.SP + 30u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.V0); }
        c.V0 = 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Sets the sprite size: h is 32 at SP+26, and w at SP+24 takes the 16 held in V1.
        e.WriteU16(c.SP + 26u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26u, c.V0); }
        // The sprite's x is the low half of SP+56 minus 8, and y is the low half of SP+60.
        c.V0 = e.ReadU16(c.SP + 56u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 56u, c.V0); }
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
        e.WriteU16(c.SP + 24u, (ushort)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 24u, c.V1); }
        c.V1 = e.ReadU16(c.SP + 60u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 60u, c.V1); }
        // GsSortSprite receives the record at SP+16 in A0, the caller's value in A1 and priority
        // 14 in A2.
        c.A2 = 14u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        // Texture v is always 0, so only u varies with the frame.
        e.WriteU8(c.SP + 31u, (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, 0u); }
        uint ___V0_11 = c.V0;
        c.V0 = c.V0 - 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-8, c.V0, ___V0_11); }
        e.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20u, c.V0); }
        e.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22u, c.V1); }
        c.RA = 2148559592u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortSprite(c, m);
        // Restores RA, S1 and S0 from the frame and pops the 80 bytes, so the caller's registers
        // and stack are unchanged.
        c.RA = e.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 72u, c.RA); }
        c.S1 = e.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 68u, c.S1); }
        c.S0 = e.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 64u, c.S0); }
        uint ___SP_3 = c.SP;
        c.SP = c.SP + 80u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)80, c.SP, ___SP_3); }
        return;
    }
}
