/*
 * Two of these routines take an object pointer in A0, keep it in S0, and add a small offset to
 * each of two words in the object. Each offset comes from a masked main.func_80014754 result. They
 * then scan an 80-entry table of 48-byte records for the first record whose first byte is 255,
 * write a marker byte into it, and dispatch a fixed routine with the object. The third routine
 * checks a global signed word against 720, resets fields in the object when it equals 720 exactly,
 * and copies a halfword of the object to a global. Each routine uses a 24-byte stack frame with S0
 * at +16 and RA at +20, restored before returning.
 */
using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;
using main = Recompiled.CastlevaniaChronicles_main;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        /// <summary>
        /// Offsets the words at +148 and +156 of the object in S0 into +152 and +160, then claims
        /// the first free table record with marker 80. If all 80 records are taken, it skips the
        /// claim and the dispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106034(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            uint   p = c.SP;
            // The frame is set up here and undone at the end in reverse: RA and S0 are reloaded
            // from +20 and +16, then SP is raised by 24.
            c.SP = c.SP - 24u;
            // Each guarded PgxpCpu call repeats the step just done, with MIPS register numbers (2
            // = V0, 3 = V1, 4 = A0, 5 = A1, 16 = S0, 29 = SP, 31 = RA) and the values involved.
            // Nothing is recorded when tracking is off.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, p);
            e.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16u), (uint)(c.S0));
            e.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 20u), (uint)(c.RA));
            // A0 is reused for the table pointer later, so the object pointer lives in S0 from
            // here on.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, (uint)(c.S0));
            // RA gets a fixed value before each call, as a MIPS jal would set it. The caller's RA
            // survives through the stack slot at +20.
            c.RA = 2148556872u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            main.func_80014754(c, m);
            uint s = c.V0;
            // Masking gives 0..7, and subtracting 3 gives -3..4. Shifting by 8 then gives
            // -768..1024. For example, a result of 1 gives -2, which becomes -512. As a uint this
            // wraps, so the add below subtracts 512.
            c.V0 = c.V0 & 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(7), c.V0, s);
            uint u = c.V0;
            c.V1 = c.V0 - 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-3), c.V1, u);
            c.V0 = e.ReadU32(c.S0 + 148u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 148u), c.V0);
            uint v = c.V1;
            c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, v);
            uint x = c.V0;
            uint y = c.V1;
            c.V0 = x + y;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
            // The sum goes to +152, so +148 keeps its value and acts as the base each time this
            // runs.
            e.WriteU32(c.S0 + 152u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 152u), (uint)(c.V0));
            c.RA = 2148556900u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            main.func_80014754(c, m);
            uint   z = c.V0;
            // Masking gives 0..3, and subtracting 1 gives -1..2. Shifting by 8 gives an offset of
            // -256..512 for the word at +156.
            c.V0 = c.V0 & 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(3), c.V0, z);
            uint a = c.V0;
            c.V1 = c.V0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-1), c.V1, a);
            // Scan setup: A1 is the record index starting at 0, and A2 holds the free marker 255.
            // A0 points at the first record, 11200 past the constant base.
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, (uint)(c.A1));
            c.A2 = 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint b = c.V0;
            c.A0 = c.V0 + 11200u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)(11200), c.A0, b);
            c.V0 = e.ReadU32(c.S0 + 156u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 156u), c.V0);
            uint c2 = c.V1;
            c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, c2);
            uint d = c.V0;
            uint e2 = c.V1;
            c.V0 = d + e2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, d, e2);
            e.WriteU32(c.S0 + 160u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 160u), (uint)(c.V0));
            // Each pass polls interrupts, then reads the first byte of the record at A0. On a miss
            // it steps A0 by 48 and A1 by 1.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = e.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == c.A2)
                {
                    // A1 keeps the index of the free record. V0 is set to -1 only so the test
                    // after the loop can tell this exit from the exhausted one.
                    c.V0 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    break;
                }
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                uint f = c.A1;
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, f);
                uint g = c.A1;
                // The comparison is signed, so the loop gives up once 80 records (indices 0..79)
                // have been checked.
                c.V0 = (int)(c.A1) < 80 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)(80), c.V0, g);
                if (c.V0 == 0u)
                {
                    uint i = c.A0;
                    c.A0 = c.A0 + 48u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(48), c.A0, i);
                    // No free record was found. A1 is set to -1, the same as V0, so the claim
                    // below is skipped.
                    c.A1 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.V0 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    break;
                }
                uint h = c.A0;
                c.A0 = c.A0 + 48u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(48), c.A0, h);
            }

            // The two values differ only when the scan stopped on a record whose first byte was
            // 255.
            if (c.A1 != c.V0)
            {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint j = c.V0;
                c.V0 = c.V0 + 11200u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(11200), c.V0, j);
                uint k = c.A1;
                // The record address is recomputed from the index as base + 11200 + A1 * 48, using
                // (A1 * 2 + A1) << 4. For example, A1 = 2 gives 4 + 2 = 6, then 6 << 4 = 96, which
                // is 2 * 48.
                c.V1 = c.A1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, k);
                uint l = c.V1;
                uint m2 = c.A1;
                c.V1 = l + m2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, l, m2);
                uint n = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, n);
                uint o = c.V1;
                uint o2 = c.V0;
                c.V1 = o + o2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, o, o2);
                c.V0 = 80u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Writing 80 over the 255 means a later scan no longer sees this record as free,
                // so two calls cannot claim the same one.
                e.WriteU8(c.V1, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                // The dispatched routine receives the object pointer in A0.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, (uint)(c.A0));
                c.RA = 2148557024u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Dispatcher.Call(c, m, 2148535112u);
            }
            else
            {
                // With no free record, nothing in the table or object changes beyond +152 and
                // +160, and no dispatch happens.
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }

            c.RA = e.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = e.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint p2 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(24), c.SP, p2);
        }
        /// <summary>
        /// Compares the global word 27912 below the constant base with 720. Below 720 it does
        /// nothing. At exactly 720 it clears object fields, stores 2 at +140 and calls
        /// main.func_80015C88 with A0 = 0. At 720 or more it copies the halfword at +84 to a
        /// global.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801060F0(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The global is read before the frame is made; only its value in V1 is used below.
            c.V1 = e.ReadU32(c.V0 - 27912u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V0 - 27912u), c.V1);
            uint p = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, p);
            e.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16u), (uint)(c.S0));
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, (uint)(c.S0));
            uint s = c.V1;
            // The comparison is signed, so a word with its top bit set counts as negative and
            // takes the do-nothing path.
            c.V0 = (int)(c.V1) < 720 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(720), c.V0, s);
            if (c.V0 == 0u)
            {
                // RA is stored on both paths, because the shared epilogue always reloads it from
                // +20.
                e.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 20u), (uint)(c.RA));
                c.V0 = 720u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Only the exact value 720 triggers the reset and the call. Larger values go
                // straight to the halfword copy.
                if (c.V1 == c.V0)
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, (uint)(c.A0));
                    // The word at +132 and the halfword at +84 are cleared, and +140 is set to 2,
                    // all before the call.
                    e.WriteU32(c.S0 + 132u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S0 + 132u), 0u);
                    e.WriteU16(c.S0 + 84u, (ushort)(0ul));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (uint)(c.S0 + 84u), 0u);
                    e.WriteU32(c.S0 + 140u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 140u), (uint)(c.V0));
                    c.RA = 2148557104u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    main.func_80015C88(c, m);
                }
                else
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }

                // On the 720 path this reads +84 after main.func_80015C88 returns, so it picks up
                // whatever is there then.
                c.V1 = e.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.S0 + 84u), c.V1);
                c.V0 = 2148532224u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                e.WriteU16(c.V0 + 29680u, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.V0 + 29680u), (uint)(c.V1));
            }
            else
            {
                // This path still saves RA so the common epilogue reloads the same value.
                e.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 20u), (uint)(c.RA));
            }

            c.RA = e.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = e.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint p2 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(24), c.SP, p2);
        }
        /// <summary>
        /// Same steps as func_80106034, with narrower offsets for both words and marker 64 instead
        /// of 80 written into the claimed record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010614C(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            uint   p = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, p);
            e.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16u), (uint)(c.S0));
            e.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 20u), (uint)(c.RA));
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, (uint)(c.S0));
            c.RA = 2148557152u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            main.func_80014754(c, m);
            uint s = c.V0;
            // Masking gives 0..3, and subtracting 2 gives -2..1. Shifting by 8 gives -512..256.
            // For example, a result of 3 gives 1, which adds 256 to the word from +148.
            c.V0 = c.V0 & 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(3), c.V0, s);
            uint u = c.V0;
            c.V1 = c.V0 - 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-2), c.V1, u);
            c.V0 = e.ReadU32(c.S0 + 148u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 148u), c.V0);
            uint v = c.V1;
            c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, v);
            uint x = c.V0;
            uint y = c.V1;
            c.V0 = x + y;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
            e.WriteU32(c.S0 + 152u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 152u), (uint)(c.V0));
            c.RA = 2148557180u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            main.func_80014754(c, m);
            uint   z = c.V0;
            c.V0 = c.V0 & 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(3), c.V0, z);
            uint a = c.V0;
            // The second offset has the same -512..256 range and is applied to +156, with the
            // result stored at +160.
            c.V1 = c.V0 - 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-2), c.V1, a);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, (uint)(c.A1));
            c.A2 = 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint b = c.V0;
            c.A0 = c.V0 + 11200u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)(11200), c.A0, b);
            c.V0 = e.ReadU32(c.S0 + 156u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 156u), c.V0);
            uint c2 = c.V1;
            c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, c2);
            uint d = c.V0;
            uint e2 = c.V1;
            c.V0 = d + e2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, d, e2);
            e.WriteU32(c.S0 + 160u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 160u), (uint)(c.V0));
            // The scan matches the one in func_80106034: the first record with byte 255 among 80
            // records of 48 bytes, or A1 = -1 when none is free.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = e.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == c.A2)
                {
                    c.V0 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    break;
                }
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                uint f = c.A1;
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, f);
                uint g = c.A1;
                c.V0 = (int)(c.A1) < 80 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)(80), c.V0, g);
                if (c.V0 == 0u)
                {
                    uint i = c.A0;
                    c.A0 = c.A0 + 48u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(48), c.A0, i);
                    c.A1 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.V0 = 4294967295u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    break;
                }
                uint h = c.A0;
                c.A0 = c.A0 + 48u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(48), c.A0, h);
            }

            if (c.A1 != c.V0)
            {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint j = c.V0;
                c.V0 = c.V0 + 11200u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(11200), c.V0, j);
                uint k = c.A1;
                c.V1 = c.A1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, k);
                uint l = c.V1;
                uint m2 = c.A1;
                c.V1 = l + m2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, l, m2);
                uint n = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, n);
                uint o = c.V1;
                uint o2 = c.V0;
                c.V1 = o + o2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, o, o2);
                // The marker written here is 64, which also ends the record's free state.
                c.V0 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU8(c.V1, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, (uint)(c.A0));
                c.RA = 2148557304u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The same dispatch target is used as in func_80106034, again with the object
                // pointer in A0.
                Dispatcher.Call(c, m, 2148535112u);
            }
            else
            {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }

            // The frame is undone on both paths: the caller's RA and S0 are reloaded and SP is
            // raised by 24.
            c.RA = e.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = e.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint p2 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(24), c.SP, p2);
        }
    }
}
