/*
 * Chooses a signed step of +128 or -128 for the structure whose address arrives in A0, and stores
 * it as a word at offset 96. If either flag bit 0x4000 or 0x8000 is set in the word at offset 144,
 * the flags alone decide. If both are clear, the word at offset 88 is measured against a global
 * word. Within 64 units of 256, the low bit of func_80014754's V0 result picks the sign; farther
 * away, the side the offset-88 word lies on does. S0, S1 and RA are kept in a 32-byte stack frame,
 * and every step is mirrored to PgxpCpu by MIPS register number when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801088FC(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // The caller's SP is kept so the Pgxp trace of the frame allocation can name the old
        // value.
        uint sp = c.SP;
        c.SP = c.SP - (uint)(32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, sp);
        // S1 and S0 are overwritten below and RA is overwritten by the call, so all three are
        // spilled first; the restores at the end read these same slots.
        mem.WriteU32(c.SP + (uint)(20), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + (uint)(20), c.S1);
        // S1 keeps the structure pointer across the call, because A0 is reused for the offset-88
        // word.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + (uint)(24), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)(24), c.RA);
        mem.WriteU32(c.SP + (uint)(16), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)(16), c.S0);
        c.V1 = mem.ReadU32(c.S1 + (uint)(144));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + (uint)(144), c.V1);
        var lw_tmp = c.V1;
        c.V0 = (uint)(c.V1 & (uint)(49152));
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 49152, c.V0, lw_tmp);
        // Neither 0x4000 nor 0x8000 is set, so the choice comes from position instead of flags.
        if (c.V0 == 0) {
            c.S0 = 128;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = mem.ReadU32(c.S1 + (uint)(88));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + (uint)(88), c.A0);
            // Subtracting this global word from the offset-88 word gives a signed distance.
            c.V1 = mem.ReadU32(c.V0 - (uint)(22520));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - (uint)(22520), c.V1);
            var subu_tmp = c.A0;
            var subu_operand = c.V1;
            c.V0 = (uint)(c.A0 - c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, subu_tmp, subu_operand);
            // Adding 255 to negative values makes the shift below round toward zero like division
            // by 256: -300 becomes -45, which shifts to -1, where -300 >> 8 alone would give -2.
            if ((int)(c.V0) < 0) {
                var addiu_tmp = c.V0;
                c.V0 = (uint)(c.V0 + (uint)(255));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, addiu_tmp);
            }
            var sra_tmp = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, sra_tmp);
            // Absolute value, so the 64 limit applies on both sides.
            if ((int)(c.V0) < 0) {
                uint subu_tmp0 = 0;
                var subu_operand0 = c.V0;
                c.V0 = (uint)(0 - c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, subu_tmp0, subu_operand0);
            }
            var slti_tmp = c.V0;
            c.V0 = ((int)(c.V0) < 64 ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 64, c.V0, slti_tmp);
            // When func_80014754 runs, A0 still holds the offset-88 word, and bit 0 of the V0 it
            // leaves becomes the test.
            if (c.V0 != 0) {
                c.RA = 2148567420;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                var andi_tmp = c.V0;
                c.V0 = (uint)(c.V0 & (uint)(1));
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, andi_tmp);
            } else {
                var slt_tmp = c.V1;
                var slt_operand = c.A0;
                // Signed compare: the result is 1 when the offset-88 word is greater than the
                // global word.
                c.V0 = ((int)(c.V1) < (int)(c.A0) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, slt_tmp, slt_operand);
            }
            if (c.V0 != 0) {
                // 4294967168 is -128 as a signed 32-bit word; S0 stays 128 when the test gave 0.
                c.S0 = 4294967168;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            }
        } else {
            c.S0 = 128;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            var lw_tmp0 = c.V1;
            // At least one flag bit is set here: 0x8000 keeps +128, and 0x4000 alone gives -128.
            c.V0 = (uint)(c.V1 & (uint)(32768));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 32768, c.V0, lw_tmp0);
            if (c.V0 == 0) {
                c.S0 = 4294967168;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            }
        }
        // Both branches leave the step in S0, so this is the only result store.
        mem.WriteU32(c.S1 + (uint)(96), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + (uint)(96), c.S0);
        c.RA = mem.ReadU32(c.SP + (uint)(24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)(24), c.RA);
        c.S1 = mem.ReadU32(c.SP + (uint)(20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + (uint)(20), c.S1);
        c.S0 = mem.ReadU32(c.SP + (uint)(16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)(16), c.S0);
        var addiu_tmp0 = c.SP;
        // Pops the 32-byte frame so SP matches its value on entry.
        c.SP = (uint)(c.SP + (uint)(32));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, addiu_tmp0);
        return;
    }
}
