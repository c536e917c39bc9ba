/*
 * Updates one object whose fields sit at fixed offsets from S1, working on the emulated registers
 * in CpuContext and on PSMemory, and mirrors each register and memory step to PgxpCpu while
 * Pgxp.CpuTracking is on. It first compares V1 rounded down and V0 rounded up, both in units of
 * 256, and sets four object fields when they lie within 116 units. It then advances a counter at
 * S1+124 that flips a flag bit at a rate chosen by the counter's bit 5. When bit 7 of the word at
 * S1+128 is set, it advances a 16-bit phase value and writes four word pairs, built with
 * func_8001468C, into a fixed buffer. It ends by restoring RA and S0–S3 from the stack and popping
 * 64 bytes, so SP must already point at that frame.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010B5D0_stage2(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        uint prev = c.V1;
        // V1 >> 8 is arithmetic, so negative values round toward minus infinity, while adding 255
        // first makes V0 round up. Example: V1=0x1000 and V0=0x0F01 both give 16, so A1=0.
        c.V1 = (uint)((int)c.V1 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, prev);
        prev = c.V0;
        c.V0 = c.V0 + 255;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, prev);
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
        c.A1 = c.V1 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 2, c.A1, c.V1, c.V0);
        // Both branches leave the test |A1| < 116 in V0. The negative branch overwrites its first
        // Slti result after replacing A1 with its two's-complement negation, ~A1 + 1. Example:
        // A1=-120 becomes 120, so V0=0 and no fields are written.
        if ((int)c.A1 >= 0) {
            c.V0 = ((int)c.A1 < 116) ? 1U : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)116), c.V0, c.A1);
        } else {
            c.V0 = ((int)c.A1 < 116) ? 1U : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)116), c.V0, c.A1);
            c.V0 = ~(0U | c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 5, c.V0, 0U, c.A1);
            c.A1 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)1), c.A1, c.V0);
            c.V0 = ((int)c.A1 < 116) ? 1U : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)116), c.V0, c.A1);
        }
        // V0 gets 0xFFFFFF00 on either path, but the load below replaces it. The four stores
        // happen only when the difference was under 116.
        if (c.V0 == 0) {
            c.V0 = 4294967040U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 4294967040U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.S1 + 96U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 96U, c.V0);
            c.V0 = 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.S1 + 5U, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5U, c.V0);
            c.V0 = 48U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU16(c.S1 + 86U, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86U, c.V0);
            c.V0 = 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.S1 + 176U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 176U, c.V0);
        }
        // The counter is incremented and stored on both paths. Bit 5 (value 32) of the new count
        // picks the mask: 15 when clear, 7 when set.
        c.V0 = p.ReadU32(c.S1 + 124U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 124U, c.V0);
        c.A0 = 15U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.V1 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)1), c.V1, c.V0);
        c.V0 = c.V1 & 32U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)32, c.V0, c.V1);
        if (c.V0 == 0) {
            p.WriteU32(c.S1 + 124U, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 124U, c.V1);
        } else {
            p.WriteU32(c.S1 + 124U, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 124U, c.V1);
            c.A0 = 7U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        // The flag flips when the count has no bits under the mask set: every 16 counts while bit
        // 5 is clear, every 8 while it is set. Example: 15→16 uses mask 15 and flips; 39→40 has
        // bit 5 set, uses mask 7, and flips.
        c.V0 = c.V1 & c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 4, c.V0, c.V1, c.A0);
        if (c.V0 == 0) {
            c.V0 = p.ReadU32(c.S1 + 136U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 136U, c.V0);
            prev = c.V0;
            // Only bit 0 of the word at S1+136 changes; its other bits are kept.
            c.V0 = c.V0 ^ 1;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)1), c.V0, prev);
            p.WriteU32(c.S1 + 136U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 136U, c.V0);
        }
        c.V0 = p.ReadU32(c.S1 + 128U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 128U, c.V0);
        prev = c.V0;
        c.V0 = c.V0 & 128U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)128, c.V0, prev);
        // S0 is cleared on both paths; inside the loop it counts the pairs written.
        if (c.V0 == 0) {
            c.S0 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        } else {
            c.S0 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.V1 = 2148663296U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // ReadU16 zero-extends, so the phase ranges over 0..65535. Adding 784 and storing only
            // the low 16 bits makes it wrap. S3 keeps (phase+784)>>8, which can exceed 255 before
            // the & 255 in the loop. Example: phase 0 becomes 784, so S3=3.
            c.V0 = p.ReadU16(c.S1 + 84U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84U, c.V0);
            // S2 starts at 0x80120000 − 5272, the first of four 8-byte entries written below.
            c.S2 = c.V1 - 5272;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 3, unchecked((short)-5272), c.S2, c.V1);
            prev = c.V0;
            c.V0 = c.V0 + 784;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)784), c.V0, prev);
            c.S3 = c.V0 >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(19, 2, 8, c.S3, c.V0);
            p.WriteU16(c.S1 + 84U, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 84U, c.V0);
            // The loop runs four times: S0 reaches 1..4 after each increment, and the break fires
            // at 4, after the fourth pair is stored. S3 grows by 64 each pass, so A0 takes four
            // values 64 apart modulo 256, e.g. 3, 67, 131, 195.
            while (true) {
                // Interrupts are polled once per pass, before the call.
                Interrupts.Poll(c, m);
                c.A0 = c.S3 & 255U;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 19, (ushort)255, c.A0, c.S3);
                // func_8001468C receives the low byte of S3 in A0 and the stack slots SP+32 and
                // SP+34 as pointers. The signed halfwords read back from those slots scale the
                // words at S1+116 and S1+120.
                c.A1 = c.SP + 32U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)32), c.A1, c.SP);
                c.A2 = c.SP + 34U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)34), c.A2, c.SP);
                c.RA = 2148580332U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                global::Recompiled.CastlevaniaChronicles_main.func_8001468C(c, m);
                c.A1 = p.ReadU32(c.S1 + 116U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 116U, c.A1);
                c.V0 = (uint)(short)p.ReadU16(c.SP + 32U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 32U, c.V0);
                {
                    // Only LO, the low 32 bits of the signed 64-bit product, feeds the later
                    // arithmetic shift by 8.
                    var product = (long)(int)c.A1 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, c.A1, c.V0, true);
                }
                c.A0 = p.ReadU32(c.S1 + 120U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 120U, c.A0);
                c.A1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                c.V0 = (uint)(short)p.ReadU16(c.SP + 34U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 34U, c.V0);
                {
                    var product = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, c.A0, c.V0, true);
                }
                prev = c.S3;
                c.S3 = c.S3 + 64U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)64), c.S3, prev);
                prev = c.S0;
                c.S0 = c.S0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, prev);
                // First word of each pair: ((word at S1+116 × halfword at SP+32) >> 8) + word at
                // S1+88 − word at S1+156.
                c.V0 = p.ReadU32(c.S1 + 88U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88U, c.V0);
                prev = c.A1;
                c.A1 = (uint)((int)c.A1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, prev);
                prev = c.A1;
                c.A1 = c.A1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, prev, c.V0);
                c.V0 = p.ReadU32(c.S1 + 156U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 156U, c.V0);
                c.V1 = p.ReadU32(c.S1 + 92U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 92U, c.V1);
                prev = c.A1;
                c.A1 = c.A1 - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, prev, c.V0);
                // Second word: ((word at S1+120 × halfword at SP+34) >> 8) + word at S1+92 − word
                // at S1+160.
                c.A0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                prev = c.A0;
                c.A0 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, prev);
                prev = c.A0;
                c.A0 = c.A0 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, prev, c.V1);
                c.V1 = p.ReadU32(c.S1 + 160U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 160U, c.V1);
                c.V0 = ((int)c.S0 < 4) ? 1U : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, unchecked((short)4), c.V0, c.S0);
                // Each pair is stored as two words at S2 and S2+4. S2 advances by 8 only when the
                // loop continues.
                p.WriteU32(c.S2, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S2, c.A1);
                prev = c.A0;
                c.A0 = c.A0 - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, prev, c.V1);
                p.WriteU32(c.S2 + 4U, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S2 + 4U, c.A0);
                if (c.V0 == 0) break;
                prev = c.S2;
                c.S2 = c.S2 + 8U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)8), c.S2, prev);
            }
            prev = c.S2;
            c.S2 = c.S2 + 8U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)8), c.S2, prev);
        }
        // RA and S3..S0 are reloaded from SP+56 down to SP+40, and then 64 bytes are released.
        // This works only if SP still points at the frame where those registers were saved. It
        // also means S1 no longer holds the object pointer after return.
        c.RA = p.ReadU32(c.SP + 56U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56U, c.RA);
        c.S3 = p.ReadU32(c.SP + 52U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52U, c.S3);
        c.S2 = p.ReadU32(c.SP + 48U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48U, c.S2);
        c.S1 = p.ReadU32(c.SP + 44U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44U, c.S1);
        c.S0 = p.ReadU32(c.SP + 40U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40U, c.S0);
        prev = c.SP;
        c.SP = c.SP + 64;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)64), c.SP, prev);
    }
}
