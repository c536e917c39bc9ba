/*
 * Runs one step of an update for the object whose address arrives in A0, gated by a global word:
 * below 512 nothing happens, at exactly 512 the object is set up and func_80015C88 is called, and
 * above 512 either func_80029720 runs or a halfword countdown advances. On every eighth count it
 * fills two pairs of word fields from fixed bases plus offsets taken from func_80014754's results,
 * then claims the first free entry in an 80-entry table of 48-byte records and dispatches to
 * 0x80100B48. Registers live in CpuContext and guest memory in PSMemory. Each register or memory
 * write is mirrored to PgxpCpu when tracking is on, using MIPS register numbers (2 = V0, 4 = A0,
 * 16 = S0, 29 = SP, 31 = RA).
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801019A4(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // The gate address is 0x80060000 - 27912 = 0x800592F8, and the word read from there
            // decides which of the three paths runs.
            c.V0 = (uint)(0x8006u) << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = mem.ReadU32(c.V0 - 27912u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 27912u, c.V1);
            var spIn = c.SP;
            // Opens a 24-byte frame with S0 saved at SP+16 and RA at SP+20. L_Exit and
            // func_80101AF8_ending both read this layout back.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, spIn);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 keeps the object pointer for the rest of the method, because A0 and the other
            // argument registers are overwritten by the calls below.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            var v1In = c.V1;
            // The comparison is signed, so a negative gate value also takes the do-nothing path.
            c.V0 = (uint)(((int)c.V1 < (int)512u) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)512u, c.V0, v1In);
            if (c.V0 != 0u)
            {
                // RA is stored on every path so that the shared exit can reload it.
                mem.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            }
            else
            {
                mem.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
                c.V0 = 512u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The gate differs from 512 here and is not below it, so it is greater than 512,
                // which is the per-step path.
                if (c.V1 != c.V0)
                {
                    c.A0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                else
                {
                    // Exactly 512 runs the setup. It stores 9 at +140 and 18 at +100, clears +132
                    // and the halfword +84, and loads the countdown at +86 with 64.
                    c.A0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.V0 = 9u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.S0 + 140u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 140u, c.V0);
                    c.V0 = 18u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.S0 + 100u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
                    c.V0 = mem.ReadU32(c.S0 + 172u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 172u, c.V0);
                    c.V1 = 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    mem.WriteU32(c.S0 + 132u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 132u, 0u);
                    mem.WriteU16(c.S0 + 84u, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84u, 0u);
                    mem.WriteU16(c.S0 + 86u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86u, c.V1);
                    var v0In1 = c.V0;
                    // The OR sets bit 0x80 of the word at +172 and leaves its other bits as they
                    // were.
                    c.V0 = c.V0 | 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)128, c.V0, v0In1);
                    mem.WriteU32(c.S0 + 172u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 172u, c.V0);
                    // RA is given the guest address that follows the call, so a callee that saves
                    // or inspects RA sees the value the native code would.
                    c.RA = 0x80101A00;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                    // The setup path skips all of the per-step work and goes straight to the
                    // epilogue.
                    goto L_Exit;
                }
                c.V0 = mem.ReadU32(c.S0 + 92u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
                var v0In2 = c.V0;
                // This is a signed test of the word at +92. A value of 24576 or more hands the
                // object to func_80029720 instead of running the countdown.
                c.V0 = (uint)(((int)c.V0 < (int)24576u) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)24576u, c.V0, v0In2);
                if (c.V0 == 0u)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x80101A24;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029720(c, m);
                }
                else
                {
                    c.V0 = mem.ReadU16(c.S0 + 86u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
                    // When the countdown is already 0, it is decremented only in V0 and the field
                    // stays 0, so the countdown stops and nothing is spawned again.
                    if (c.V0 == 0u)
                    {
                        var v0In3 = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, v0In3);
                    }
                    else
                    {
                        var v0In4 = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, v0In4);
                        // The store writes only 16 bits. Starting from 64, the count passes 56,
                        // 48, and so on down to 0, so this branch fires 8 times.
                        mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                        var v0In5 = c.V0;
                        c.V0 = c.V0 & 7u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, v0In5);
                        // Work continues only when the new count is a multiple of 8. Any other
                        // count simply ends this call.
                        if (c.V0 != 0u)
                        {
                            var zeroIn1 = 0u;
                            c.V0 = 53248u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)53248, c.V0, zeroIn1);
                        }
                        else
                        {
                            var zeroIn2 = 0u;
                            c.V0 = 53248u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)53248, c.V0, zeroIn2);
                            // The base values are written first because the offsets below are read
                            // back from +148 and +156 and added to them.
                            mem.WriteU32(c.S0 + 148u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
                            c.V0 = 20480u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU32(c.S0 + 156u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156u, c.V0);
                            c.RA = 0x80101A5C;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            var v0In6 = c.V0;
                            c.V0 = c.V0 & 7u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, v0In6);
                            var v0In7 = c.V0;
                            // The low 3 bits minus 3 give a value from -3 to 4, and the shift by 8
                            // gives -768 to 1024. For example, a result ending in 5 gives 5 - 3 =
                            // 2, then 512, so +152 becomes 53248 + 512 = 53760.
                            c.V1 = c.V0 - 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-3), c.V1, v0In7);
                            c.V0 = mem.ReadU32(c.S0 + 148u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
                            var v1In2 = c.V1;
                            c.V1 = c.V1 << 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, v1In2);
                            var v0In8 = c.V0;
                            var v1In3 = c.V1;
                            c.V0 = v0In8 + v1In3;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0In8, v1In3);
                            mem.WriteU32(c.S0 + 152u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 152u, c.V0);
                            c.RA = 0x80101A78;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            var v0In9 = c.V0;
                            c.V0 = c.V0 & 3u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)3, c.V0, v0In9);
                            var v0In10 = c.V0;
                            // The low 2 bits minus 1 give -1 to 2, and the shift gives -256 to
                            // 512. For example, a low-bits value of 0 gives -256 (wrapping to
                            // 0xFFFFFF00), so +160 becomes 20480 - 256 = 20224.
                            c.V1 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-1), c.V1, v0In10);
                            c.A1 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                            c.A2 = 255u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.V0 = 0x80110000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            var v0In11 = c.V0;
                            // The table base is 0x80110000 + 11200 = 0x80112BC0. A1 is the entry
                            // index and A2 holds 255, the byte value that marks a free entry.
                            c.A0 = c.V0 + (uint)(short)(11200u);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)11200, c.A0, v0In11);
                            c.V0 = mem.ReadU32(c.S0 + 156u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 156u, c.V0);
                            var v1In4 = c.V1;
                            c.V1 = c.V1 << 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, v1In4);
                            var v0In12 = c.V0;
                            var v1In5 = c.V1;
                            c.V0 = v0In12 + v1In5;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0In12, v1In5);
                            mem.WriteU32(c.S0 + 160u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160u, c.V0);
                            while (true)
                            {
                                // Interrupts are polled on each iteration so that emulated
                                // interrupts are not held off while the scan runs.
                                Interrupts.Poll(c, m);
                                c.V0 = mem.ReadU8(c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                // A free entry is detected by its first byte alone. V0 is set to
                                // -1 so that the test at L_Found can tell a real index apart from
                                // the no-slot case.
                                if (c.V0 == c.A2)
                                {
                                    c.V0 = uint.MaxValue;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    goto L_Found;
                                }
                                c.V0 = uint.MaxValue;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                var a1In1 = c.A1;
                                c.A1 = c.A1 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, a1In1);
                                var a1In2 = c.A1;
                                c.V0 = (uint)(((int)c.A1 < (int)80u) ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)80u, c.V0, a1In2);
                                // The loop stops after index 79. A0 then points at the last entry,
                                // and the step below moves it one record past that.
                                if (c.V0 == 0u) break;
                                var a0In1 = c.A0;
                                c.A0 = c.A0 + 48u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)48, c.A0, a0In1);
                            }
                            var a0In2 = c.A0;
                            c.A0 = c.A0 + 48u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)48, c.A0, a0In2);
                            // With no free entry, A1 and V0 are both -1, so the test at L_Found
                            // sees them equal and skips the claim.
                            c.A1 = uint.MaxValue;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.V0 = uint.MaxValue;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            L_Found:
                            if (c.A1 == c.V0)
                            {
                                c.V0 = (uint)(0x8011u) << 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            }
                            else
                            {
                                c.V0 = (uint)(0x8011u) << 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                var v0In13 = c.V0;
                                c.V0 = c.V0 + (uint)(short)(11200u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)11200, c.V0, v0In13);
                                var a1In3 = c.A1;
                                // The entry address is computed as (index * 2 + index) << 4, which
                                // is index * 48. For example, index 2 gives 96, so the address is
                                // 0x80112BC0 + 96 = 0x80112C20.
                                c.V1 = c.A1 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, a1In3);
                                var v1In6 = c.V1;
                                var a1In4 = c.A1;
                                c.V1 = v1In6 + a1In4;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, v1In6, a1In4);
                                var v1In7 = c.V1;
                                c.V1 = c.V1 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, v1In7);
                                var v1In8 = c.V1;
                                var v0In14 = c.V0;
                                c.V1 = v1In8 + v0In14;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v1In8, v0In14);
                                c.V0 = 80u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // Writing 80 into the first byte claims the entry, so later scans
                                // no longer see 255 there.
                                mem.WriteU8(c.V1, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.RA = 0x80101AF4;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // The target address is resolved at run time through the
                                // dispatcher. At the call, the object is in A0, the entry index is
                                // in A1, and the entry address is in V1.
                                Dispatcher.Call(c, m, 0x80100B48);
                            }
                        }
                    }
                }
            }
            L_Exit:
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            var spOut = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, spOut);
            return;
        }

        /// <summary>
        /// Uses the same frame layout as func_801019A4: it reloads S0 from SP+16 and pops 24 bytes.
        /// It does not reload RA, so RA is left as it was on entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80101AF8_ending(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            var spIn = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, spIn);
            return;
        }
    }
}
