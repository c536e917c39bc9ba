/*
 * These routines work on a record whose address arrives in a register, on one shared CpuContext
 * that follows MIPS conventions. Arguments and results pass in registers, stack frames live in
 * emulated memory through SP, and S0, S1 and RA are saved and restored around any body that reuses
 * them. func_8010DC48 branches on the byte at offset 8 of the record. Its setup path either fills
 * the record and registers it through func_80029658, or hands off to func_8010BE90 and
 * func_80029720, depending on a global halfword. func_8010DD58 builds a sprite descriptor on its
 * stack frame from the record and a position lookup, then submits it with GsSortFlipSprite.
 * func_8010DE14 writes fixed values into the record's flag bytes, and whenever Pgxp.CpuTracking is
 * on, each step is also reported to PgxpCpu with the MIPS register numbers involved.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        // Function: func_8010DC48
        // Address: 0x8010DC48
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010DC48(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory implementation; e
            // supplies the typed reads and writes used below.
            PSMemory e = (PSMemory)m;

            // Prologue: opens a 32-byte frame and saves S0, RA and S1 before S0 and S1 are reused,
            // so the epilogue can hand them back to the caller unchanged.
            uint _p0 = c.SP;
            c.SP = c.SP - 32U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, _p0);
            e.WriteU32((c.SP + 16U), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
            // S0 keeps the record address for the whole body, because A0 is overwritten to pass
            // arguments to the calls below.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            e.WriteU32((c.SP + 24U), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24U, c.RA);
            e.WriteU32((c.SP + 20U), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20U, c.S1);
            // The byte at offset 8 picks the path: 0 runs setup, 1 sets byte 2 to 255 and clears
            // byte 3, and any other value leaves memory untouched.
            c.V1 = e.ReadU8((c.S0 + 8U));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            if (c.V1 == 0U)
            {
                c.V0 = 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The global halfword is read from 2147876864 - 27914 = 2147848950 and
                // sign-extended, so any nonzero value, negative ones included, takes the else
                // branch.
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint _address = c.V0 - 27914U;
                c.V0 = (uint)(short)e.ReadU16(_address);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, _address, c.V0);
                // A0 = 57 is set before the test, so it is the first argument of func_80029658 on
                // one path and of func_8010BE90 on the other.
                c.A0 = 57U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                if (c.V0 == 0U)
                {
                    // Casting to ushort keeps the low 16 bits, so offsets 18 and 20 read back as
                    // signed -16 and -40, while 22 and 24 hold 32 and 48.
                    c.V0 = 4294967280U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU16((c.S0 + 18U), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18U, c.V0);
                    c.V0 = 4294967256U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU16((c.S0 + 20U), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20U, c.V0);
                    c.V0 = 32U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU16((c.S0 + 22U), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22U, c.V0);
                    c.V0 = 48U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU16((c.S0 + 24U), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24U, c.V0);
                    c.V0 = 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // S1 holds 2 for the writes to byte 2, byte 0 and the table entry below; being
                    // callee-saved, it keeps that value across func_80029658.
                    c.S1 = 2U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    // Arguments for func_80029658 are A0 = 57, A1 = word at 88 minus 3072, A2 =
                    // word at 92 minus 1024 and A3 = 1; for example, a word of 5000 at 88 gives A1
                    // = 1928.
                    c.A1 = e.ReadU32((c.S0 + 88U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 88U, c.A1);
                    c.A2 = e.ReadU32((c.S0 + 92U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 92U, c.A2);
                    c.A3 = 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    e.WriteU8((c.S0 + 4U), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4U, c.V0);
                    e.WriteU8((c.S0 + 2U), (byte)c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2U, c.S1);
                    e.WriteU16((c.S0 + 84U), (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84U, 0U);
                    e.WriteU8((c.S0 + 3U), (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3U, 0U);
                    e.WriteU8((c.S0 + 0U), (byte)c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0U, c.S1);
                    uint _p1 = c.A1;
                    c.A1 = c.A1 - 3072U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -3072, c.A1, _p1);
                    uint _p2 = c.A2;
                    c.A2 = c.A2 - 1024U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -1024, c.A2, _p2);
                    // RA is loaded with a return address before each call because the callee may
                    // save or read it; control actually comes back through the C# call.
                    c.RA = 2148588796U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029658(c, m);
                    // The result of func_80029658 comes back in V0 and is stored at offset 176
                    // either way; only -1 (4294967295) skips the table write.
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    c.V0 = 4294967295U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    if (c.A1 != c.V0)
                    {
                        // These steps form the address of entry A1 in a table of 180-byte entries
                        // based at 2147876864 - 22456 = 2147854408. Shifts and adds build 3n, 48n,
                        // 45n and then 180n; for n = 2 the byte written is at 2147854768.
                        uint _case4v = c.A0;
                        c.A0 = c.A0 - 22456U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22456, c.A0, _case4v);
                        uint _case4x = c.A1;
                        c.V1 = (uint)(c.A1 << 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, _case4x);
                        uint _case4y = c.V1;
                        uint _case4a = c.A1;
                        c.V1 = (uint)(_case4y + _case4a);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, _case4y, _case4a);
                        uint _case4b = c.V1;
                        c.V0 = (uint)(c.V1 << 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, _case4b);
                        uint _case4d = c.V0;
                        uint _case4i = c.V1;
                        c.V0 = (uint)(_case4d - _case4i);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _case4d, _case4i);
                        uint _case4f = c.V0;
                        c.V0 = (uint)(c.V0 << 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _case4f);
                        uint _case4n = c.V0;
                        uint _case4s = c.A0;
                        c.V0 = (uint)(_case4n + _case4s);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _case4n, _case4s);
                        e.WriteU32(c.S0 + 176U, c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 176U, c.A1);
                        e.WriteU8((c.V0 + 0U), (byte)c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 0U, c.S1);
                    }
                    else
                    {
                        e.WriteU32(c.S0 + 176U, c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 176U, c.A1);
                    }
                }
                else
                {
                    c.RA = 2148588696U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Nonzero-global path: func_8010BE90 runs with A0 still 57 and V0 holding the
                    // halfword, then func_80029720 gets the record address in A0.
                    func_8010BE90(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148588704U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029720(c, m);
                }
            }
            else
            {
                c.V0 = 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    // State 1 changes only bytes 2 and 3 of the record.
                    c.V0 = 255U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU8((c.S0 + 2U), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2U, c.V0);
                    e.WriteU8((c.S0 + 3U), (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3U, 0U);
                }
                else
                {
                    // No memory is written here; V0 = 255 is the only change left in the context.
                    c.V0 = 255U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
            // The epilogue restores RA, S1 and S0 from the same frame slots the prologue used,
            // then releases the 32 bytes.
            c.RA = e.ReadU32((c.SP + 24U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24U, c.RA);
            c.S1 = e.ReadU32((c.SP + 20U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20U, c.S1);
            c.S0 = e.ReadU32((c.SP + 16U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
            uint _p3 = c.SP;
            c.SP = c.SP + 32U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, _p3);
        }

        // Function: func_8010DD58
        // Address: 0x8010DD58
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010DD58(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;

            // The 80-byte frame holds the saved RA, S1 and S0 at 72, 68 and 64, a sprite
            // descriptor starting at 16, and two output slots at 56 and 60.
            uint _p0 = c.SP;
            c.SP = c.SP - 80U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, _p0);
            e.WriteU32((c.SP + 68U), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68U, c.S1);
            // A0, later the second GsSortFlipSprite argument, moves to S1, and the record in A1
            // moves to S0, so both survive the call to func_80028638.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            e.WriteU32((c.SP + 64U), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64U, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            uint _p1 = c.SP;
            c.A2 = c.SP + 56U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)56, c.A2, _p1);
            c.V0 = 28U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU32((c.SP + 72U), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72U, c.RA);
            // Descriptor offsets follow the libgs GsSPRITE layout from SP+16. tpage at 28 becomes
            // 28, cx and cy at 32 and 34 become 48 and 491, and mx and my at 40 and 42 are
            // cleared.
            e.WriteU16((c.SP + 28U), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28U, c.V0);
            e.WriteU16((c.SP + 42U), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42U, 0U);
            e.WriteU16((c.SP + 40U), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40U, 0U);
            c.V1 = e.ReadU8((c.S0 + 6U));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 48U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16((c.SP + 32U), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32U, c.V0);
            c.V0 = 491U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16((c.SP + 34U), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34U, c.V0);
            uint _p2 = c.V1;
            // The attribute word is the byte at record offset 6 shifted left by 23 with bit 6 (64)
            // set; a byte of 1 gives 8388672.
            c.V1 = c.V1 << 23;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 23, c.V1, _p2);
            uint _p3 = c.V1;
            c.V1 = c.V1 | 64U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)64, c.V1, _p3);
            e.WriteU32((c.SP + 16U), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16U, c.V1);
            // func_80028638 receives the record words at 88 and 92 plus the addresses SP+56 and
            // SP+60. The halfwords read from those slots after the call become the sprite
            // position, so the call must come before those reads.
            c.A0 = e.ReadU32((c.S0 + 88U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88U, c.A0);
            c.A1 = e.ReadU32((c.S0 + 92U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92U, c.A1);
            uint _p4 = c.SP;
            c.A3 = c.SP + 60U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)60, c.A3, _p4);
            c.RA = 2148588980U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            uint _p5 = c.SP;
            c.A0 = c.SP + 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, _p5);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            // GsSortFlipSprite gets the descriptor on this frame in A0, the saved first argument
            // in A1, and 13 in A2.
            c.A2 = 13U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V1 = e.ReadU32((c.S0 + 120U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 120U, c.V1);
            c.V0 = 96U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // v is 96, and w and h at 24 and 26 are both 16.
            e.WriteU8((c.SP + 31U), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
            c.V0 = 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16((c.SP + 24U), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24U, c.V0);
            e.WriteU16((c.SP + 26U), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26U, c.V0);
            c.V0 = e.ReadU16((c.SP + 56U));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56U, c.V0);
            // u is the word at 120 times 16 plus 64, kept as a byte, so it wraps: 2 gives 96,
            // while 12 gives 256 and stores 0.
            uint _p6 = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, _p6);
            uint _p7 = c.V1;
            c.V1 = c.V1 + 64U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)64, c.V1, _p7);
            e.WriteU8((c.SP + 30U), (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V1);
            c.V1 = e.ReadU16((c.SP + 60U));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60U, c.V1);
            uint _p8 = c.V0;
            // x is the first result minus 8 and y the second minus 16, which is half the 16-pixel
            // width and the full 16-pixel height; both are stored as 16-bit values.
            c.V0 = c.V0 - 8U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, _p8);
            e.WriteU16((c.SP + 20U), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20U, c.V0);
            uint _p9 = c.V1;
            c.V1 = c.V1 - 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -16, c.V1, _p9);
            e.WriteU16((c.SP + 22U), (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22U, c.V1);
            c.RA = 2148589056U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // Epilogue restores RA, S1 and S0 and frees the 80-byte frame.
            c.RA = e.ReadU32((c.SP + 72U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72U, c.RA);
            c.S1 = e.ReadU32((c.SP + 68U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68U, c.S1);
            c.S0 = e.ReadU32((c.SP + 64U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64U, c.S0);
            uint _p10 = c.SP;
            c.SP = c.SP + 80U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)80, c.SP, _p10);
        }

        // Function: func_8010DE14
        // Address: 0x8010DE14
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010DE14(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;

            // This leaf routine needs no frame. It writes the same fields as the setup path of
            // func_8010DC48 (bytes 0, 2, 3, 4 and halfword 84) plus byte 5, but bytes 2, 3 and 0
            // get 1, 1 and 0 there instead of 2, 0 and 2; V0 is left at 1.
            c.V0 = 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8((c.A0 + 4U), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4U, c.V0);
            e.WriteU8((c.A0 + 2U), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2U, c.V0);
            e.WriteU16((c.A0 + 84U), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 84U, 0U);
            e.WriteU8((c.A0 + 5U), (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5U, 0U);
            e.WriteU8((c.A0 + 3U), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3U, c.V0);
            e.WriteU8((c.A0 + 0U), (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0U, 0U);
        }
    }
}
