/*
 * Updates a game object whose address is in S0, working on emulated MIPS registers and memory. It
 * stores V0 at offset 0x90 and clears the word at 0x80. It shrinks the signed word at 0x60 by a
 * sixteenth toward zero, then calls two routines with the object as A0. The word at 0x80 then
 * decides whether two bytes of a 180-byte table entry are set or cleared, along with the object's
 * byte at offset 3; the entry is indexed by the object's byte at offset 9. Each register and
 * memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is on, and the routine ends by
 * restoring saved registers and popping the stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Collections.Concurrent;
using System.Numerics;
using CpuContext = RecompOne.Runtime.Context.CpuContext;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Expects S0 to hold the object address and SP to point at a 0x28-byte frame that holds
        /// the saved S0, S1, S2 and RA. It returns with those registers restored from that frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D7FC_stage8(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory implementation makes it
            // throw InvalidCastException.
            var mem = (PSMemory)m;

            mem.WriteU32(c.S0 + 0x90u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0 + 0x90u), c.V0);
            // The word is cleared here, so the read after the two calls finds 0 unless one of them
            // stores a new value. A 0 there leads to the table-setting path.
            mem.WriteU32(c.S0 + 0x80u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S0 + 0x80u), 0);
            c.V1 = mem.ReadU32(c.S0 + 0x60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0 + 0x60u), c.V1);
            // Zero is left as it is. Any other value has its truncated sixteenth subtracted, so
            // its magnitude decays toward zero on every pass.
            if (c.V1 != 0)
            {
                if ((int)c.V1 >= 0)
                {
                    c.V0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                }
                else
                {
                    c.V0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                    var prevV1 = c.V1;
                    // Adding 15 before the arithmetic shift makes the division by 16 round toward
                    // zero for negatives. For -100 this gives -85 >> 4 = -6 rather than -100 >> 4
                    // = -7, so -94 is stored, matching 100 becoming 94.
                    c.V0 = c.V1 + 0xFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)0xF), c.V0, prevV1);
                }
                var prevV0 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, prevV0);
                var diffLhs = c.V1;
                var diffRhs = c.V0;
                c.V0 = diffLhs - diffRhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, diffLhs, diffRhs);
                mem.WriteU32(c.S0 + 0x60u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0 + 0x60u), c.V0);
            }
            // Both calls get the object address in A0, and RA is set to the continuation address
            // before each one. S0 is read again after the calls, so its value must survive them.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8010d834;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This call is routed through the dispatcher by its target address, while the next one
            // is a direct method call.
            Dispatcher.Call(c, m, 0x8010e4dcu);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8010d83c;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010E1D0(c, m);
            c.V1 = mem.ReadU32(c.S0 + 0x80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S0 + 0x80u), c.V1);
            // readsMode becomes true for values 0 to 6 and for exactly 18 (0x12). Negative values
            // and values of 7 or more other than 18 take the clearing path with V0 = 3.
            var readsMode = false;
            // This is a signed compare. The slti result in this branch is overwritten at once, so
            // a negative value always ends with V0 = 3 and the clearing path.
            if ((int)c.V1 < 0)
            {
                var sltiSrc = c.V1;
                c.V0 = (uint)((int)c.V1 < 7 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)0x7), c.V0, sltiSrc);
                c.V0 = 0x3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                var sltiSrc = c.V1;
                c.V0 = (uint)((int)c.V1 < 7 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)0x7), c.V0, sltiSrc);
                if (c.V0 != 0)
                {
                    c.V0 = 0x802B0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    readsMode = true;
                }
                else
                {
                    c.V0 = 0x802B0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = 0x12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 0x3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = 0x802B0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        readsMode = true;
                    }
                }
            }
            // On the table-setting path, the object's byte at offset 3 becomes 3 only when a
            // global halfword equals 2, and 0 otherwise. The table entry then gets 0x11 at +3 and
            // 1 at +0x10.
            if (readsMode)
            {
                c.V1 = mem.ReadU16(c.V0 + 0xFFFFA820u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.V0 + 0xFFFFA820u), c.V1);
                c.V0 = 0x2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    c.V0 = 0x3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S0 + 0x3u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S0 + 0x3u), 0);
                }
                else
                {
                    c.V0 = 0x3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S0 + 0x3u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S0 + 0x3u), c.V0);
                }
                // The table base is 0x802B0000 plus the sign-extended offset 0xFFFFA848, added
                // with 32-bit wrap-around.
                c.A0 = 0x802B0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = mem.ReadU8(c.S0 + 0x9u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                var baseA0 = c.A0;
                c.A0 = c.A0 + 0xFFFFA848u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0xFFFFA848), c.A0, baseA0);
                // The entry address is base + index * 180, built from shifts and adds: 2i + i =
                // 3i, 3i << 4 = 48i, 48i - 3i = 45i, and 45i << 2 = 180i. For index 2 this is 360
                // bytes past the base. The index is an unsigned byte, so the offset is at most 255
                // * 180 = 45900 bytes.
                var indexA = c.V0;
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, indexA);
                var tripleLhsA = c.V1;
                var tripleRhsA = c.V0;
                c.V1 = tripleLhsA + tripleRhsA;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tripleLhsA, tripleRhsA);
                var scaledA = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, scaledA);
                var diffLhsA = c.V0;
                var diffRhsA = c.V1;
                c.V0 = diffLhsA - diffRhsA;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, diffLhsA, diffRhsA);
                var wordsA = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, wordsA);
                var sumLhsA = c.V0;
                var sumRhsA = c.A0;
                c.V0 = sumLhsA + sumRhsA;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, sumLhsA, sumRhsA);
                c.V1 = 0x11u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU8(c.V0 + 0x3u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V0 + 0x3u), c.V1);
                // The index byte is reloaded and the same 180-byte offset is recomputed before the
                // second write, while A0 still holds the table base.
                c.V0 = mem.ReadU8(c.S0 + 0x9u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                var indexB = c.V0;
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, indexB);
                var tripleLhsB = c.V1;
                var tripleRhsB = c.V0;
                c.V1 = tripleLhsB + tripleRhsB;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tripleLhsB, tripleRhsB);
                var scaledB = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, scaledB);
                var diffLhsB = c.V0;
                var diffRhsB = c.V1;
                c.V0 = diffLhsB - diffRhsB;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, diffLhsB, diffRhsB);
                var wordsB = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, wordsB);
                var sumLhsB = c.V0;
                var sumRhsB = c.A0;
                c.V0 = sumLhsB + sumRhsB;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, sumLhsB, sumRhsB);
                c.V1 = 0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU8(c.V0 + 0x10u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V0 + 0x10u), c.V1);
            }
            else
            {
                // On the clearing path V0 is 3 on every route that reaches here. So the object's
                // byte at offset 3 is set to 3 while both bytes of the entry are zeroed.
                c.A0 = 0x802B0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                mem.WriteU8(c.S0 + 0x3u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S0 + 0x3u), c.V0);
                // The offset calculation is the same as on the setting path, index * 180 from the
                // byte at offset 9, added to the same wrapped base.
                c.V0 = mem.ReadU8(c.S0 + 0x9u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                var baseA0 = c.A0;
                c.A0 = c.A0 + 0xFFFFA848u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0xFFFFA848), c.A0, baseA0);
                var indexA = c.V0;
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, indexA);
                var tripleLhsA = c.V1;
                var tripleRhsA = c.V0;
                c.V1 = tripleLhsA + tripleRhsA;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tripleLhsA, tripleRhsA);
                var scaledA = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, scaledA);
                var diffLhsA = c.V0;
                var diffRhsA = c.V1;
                c.V0 = diffLhsA - diffRhsA;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, diffLhsA, diffRhsA);
                var wordsA = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, wordsA);
                var sumLhsA = c.V0;
                var sumRhsA = c.A0;
                c.V0 = sumLhsA + sumRhsA;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, sumLhsA, sumRhsA);
                // The byte at +3 of the entry is cleared here, where the setting path writes 0x11.
                mem.WriteU8(c.V0 + 0x3u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V0 + 0x3u), 0);
                c.V0 = mem.ReadU8(c.S0 + 0x9u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                var indexB = c.V0;
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, indexB);
                var tripleLhsB = c.V1;
                var tripleRhsB = c.V0;
                c.V1 = tripleLhsB + tripleRhsB;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tripleLhsB, tripleRhsB);
                var scaledB = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, scaledB);
                var diffLhsB = c.V0;
                var diffRhsB = c.V1;
                c.V0 = diffLhsB - diffRhsB;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, diffLhsB, diffRhsB);
                var wordsB = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, wordsB);
                var sumLhsB = c.V0;
                var sumRhsB = c.A0;
                c.V0 = sumLhsB + sumRhsB;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, sumLhsB, sumRhsB);
                // The byte at +0x10 is cleared here, where the setting path writes 1.
                mem.WriteU8(c.V0 + 0x10u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V0 + 0x10u), 0);
            }
            // Restores the saved RA, S2, S1 and S0 from offsets 0x24 down to 0x18, then releases
            // the 0x28-byte frame. After this, S0 no longer holds the object address.
            c.RA = mem.ReadU32(c.SP + 0x24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 0x24u), c.RA);
            c.S2 = mem.ReadU32(c.SP + 0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 0x20u), c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x1Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 0x1Cu), c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x18u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 0x18u), c.S0);
            c.SP = c.SP + 0x28u;
            // SP has already been updated by this point, so its previous value is rebuilt as SP -
            // 0x28 for the tracking call.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x28), c.SP, (c.SP - 0x28u));

            return;
        }

    }

}
