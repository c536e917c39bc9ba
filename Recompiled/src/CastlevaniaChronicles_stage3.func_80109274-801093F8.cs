/*
 * Recompiled MIPS routines for one kind of stage object; each takes the CPU register context and
 * the emulated memory, and mirrors every register and memory step into PGXP tracking when
 * CpuTracking is on. The record they work on carries a halfword at offset 86 and a byte at offset
 * 5. The halfword serves as a countdown and, through its low bits, as an animation frame selector.
 * When func_8001497C returns zero, func_801093A0 sets that countdown to 144 and increments the
 * byte. func_801093F8 counts it down, and once it reaches zero and func_8001497C returns zero, it
 * sets the byte to 2 and sets the countdown to 16. func_80109274 reads a word at offset 116 to
 * choose a 16x16 sprite, a 32x32 sprite or none, and queues the sprite with GsSortFastSprite.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using CastlevaniaChronicles_main = Recompiled.CastlevaniaChronicles_main;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Builds a GsSPRITE on an 80-byte stack frame and queues it. A0 is the ordering table, kept in
    /// S1, and A1 is the object record, kept in S0. The sprite occupies SP+16 upward, SP+56 and
    /// SP+60 are the slots handed to func_80028638, and S0, S1 and RA are saved at SP+64, +68 and
    /// +72.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80109274(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)(object)m;
        uint spEntry = c.SP;
        // Every offset used below lies inside these 80 bytes, and the matching +80 at exit must
        // stay equal to this amount.
        c.SP = c.SP - 80u;
        // Each PGXP line repeats the step before it for the precision tracker and changes no
        // register or memory; the numbers are MIPS register indices (29 SP, 31 RA, 16 S0, 17 S1, 4
        // to 7 A0 to A3, 2 and 3 V0 and V1).
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)-80, c.SP, spEntry);
        // S1 and S0 are callee-saved, so the caller's values are stored before these registers
        // take the ordering table and record, which must survive the calls below.
        e.WriteU32(c.SP + 68u, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 68u, c.S1);
        c.S1 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
        e.WriteU32(c.SP + 64u, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 64u, c.S0);
        c.S0 = c.A1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 5, c.S0);
        uint spForA2 = c.SP;
        // A2 and A3 point at the stack slots SP+56 and SP+60. After func_80028638 returns, those
        // slots are read as the sprite's base x and y, so the call has to come before the position
        // fields are filled.
        c.A2 = c.SP + 56u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, (short)56, c.A2, spForA2);
        // RA is saved because the calls below overwrite it; it is reloaded from the same slot
        // before the frame is released.
        e.WriteU32(c.SP + 72u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 72u, c.RA);
        // func_80028638 receives the words at record offsets 88 and 92 as its first two arguments.
        c.A0 = e.ReadU32(c.S0 + 88u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
        c.A1 = e.ReadU32(c.S0 + 92u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
        uint spForA3 = c.SP;
        c.A3 = c.SP + 60u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, (short)60, c.A3, spForA3);
        // RA is set to the return address the emulated jal would leave; the C# call itself returns
        // normally.
        c.RA = 2148569760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        // These fields are shared by both sprite sizes: attribute 64 at SP+16, tpage 23 at SP+28,
        // and CLUT position cx 448 and cy 454 at SP+32 and SP+34.
        c.V0 = 64u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        e.WriteU32(c.SP + 16u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        c.V0 = 23u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 28u, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 28u, c.V0);
        c.V0 = 448u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 32u, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 32u, c.V0);
        c.V0 = 454u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 34u, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        // The word at record offset 116 selects the form. Zero draws a 16x16 sprite, 1 draws a
        // 32x32 sprite, and any other value draws nothing.
        c.V1 = e.ReadU32(c.S0 + 116u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 116u, c.V1);
        if (c.V1 == 0)
        {
            c.V0 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            uint spForA0 = c.SP;
            // The GsSortFastSprite arguments are the sprite at SP+16 in A0, the ordering table
            // from S1 in A1, and priority 14 in A2.
            c.A0 = c.SP + 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, spForA0);
            c.A1 = c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 17, c.A1);
            c.A2 = 14u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            // The halfword at record offset 86 supplies the frame; only its low two bits matter in
            // this branch.
            c.V0 = e.ReadU16(c.S0 + 86u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
            c.V1 = 112u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            // v is fixed at 112 at SP+31, and w and h are both 16 at SP+24 and SP+26.
            e.WriteU8(c.SP + 31u, (byte)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u, c.V1);
            c.V1 = 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            e.WriteU16(c.SP + 24u, (ushort)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 24u, c.V1);
            e.WriteU16(c.SP + 26u, (ushort)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 26u, c.V1);
            c.V1 = e.ReadU16(c.SP + 60u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 60u, c.V1);
            // u = ((counter & 3) << 4) - 96, cut to a byte, selects one of four 16-pixel columns.
            // Counter 5 gives 1, then 16, then -80, which is stored as 176; the four possible
            // values are 160, 176, 192 and 208.
            uint v0BeforeAnd = c.V0;
            c.V0 = c.V0 & 3u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)3, c.V0, v0BeforeAnd);
            uint v0BeforeShift = c.V0;
            c.V0 = c.V0 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 4, c.V0, v0BeforeShift);
            uint v0BeforeSub = c.V0;
            c.V0 = c.V0 - 96u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-96, c.V0, v0BeforeSub);
            e.WriteU8(c.SP + 30u, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            c.V0 = e.ReadU16(c.SP + 56u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 56u, c.V0);
            // x (SP+20) and y (SP+22) are the base position minus 8, half the 16-pixel size, so
            // the sprite is centred on that point. They are stored as 16-bit values, so a result
            // below zero wraps.
            uint v1BeforeSub = c.V1;
            c.V1 = c.V1 - 8u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)-8, c.V1, v1BeforeSub);
            e.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            uint v0BeforeOffset = c.V0;
            c.V0 = c.V0 - 8u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-8, c.V0, v0BeforeOffset);
            e.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            c.RA = 2148569996u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        else
        {
            // V0 = 1 is the value compared against for the 32x32 case.
            c.V0 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                uint spForA0 = c.SP;
                c.A0 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, spForA0);
                c.A1 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 17, c.A1);
                c.A2 = 14u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                c.V0 = e.ReadU16(c.S0 + 86u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
                c.V1 = e.ReadU16(c.SP + 60u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                // In the 32x32 case two counter bits pick one cell of a 2x2 grid of 32-pixel
                // tiles. Bit 0 gives u = 0 or 32, minus 96, stored as byte 160 or 192.
                uint v0BeforeAnd = c.V0;
                c.V0 = c.V0 & 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)1, c.V0, v0BeforeAnd);
                uint v0BeforeShift = c.V0;
                c.V0 = c.V0 << 5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 5, c.V0, v0BeforeShift);
                uint v0BeforeSub = c.V0;
                c.V0 = c.V0 - 96u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-96, c.V0, v0BeforeSub);
                e.WriteU8(c.SP + 30u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                // The counter is reloaded into A3 so bit 1 can form v while V0 holds u.
                c.A3 = e.ReadU16(c.S0 + 86u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7, c.S0 + 86u, c.A3);
                c.V0 = e.ReadU16(c.SP + 56u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                // The offset here is 16, half of 32, so the larger sprite is also centred on the
                // base position.
                uint v1BeforeSub = c.V1;
                c.V1 = c.V1 - 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)-16, c.V1, v1BeforeSub);
                e.WriteU16(c.SP + 22u, (ushort)c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                uint v0BeforeOffset = c.V0;
                c.V0 = c.V0 - 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-16, c.V0, v0BeforeOffset);
                e.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                // w and h are 32 for this size.
                c.V0 = 32u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // Shifting left by 4 and masking with 32 moves counter bit 1 to the value 32. v is
                // then 0 or 32 minus 128, stored as byte 128 or 160. Counter 3 therefore gives u
                // 192 and v 160.
                uint a3BeforeShift = c.A3;
                c.A3 = c.A3 << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(7, 7, 4, c.A3, a3BeforeShift);
                uint a3BeforeAnd = c.A3;
                c.A3 = c.A3 & 32u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(7, 7, (ushort)32, c.A3, a3BeforeAnd);
                uint a3BeforeSub = c.A3;
                c.A3 = c.A3 - 128u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 7, (short)-128, c.A3, a3BeforeSub);
                e.WriteU16(c.SP + 24u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                e.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                e.WriteU8(c.SP + 31u, (byte)c.A3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u, c.A3);
                c.RA = 2148569996u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            else
            {
                // Any other selector only loads A0 with the sprite address; nothing is queued, and
                // the fields written above are simply discarded with the frame.
                uint spForA0 = c.SP;
                c.A0 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, spForA0);
            }
        }
        // RA, S1 and S0 are reloaded from the prologue's slots before SP returns to its entry
        // value; these offsets must match the stores at entry.
        c.RA = e.ReadU32(c.SP + 72u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 72u, c.RA);
        c.S1 = e.ReadU32(c.SP + 68u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 68u, c.S1);
        c.S0 = e.ReadU32(c.SP + 64u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 64u, c.S0);
        uint spExit = c.SP;
        c.SP = c.SP + 80u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)80, c.SP, spExit);
    }

    /// <summary>
    /// Calls func_8001497C with the record still in A0. When it returns zero, calls func_80016508
    /// with a 32-bit constant and 2, then func_8001584C with 12, then sets the countdown at record
    /// offset 86 to 144 and increments the byte at offset 5. On a nonzero result the record is left
    /// as it was, so the same work is tried again on the next call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801093A0(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)(object)m;
        uint spEntry = c.SP;
        c.SP = c.SP - 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)-24, c.SP, spEntry);
        e.WriteU32(c.SP + 16u, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        e.WriteU32(c.SP + 20u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        // The record moves to S0 because A0 is an argument register that callees may change, while
        // S0 is saved and restored by them.
        c.S0 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
        c.RA = 2148570036u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001497C(c, m);
        if (c.V0 == 0)
        {
            // The 32-bit argument is built in two halves, the upper half loaded first and the low
            // 16 bits ORed in.
            c.A0 = 2149056512u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            uint a0Upper = c.A0;
            c.A0 = c.A0 | 36864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, (ushort)36864, c.A0, a0Upper);
            c.A1 = 2u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.RA = 2148570060u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80016508(c, m);
            c.A0 = 12u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
            c.RA = 2148570068u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001584C(c, m);
            // The byte at offset 5 is read only after both calls, so any value they leave there is
            // the one incremented. It is stored back as a byte, so 255 wraps to 0.
            c.V0 = e.ReadU8(c.S0 + 5u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            c.V1 = 144u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            // 144 sets the countdown that func_801093F8 decrements; starting from 144, its 144th
            // call brings the value to zero.
            e.WriteU16(c.S0 + 86u, (ushort)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.S0 + 86u, c.V1);
            uint v0BeforeInc = c.V0;
            c.V0 = c.V0 + 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)1, c.V0, v0BeforeInc);
            e.WriteU8(c.S0 + 5u, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
        }
        c.RA = e.ReadU32(c.SP + 20u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = e.ReadU32(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint spExit = c.SP;
        c.SP = c.SP + 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, spExit);
    }

    /// <summary>
    /// Runs once per call: decrements the countdown at record offset 86 and acts when it reaches
    /// zero, or when it already was zero. Then it asks func_8001497C; on a zero result it calls
    /// func_80014C2C, sets the byte at offset 5 to 2, and sets the countdown to 16.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801093F8(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)(object)m;
        uint spEntry = c.SP;
        c.SP = c.SP - 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)-24, c.SP, spEntry);
        e.WriteU32(c.SP + 16u, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
        e.WriteU32(c.SP + 20u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        c.V0 = e.ReadU16(c.S0 + 86u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
        bool timerExpired;
        // When the counter is already zero, V0 becomes 0xFFFFFFFF but is never stored. The counter
        // therefore stays 0, and the expiry path runs on every call until something sets it again.
        if (c.V0 == 0)
        {
            uint v0BeforeDec = c.V0;
            c.V0 = c.V0 - 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-1, c.V0, v0BeforeDec);
            timerExpired = true;
        }
        else
        {
            // The decremented value is written back, then masked to 16 bits for the zero test.
            // Counter 1 becomes 0 and expires; counter 144 becomes 143 and does not.
            uint v0BeforeDec = c.V0;
            c.V0 = c.V0 - 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-1, c.V0, v0BeforeDec);
            e.WriteU16(c.S0 + 86u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
            uint v0BeforeMask = c.V0;
            c.V0 = c.V0 & 65535u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, v0BeforeMask);
            timerExpired = c.V0 == 0;
        }
        if (timerExpired)
        {
            c.RA = 2148570160u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // A0 still holds the record here, because nothing has changed it since entry.
            CastlevaniaChronicles_main.func_8001497C(c, m);
            // On a nonzero result the counter is left at 0, so the next call reaches this check
            // again.
            if (c.V0 == 0)
            {
                c.RA = 2148570176u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014C2C(c, m);
                // Setting the byte to 2 and the countdown to 16 means another 16 calls pass before
                // the next expiry.
                c.V0 = 2u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                e.WriteU8(c.S0 + 5u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                c.V0 = 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.S0 + 86u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
            }
        }
        c.RA = e.ReadU32(c.SP + 20u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = e.ReadU32(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint spExit = c.SP;
        c.SP = c.SP + 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, spExit);
    }
}
