/*
 * Fills in one 180-byte entry of a table based at 0x80060000 - 22456 (0x8005A848). It works on the
 * emulated CPU registers in CpuContext and on guest memory through IMemory. It divides the words
 * at A0+104 and A0+108 by 256, packs them with the constant 91 into a small stack block, and
 * passes that block's address to func_8002921C; the value returned selects the entry, and a return
 * of -1 skips every write outside the stack frame. For a valid entry it copies the second and
 * third arguments into four fields each, then stores four pairs of quotients built from halfwords
 * that come back from func_8001468C, sets a flag byte and clears several fields. Each register or
 * memory step is also reported to PgxpCpu when Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    /// <summary>
    /// Follows the guest calling convention: arguments arrive in A0–A3 plus two caller stack words,
    /// which sit at SP+96 and SP+100 once the 80-byte frame exists, and S0–S7, FP, RA and SP hold
    /// the same values on exit as on entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80109C90(CpuContext c, IMemory m)
    {
        // The cast expects the memory object to be a PSMemory; any other IMemory implementation
        // makes it throw InvalidCastException.
        PSMemory ps = (PSMemory)m;
        // Each pc-named local keeps a register's value from before its update so that PgxpCpu
        // receives both the old and the new value; these locals never affect guest state.
        uint pc = c.SP;
        // Reserves an 80-byte frame; the saved registers, the argument block at SP+16 and the
        // halfword slots at SP+32/34 are all addressed from this new SP.
        c.SP = c.SP - 80;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, -80, c.SP, pc);

        // S3 is saved before being overwritten; the reloads at the end read the same slots (S0 at
        // +40 up to S7 at +68, FP at +72, RA at +76), so both lists must change together.
        ps.WriteU32(c.SP + 52, c.S3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(19, c.SP + 52, c.S3);

        // S3 takes the caller's second stack word; it later divides 0x100 and grows by 0 to 3
        // before each use, so a starting value of 0 followed by a 0 increment reaches Bios.Break.
        c.S3 = ps.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 100, c.S3);

        ps.WriteU32(c.SP + 56, c.S4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(20, c.SP + 56, c.S4);

        // S4 holds the second argument until it is copied into the entry; after that S4 becomes
        // the loop counter.
        c.S4 = c.A1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(20, 5, c.S4);

        ps.WriteU32(c.SP + 72, c.FP);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(30, c.SP + 72, c.FP);

        // FP takes the caller's first stack word and serves only as an offset added to the masked
        // value passed to func_8001468C.
        c.FP = ps.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(30, c.SP + 96, c.FP);

        // 91 becomes the middle word (SP+20) of the block that func_8002921C receives.
        c.V0 = 91;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);

        // RA has to be saved because each call below replaces it with that call's return address.
        ps.WriteU32(c.SP + 76, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 76, c.RA);

        ps.WriteU32(c.SP + 68, c.S7);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(23, c.SP + 68, c.S7);

        ps.WriteU32(c.SP + 64, c.S6);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(22, c.SP + 64, c.S6);

        ps.WriteU32(c.SP + 60, c.S5);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(21, c.SP + 60, c.S5);

        ps.WriteU32(c.SP + 48, c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(18, c.SP + 48, c.S2);

        ps.WriteU32(c.SP + 44, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 44, c.S1);

        ps.WriteU32(c.SP + 40, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 40, c.S0);

        // A3 is spilled to the caller's home slot at SP+92 and reloaded into T0 before each
        // func_8001468C call, since A3 is an argument register that the calls in between may
        // change.
        ps.WriteU32(c.SP + 92, c.A3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(7, c.SP + 92, c.A3);

        ps.WriteU32(c.SP + 20, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.SP + 20, c.V0);

        // The word at A0+104 is turned into a signed quotient by 256, truncated toward zero, and
        // stored as the first word of the block at SP+16.
        c.V0 = ps.ReadU32(c.A0 + 104);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.A0 + 104, c.V0);

        // Adding 255 to a negative value before the arithmetic shift changes the shift's rounding
        // from toward minus infinity to toward zero: -1 gives 254 >> 8 = 0, -256 gives -1 >> 8 =
        // -1, and 511 simply shifts to 1.
        if ((int)c.V0 >= 0)
        {
            // S5 receives the third argument on both paths; only the negative path also adds the
            // +255 bias.
            c.S5 = c.A2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(21, 6, c.S5);
        }
        else
        {
            c.S5 = c.A2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(21, 6, c.S5);

            uint pc1 = c.V0;
            c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, 255, c.V0, pc1);
        }

        uint pc2 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(2, 2, 8, c.V0, pc2);

        ps.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.SP + 16, c.V0);

        // The same divide by 256 is applied to the word at A0+108, but only the low byte of the
        // result is kept.
        c.V0 = ps.ReadU32(c.A0 + 108);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.A0 + 108, c.V0);

        if ((int)c.V0 < 0)
        {
            uint pc3 = c.V0;
            c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, 255, c.V0, pc3);
        }

        uint pc4 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(2, 2, 8, c.V0, pc4);

        // Only the low 8 bits survive here, so a scaled value of 300 is stored as 44.
        ps.WriteU8(c.SP + 24, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 24, c.V0);

        uint pc5 = c.SP;
        // A0 points at the block just built: the scaled first word at +16, 91 at +20 and the
        // scaled second value's low byte at +24.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, 16, c.A0, pc5);

        c.RA = 0x80109D14;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);

        // The value returned in V0 is kept in S6 as the entry index; it must stay intact, because
        // the flag and clear writes after the loop scale it again.
        CastlevaniaChronicles_main.func_8002921C(c, m);
        c.S6 = c.V0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(22, 2, c.S6);

        // -1 is compared as 0xFFFFFFFF because the registers are unsigned; when it matches,
        // nothing outside the stack frame is written and control goes straight to the restore.
        c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);

        if (c.S6 == c.V0)
        {
            c.S2 = 0x80060000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(18, c.S2);
        }
        else
        {
            c.S2 = 0x80060000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(18, c.S2);

            // The table base is 0x80060000 - 22456 = 0x8005A848.
            c.S2 = c.S2 - 22456;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(18, 18, -22456, c.S2, c.S2 + 22456);

            uint pc6 = c.S6;
            // This shift-and-add sequence multiplies the index by 180 without a multiply: 2*S6 +
            // S6 = 3*S6, then 16*(3*S6) - 3*S6 = 45*S6, then <<2 gives 180*S6; for S6 = 2 the
            // entry starts 360 bytes past the base.
            c.V0 = c.S6 << 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 22, 1, c.V0, pc6);

            uint pc7 = c.V0;
            uint pc8 = c.S6;
            c.V0 = pc7 + pc8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 22, c.V0, pc7, pc8);

            uint pc9 = c.V0;
            c.S1 = c.V0 << 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(17, 2, 4, c.S1, pc9);

            uint pc10 = c.S1;
            uint pc11 = c.V0;
            c.S1 = pc10 - pc11;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(17, 17, 2, c.S1, pc10, pc11);

            uint pc12 = c.S1;
            c.S1 = c.S1 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(17, 17, 2, c.S1, pc12);

            uint pc13 = c.S1;
            uint pc14 = c.S2;
            // S0 now holds the entry address; every field offset below, from 88 to 168, is
            // relative to it.
            c.S0 = pc13 + pc14;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(16, 17, 18, c.S0, pc13, pc14);

            // The second argument goes to offsets 140, 132, 124 and 88, and the third argument
            // goes to 144, 136, 128 and 92, so each S4 word is followed 4 bytes later by an S5
            // word.
            ps.WriteU32(c.S0 + 140, c.S4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(20, c.S0 + 140, c.S4);

            ps.WriteU32(c.S0 + 132, c.S4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(20, c.S0 + 132, c.S4);

            ps.WriteU32(c.S0 + 124, c.S4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(20, c.S0 + 124, c.S4);

            ps.WriteU32(c.S0 + 88, c.S4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(20, c.S0 + 88, c.S4);

            ps.WriteU32(c.S0 + 144, c.S5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(21, c.S0 + 144, c.S5);

            ps.WriteU32(c.S0 + 136, c.S5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(21, c.S0 + 136, c.S5);

            ps.WriteU32(c.S0 + 128, c.S5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(21, c.S0 + 128, c.S5);

            ps.WriteU32(c.S0 + 92, c.S5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(21, c.S0 + 92, c.S5);

            c.RA = 0x80109D64;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);

            // Only the low two bits of this call's result are used, so S3 grows by 0 to 3; for
            // example, S3 = 8 with a result ending in binary 10 gives 10.
            CastlevaniaChronicles_main.func_80014754(c, m);
            uint pc15 = c.V0;
            c.V0 = c.V0 & 3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, 3, c.V0, pc15);

            uint pc16 = c.S3;
            uint pc17 = c.V0;
            c.S3 = pc16 + pc17;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(19, 19, 2, c.S3, pc16, pc17);

            c.RA = 0x80109D70;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);

            // The second call's result is masked with the saved fourth argument and offset by FP
            // to form A0 for func_8001468C, while A1 and A2 point at the halfword slots SP+32 and
            // SP+34.
            CastlevaniaChronicles_main.func_80014754(c, m);
            uint pc18 = c.SP;
            c.A1 = c.SP + 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(5, 29, 32, c.A1, pc18);

            // T0 reloads the fourth argument from its spill slot, because A3 may have changed
            // during the calls above.
            c.T0 = ps.ReadU32(c.SP + 92);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(8, c.SP + 92, c.T0);

            uint pc19 = c.SP;
            c.A2 = c.SP + 34;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 29, 34, c.A2, pc19);

            uint pc20 = c.V0;
            uint pc21 = c.T0;
            c.V0 = pc20 & pc21;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(2, 2, 8, c.V0, pc20, pc21);

            uint pc22 = c.V0;
            uint pc23 = c.FP;
            c.A0 = pc22 + pc23;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(4, 2, 30, c.A0, pc22, pc23);

            c.RA = 0x80109D88;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);

            // After this call, the halfwords at SP+32 and SP+34, whose addresses were passed in
            // A1/A2, are read back as signed values and divided below.
            CastlevaniaChronicles_main.func_8001468C(c, m);
            // Computes step = 0x100 / S3 with signed truncating division; S3 = 10 gives a step of
            // 25.
            c.V0 = 0x100;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);

            uint pc24 = c.V0;
            uint pc25 = c.S3;
            // Models the guest divide: a zero divisor leaves LO and HI unchanged, and 0x80000000 /
            // -1 gets its fixed result explicitly, because C# throws OverflowException for
            // int.MinValue / -1.
            if (pc25 != 0)
            {
                if (pc24 == 0x80000000 && pc25 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)pc24 / (int)pc25);
                    c.HI = (uint)((int)pc24 % (int)pc25);
                }
            }

            if (Pgxp.CpuTracking)
                PgxpCpu.Div(2, 19, c.HI, c.LO, pc24, pc25, true);

            // The guest code traps through Bios.Break on a zero divisor, and on a -1 divisor only
            // when the dividend is 0x80000000; with the constant 0x100 as dividend, that second
            // case cannot occur here.
            if (c.S3 == 0)
                Bios.Break(c, m);

            c.At = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(1, c.At);

            if (c.S3 != c.At)
            {
                c.At = 0x80000000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);
            }
            else
            {
                c.At = 0x80000000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);

                if (c.V0 == c.At)
                    Bios.Break(c, m);
            }

            // The step moves into V0 and divides both halfwords; it is 0 whenever S3 exceeds 256,
            // and that trips Bios.Break at the next zero check.
            c.V0 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(2, c.V0, c.LO);

            // The first halfword is sign-extended and then divided by the step: 500 / 25 = 20,
            // while -7 / 2 truncates to -3.
            c.A0 = (uint)(short)ps.ReadU16(c.SP + 32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(4, c.SP + 32, c.A0);

            uint pc26 = c.A0;
            uint pc27 = c.V0;
            if (pc27 != 0)
            {
                if (pc26 == 0x80000000 && pc27 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)pc26 / (int)pc27);
                    c.HI = (uint)((int)pc26 % (int)pc27);
                }
            }

            if (Pgxp.CpuTracking)
                PgxpCpu.Div(4, 2, c.HI, c.LO, pc26, pc27, true);

            if (c.V0 == 0)
                Bios.Break(c, m);

            c.At = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(1, c.At);

            if (c.V0 != c.At)
            {
                c.At = 0x80000000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);
            }
            else
            {
                c.At = 0x80000000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);

                if (c.A0 == c.At)
                    Bios.Break(c, m);
            }

            // A0 holds the first quotient and V1 below holds the second; together they form one
            // pair stored into the entry.
            c.A0 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(4, c.A0, c.LO);

            // The second halfword uses the same step as the first, so both quotients in a pair
            // share one divisor.
            c.V1 = (uint)(short)ps.ReadU16(c.SP + 34);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.SP + 34, c.V1);

            uint pc28 = c.V1;
            uint pc29 = c.V0;
            if (pc29 != 0)
            {
                if (pc28 == 0x80000000 && pc29 == 0xFFFFFFFF)
                {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else
                {
                    c.LO = (uint)((int)pc28 / (int)pc29);
                    c.HI = (uint)((int)pc28 % (int)pc29);
                }
            }

            if (Pgxp.CpuTracking)
                PgxpCpu.Div(3, 2, c.HI, c.LO, pc28, pc29, true);

            if (c.V0 == 0)
                Bios.Break(c, m);

            c.At = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(1, c.At);

            if (c.V0 != c.At)
            {
                c.At = 0x80000000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);
            }
            else
            {
                c.At = 0x80000000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(1, c.At);

                if (c.V1 == c.At)
                    Bios.Break(c, m);
            }

            c.V1 = c.LO;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mflo(3, c.V1, c.LO);

            // Loop setup: S4 counts passes, S7 keeps the table base, S5 keeps 180*S6, and S2/S1
            // start at field offsets 36 and 32, each advancing by 8 per pass.
            c.S4 = 0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(20, 0, c.S4);

            c.S7 = c.S2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(23, 18, c.S7);

            c.S5 = c.S1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(21, 17, c.S5);

            c.S2 = 36;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(18, c.S2);

            c.S1 = 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(17, c.S1);

            // The pair computed before the loop goes to entry offsets 96 and 100.
            ps.WriteU32(c.S0 + 96, c.A0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(4, c.S0 + 96, c.A0);

            ps.WriteU32(c.S0 + 100, c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.S0 + 100, c.V1);

            // Runs three passes; each repeats the steps above to produce a new pair, and S3 keeps
            // accumulating across passes instead of restarting from the stack word.
            while (true)
            {
                // Lets pending emulated interrupts run once per pass.
                Interrupts.Poll(c, m);
                uint pc30 = c.S4;
                // The counter is incremented at the top of each pass, so it reads 1, 2 and 3 when
                // tested below.
                c.S4 = c.S4 + 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(20, 20, 1, c.S4, pc30);

                c.RA = 0x80109E44;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);

                CastlevaniaChronicles_main.func_80014754(c, m);
                uint pc31 = c.V0;
                c.V0 = c.V0 & 3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(2, 2, 3, c.V0, pc31);

                uint pc32 = c.S3;
                uint pc33 = c.V0;
                c.S3 = pc32 + pc33;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(19, 19, 2, c.S3, pc32, pc33);

                c.RA = 0x80109E50;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);

                CastlevaniaChronicles_main.func_80014754(c, m);
                uint pc34 = c.SP;
                c.A1 = c.SP + 32;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(5, 29, 32, c.A1, pc34);

                c.T0 = ps.ReadU32(c.SP + 92);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(8, c.SP + 92, c.T0);

                uint pc35 = c.SP;
                c.A2 = c.SP + 34;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(6, 29, 34, c.A2, pc35);

                uint pc36 = c.V0;
                uint pc37 = c.T0;
                c.V0 = pc36 & pc37;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Bitwise(2, 2, 8, c.V0, pc36, pc37);

                uint pc38 = c.V0;
                uint pc39 = c.FP;
                c.A0 = pc38 + pc39;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(4, 2, 30, c.A0, pc38, pc39);

                c.RA = 0x80109E68;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);

                CastlevaniaChronicles_main.func_8001468C(c, m);
                c.V0 = 0x100;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);

                uint pc40 = c.V0;
                uint pc41 = c.S3;
                if (pc41 != 0)
                {
                    if (pc40 == 0x80000000 && pc41 == 0xFFFFFFFF)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)pc40 / (int)pc41);
                        c.HI = (uint)((int)pc40 % (int)pc41);
                    }
                }

                if (Pgxp.CpuTracking)
                    PgxpCpu.Div(2, 19, c.HI, c.LO, pc40, pc41, true);

                if (c.S3 == 0)
                    Bios.Break(c, m);

                c.At = 0xFFFFFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(1, c.At);

                if (c.S3 != c.At)
                {
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                }
                else
                {
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);

                    if (c.V0 == c.At)
                        Bios.Break(c, m);
                }

                c.V0 = c.LO;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mflo(2, c.V0, c.LO);

                c.A0 = (uint)(short)ps.ReadU16(c.SP + 32);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(4, c.SP + 32, c.A0);

                uint pc42 = c.A0;
                uint pc43 = c.V0;
                if (pc43 != 0)
                {
                    if (pc42 == 0x80000000 && pc43 == 0xFFFFFFFF)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)pc42 / (int)pc43);
                        c.HI = (uint)((int)pc42 % (int)pc43);
                    }
                }

                if (Pgxp.CpuTracking)
                    PgxpCpu.Div(4, 2, c.HI, c.LO, pc42, pc43, true);

                if (c.V0 == 0)
                    Bios.Break(c, m);

                c.At = 0xFFFFFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(1, c.At);

                if (c.V0 != c.At)
                {
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                }
                else
                {
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);

                    if (c.A0 == c.At)
                        Bios.Break(c, m);
                }

                c.A0 = c.LO;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mflo(4, c.A0, c.LO);

                c.V1 = (uint)(short)ps.ReadU16(c.SP + 34);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(3, c.SP + 34, c.V1);

                uint pc44 = c.V1;
                uint pc45 = c.V0;
                if (pc45 != 0)
                {
                    if (pc44 == 0x80000000 && pc45 == 0xFFFFFFFF)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)pc44 / (int)pc45);
                        c.HI = (uint)((int)pc44 % (int)pc45);
                    }
                }

                if (Pgxp.CpuTracking)
                    PgxpCpu.Div(3, 2, c.HI, c.LO, pc44, pc45, true);

                if (c.V0 == 0)
                    Bios.Break(c, m);

                c.At = 0xFFFFFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(1, c.At);

                if (c.V0 != c.At)
                {
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);
                }
                else
                {
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(1, c.At);

                    if (c.V1 == c.At)
                        Bios.Break(c, m);
                }

                c.V1 = c.LO;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mflo(3, c.V1, c.LO);

                // Store addresses are base + 180*S6 + S2 (A1) and base + 180*S6 + S1 (V0), each
                // plus 116 at the store, so pass 1 writes offsets 148/152, pass 2 156/160 and pass
                // 3 164/168.
                uint pc46 = c.S2;
                uint pc47 = c.S5;
                c.A1 = pc46 + pc47;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(5, 18, 21, c.A1, pc46, pc47);

                uint pc48 = c.S2;
                c.S2 = c.S2 + 8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(18, 18, 8, c.S2, pc48);

                uint pc49 = c.A1;
                uint pc50 = c.S7;
                c.A1 = pc49 + pc50;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(5, 5, 23, c.A1, pc49, pc50);

                uint pc51 = c.S1;
                uint pc52 = c.S5;
                c.V0 = pc51 + pc52;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 17, 21, c.V0, pc51, pc52);

                uint pc53 = c.S1;
                c.S1 = c.S1 + 8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(17, 17, 8, c.S1, pc53);

                uint pc54 = c.V0;
                uint pc55 = c.S7;
                c.V0 = pc54 + pc55;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 23, c.V0, pc54, pc55);

                ps.WriteU32(c.V0 + 116, c.A0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(4, c.V0 + 116, c.A0);

                uint pc56 = c.S4;
                // The exit test sits between the two stores of a pair; when S4 reaches 3 the loop
                // leaves after the first store, and the second store of the last pair happens just
                // after the loop.
                c.V0 = (int)c.S4 < 3 ? 1u : 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 20, 3, c.V0, pc56);

                if (c.V0 == 0)
                    break;

                ps.WriteU32(c.A1 + 116, c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(3, c.A1 + 116, c.V1);
            }

            // Writes V1 to offset 168 to finish the third pair; without this line that field would
            // keep its old contents.
            ps.WriteU32(c.A1 + 116, c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.A1 + 116, c.V1);

            // Recomputes the entry address into A1 using the same 180-byte scaling of S6, and sets
            // V1 to entry + 18 for the halfword clears.
            c.A0 = 0x80060000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(4, c.A0);

            c.A0 = c.A0 - 22456;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, -22456, c.A0, c.A0 + 22456);

            uint pc57 = c.S6;
            c.V0 = c.S6 << 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 22, 1, c.V0, pc57);

            uint pc58 = c.V0;
            uint pc59 = c.S6;
            c.V0 = pc58 + pc59;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 22, c.V0, pc58, pc59);

            uint pc60 = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 2, 4, c.V1, pc60);

            uint pc61 = c.V1;
            uint pc62 = c.V0;
            c.V1 = pc61 - pc62;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(3, 3, 2, c.V1, pc61, pc62);

            uint pc63 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 3, 2, c.V1, pc63);

            uint pc64 = c.V1;
            uint pc65 = c.A0;
            c.A1 = pc64 + pc65;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(5, 3, 4, c.A1, pc64, pc65);

            c.V0 = 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);

            uint pc66 = c.A0;
            c.A0 = c.A0 + 18;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, 18, c.A0, pc66);

            uint pc67 = c.V1;
            uint pc68 = c.A0;
            c.V1 = pc67 + pc68;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 4, c.V1, pc67, pc68);

            // Sets the byte at entry+5 to 1.
            ps.WriteU8(c.A1 + 5, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.A1 + 5, c.V0);

            // Zeroes the four halfwords at entry+18, +20, +22 and +24, covering bytes 18 through
            // 25.
            ps.WriteU16(c.V1, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.V1, 0);

            ps.WriteU16(c.V1 + 2, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.V1 + 2, 0);

            ps.WriteU16(c.V1 + 4, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.V1 + 4, 0);

            ps.WriteU16(c.V1 + 6, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.V1 + 6, 0);

            // Zeroes the single bytes at entry+16, +2 and +3.
            ps.WriteU8(c.A1 + 16, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.A1 + 16, 0);

            ps.WriteU8(c.A1 + 2, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.A1 + 2, 0);

            ps.WriteU8(c.A1 + 3, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.A1 + 3, 0);
        }

        // Both exit paths meet here: the registers are restored from the prologue's slots, and
        // then the 80-byte frame is released.
        c.RA = ps.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 76, c.RA);

        c.FP = ps.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(30, c.SP + 72, c.FP);

        c.S7 = ps.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(23, c.SP + 68, c.S7);

        c.S6 = ps.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(22, c.SP + 64, c.S6);

        c.S5 = ps.ReadU32(c.SP + 60);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(21, c.SP + 60, c.S5);

        c.S4 = ps.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(20, c.SP + 56, c.S4);

        c.S3 = ps.ReadU32(c.SP + 52);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 52, c.S3);

        c.S2 = ps.ReadU32(c.SP + 48);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 48, c.S2);

        c.S1 = ps.ReadU32(c.SP + 44);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 44, c.S1);

        c.S0 = ps.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 40, c.S0);

        uint pc69 = c.SP;
        c.SP = c.SP + 80;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 80, c.SP, pc69);
    }
}
