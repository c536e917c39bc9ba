/*
 * Builds one sprite record on its own stack frame and submits it through GsSortFastSprite, working
 * on emulated MIPS registers in CpuContext and memory in PSMemory. It first copies fixed data from
 * the 0x80100000 region into the frame: a 5-byte table, five 8-byte entries and four 16-byte
 * blocks. It then calls func_80028638 with two words of the object at A1 and two stack slots. Bits
 * 2 to 5 of the object's halfword at +86 pick bytes from two of the copied blocks. Those bytes
 * choose the entries that are written back into the object at +18..33 and the entry and source
 * byte used to fill the record. Every step is also reported to PgxpCpu when Pgxp.CpuTracking is
 * set.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// Uses a 192-byte frame laid out as follows: SP+16..43 is the record passed to
        /// GsSortFastSprite, SP+56..60 the 5-byte table, SP+64..103 five 8-byte entries,
        /// SP+104..167 four 16-byte blocks, SP+168 and SP+172 the slots handed to func_80028638,
        /// and SP+176/180/184 the saved S0, S1 and RA. A0 is passed on to GsSortFastSprite, and A1
        /// must point at an object readable at +86, +88 and +92 and writable at +18..33.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010C264(CpuContext c, IMemory m)
        {
            // The cast needs m to be a PSMemory at run time, because the unaligned left/right
            // accessors used below come from that type; any other IMemory throws
            // InvalidCastException here.
            var psxMem = (PSMemory)m;
            uint src, lhs, rhs;
            src = c.SP;
            // The frame is reserved before any store, because every saved register and local table
            // below is addressed relative to the new SP.
            c.SP = c.SP - 192;
            // Each emulated operation is followed by a matching PgxpCpu call only while
            // Pgxp.CpuTracking is set. Byte and unaligned transfers report Invalidate or
            // InvalidateMem instead of a tracked value.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-192), c.SP, src);
            psxMem.WriteU32(c.SP + 180, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 180, c.S1);
            // A0 and A1 are reused as call arguments later, so both inputs are kept in S1 and S0.
            // Their previous values were saved first so that the epilogue can hand them back to
            // the caller.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            psxMem.WriteU32(c.SP + 176, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 176, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // RA must be saved because both calls below overwrite it, and the epilogue reloads it
            // from SP+184.
            psxMem.WriteU32(c.SP + 184, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 184, c.RA);
            src = c.V0;
            c.T3 = c.V0 + 3008;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)3008, c.T3, src);
            // The Left call at T3+3 and the Right call at T3 together load bytes T3..T3+3 as a
            // MIPS LWL/LWR pair does. Either call alone would leave part of T0 holding its earlier
            // value.
            c.T0 = psxMem.ReadWordLeft(c.T0, c.T3 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = psxMem.ReadWordRight(c.T0, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            // The fifth byte is sign-extended into T1, but only its low byte is stored at SP+60,
            // so the extension does not change what is copied.
            c.T1 = (uint)(sbyte)psxMem.ReadU8(c.T3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            // The unaligned store pair writes T0 to SP+56..59, giving a 5-byte table at SP+56..60
            // that is later indexed by a single byte.
            psxMem.WriteWordLeft(c.SP + 59, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59, c.T0);
            psxMem.WriteWordRight(c.SP + 56, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56, c.T0);
            psxMem.WriteU8(c.SP + 60, (byte)c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60, c.T1);
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            src = c.V0;
            // This is the source of the 40-byte entry array, which starts right after the 5-byte
            // table's source at base+3008.
            c.V1 = c.V0 + 3016;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)3016, c.V1, src);
            src = c.V1;
            // Only the low two bits of the source address choose the branch. Both branches copy
            // the same 32 bytes: the first with whole-word reads and writes, the second with
            // left/right pairs that handle any alignment.
            c.V0 = c.V1 & 3;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)3, c.V0, src);
            if (c.V0 == 0)
            {
                src = c.SP;
                // The destination starts at SP+64, and V0 is the stop value, 32 bytes past the
                // source start, so the loop makes exactly two passes.
                c.A0 = c.SP + 64;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)64, c.A0, src);
                src = c.V1;
                c.V0 = c.V1 + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)32, c.V0, src);
                while (true)
                {
                    // Interrupts.Poll is called at the top of every pass, before that pass's 16
                    // bytes are moved.
                    Interrupts.Poll(c, m);
                    // All four words are read before any is written, so each pass moves one
                    // 16-byte chunk through T0..T3.
                    c.T0 = psxMem.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1, c.T0);
                    c.T1 = psxMem.ReadU32(c.V1 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 4, c.T1);
                    c.T2 = psxMem.ReadU32(c.V1 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 8, c.T2);
                    c.T3 = psxMem.ReadU32(c.V1 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 12, c.T3);
                    psxMem.WriteU32(c.A0, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0, c.T0);
                    psxMem.WriteU32(c.A0 + 4, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0 + 4, c.T1);
                    psxMem.WriteU32(c.A0 + 8, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 8, c.T2);
                    psxMem.WriteU32(c.A0 + 12, c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A0 + 12, c.T3);
                    src = c.V1;
                    c.V1 = c.V1 + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, src);
                    // The exit test comes before A0 advances. After the second pass V1 equals
                    // start+32, but A0 still points at SP+80, not SP+96.
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    src = c.A0;
                    c.A0 = c.A0 + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, src);
                }
            }
            else
            {
                // This is the unaligned counterpart of the loop above, with the same start, stop
                // value, pass count and A0 behaviour.
                src = c.SP;
                c.A0 = c.SP + 64;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)64, c.A0, src);
                src = c.V1;
                c.V0 = c.V1 + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)32, c.V0, src);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Each word is assembled from a Left read at offset+3 and a Right read at
                    // offset, so a source address with nonzero low bits still yields whole words.
                    c.T0 = psxMem.ReadWordLeft(c.T0, c.V1 + 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    c.T0 = psxMem.ReadWordRight(c.T0, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    c.T1 = psxMem.ReadWordLeft(c.T1, c.V1 + 7);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    c.T1 = psxMem.ReadWordRight(c.T1, c.V1 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    c.T2 = psxMem.ReadWordLeft(c.T2, c.V1 + 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                    c.T2 = psxMem.ReadWordRight(c.T2, c.V1 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                    c.T3 = psxMem.ReadWordLeft(c.T3, c.V1 + 15);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                    c.T3 = psxMem.ReadWordRight(c.T3, c.V1 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                    // The stores mirror the reads, so both the source and destination may sit at
                    // any byte alignment.
                    psxMem.WriteWordLeft(c.A0 + 3, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3, c.T0);
                    psxMem.WriteWordRight(c.A0, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T0);
                    psxMem.WriteWordLeft(c.A0 + 7, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7, c.T1);
                    psxMem.WriteWordRight(c.A0 + 4, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4, c.T1);
                    psxMem.WriteWordLeft(c.A0 + 11, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 11, c.T2);
                    psxMem.WriteWordRight(c.A0 + 8, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8, c.T2);
                    psxMem.WriteWordLeft(c.A0 + 15, c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15, c.T3);
                    psxMem.WriteWordRight(c.A0 + 12, c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 12, c.T3);
                    src = c.V1;
                    c.V1 = c.V1 + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, src);
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    src = c.A0;
                    c.A0 = c.A0 + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, src);
                }
            }
            // This moves A0 past the last chunk the loop wrote. Trace: A0 was left at SP+80, so it
            // becomes SP+96, and V1 is at start+32. The next eight bytes then fill SP+96..103,
            // completing five 8-byte entries at SP+64..103.
            src = c.A0;
            c.A0 = c.A0 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, src);
            src = c.SP;
            // A2 is set here ahead of time and is consumed as func_80028638's third argument.
            c.A2 = c.SP + 168;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)168, c.A2, src);
            // V0 is reloaded with the base because the loop overwrote it with its stop value.
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.T0 = psxMem.ReadWordLeft(c.T0, c.V1 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = psxMem.ReadWordRight(c.T0, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = psxMem.ReadWordLeft(c.T1, c.V1 + 7);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = psxMem.ReadWordRight(c.T1, c.V1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            psxMem.WriteWordLeft(c.A0 + 3, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3, c.T0);
            psxMem.WriteWordRight(c.A0, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T0);
            psxMem.WriteWordLeft(c.A0 + 7, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7, c.T1);
            psxMem.WriteWordRight(c.A0 + 4, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4, c.T1);
            src = c.V0;
            // Four 16-byte blocks, from base+3056, +3072, +3088 and +3104, land back to back at
            // SP+104..167. Each is moved as three words and then a fourth, so only T0..T2 carry
            // data while T3 holds the source address.
            c.T3 = c.V0 + 3056;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)3056, c.T3, src);
            c.T0 = psxMem.ReadWordLeft(c.T0, c.T3 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = psxMem.ReadWordRight(c.T0, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = psxMem.ReadWordLeft(c.T1, c.T3 + 7);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = psxMem.ReadWordRight(c.T1, c.T3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = psxMem.ReadWordLeft(c.T2, c.T3 + 11);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = psxMem.ReadWordRight(c.T2, c.T3 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            // This first block lands at SP+104..119. The second lookup below reads its bytes as a
            // 16-entry table.
            psxMem.WriteWordLeft(c.SP + 107, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 107, c.T0);
            psxMem.WriteWordRight(c.SP + 104, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 104, c.T0);
            psxMem.WriteWordLeft(c.SP + 111, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 111, c.T1);
            psxMem.WriteWordRight(c.SP + 108, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 108, c.T1);
            psxMem.WriteWordLeft(c.SP + 115, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 115, c.T2);
            psxMem.WriteWordRight(c.SP + 112, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 112, c.T2);
            c.T0 = psxMem.ReadWordLeft(c.T0, c.T3 + 15);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = psxMem.ReadWordRight(c.T0, c.T3 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            psxMem.WriteWordLeft(c.SP + 119, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 119, c.T0);
            psxMem.WriteWordRight(c.SP + 116, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 116, c.T0);
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            src = c.V0;
            // This second block fills SP+120..135, the start of the 8-byte entries addressed as
            // SP+120+8k in the first lookup.
            c.T3 = c.V0 + 3072;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)3072, c.T3, src);
            c.T0 = psxMem.ReadWordLeft(c.T0, c.T3 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = psxMem.ReadWordRight(c.T0, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = psxMem.ReadWordLeft(c.T1, c.T3 + 7);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = psxMem.ReadWordRight(c.T1, c.T3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = psxMem.ReadWordLeft(c.T2, c.T3 + 11);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = psxMem.ReadWordRight(c.T2, c.T3 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            psxMem.WriteWordLeft(c.SP + 123, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 123, c.T0);
            psxMem.WriteWordRight(c.SP + 120, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 120, c.T0);
            psxMem.WriteWordLeft(c.SP + 127, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 127, c.T1);
            psxMem.WriteWordRight(c.SP + 124, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 124, c.T1);
            psxMem.WriteWordLeft(c.SP + 131, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 131, c.T2);
            psxMem.WriteWordRight(c.SP + 128, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 128, c.T2);
            c.T0 = psxMem.ReadWordLeft(c.T0, c.T3 + 15);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = psxMem.ReadWordRight(c.T0, c.T3 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            psxMem.WriteWordLeft(c.SP + 135, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 135, c.T0);
            psxMem.WriteWordRight(c.SP + 132, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 132, c.T0);
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            src = c.V0;
            // This third block fills SP+136..151. It is read as SP+136+8k, the second 8-byte entry
            // fetched for each k.
            c.T3 = c.V0 + 3088;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)3088, c.T3, src);
            c.T0 = psxMem.ReadWordLeft(c.T0, c.T3 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = psxMem.ReadWordRight(c.T0, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = psxMem.ReadWordLeft(c.T1, c.T3 + 7);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = psxMem.ReadWordRight(c.T1, c.T3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = psxMem.ReadWordLeft(c.T2, c.T3 + 11);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = psxMem.ReadWordRight(c.T2, c.T3 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            psxMem.WriteWordLeft(c.SP + 139, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 139, c.T0);
            psxMem.WriteWordRight(c.SP + 136, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 136, c.T0);
            psxMem.WriteWordLeft(c.SP + 143, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 143, c.T1);
            psxMem.WriteWordRight(c.SP + 140, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 140, c.T1);
            psxMem.WriteWordLeft(c.SP + 147, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 147, c.T2);
            psxMem.WriteWordRight(c.SP + 144, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 144, c.T2);
            c.T0 = psxMem.ReadWordLeft(c.T0, c.T3 + 15);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = psxMem.ReadWordRight(c.T0, c.T3 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            psxMem.WriteWordLeft(c.SP + 151, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 151, c.T0);
            psxMem.WriteWordRight(c.SP + 148, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 148, c.T0);
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            src = c.V0;
            // This fourth block fills SP+152..167. The first lookup reads its bytes as a 16-entry
            // table.
            c.T3 = c.V0 + 3104;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)3104, c.T3, src);
            c.T0 = psxMem.ReadWordLeft(c.T0, c.T3 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = psxMem.ReadWordRight(c.T0, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = psxMem.ReadWordLeft(c.T1, c.T3 + 7);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = psxMem.ReadWordRight(c.T1, c.T3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = psxMem.ReadWordLeft(c.T2, c.T3 + 11);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = psxMem.ReadWordRight(c.T2, c.T3 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            psxMem.WriteWordLeft(c.SP + 155, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 155, c.T0);
            psxMem.WriteWordRight(c.SP + 152, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 152, c.T0);
            psxMem.WriteWordLeft(c.SP + 159, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 159, c.T1);
            psxMem.WriteWordRight(c.SP + 156, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 156, c.T1);
            psxMem.WriteWordLeft(c.SP + 163, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 163, c.T2);
            psxMem.WriteWordRight(c.SP + 160, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 160, c.T2);
            c.T0 = psxMem.ReadWordLeft(c.T0, c.T3 + 15);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = psxMem.ReadWordRight(c.T0, c.T3 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            psxMem.WriteWordLeft(c.SP + 167, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 167, c.T0);
            psxMem.WriteWordRight(c.SP + 164, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 164, c.T0);
            // Arguments for func_80028638: A0 and A1 are the words at object +88 and +92, and A2
            // and A3 point at SP+168 and SP+172. The code after the call reads halfwords from
            // those two slots.
            c.A0 = psxMem.ReadU32(c.S0 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
            c.A1 = psxMem.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
            src = c.SP;
            c.A3 = c.SP + 172;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)172, c.A3, src);
            // RA is set to a fixed return address before each call, as a MIPS jal would set it.
            c.RA = 2148582556u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            src = c.SP;
            // Lookup one uses index = (halfword at +86 >> 2) & 15, which is always 0..15. For
            // example, 39 >> 2 = 9, 9 & 15 = 9, so A1 gets the byte at SP+161.
            c.V1 = c.SP + 152;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)152, c.V1, src);
            // ReadU16 yields the raw 16 bits. Only bits 2 to 5 survive the shift and mask, so sign
            // or zero extension makes no difference to the index.
            c.V0 = psxMem.ReadU16(c.S0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
            src = c.SP;
            // A0 = SP+16 serves two purposes: it is the base for the entry address computed next,
            // and it stays the record pointer passed to GsSortFastSprite.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, src);
            src = c.V0;
            c.V0 = c.V0 >> 2;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, src);
            src = c.V0;
            c.V0 = c.V0 & 15;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)15, c.V0, src);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            c.A1 = psxMem.ReadU8(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            src = c.SP;
            c.A2 = c.SP + 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)64, c.A2, src);
            src = c.A1;
            // The byte k is scaled by 8, the entry size. V0 = SP+16+8k, so the displacements below
            // reach SP+120+8k and SP+136+8k.
            c.V0 = c.A1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 3, c.V0, src);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            // The Left/Right pair at +107/+104 reads SP+120+8k. For example, k = 1 reads
            // SP+128..131, then +111/+108 reads SP+132..135.
            c.T0 = psxMem.ReadWordLeft(c.T0, c.V0 + 107);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = psxMem.ReadWordRight(c.T0, c.V0 + 104);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = psxMem.ReadWordLeft(c.T1, c.V0 + 111);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = psxMem.ReadWordRight(c.T1, c.V0 + 108);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            // The eight bytes go to object +18..25 through unaligned stores, so S0+18 needs no
            // word alignment.
            psxMem.WriteWordLeft(c.S0 + 21, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 21, c.T0);
            psxMem.WriteWordRight(c.S0 + 18, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 18, c.T0);
            psxMem.WriteWordLeft(c.S0 + 25, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 25, c.T1);
            psxMem.WriteWordRight(c.S0 + 22, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 22, c.T1);
            // With the same k, +123/+120 reads SP+136+8k, eight bytes from two blocks further on.
            // The next stores write them to object +26..33.
            c.T0 = psxMem.ReadWordLeft(c.T0, c.V0 + 123);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = psxMem.ReadWordRight(c.T0, c.V0 + 120);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = psxMem.ReadWordLeft(c.T1, c.V0 + 127);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = psxMem.ReadWordRight(c.T1, c.V0 + 124);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            psxMem.WriteWordLeft(c.S0 + 29, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 29, c.T0);
            psxMem.WriteWordRight(c.S0 + 26, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 26, c.T0);
            psxMem.WriteWordLeft(c.S0 + 33, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 33, c.T1);
            psxMem.WriteWordRight(c.S0 + 30, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 30, c.T1);
            // The same index formula is applied again, but now into the 16-byte table at SP+104
            // rather than SP+152.
            c.V0 = psxMem.ReadU16(c.S0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
            src = c.SP;
            c.V1 = c.SP + 104;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)104, c.V1, src);
            src = c.V0;
            c.V0 = c.V0 >> 2;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, src);
            src = c.V0;
            c.V0 = c.V0 & 15;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)15, c.V0, src);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            // Call the loaded byte j. It selects a byte of the 5-byte table at SP+56+j and the
            // 8-byte entry at SP+64+8j. The copied data holds five of each, for j from 0 to 4.
            c.A1 = psxMem.ReadU8(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            // These are the fixed parts of the record at SP+16: halfword 20 at +12, halfword 256
            // at +16, halfword 449 at +18, zero halfwords at +24 and +26, word 64 at +0, and later
            // byte 80 at +15.
            c.V0 = 20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psxMem.WriteU16(c.SP + 28, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
            c.V0 = 256;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psxMem.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 449;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psxMem.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.V0 = 64;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The zero halfwords come from register 0, so V0, already holding 64, survives until
            // the word store that follows.
            psxMem.WriteU16(c.SP + 42, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0u);
            psxMem.WriteU16(c.SP + 40, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0u);
            psxMem.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            lhs = c.SP;
            rhs = c.A1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 5, c.V0, lhs, rhs);
            // V0 = SP+j, so +56 reads table byte j. That byte is stored at record +14.
            c.V1 = psxMem.ReadU8(c.V0 + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 80;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psxMem.WriteU8(c.SP + 31, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            src = c.A1;
            // A2 moves from SP+64 to SP+64+8j, the start of entry j. The record's four remaining
            // halfwords come from this entry.
            c.V0 = c.A1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 3, c.V0, src);
            lhs = c.A2;
            rhs = c.V0;
            c.A2 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, lhs, rhs);
            psxMem.WriteU8(c.SP + 30, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
            // Entry j's first halfword minus 32 is added to the halfword func_80028638 left at
            // SP+168, and the sum goes to record +4. For example, entry 100 and slot 50 give 50+68
            // = 118. The store keeps only the low 16 bits.
            c.V0 = psxMem.ReadU16(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2, c.V0);
            c.V1 = psxMem.ReadU16(c.SP + 168);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 168, c.V1);
            src = c.V0;
            c.V0 = c.V0 - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-32), c.V0, src);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            psxMem.WriteU16(c.SP + 20, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
            // In the same way, entry j's second halfword minus 32 plus the halfword at SP+172
            // becomes record +6.
            c.V0 = psxMem.ReadU16(c.A2 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 2, c.V0);
            c.V1 = psxMem.ReadU16(c.SP + 172);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 172, c.V1);
            src = c.V0;
            c.V0 = c.V0 - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-32), c.V0, src);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            psxMem.WriteU16(c.SP + 22, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
            // Entry j's third and fourth halfwords are copied unchanged to record +8 and +10.
            c.V0 = psxMem.ReadU16(c.A2 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 4, c.V0);
            // The caller's original A0, kept in S1 across the first call, becomes
            // GsSortFastSprite's second argument.
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            psxMem.WriteU16(c.SP + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
            c.V0 = psxMem.ReadU16(c.A2 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 6, c.V0);
            // The third argument is the constant 13. A0 still holds SP+16 from before the lookups,
            // so the record built above is the first argument.
            c.A2 = 13;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            psxMem.WriteU16(c.SP + 26, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
            c.RA = 2148582820u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The record must be fully written before this call, because the call receives only
            // its stack address.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // The caller's RA, S1 and S0 are restored from the slots written at entry. This must
            // follow the call, since that call may have changed all three.
            c.RA = psxMem.ReadU32(c.SP + 184);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 184, c.RA);
            c.S1 = psxMem.ReadU32(c.SP + 180);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 180, c.S1);
            c.S0 = psxMem.ReadU32(c.SP + 176);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 176, c.S0);
            src = c.SP;
            // Releasing exactly the 192 bytes reserved at entry returns SP to the caller's value,
            // which the caller's own stack offsets depend on.
            c.SP = c.SP + 192;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)192, c.SP, src);
        }
    }
}
