/*
 * Runs the rest of a stage routine: it asks func_8002921C for a slot index and, unless that
 * returns -1, fills the 180-byte record at that index in a fixed table. The caller's S4 and S5 are
 * copied into the record. Four pairs of values are then made by asking func_8001468C for two
 * halfwords, dividing 256 by a running sum kept in S3, and dividing each halfword by that
 * quotient. Before each pair, S3 grows by a masked func_80014754 result, and a second such result,
 * masked and added to FP, picks the halfword source. A few flag and clear steps follow, and the
 * saved registers are reloaded from the 80-byte frame, which must already hold them when this
 * method is entered.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80109CE8_stage4(CpuContext c, IMemory m)
    {
        // Holds each register's value from before a step so PgxpCpu can be given both the old and
        // the new value; despite its name it serves every register, not just SP.
        uint _oldSp;
        // All reads and writes go through the PSMemory view; the cast throws InvalidCastException
        // for any other IMemory, while callees still receive the original m.
        var mem = (PSMemory)m;
        _oldSp = c.V0;
        // The arithmetic shift keeps the sign and so floors: 0x1FF becomes 1 and -1 stays -1,
        // unlike the bias-then-shift used further down.
        c.V0 = (uint)((int)c.V0 >> 8);
        // Each Pgxp call mirrors the step just done, using MIPS register numbers (2 is V0, 29 SP,
        // 31 RA), and runs only when CPU tracking is on; the emulated values are computed the same
        // either way.
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _oldSp);
        mem.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        // Reads the word 108 bytes into the object A0 points at; A0 is reused as the argument
        // pointer after this.
        c.V0 = mem.ReadU32(c.A0 + 108);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 108, c.V0);
        // Biasing negatives by 255 before the shift turns the floor into truncation toward zero,
        // like C division by 256: -1 gives 254 >> 8 = 0 instead of -1, and -300 gives -45 >> 8 =
        // -1.
        if ((int)c.V0 < 0)
        {
            _oldSp = c.V0;
            c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, _oldSp);
        }
        _oldSp = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _oldSp);
        // Only the low byte of that quotient is kept; it sits 8 bytes past the word at SP+16,
        // inside the stack block whose address is passed next.
        mem.WriteU8(c.SP + 24, (byte)c.V0);
        // Byte stores are not tracked as values, so the tracker only invalidates that address.
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, c.V0);
        _oldSp = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _oldSp);
        // RA is loaded with the return address a MIPS jal would leave, before every call, since
        // callees may read or save it.
        c.RA = 2148572436;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8002921C(c, m);
        // S6 keeps the returned index for the whole branch and is restored from the frame at the
        // end.
        c.S6 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 2, c.S6);
        c.V0 = 4294967295;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.S2 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        // A result of -1 (0xFFFFFFFF) means no slot: everything in this block is skipped and only
        // the registers are restored.
        if (c.S6 != c.V0)
        {
            _oldSp = c.S2;
            // Adding 4294944840 wraps modulo 2^32 to a subtraction of 22456, so S2 becomes the
            // table base.
            c.S2 = c.S2 + 4294944840;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, -22456, c.S2, _oldSp);
            _oldSp = c.S6;
            // Shift-and-add multiply by 180: 3*S6, then 48*S6 - 3*S6 = 45*S6, then times 4. For
            // index 2 that gives 6, 90 and 360, so S0 becomes base + 360.
            c.V0 = c.S6 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 1, c.V0, _oldSp);
            _oldSp = c.V0;
            c.V0 = c.V0 + c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, _oldSp, c.S6);
            _oldSp = c.V0;
            c.S1 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 2, 4, c.S1, _oldSp);
            _oldSp = c.S1;
            c.S1 = c.S1 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 17, 2, c.S1, _oldSp, c.V0);
            _oldSp = c.S1;
            c.S1 = c.S1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 2, c.S1, _oldSp);
            _oldSp = c.S1;
            // S0 addresses the selected record; S1 keeps the bare offset for the loop below.
            c.S0 = c.S1 + c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 17, 18, c.S0, _oldSp, c.S2);
            // The caller's S4 goes into the words at 88, 124, 132 and 140 and S5 into the words
            // just after them (92, 128, 136, 144), before S4 and S5 are reused as loop counter and
            // offset.
            mem.WriteU32(c.S0 + 140, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S0 + 140, c.S4);
            mem.WriteU32(c.S0 + 132, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S0 + 132, c.S4);
            mem.WriteU32(c.S0 + 124, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S0 + 124, c.S4);
            mem.WriteU32(c.S0 + 88, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S0 + 88, c.S4);
            mem.WriteU32(c.S0 + 144, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.S0 + 144, c.S5);
            mem.WriteU32(c.S0 + 136, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.S0 + 136, c.S5);
            mem.WriteU32(c.S0 + 128, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.S0 + 128, c.S5);
            mem.WriteU32(c.S0 + 92, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.S0 + 92, c.S5);
            c.RA = 2148572516;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This result is masked to 0..3 and added to S3, the divisor for 256 below; S3 starts
            // with whatever the caller left in it.
            CastlevaniaChronicles_main.func_80014754(c, m);
            _oldSp = c.V0;
            c.V0 = c.V0 & 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, _oldSp);
            _oldSp = c.S3;
            c.S3 = _oldSp + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 2, c.S3, _oldSp, c.V0);
            c.RA = 2148572528;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This second result is masked with the word at SP+92, which lies 12 bytes past this
            // 80-byte frame, and added to FP to form the first argument.
            CastlevaniaChronicles_main.func_80014754(c, m);
            _oldSp = c.SP;
            // A1 and A2 point at the stack halfwords SP+32 and SP+34, which are read back as
            // signed values after func_8001468C returns.
            c.A1 = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, _oldSp);
            c.T0 = mem.ReadU32(c.SP + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 92, c.T0);
            _oldSp = c.SP;
            c.A2 = c.SP + 34;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 34, c.A2, _oldSp);
            _oldSp = c.V0;
            c.V0 = c.V0 & c.T0;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, _oldSp, c.T0);
            _oldSp = c.V0;
            c.A0 = _oldSp + c.FP;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 30, c.A0, _oldSp, c.FP);
            c.RA = 2148572552;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001468C(c, m);
            // Computes 256 / S3 with MIPS div rules, quotient to LO and remainder to HI; for S3 =
            // 4, LO becomes 64.
            c.V0 = 256;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The zero test stops C# from throwing DivideByZeroException; LO and HI keep their old
            // values in that case, and Bios.Break is raised just after.
            if (c.S3 != 0)
            {
                // int.MinValue / -1 throws OverflowException in C#, so that case is given the MIPS
                // result directly: LO = 0x80000000 and HI = 0.
                if (c.V0 == 0x80000000u && c.S3 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.S3);
                    c.HI = (uint)((int)c.V0 % (int)c.S3);
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(2, 19, c.HI, c.LO, c.V0, c.S3, true);
            // The divide-by-zero check follows the div, and Bios.Break handles the trap.
            if (c.S3 == 0)
            {
                Bios.Break(c, m);
            }
            // At is set to -1 and then 0x80000000 to test for the single overflowing case,
            // dividend 0x80000000 over divisor -1; with a dividend of 256 only the zero check can
            // fire here.
            c.At = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.S3 != c.At)
            {
                c.At = 2147483648;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            }
            else
            {
                c.At = 2147483648;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            // V0 now holds the scale 256 / S3.
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            // The first halfword is sign-extended and divided by the scale, truncating toward
            // zero: with scale 64, 200 gives 3 and -100 gives -1, not -2.
            c.A0 = (uint)(short)mem.ReadU16(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 32, c.A0);
            // Same guarded division with V0 as divisor; if S3 exceeds 256 in magnitude the scale
            // is 0 and this path reaches Bios.Break.
            if (c.V0 != 0)
            {
                if (c.A0 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.A0 / (int)c.V0);
                    c.HI = (uint)((int)c.A0 % (int)c.V0);
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(4, 2, c.HI, c.LO, c.A0, c.V0, true);
            if (c.V0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.V0 != c.At)
            {
                c.At = 2147483648;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            }
            else
            {
                c.At = 2147483648;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.A0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.A0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
            // The second halfword is scaled by the same V0 in the same way, completing the pair.
            c.V1 = (uint)(short)mem.ReadU16(c.SP + 34);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 34, c.V1);
            if (c.V0 != 0)
            {
                if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
                {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)c.V1 / (int)c.V0);
                    c.HI = (uint)((int)c.V1 % (int)c.V0);
                }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(3, 2, c.HI, c.LO, c.V1, c.V0, true);
            if (c.V0 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.V0 != c.At)
            {
                c.At = 2147483648;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            }
            else
            {
                c.At = 2147483648;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.V1 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            // S4 counts loop passes, S7 and S5 keep the table base and record offset, and S2 and
            // S1 are byte offsets that step by 8 each pass.
            c.S4 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
            c.S7 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 18, c.S7);
            c.S5 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 17, c.S5);
            c.S2 = 36;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            c.S1 = 32;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            // The first pair goes to record offsets 96 and 100.
            mem.WriteU32(c.S0 + 96, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 96, c.A0);
            mem.WriteU32(c.S0 + 100, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 100, c.V1);
            // Runs three passes; each draws a new pair and stores it 8 bytes further along, giving
            // four pairs in all.
            while (true)
            {
                // Interrupts.Poll runs at the top of every pass, before any of that pass's work.
                Interrupts.Poll(c, m);
                _oldSp = c.S4;
                c.S4 = c.S4 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 1, c.S4, _oldSp);
                c.RA = 2148572740;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                _oldSp = c.V0;
                c.V0 = c.V0 & 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, _oldSp);
                // S3 is never reset, so each pass adds another 0..3 to the divisor; while S3 stays
                // positive, the scale 256 / S3 can only shrink or stay the same.
                _oldSp = c.S3;
                uint _v0_aluResult = c.V0;
                c.S3 = _oldSp + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 2, c.S3, _oldSp, _v0_aluResult);
                c.RA = 2148572752;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                _oldSp = c.SP;
                c.A1 = c.SP + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, _oldSp);
                c.T0 = mem.ReadU32(c.SP + 92);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 92, c.T0);
                _oldSp = c.SP;
                c.A2 = c.SP + 34;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 34, c.A2, _oldSp);
                _oldSp = c.V0;
                c.V0 = _oldSp & c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 8, c.V0, _oldSp, c.T0);
                _oldSp = c.V0;
                c.A0 = _oldSp + c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 30, c.A0, _oldSp, c.FP);
                c.RA = 2148572776;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001468C(c, m);
                // These are the same three guarded divisions as before the loop, using this pass's
                // S3 and halfwords.
                c.V0 = 256;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.S3 != 0)
                {
                    if (c.V0 == 0x80000000u && c.S3 == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.S3);
                        c.HI = (uint)((int)c.V0 % (int)c.S3);
                    }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 19, c.HI, c.LO, c.V0, c.S3, true);
                if (c.S3 == 0)
                {
                    Bios.Break(c, m);
                }
                c.At = 4294967295;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                if (c.S3 != c.At)
                {
                    c.At = 2147483648;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                }
                else
                {
                    c.At = 2147483648;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (c.V0 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                }
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                c.A0 = (uint)(short)mem.ReadU16(c.SP + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 32, c.A0);
                if (c.V0 != 0)
                {
                    if (c.A0 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.A0 / (int)c.V0);
                        c.HI = (uint)((int)c.A0 % (int)c.V0);
                    }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(4, 2, c.HI, c.LO, c.A0, c.V0, true);
                if (c.V0 == 0)
                {
                    Bios.Break(c, m);
                }
                c.At = 4294967295;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                if (c.V0 != c.At)
                {
                    c.At = 2147483648;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                }
                else
                {
                    c.At = 2147483648;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (c.A0 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                }
                c.A0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                c.V1 = (uint)(short)mem.ReadU16(c.SP + 34);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 34, c.V1);
                if (c.V0 != 0)
                {
                    if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(3, 2, c.HI, c.LO, c.V1, c.V0, true);
                if (c.V0 == 0)
                {
                    Bios.Break(c, m);
                }
                c.At = 4294967295;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                if (c.V0 != c.At)
                {
                    c.At = 2147483648;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                }
                else
                {
                    c.At = 2147483648;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (c.V1 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                }
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                // A1 = S2 + offset + base and V0 = S1 + offset + base; with the +116 in the
                // stores, pass 1 writes offsets 148 and 152, pass 2 writes 156 and 160, and pass 3
                // writes 164 and 168.
                _oldSp = c.S2;
                uint _a1_aluResult = c.S5;
                c.A1 = _oldSp + _a1_aluResult;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 18, 21, c.A1, _oldSp, _a1_aluResult);
                _oldSp = c.S2;
                c.S2 = c.S2 + 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 8, c.S2, _oldSp);
                _oldSp = c.A1;
                uint _a1_aluResult_4 = c.S7;
                c.A1 = _oldSp + _a1_aluResult_4;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 23, c.A1, _oldSp, _a1_aluResult_4);
                _oldSp = c.S1;
                uint _v0_aluResult_2 = c.S5;
                c.V0 = _oldSp + _v0_aluResult_2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 21, c.V0, _oldSp, _v0_aluResult_2);
                _oldSp = c.S1;
                c.S1 = c.S1 + 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 8, c.S1, _oldSp);
                _oldSp = c.V0;
                uint _v0_aluResult_3 = c.S7;
                c.V0 = _oldSp + _v0_aluResult_3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 23, c.V0, _oldSp, _v0_aluResult_3);
                // Stores the first value of this pass's pair.
                mem.WriteU32(c.V0 + 116, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 116, c.A0);
                _oldSp = c.S4;
                // Exits once S4 reaches 3, after the third pass; that pass's second value still
                // has to be written, so the store is repeated after the loop.
                c.V0 = (int)c.S4 < 3 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, 3, c.V0, _oldSp);
                if (c.V0 == 0)
                {
                    break;
                }
                mem.WriteU32(c.A1 + 116, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 116, c.V1);
            }

            // Completes the third pass's pair at record offset 168.
            mem.WriteU32(c.A1 + 116, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 116, c.V1);
            // Rebuilds the table base and the 180*S6 offset from S6, because A1 and V1 were
            // overwritten in the loop.
            c.A0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            _oldSp = c.A0;
            c.A0 = c.A0 + 4294944840;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22456, c.A0, _oldSp);
            _oldSp = c.S6;
            c.V0 = c.S6 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 1, c.V0, _oldSp);
            _oldSp = c.V0;
            c.V0 = c.V0 + c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, _oldSp, c.S6);
            _oldSp = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, _oldSp);
            _oldSp = c.V1;
            c.V1 = c.V1 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _oldSp, c.V0);
            _oldSp = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _oldSp);
            _oldSp = c.V1;
            c.A1 = _oldSp + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 4, c.A1, _oldSp, c.A0);
            // Byte 5 of the record is set to 1, and V1 is moved to the halfword block at record
            // offset 18.
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            _oldSp = c.A0;
            c.A0 = c.A0 + 18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 18, c.A0, _oldSp);
            _oldSp = c.V1;
            c.V1 = _oldSp + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, _oldSp, c.A0);
            mem.WriteU8(c.A1 + 5, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 5, c.V0);
            // Clears the four halfwords at offsets 18 through 24, then the bytes at 16, 2 and 3.
            mem.WriteU16(c.V1, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1, 0);
            mem.WriteU16(c.V1 + 2, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 2, 0);
            mem.WriteU16(c.V1 + 4, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 4, 0);
            mem.WriteU16(c.V1 + 6, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 6, 0);
            mem.WriteU8(c.A1 + 16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 16, 0);
            mem.WriteU8(c.A1 + 2, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 2, 0);
            mem.WriteU8(c.A1 + 3, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 3, 0);
        }
        // Reloads RA, FP and S0 to S7 from SP+40..76, undoing their reuse above, then releases the
        // 80-byte frame; this runs on both the -1 path and the filled path.
        c.RA = mem.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76, c.RA);
        c.FP = mem.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 72, c.FP);
        c.S7 = mem.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 68, c.S7);
        c.S6 = mem.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 64, c.S6);
        c.S5 = mem.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 60, c.S5);
        c.S4 = mem.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 56, c.S4);
        c.S3 = mem.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52, c.S3);
        c.S2 = mem.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48, c.S2);
        c.S1 = mem.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44, c.S1);
        c.S0 = mem.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40, c.S0);
        _oldSp = c.SP;
        c.SP = c.SP + 80;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, _oldSp);
        return;
    }
}
