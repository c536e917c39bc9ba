/*
 * Fills a run of 180-byte records in a table addressed by S7, one record per pass of a loop.
 * func_8010A050 builds a small argument block on the stack from two FP fields, each divided by
 * 256, and asks func_8002921C for a record index. It fills that record and a matching entry in a
 * second table, and stores two coordinates from func_8001468C, each divided by 16. Control then
 * continues at 0x8010A148, where func_8010A148_stage4 steps S3 by 14, advances the counter S4, and
 * re-enters func_8010A050 while S4 < 4. S3 to S7 and FP carry state between passes, and both exits
 * reload the saved registers from SP+0x28..0x4C and release the 0x50-byte frame. When
 * Pgxp.CpuTracking is on, every register or memory step is mirrored to PgxpCpu using MIPS register
 * numbers (0x02 = V0, 0x1D = SP, 0x1F = RA).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage4
{
    /// <summary>
    /// Builds one record per pass: it fills the stack argument block, obtains a record index,
    /// writes the record fields, and then hands control on through the dispatcher.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010A050(CpuContext c, IMemory m) {
        var mm = (PSMemory)m;
        // 0x5B becomes the word at SP+0x14 in the argument block whose address goes to
        // func_8002921C below.
        c.V0 = 0x5B;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(0x02, c.V0);
        mm.WriteU32(c.SP + 0x0014, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0x02, c.SP + 0x0014, c.V0);
        // Loads FP+0x68 and divides it by 256, rounding toward zero. A negative value is biased by
        // 255 before the arithmetic shift, so -300 becomes (-45)>>8 = -1 rather than -2.
        c.V0 = mm.ReadU32(c.FP + 0x68);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x02, c.FP + 0x68, c.V0);
        uint t6;
        uint v0;
        if ((int)c.V0 < 0) {
            t6 = c.V0;
            c.V0 = c.V0 + 0xFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(0x02, 0x02, 0xFF, c.V0, t6);
        }
        v0 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 0x8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(0x02, 0x02, 0x8, c.V0, v0);
        // The quotient is the first word of the block, at SP+0x10.
        mm.WriteU32(c.SP + 0x0010, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0x02, c.SP + 0x0010, c.V0);
        // FP+0x6C is divided by 256 the same way, but only its low byte is kept, at SP+0x18.
        c.V0 = mm.ReadU32(c.FP + 0x6C);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x02, c.FP + 0x6C, c.V0);
        uint t7;
        uint v0_1;
        if ((int)c.V0 < 0) {
            t7 = c.V0;
            c.V0 = c.V0 + 0xFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(0x02, 0x02, 0xFF, c.V0, t7);
        }
        v0_1 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 0x8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(0x02, 0x02, 0x8, c.V0, v0_1);
        mm.WriteU8(c.SP + 0x0018, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 0x18, c.V0);
        uint gp = c.SP;
        // A0 points to the block built at SP+0x10, SP+0x14 and SP+0x18.
        c.A0 = c.SP + 0x0010;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(0x04, 0x1D, 0x10, c.A0, gp);
        c.RA = 0x8010A098;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(0x1F, c.RA);
        CastlevaniaChronicles_main.func_8002921C(c, m);
        // The returned value is kept in S1 as the record index used for both tables below;
        // 0xFFFFFFFF (-1) ends the loop.
        c.S1 = c.V0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(0x11, 0x02, c.S1);
        c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(0x02, c.V0);
        uint s6;
        uint s4;
        uint a0;
        uint s3;
        uint s3_1;
        uint s3_2;
        uint gp_1;
        uint a0_1;
        uint a0_2;
        uint gp_2;
        uint a1;
        uint a0_3;
        uint a1_1;
        uint a1_2;
        uint a0_4;
        uint a1_3;
        uint a0_5;
        uint a0_6;
        uint v1;
        uint t7_1;
        uint s2;
        uint t8;
        // On -1 nothing is written, and control goes straight to the shared epilogue, which
        // restores saved registers and pops the frame.
        if (c.S1 == c.V0) {
            s6 = c.S3;
            c.A0 = c.S3 << 0x10;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(0x04, 0x13, 0x10, c.A0, s6);
            func_8010A198(c, m);
            return;
        }
        s4 = c.S3;
        // Shifting S3 left and then arithmetically right by 16 sign-extends its low halfword, so
        // 0x0001FFF2 becomes -14. That value is passed as A0 to func_8001468C.
        c.A0 = c.S3 << 0x10;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(0x04, 0x13, 0x10, c.A0, s4);
        a0 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 0x10);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(0x04, 0x04, 0x10, c.A0, a0);
        s3 = c.SP;
        // A1 and A2 point at the halfwords SP+0x20 and SP+0x22, which are read back after the
        // call.
        c.A1 = c.SP + 0x0020;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(0x05, 0x1D, 0x20, c.A1, s3);
        s3_1 = c.SP;
        c.A2 = c.SP + 0x0022;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(0x06, 0x1D, 0x22, c.A2, s3_1);
        // Computes S2 = S1*180 without a multiply: 3*S1, then times 16 minus itself gives 45*S1,
        // then times 4. For S1 = 2 the steps give 6, 90 and 360 (0x168), so S0 = S7 + 0x168.
        s3_2 = c.S1;
        c.V1 = c.S1 << 0x1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(0x03, 0x11, 0x1, c.V1, s3_2);
        gp_1 = c.V1;
        a0_1 = c.S1;
        c.V1 = gp_1 + a0_1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(0x03, 0x03, 0x11, c.V1, gp_1, a0_1);
        a0_2 = c.V1;
        c.V0 = c.V1 << 0x4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(0x02, 0x03, 0x4, c.V0, a0_2);
        gp_2 = c.V0;
        a1 = c.V1;
        c.V0 = gp_2 - a1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(0x02, 0x02, 0x03, c.V0, gp_2, a1);
        a0_3 = c.V0;
        c.S2 = c.V0 << 0x2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(0x12, 0x02, 0x2, c.S2, a0_3);
        a1_1 = c.S2;
        a1_2 = c.S7;
        // S0 is the record at index S1 in a table of 180-byte entries based at S7. S2 keeps the
        // byte offset for reuse with the second table.
        c.S0 = a1_1 + a1_2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(0x10, 0x12, 0x17, c.S0, a1_1, a1_2);
        a0_4 = c.S4;
        // The low two bits of the pass counter S4 (0..3) go to +0x78. S5 and S6 are copied
        // unchanged to +0x58 and +0x5C.
        c.V0 = c.S4 & 0x3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(0x02, 0x14, 0x3, c.V0, a0_4);
        mm.WriteU32(c.S0 + 0x78, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0x02, c.S0 + 0x78, c.V0);
        mm.WriteU32(c.S0 + 0x58, c.S5);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0x15, c.S0 + 0x58, c.S5);
        mm.WriteU32(c.S0 + 0x5C, c.S6);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0x16, c.S0 + 0x5C, c.S6);
        c.RA = 0x8010A0E0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(0x1F, c.RA);
        // S0 and S2 are used after this call without being reloaded, relying on the MIPS
        // convention that saved registers survive calls.
        CastlevaniaChronicles_main.func_8001468C(c, m);
        // The signed halfword at SP+0x20 is divided by 16 toward zero, with a bias of 15 when
        // negative, so -20 gives -5>>4 = -1. The undivided value stays in A0 for the sign test at
        // the end.
        c.V0 = (uint)(short)(mm.ReadU16(c.SP + 0x0020));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(0x02, c.SP + 0x20, c.V0);
        if ((int)c.V0 >= 0) {
            c.A0 = c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(0x04, 0x02, c.A0);
        } else {
            c.A0 = c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(0x04, 0x02, c.A0);
            a0_5 = c.V0;
            c.V0 = c.V0 + 0xF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(0x02, 0x02, 0xF, c.V0, a0_5);
        }
        // The halfword at SP+0x22 gets the same treatment. Its quotient goes to +0x64, while the
        // first quotient goes to +0x60. Both branches store the same value and differ only in the
        // bias.
        c.V1 = (uint)(short)(mm.ReadU16(c.SP + 0x0022));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(0x03, c.SP + 0x22, c.V1);
        a1_3 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 0x4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(0x02, 0x02, 0x4, c.V0, a1_3);
        if ((int)c.V1 >= 0) {
            mm.WriteU32(c.S0 + 0x60, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0x02, c.S0 + 0x60, c.V0);
        } else {
            mm.WriteU32(c.S0 + 0x60, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0x02, c.S0 + 0x60, c.V0);
            a0_6 = c.V1;
            c.V1 = c.V1 + 0xF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(0x03, 0x03, 0xF, c.V1, a0_6);
        }
        v1 = c.V1;
        c.V0 = (uint)((int)c.V1 >> 0x4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(0x02, 0x03, 0x4, c.V0, v1);
        // T0 = 0x80060000 - 0x57A6 = 0x8005A85A is the base of a second table with the same
        // 180-byte stride, so V1 = base + S2 is the entry matching S0.
        c.T0 = 0x80060000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(0x08, c.T0);
        t7_1 = c.T0;
        c.T0 = c.T0 - 0x57A6;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(0x08, 0x08, -0x57A6, c.T0, t7_1);
        s2 = c.S2;
        t8 = c.T0;
        c.V1 = s2 + t8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(0x03, 0x12, 0x08, c.V1, s2, t8);
        mm.WriteU32(c.S0 + 0x64, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0x02, c.S0 + 0x64, c.V0);
        // The first four halfwords of that entry become -5, -5, 10, 10; 0xFFFB is -5 as a 16-bit
        // value.
        c.V0 = 0xFFFFFFFB;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(0x02, c.V0);
        mm.WriteU16(c.V1, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0x02, c.V1, c.V0);
        mm.WriteU16(c.V1 + 0x0002, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0x02, c.V1 + 2, c.V0);
        c.V0 = 0xA;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(0x02, c.V0);
        mm.WriteU16(c.V1 + 0x04, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0x02, c.V1 + 4, c.V0);
        // Byte S0+6 records the sign of the undivided first halfword: 1 when it is zero or
        // positive, 0 when negative. Both paths then continue at 0x8010A148 through the
        // dispatcher.
        if ((int)c.A0 >= 0) {
            mm.WriteU16(c.V1 + 0x06, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(0x02, c.V1 + 6, c.V0);
        } else {
            mm.WriteU16(c.V1 + 0x06, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(0x02, c.V1 + 6, c.V0);
            mm.WriteU8(c.S0 + 0x0006, (byte)0x00000000);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.S0 + 0x6, 0x00000000);
            Dispatcher.Call(c, m, 0x8010A148);
            return;
        }
        c.V0 = 0x1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(0x02, c.V0);
        mm.WriteU8(c.S0 + 0x0006, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.S0 + 0x6, c.V0);
        Dispatcher.Call(c, m, 0x8010A148);
    }

    /// <summary>
    /// Ends each pass. It moves S3 by 14, counts the pass in S4, sets three flag bytes in the
    /// record just filled, and either loops back into func_8010A050 or restores the frame and
    /// returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010A148_stage4(CpuContext c, IMemory m) {
        var mm = (PSMemory)m;
        uint s3;
        uint s3_1;
        uint s3_2;
        uint s4;
        uint s1;
        uint v0;
        uint s1_1;
        uint v0_1;
        uint v1;
        uint v0_2;
        uint v1_1;
        uint v1_2;
        uint s7;
        uint s4_1;
        uint sp;
        s3 = c.S3;
        // Bit 0x80 of S3 picks the direction: when clear S3 gains 14, when set it loses 14. This
        // changes the value passed to func_8001468C on the next pass.
        c.V0 = c.S3 & 0x80;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(0x02, 0x13, 0x80, c.V0, s3);
        if (c.V0 == 0) {
            s3_1 = c.S3;
            c.S3 = c.S3 + 0xE;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(0x13, 0x13, 0xE, c.S3, s3_1);
        } else {
            s3_2 = c.S3;
            c.S3 = c.S3 - 0xE;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(0x13, 0x13, -0xE, c.S3, s3_2);
        }
        s4 = c.S4;
        // S4 counts passes and is compared with 4 below; its low two bits were stored in the
        // record at +0x78.
        c.S4 = c.S4 + 0x1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(0x14, 0x14, 0x1, c.S4, s4);
        s1 = c.S1;
        // Repeats the 180*S1 computation from func_8010A050, giving V1 = S7 + S1*180, the same
        // record S0 points to.
        c.V0 = c.S1 << 0x1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(0x02, 0x11, 0x1, c.V0, s1);
        v0 = c.V0;
        s1_1 = c.S1;
        c.V0 = v0 + s1_1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(0x02, 0x02, 0x11, c.V0, v0, s1_1);
        v0_1 = c.V0;
        c.V1 = c.V0 << 0x4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(0x03, 0x02, 0x4, c.V1, v0_1);
        v1 = c.V1;
        v0_2 = c.V0;
        c.V1 = v1 - v0_2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(0x03, 0x03, 0x02, c.V1, v1, v0_2);
        v1_1 = c.V1;
        c.V1 = c.V1 << 0x2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(0x03, 0x03, 0x2, c.V1, v1_1);
        v1_2 = c.V1;
        s7 = c.S7;
        c.V1 = v1_2 + s7;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(0x03, 0x03, 0x17, c.V1, v1_2, s7);
        c.V0 = 0x1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(0x02, c.V0);
        // Sets the record's byte +0x10 to 1 and byte +3 to 3.
        mm.WriteU8(c.V1 + 0x10, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.V1 + 0x10, c.V0);
        c.V0 = 0x3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(0x02, c.V0);
        mm.WriteU8(c.V1 + 0x3, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.V1 + 0x3, c.V0);
        s4_1 = c.S4;
        // The comparison is signed. While S4 < 4, another record is built by re-entering
        // func_8010A050; byte +5 is cleared on both paths. Starting from S4 = 0 this gives at most
        // four records, fewer if func_8002921C returns -1 first.
        c.V0 = (uint)((int)c.S4 < 0x4 ? 1 : 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Slti(0x02, 0x14, 0x4, c.V0, s4_1);
        if (c.V0 != 0) {
            mm.WriteU8(c.V1 + 0x5, (byte)0x00000000);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V1 + 0x5, 0x00000000);
            func_8010A050(c, m);
            return;
        }
        mm.WriteU8(c.V1 + 0x5, (byte)0x00000000);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.V1 + 0x5, 0x00000000);
        // Once S4 reaches 4, RA, FP and S0 to S7 are reloaded and the 0x50-byte frame is released,
        // the same steps as func_8010A198.
        c.RA = mm.ReadU32(c.SP + 0x004C);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x1F, c.SP + 0x4C, c.RA);
        c.FP = mm.ReadU32(c.SP + 0x0048);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x1E, c.SP + 0x48, c.FP);
        c.S7 = mm.ReadU32(c.SP + 0x0044);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x17, c.SP + 0x44, c.S7);
        c.S6 = mm.ReadU32(c.SP + 0x0040);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x16, c.SP + 0x40, c.S6);
        c.S5 = mm.ReadU32(c.SP + 0x003C);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x15, c.SP + 0x3C, c.S5);
        c.S4 = mm.ReadU32(c.SP + 0x0038);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x14, c.SP + 0x38, c.S4);
        c.S3 = mm.ReadU32(c.SP + 0x0034);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x13, c.SP + 0x34, c.S3);
        c.S2 = mm.ReadU32(c.SP + 0x0030);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x12, c.SP + 0x30, c.S2);
        c.S1 = mm.ReadU32(c.SP + 0x002C);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x11, c.SP + 0x2C, c.S1);
        c.S0 = mm.ReadU32(c.SP + 0x0028);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x10, c.SP + 0x28, c.S0);
        sp = c.SP;
        c.SP = c.SP + 0x00000050;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(0x1D, 0x1D, 0x50, c.SP, sp);
    }

    /// <summary>
    /// Shared exit taken by func_8010A050 when no record index is returned. It reloads RA, FP and
    /// S0 to S7 from SP+0x28..0x4C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010A198(CpuContext c, IMemory m) {
        var mm = (PSMemory)m;
        c.RA = mm.ReadU32(c.SP + 0x004C);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x1F, c.SP + 0x4C, c.RA);
        c.FP = mm.ReadU32(c.SP + 0x0048);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x1E, c.SP + 0x48, c.FP);
        c.S7 = mm.ReadU32(c.SP + 0x0044);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x17, c.SP + 0x44, c.S7);
        c.S6 = mm.ReadU32(c.SP + 0x0040);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x16, c.SP + 0x40, c.S6);
        c.S5 = mm.ReadU32(c.SP + 0x003C);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x15, c.SP + 0x3C, c.S5);
        c.S4 = mm.ReadU32(c.SP + 0x0038);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x14, c.SP + 0x38, c.S4);
        c.S3 = mm.ReadU32(c.SP + 0x0034);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x13, c.SP + 0x34, c.S3);
        c.S2 = mm.ReadU32(c.SP + 0x0030);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x12, c.SP + 0x30, c.S2);
        c.S1 = mm.ReadU32(c.SP + 0x002C);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x11, c.SP + 0x2C, c.S1);
        c.S0 = mm.ReadU32(c.SP + 0x0028);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(0x10, c.SP + 0x28, c.S0);
        // SP moves last because every reload above is addressed relative to the old frame.
        uint sp = c.SP;
        c.SP = c.SP + 0x00000050;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(0x1D, 0x1D, 0x50, c.SP, sp);
    }
}
