/*
 * Builds up to four sprite records on the stack and hands each to GsSortFlipSprite, placed
 * relative to the object passed in A1 and animated by the halfword counter at offset 84 of that
 * object. It first copies a 40-byte table of five 8-byte entries onto the stack. It then turns the
 * counter into a phase index from 0 to 4 and copies the matching table entry into the object at
 * offsets 18..25. When a global byte is nonzero and the counter's low four bits are zero, it calls
 * func_800297A4 and, unless that returns -1, func_80029658. func_80028638 then fills two stack
 * slots that give the base position for every sprite, and A0 is passed unchanged to each
 * GsSortFlipSprite call as its second argument.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80104A74(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint var_sp;
        uint var_s3;
        uint var_s2;
        uint var_s1;
        uint var_s0;
        // The 128-byte frame holds the sprite record from SP+16, the copied table at SP+56..95,
        // two result slots at SP+96 and SP+100, and the saved registers at SP+104..123. Each
        // guarded PgxpCpu call in this method reports the operation just before it to the tracker
        // only when CpuTracking is on.
        var_sp = c.SP;
        c.SP = c.SP - 128u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -128, c.SP, var_sp); }
        mem.WriteU32(c.SP + 116u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, (c.SP + 116u), c.S3); }
        // S3 keeps the caller's A0 across every call below, because each GsSortFlipSprite call
        // receives it as A1.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
        mem.WriteU32(c.SP + 108u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (c.SP + 108u), c.S1); }
        // S1 holds the object pointer only until it is overwritten with a table pointer before the
        // sprite loop.
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
        var_sp = c.SP;
        // A0 is the copy destination, and the source is the fixed address formed in V1.
        c.A0 = c.SP + 56;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 56, c.A0, var_sp); }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var_s2 = c.V0;
        c.V1 = c.V0 + 612u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, 612, c.V1, var_s2); }
        var_s1 = c.V1;
        // The low two address bits pick the copy method. 612 is a multiple of 4, so V0 is 0 and
        // the plain word-load branch is the one taken.
        c.V0 = c.V1 & 0x3u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 0x3, c.V0, var_s1); }
        mem.WriteU32(c.SP + 120u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (c.SP + 120u), c.RA); }
        mem.WriteU32(c.SP + 112u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (c.SP + 112u), c.S2); }
        mem.WriteU32(c.SP + 104u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (c.SP + 104u), c.S0); }
        if (c.V0 != 0) {
            // This path assembles each unaligned word from a left and a right partial load and
            // stores it the same way, so any source alignment yields the same bytes.
            var_s2 = c.V1;
            c.V0 = c.V1 + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 32, c.V0, var_s2); }
            // Each pass moves 16 bytes, and V0 marks source+32, so there are exactly two passes.
            while (true) {
                Interrupts.Poll(c, m);
                c.T0 = mem.ReadWordLeft(c.T0, (c.V1 + 3u));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
                c.T0 = mem.ReadWordRight(c.T0, (c.V1));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
                c.T1 = mem.ReadWordLeft(c.T1, (c.V1 + 7u));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
                c.T1 = mem.ReadWordRight(c.T1, (c.V1 + 4u));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
                c.T2 = mem.ReadWordLeft(c.T2, (c.V1 + 11u));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
                c.T2 = mem.ReadWordRight(c.T2, (c.V1 + 8u));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
                c.T3 = mem.ReadWordLeft(c.T3, (c.V1 + 15u));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
                c.T3 = mem.ReadWordRight(c.T3, (c.V1 + 12u));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
                mem.WriteWordLeft((c.A0 + 3u), c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0 + 3u), c.T0); }
                mem.WriteWordRight((c.A0), c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0), c.T0); }
                mem.WriteWordLeft((c.A0 + 7u), c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0 + 7u), c.T1); }
                mem.WriteWordRight((c.A0 + 4u), c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0 + 4u), c.T1); }
                mem.WriteWordLeft((c.A0 + 11u), c.T2);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0 + 11u), c.T2); }
                mem.WriteWordRight((c.A0 + 8u), c.T2);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0 + 8u), c.T2); }
                mem.WriteWordLeft((c.A0 + 15u), c.T3);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0 + 15u), c.T3); }
                mem.WriteWordRight((c.A0 + 12u), c.T3);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0 + 12u), c.T3); }
                var_s1 = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, var_s1); }
                // The loop exits before advancing A0, which is why A0 is advanced again once the
                // loop ends.
                if (c.V1 == c.V0) {
                    break;
                }
                var_s0 = c.A0;
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 16, c.A0, var_s0); }
            }
        } else {
            var_s2 = c.V1;
            c.V0 = c.V1 + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 32, c.V0, var_s2); }
            while (true) {
                Interrupts.Poll(c, m);
                c.T0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V1, c.T0); }
                c.T1 = mem.ReadU32((c.V1 + 4u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, (c.V1 + 4u), c.T1); }
                c.T2 = mem.ReadU32((c.V1 + 8u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, (c.V1 + 8u), c.T2); }
                c.T3 = mem.ReadU32((c.V1 + 12u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, (c.V1 + 12u), c.T3); }
                mem.WriteU32((c.A0), c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, (c.A0), c.T0); }
                mem.WriteU32((c.A0 + 4u), c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, (c.A0 + 4u), c.T1); }
                mem.WriteU32((c.A0 + 8u), c.T2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, (c.A0 + 8u), c.T2); }
                mem.WriteU32((c.A0 + 12u), c.T3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, (c.A0 + 12u), c.T3); }
                var_s1 = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, var_s1); }
                if (c.V1 == c.V0) {
                    break;
                }
                var_s0 = c.A0;
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 16, c.A0, var_s0); }
            }
        }
        // A0 now points at SP+88 and V1 at source+32, so these 8 bytes finish a 40-byte copy into
        // SP+56..95.
        var_s0 = c.A0;
        c.A0 = c.A0 + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 16, c.A0, var_s0); }
        c.V0 = 27u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.T0 = mem.ReadWordLeft(c.T0, (c.V1 + 3u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T0 = mem.ReadWordRight(c.T0, (c.V1));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T1 = mem.ReadWordLeft(c.T1, (c.V1 + 7u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T1 = mem.ReadWordRight(c.T1, (c.V1 + 4u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        mem.WriteWordLeft((c.A0 + 3u), c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0 + 3u), c.T0); }
        mem.WriteWordRight((c.A0), c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0), c.T0); }
        mem.WriteWordLeft((c.A0 + 7u), c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0 + 7u), c.T1); }
        mem.WriteWordRight((c.A0 + 4u), c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0 + 4u), c.T1); }
        // Fixed fields of the sprite record at SP+16 are set at offsets 12, 16 and 18, and offsets
        // 24 and 26 are zeroed. The loop never rewrites them, so all four sprites share these
        // values.
        mem.WriteU16((c.SP + 28u), (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.SP + 28u), c.V0); }
        c.V0 = 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16((c.SP + 32u), (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.SP + 32u), c.V0); }
        c.V0 = 490u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16((c.SP + 34u), (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.SP + 34u), c.V0); }
        mem.WriteU16((c.SP + 42u), (ushort)0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (c.SP + 42u), 0); }
        mem.WriteU16((c.SP + 40u), (ushort)0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (c.SP + 40u), 0); }
        // The counter halfword at object offset 84 drives both the animation phase and the 16-step
        // trigger below.
        c.V1 = mem.ReadU16((c.S1 + 84));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (c.S1 + 84), c.V1); }
        // Multiplying by 0xCCCCCCCD, keeping HI and shifting right by 2 computes floor(counter/5).
        // For example, counter 37 gives 7.
        c.V0 = 3435921408u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var_s0 = c.V0;
        c.V0 = c.V0 | 52429u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 52429, c.V0, var_s0); }
        {
            uint __t = c.V1;
            uint __u = c.V0;
            ulong __p = (ulong)__t * (ulong)__u;
            c.LO = (uint)__p; c.HI = (uint)(__p >>> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, false); }
        }
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
        var_s0 = c.T0;
        c.V0 = c.T0 >> 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 8, 2, c.V0, var_s0); }
        var_s0 = c.V0;
        // Masking with 7 gives a repeating phase from 0 to 7 that advances once every five counter
        // steps.
        c.V1 = c.V0 & 0x7u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 0x7, c.V1, var_s0); }
        var_s0 = c.V1;
        // Phases 0..4 map to phase*4 and phases 5..7 map to (8-phase)*4, giving the triangle
        // sequence 0,4,8,12,16,12,8,4. For example, phase 7 gives (8-7)*4 = 4.
        c.V0 = ((int)c.V1 < 5) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 5, c.V0, var_s0); }
        if (c.V0 != 0) {
            var_s0 = c.V1;
            c.S0 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 3, 2, c.S0, var_s0); }
        } else {
            var_s0 = c.V1;
            c.S0 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 3, 2, c.S0, var_s0); }
            c.V0 = 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            var_s0 = c.V0;
            var_s1 = c.V1;
            c.V0 = var_s0 - var_s1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, var_s0, var_s1); }
            var_s0 = c.V0;
            c.S0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 2, 2, c.S0, var_s0); }
        }
        // This global byte gates the extra calls. When it is zero, only A2 is prepared.
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU8((c.V0 - 28093u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        if (c.V0 == 0) {
            var_s0 = c.SP;
            c.A2 = c.SP + 96;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 96, c.A2, var_s0); }
        } else {
            var_s0 = c.SP;
            c.A2 = c.SP + 96;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 96, c.A2, var_s0); }
            c.V0 = mem.ReadU16((c.S1 + 84));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (c.S1 + 84), c.V0); }
            var_s0 = c.V0;
            // The calls run only when the counter's low four bits are zero, which is once every 16
            // counter values.
            c.V0 = c.V0 & 0xfu;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0xf, c.V0, var_s0); }
            if (c.V0 == 0u) {
                c.RA = 2148551636u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_800297A4(c, m);
                // A result of -1 from func_800297A4 skips func_80029658. A0 is loaded with 162 on
                // both paths, but only the second call uses it.
                c.V1 = unchecked((uint)-1);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                if (c.V0 == c.V1) {
                    c.A0 = 162u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                } else {
                    c.A0 = 162u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    c.A1 = mem.ReadU32((c.S1 + 88));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.S1 + 88), c.A1); }
                    c.A2 = mem.ReadU32((c.S1 + 92));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, (c.S1 + 92), c.A2); }
                    var_s0 = c.S0;
                    // A3 ranges from 160 to 176 in steps of 4, following the phase value in S0.
                    c.A3 = c.S0 + 160;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 16, 160, c.A3, var_s0); }
                    c.RA = 2148551664u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_80029658(c, m);
                }
                // A2 is reloaded after the calls because argument registers are not preserved
                // across calls, and func_80028638 needs SP+96 in A2.
                var_s0 = c.SP;
                c.A2 = c.SP + 96;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 96, c.A2, var_s0); }
            }
        }
        // func_80028638 gets the object's words at offsets 88 and 92 plus two stack slot pointers.
        // The sprite loop later reads the low halfwords of those slots as base x and y.
        c.A0 = mem.ReadU32((c.S1 + 88));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.S1 + 88), c.A0); }
        c.A1 = mem.ReadU32((c.S1 + 92));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.S1 + 92), c.A1); }
        var_s0 = c.SP;
        c.A3 = c.SP + 100;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 100, c.A3, var_s0); }
        c.RA = 2148551684u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80028638(c, m);
        // This is a signed divide by 4 that rounds toward zero. S0 is always 0..16, so the +3
        // adjustment never applies and V0 becomes the phase index 0..4.
        if ((int)c.S0 >= 0) {
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
        } else {
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
            var_s0 = c.S0;
            c.V0 = c.S0 + 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, 3, c.V0, var_s0); }
        }
        var_s0 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 2, c.V0, var_s0); }
        var_s0 = c.V0;
        // The index times 8 selects one 8-byte table entry. For example, S0 = 12 gives index 3,
        // and with the +40 below the reads start at SP+16+24+40 = SP+80.
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, var_s0); }
        var_s0 = c.SP;
        c.V1 = c.SP + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, 16, c.V1, var_s0); }
        {
            uint __t = c.V0;
            uint __u = c.V1;
            c.V0 = __t + __u;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __t, __u); }
        }
        // The selected entry's 8 bytes go to object offsets 18..25. Partial loads and stores are
        // used so the copy works whatever the alignment.
        c.T1 = mem.ReadWordLeft(c.T1, (c.V0 + 43u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T1 = mem.ReadWordRight(c.T1, (c.V0 + 40u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T2 = mem.ReadWordLeft(c.T2, (c.V0 + 47u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        c.T2 = mem.ReadWordRight(c.T2, (c.V0 + 44u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        mem.WriteWordLeft((c.S1 + 21u), c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.S1 + 21u), c.T1); }
        mem.WriteWordRight((c.S1 + 18u), c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.S1 + 18u), c.T1); }
        mem.WriteWordLeft((c.S1 + 25u), c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.S1 + 25u), c.T2); }
        mem.WriteWordRight((c.S1 + 22u), c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.S1 + 22u), c.T2); }
        // S2 counts the sprites submitted, and the loop stops once it reaches 4.
        c.S2 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
        // S1 = base + S0*8 steps 32 bytes per phase, which is four 8-byte records of four
        // halfwords, one per sprite. For example, S0 = 12 gives an offset of 96.
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var_s1 = c.V0;
        c.V0 = c.V0 - 30520;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -30520, c.V0, var_s1); }
        var_s1 = c.S0;
        c.V1 = c.S0 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 16, 3, c.V1, var_s1); }
        {
            var_s1 = c.V1;
            var_s0 = c.V0;
            c.S1 = var_s1 + var_s0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 3, 2, c.S1, var_s1, var_s0); }
        }
        // S0 = base + S0*3 steps 12 bytes per phase, which is four 3-byte entries, one per sprite.
        // For example, S0 = 12 gives an offset of 36.
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        var_s1 = c.V1;
        c.V1 = c.V1 - 30580;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -30580, c.V1, var_s1); }
        var_s1 = c.S0;
        c.V0 = c.S0 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 1, c.V0, var_s1); }
        {
            var_s1 = c.V0;
            var_s0 = c.S0;
            c.V0 = var_s1 + var_s0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 16, c.V0, var_s1, var_s0); }
        }
        {
            var_s1 = c.V0;
            var_s0 = c.V1;
            c.S0 = var_s1 + var_s0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 3, c.S0, var_s1, var_s0); }
        }
        // Each pass uses one 3-byte entry at S0 and one 8-byte record at S1 to build and submit a
        // single sprite.
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU8((c.S0 + 1u));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // A zero second byte ends the list early, before that entry builds any sprite, so a
            // phase can submit fewer than four sprites.
            if (c.V0 == 0) {
                var_s0 = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, var_s0); }
                break;
            }
            var_s0 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, var_s0); }
            // The record's first word is the entry's first byte shifted left 23, with bit 6 set.
            // For example, byte 2 gives 0x01000040.
            c.V0 = mem.ReadU8(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            var_s0 = c.V0;
            c.V0 = c.V0 << 23;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 23, c.V0, var_s0); }
            var_s0 = c.V0;
            c.V0 = c.V0 | 64u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 64, c.V0, var_s0); }
            mem.WriteU32((c.SP + 16u), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP + 16u), c.V0); }
            c.V0 = mem.ReadU8((c.S0 + 1u));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // The entry's second and third bytes go to record offsets 14 and 15.
            mem.WriteU8((c.SP + 30u), (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.SP + 30u), c.V0); }
            c.V0 = mem.ReadU8((c.S0 + 2u));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
            mem.WriteU8((c.SP + 31u), (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.SP + 31u), c.V0); }
            // x is the base halfword at SP+96 plus the record's first halfword minus 56. For
            // example, base 100 and halfword 80 give 124.
            c.V0 = mem.ReadU16(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1, c.V0); }
            c.V1 = mem.ReadU16((c.SP + 96));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (c.SP + 96), c.V1); }
            {
                var_s1 = c.V0;
                c.V0 = c.V0 - 56;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -56, c.V0, var_s1); }
            }
            {
                var_s1 = c.V1;
                var_s0 = c.V0;
                c.V1 = var_s1 + var_s0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, var_s1, var_s0); }
            }
            c.V0 = mem.ReadU16((c.SP + 100));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (c.SP + 100), c.V0); }
            c.A2 = 13u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            // Only the low 16 bits are stored, so whether the halfword loads are zero- or
            // sign-extended does not change the stored x or y.
            mem.WriteU16((c.SP + 20u), (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (c.SP + 20u), c.V1); }
            // y is the base halfword at SP+100 plus the record's second halfword minus 32.
            c.V1 = mem.ReadU16((c.S1 + 2));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (c.S1 + 2), c.V1); }
            var_s1 = c.S2;
            c.S2 = c.S2 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, var_s1); }
            {
                var_s1 = c.V0;
                var_s0 = c.V1;
                c.V0 = var_s1 + var_s0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, var_s1, var_s0); }
            }
            {
                var_s1 = c.V0;
                c.V0 = c.V0 - 32;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -32, c.V0, var_s1); }
            }
            mem.WriteU16((c.SP + 22u), (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.SP + 22u), c.V0); }
            // The record's third and fourth halfwords are copied unchanged to record offsets 8 and
            // 10.
            c.V0 = mem.ReadU16((c.S1 + 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (c.S1 + 4), c.V0); }
            var_s1 = c.S0;
            // The pointers advance here, before the call, so the next pass reads the next 3-byte
            // entry and the next 8-byte record.
            c.S0 = c.S0 + 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 3, c.S0, var_s1); }
            mem.WriteU16((c.SP + 24u), (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.SP + 24u), c.V0); }
            c.V0 = mem.ReadU16((c.S1 + 6));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (c.S1 + 6), c.V0); }
            var_s1 = c.S1;
            c.S1 = c.S1 + 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 8, c.S1, var_s1); }
            mem.WriteU16((c.SP + 26u), (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.SP + 26u), c.V0); }
            // RA is set to the return address this call would use.
            c.RA = 2148551920u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Arguments are the sprite record at SP+16 in A0, the caller's first argument in A1,
            // and 13 in A2. Each pass reuses and overwrites the same stack record.
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            var_s1 = c.S2;
            // S2 was incremented before the call, so the test allows at most four submissions.
            c.V0 = ((int)c.S2 < 4) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, 4, c.V0, var_s1); }
            if (c.V0 != 0) {
                continue;
            }
            break;
        }
        // The saved registers are restored and the 128-byte frame is released, so the caller's
        // S0..S3 and RA come back unchanged.
        c.RA = mem.ReadU32((c.SP + 120u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (c.SP + 120u), c.RA); }
        c.S3 = mem.ReadU32((c.SP + 116u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, (c.SP + 116u), c.S3); }
        c.S2 = mem.ReadU32((c.SP + 112u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (c.SP + 112u), c.S2); }
        c.S1 = mem.ReadU32((c.SP + 108u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (c.SP + 108u), c.S1); }
        c.S0 = mem.ReadU32((c.SP + 104u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (c.SP + 104u), c.S0); }
        var_sp = c.SP;
        c.SP = c.SP + 128;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 128, c.SP, var_sp); }
        return;
        }
    }
}
