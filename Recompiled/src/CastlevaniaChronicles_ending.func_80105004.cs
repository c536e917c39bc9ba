/*
 * Updates and draws a table of 80 records, each 48 bytes long, starting at 0x80112BC0. S1 points
 * at each record's kind byte and S0 points one byte past it. Kind 3 records go to func_80104DFC.
 * Kind 1 records move by a per-record velocity, are retired to kind 0xFF past a limit, and take
 * texture coordinates from a per-frame byte table at 0x80107540. Kinds 0x40 and 0x50 run a
 * frame-animation countdown and a lifetime that blinks them and retires them at zero. Each drawn
 * record fills a sprite structure in the stack frame, which goes to GsSortFlipSprite with the
 * caller's A0 as the ordering table.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        // Address: 0x80105004
        // Demangled: func_80105004
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80105004(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any IMemory implementation other than
            // PSMemory, so this method only runs against the console memory model.
            var psmem = (PSMemory)m;
            // Each temp_ local keeps a register's value from before an instruction overwrites it,
            // so the matching PGXP call receives both the input and the result.
            uint temp_sp;
            uint temp_v0;
            uint temp_v0_2;
            uint temp_s1;
            uint temp_v1;
            uint temp_v1_2;
            uint temp_s0;
            uint temp_v0_3;
            uint temp_v0_4;
            uint temp_v0_5;
            uint temp_v0_6;
            uint temp_v1_3;
            uint temp_v1_4;
            uint temp_v1_5;
            uint temp_v1_6;
            uint temp_v1_7;
            uint temp_v1_8;
            uint temp_a0;
            uint temp_a1;
            uint temp_a1_2;
            uint temp_sp_2;
            uint temp_v1_9;
            uint temp_a3;
            uint temp_v0_7;
            uint temp_s0_2;
            uint temp_v0_8;
            uint temp_v0_9;
            uint temp_a1_3;
            uint temp_sp_3;
            uint temp_sp_4;
            uint temp_a1_4;
            uint temp_v1_10;
            uint temp_v0_10;
            uint temp_v0_11;
            uint temp_a3_2;
            uint temp_v0_12;
            uint temp_v0_13;
            uint temp_s6;
            uint temp_a3_3;
            uint temp_v1_11;
            uint temp_v0_14;
            uint temp_v0_15;
            uint temp_s6_2;
            uint temp_v1_12;
            uint temp_s0_3;
            uint temp_s2;
            uint temp_s2_2;
            uint temp_s1_2;
            uint temp_s1_3;
            uint temp_sp_5;

            // The 0x58-byte frame holds the sprite structure at SP+0x10 through SP+0x33 and the
            // saved S0–S6 and RA at SP+0x38 through SP+0x57.
            temp_sp = c.SP;
            c.SP = c.SP - 0x58;
            // PGXP calls use MIPS register numbers: 2–3 are v0–v1, 4–7 are a0–a3, 8 is t0, 16–22
            // are s0–s6, 29 is sp and 31 is ra.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-88)), c.SP, temp_sp); 
            psmem.WriteU32(c.SP + 0x4C, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 76, c.S5); 
            // A0 is reused as an argument register inside the loop, so the caller's A0 is kept in
            // S5. S5 is passed to func_80104DFC as A0 and to GsSortFlipSprite as A1.
            c.S5 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5); 
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); 
            psmem.WriteU32(c.SP + 0x3C, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60, c.S1); 
            temp_v0 = c.V0;
            // S1 = 0x80112BC0, the first record. It advances by 0x30 per iteration and always
            // points at the current record's kind byte.
            c.S1 = c.V0 + 0x2BC0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, unchecked((short)(11200)), c.S1, temp_v0); 
            psmem.WriteU32(c.SP + 0x40, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64, c.S2); 
            // S2 counts records from 0. The loop stops after 80, so the table ends at 0x80112BC0 +
            // 80 × 0x30 = 0x80113AC0.
            c.S2 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2); 
            psmem.WriteU32(c.SP + 0x48, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 72, c.S4); 
            // 0x3D0 is written as the sprite's cx field (SP+0x20) on both draw paths.
            c.S4 = 0x3D0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4); 
            psmem.WriteU32(c.SP + 0x44, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 68, c.S3); 
            // 16 is written as both width and height of every sprite (SP+0x18 and SP+0x1A).
            c.S3 = 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3); 
            c.V0 = 0x80100000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); 
            psmem.WriteU32(c.SP + 0x50, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 80, c.S6); 
            temp_v0_2 = c.V0;
            // S6 = 0x80107540 is a table of (u, v) byte pairs, two bytes per animation frame, read
            // only by the kind 1 draw path.
            c.S6 = c.V0 + 0x7540;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, unchecked((short)(30016)), c.S6, temp_v0_2); 
            psmem.WriteU32(c.SP + 0x38, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56, c.S0); 
            temp_s1 = c.S1;
            // S0 = S1 + 1. Every path through the loop adds 0x30 to S0 exactly once, so S0 stays
            // one byte past the current record. An offset taken from S0 is therefore one less than
            // the same field's offset from the record start.
            c.S0 = c.S1 + 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, unchecked((short)(1)), c.S0, temp_s1); 
            // RA is saved because the calls in the loop overwrite it. It is reloaded from this
            // slot before return.
            psmem.WriteU32(c.SP + 0x54, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 84, c.RA); 

            while (true)
            {
                // step: -1 = keep going, 0 = bounds check, 1 = retire record,
                // 2 = rising sprite, 3 = draw, 4 = next record, 5 = next counter
                int step;

                // Pending interrupts are polled once per record, so a full pass gives them 80
                // chances to run.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // The record's kind byte selects what happens to it. It is zero-extended, so it
                // lies in 0–255 and the signed comparisons below behave like unsigned ones.
                c.V1 = psmem.ReadU8(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3); 
                c.V0 = 3U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); 
                // Kind 3 records are handed whole to func_80104DFC, with A0 as the caller's
                // argument and A1 as the record start. Nothing is drawn here for them.
                if (c.V1 == c.V0)
                {
                    temp_v1 = c.V1;
                    c.V0 = ((int)c.V1 < 4) ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(4)), c.V0, temp_v1); 
                    c.A0 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0); 
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1); 
                    c.RA = 0x80105174;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); 
                    func_80104DFC(c, m);
                    temp_s0_2 = c.S0;
                    // This path jumps straight to the counter (step 5) and skips step 4. S0 is
                    // therefore advanced here to keep it paired with S1.
                    c.S0 = c.S0 + 0x30;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(48)), c.S0, temp_s0_2); 
                    step = 5;
                }
                else
                {
                    step = -1;
                    temp_v1_2 = c.V1;
                    // Kinds 0, 1 and 2 take the lower branch. Kind 4 and above keep step at -1 and
                    // go on to the 0x40/0x50 test.
                    c.V0 = ((int)c.V1 < 4) ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(4)), c.V0, temp_v1_2); 
                    if (c.V0 == 0U)
                    {
                        c.V0 = 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); 
                    }
                    else
                    {
                        c.V0 = 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); 
                        // Kind 1 goes to step 0. The 0x10000 in V0 is the upper half of the
                        // retirement limit that step 0 completes.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 0x10000U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); 
                            step = 0;
                        }
                        else
                        {
                            // Kinds 0 and 2, the rest of the values below 4, are skipped with no
                            // update or draw. S0 is advanced here because step 4 is bypassed.
                            c.V0 = 0x10000U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); 
                            temp_s0 = c.S0;
                            c.S0 = c.S0 + 0x30;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(48)), c.S0, temp_s0); 
                            step = 5;
                        }
                    }

                    if (step < 0)
                    {
                        c.V0 = 0x40U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); 
                        // Only kinds 0x40 and 0x50 continue. Every other kind from 4 up, including
                        // retired 0xFF records, goes to step 4 and is skipped.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 0x50U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); 
                        }
                        else
                        {
                            c.V0 = 0x50U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); 
                            if (c.V1 != c.V0)
                            {
                                step = 4;
                            }
                        }
                    }

                    if (step < 0)
                    {
                        // The word at record +0x1C (S0+0x1B) is the animation countdown. It is
                        // decremented on every call for kinds 0x40 and 0x50.
                        c.V0 = psmem.ReadU32(c.S0 + 0x1B);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 27, c.V0); 
                        // T0 keeps the kind. It later becomes the sprite's v coordinate and picks
                        // the cy value.
                        c.T0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 3, c.T0); 
                        temp_v0_3 = c.V0;
                        c.V0 = c.V0 - 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, temp_v0_3); 
                        // While the countdown is nonzero after the decrement, the frame byte is
                        // left as it is. A countdown already at 0 wraps to 0xFFFFFFFF here, which
                        // counts as nonzero.
                        if (c.V0 != 0U)
                        {
                            psmem.WriteU32(c.S0 + 0x1B, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 27, c.V0); 
                        }
                        else
                        {
                            // When the countdown reaches zero, the frame byte at record +1
                            // advances and the countdown is reloaded from the period word at
                            // record +0x18. With a period of P, the frame changes every P calls.
                            psmem.WriteU32(c.S0 + 0x1B, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 27, c.V0); 
                            c.V0 = psmem.ReadU8(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); 
                            c.V1 = psmem.ReadU32(c.S0 + 0x17);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 23, c.V1); 
                            temp_v0_4 = c.V0;
                            c.V0 = c.V0 + 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, temp_v0_4); 
                            psmem.WriteU8(c.S0, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, c.V0); 
                            temp_v0_5 = c.V0;
                            // The frame wraps through 0–5. For example, frame 2 becomes 3 and is
                            // kept. Frame 5 becomes 6, fails the < 6 test, and the byte is reset
                            // to 0.
                            c.V0 = c.V0 & 0xFF;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(255)), c.V0, temp_v0_5); 
                            temp_v0_6 = c.V0;
                            c.V0 = (c.V0 < 6U) ? 1U : 0U;
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)(6)), c.V0, temp_v0_6); 
                            if (c.V0 != 0U)
                            {
                                psmem.WriteU32(c.S0 + 0x1B, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 27, c.V1); 
                            }
                            else
                            {
                                psmem.WriteU32(c.S0 + 0x1B, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 27, c.V1); 
                                psmem.WriteU8(c.S0, (byte)0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, 0U); 
                            }
                        }
                        // The lifetime halfword at record +4 is read twice. The sign-extended copy
                        // is used for the test, and the zero-extended copy is used for the
                        // decrement.
                        c.V0 = (uint)(short)psmem.ReadU16(c.S0 + 0x3);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 3, c.V0); 
                        c.V1 = psmem.ReadU16(c.S0 + 0x3);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 3, c.V1); 
                        // A lifetime of zero or less (as signed 16-bit) skips the record: it is
                        // neither drawn nor retired, and the halfword is not written back.
                        if ((int)c.V0 <= 0)
                        {
                            temp_v1_3 = c.V1;
                            c.V1 = c.V1 - 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-1)), c.V1, temp_v1_3); 
                            step = 4;
                        }
                    }

                    if (step < 0)
                    {
                        // Shifting left by 16 tests only the low 16 bits of the decremented value.
                        // For example, a lifetime of 1 becomes 0 and the record is retired through
                        // step 1.
                        temp_v1_4 = c.V1;
                        c.V1 = c.V1 - 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-1)), c.V1, temp_v1_4); 
                        temp_v1_5 = c.V1;
                        c.V0 = c.V1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, temp_v1_5); 
                        if (c.V0 == 0U)
                        {
                            psmem.WriteU16(c.S0 + 0x3, (ushort)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 3, c.V1); 
                            step = 1;
                        }
                        else
                        {
                            psmem.WriteU16(c.S0 + 0x3, (ushort)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 3, c.V1); 
                            temp_v1_6 = c.V1;
                            c.V0 = c.V1 & 0x1;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(1)), c.V0, temp_v1_6); 
                            // Only odd lifetimes are drawn, so the sprite blinks. For example, 5
                            // becomes 4 and is hidden, then 4 becomes 3 and is drawn.
                            if (c.V0 == 0U)
                            {
                                c.V0 = 7U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); 
                                step = 4;
                            }
                            else
                            {
                                // The 7 in V0 is stored as the sprite's tpage field at SP+0x1C.
                                c.V0 = 7U;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); 
                            }
                        }
                    }

                    if (step < 0)
                    {
                        // The x word (record +8) and the y word (record +0xC) are shifted right
                        // arithmetically by 8 below. They are positions with 8 fractional bits.
                        c.A0 = psmem.ReadU32(c.S0 + 0x7);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 7, c.A0); 
                        c.A1 = psmem.ReadU32(c.S0 + 0xB);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 11, c.A1); 
                        // The byte at record +2 becomes the sprite attribute, shifted left by 23
                        // and ORed with 0x40.
                        c.V1 = psmem.ReadU8(c.S0 + 0x1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3); 
                        // The GsSPRITE passed to GsSortFlipSprite starts at SP+0x10. Its fields
                        // are attribute at 0x10, x at 0x14, y at 0x16, w at 0x18, h at 0x1A, tpage
                        // at 0x1C, u at 0x1E, v at 0x1F, cx at 0x20, cy at 0x22, and mx and my at
                        // 0x28 and 0x2A.
                        psmem.WriteU16(c.SP + 0x1C, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0); 
                        c.V0 = 2U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); 
                        // cy defaults to 2 here and is overwritten with 1 below for kind 0x40.
                        psmem.WriteU16(c.SP + 0x22, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0); 
                        c.V0 = 0x40U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); 
                        // mx and my, the rotation and scaling centre offsets, are both set to 0.
                        psmem.WriteU16(c.SP + 0x2A, (ushort)0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0U); 
                        psmem.WriteU16(c.SP + 0x28, (ushort)0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0U); 
                        psmem.WriteU16(c.SP + 0x20, (ushort)c.S4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 32, c.S4); 
                        temp_v1_7 = c.V1;
                        c.V1 = c.V1 << 23;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 23, c.V1, temp_v1_7); 
                        temp_v1_8 = c.V1;
                        c.V1 = c.V1 | 0x40;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)(64)), c.V1, temp_v1_8); 
                        psmem.WriteU32(c.SP + 0x10, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1); 
                        temp_a0 = c.A0;
                        c.V1 = (uint)((int)c.A0 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 8, c.V1, temp_a0); 
                        // V0 now holds 0x40, so kind 0x40 gets cy = 1 and kind 0x50 keeps cy = 2.
                        // Both branches compute the pixel y as y >> 8.
                        if (c.T0 != c.V0)
                        {
                            temp_a1 = c.A1;
                            c.A3 = (uint)((int)c.A1 >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 5, 8, c.A3, temp_a1); 
                        }
                        else
                        {
                            temp_a1_2 = c.A1;
                            c.A3 = (uint)((int)c.A1 >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 5, 8, c.A3, temp_a1_2); 
                            c.V0 = 1U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); 
                            psmem.WriteU16(c.SP + 0x22, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0); 
                        }
                        temp_sp_2 = c.SP;
                        c.A0 = c.SP + 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, temp_sp_2); 
                        c.A1 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1); 
                        // 9 is the priority argument to GsSortFlipSprite, the same on both draw
                        // paths.
                        c.A2 = 9U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2); 
                        c.V0 = psmem.ReadU8(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); 
                        temp_v1_9 = c.V1;
                        // Subtracting 8, half the 16-pixel size, makes the stored position the
                        // sprite's centre. For example, an x word of 0x6400 gives pixel 100 and a
                        // drawn left edge of 92.
                        c.V1 = c.V1 - 8U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-8)), c.V1, temp_v1_9); 
                        psmem.WriteU16(c.SP + 0x14, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1); 
                        temp_a3 = c.A3;
                        c.V1 = c.A3 - 8U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 7, unchecked((short)(-8)), c.V1, temp_a3); 
                        // v is the kind byte itself, so kinds 0x40 and 0x50 read texture rows
                        // starting at 64 and 80.
                        psmem.WriteU8(c.SP + 0x1F, (byte)c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.T0); 
                        psmem.WriteU16(c.SP + 0x16, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1); 
                        psmem.WriteU16(c.SP + 0x18, (ushort)c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 24, c.S3); 
                        psmem.WriteU16(c.SP + 0x1A, (ushort)c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 26, c.S3); 
                        temp_v0_7 = c.V0;
                        // u = frame × 16, so frames 0–5 select 16-pixel cells at u = 0, 16, 32,
                        // 48, 64 and 80.
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, temp_v0_7); 
                        psmem.WriteU8(c.SP + 0x1E, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0); 
                        step = 3;
                    }
                }

                // Step 0 handles kind 1 only. It retires the record once its y word passes a fixed
                // limit and otherwise draws it.
                if (step == 0)
                {
                    c.A1 = psmem.ReadU32(c.S0 + 0xB);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 11, c.A1); 
                    temp_v0_8 = c.V0;
                    // The limit is 0x10000 | 0x800 = 0x10800, compared signed against the y word,
                    // which is 264 in pixels. For example, y = 0x10900 (pixel 265) is retired,
                    // while y = 0x10800 is still drawn.
                    c.V0 = c.V0 | 0x800;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(2048)), c.V0, temp_v0_8); 
                    temp_v0_9 = c.V0;
                    temp_a1_3 = c.A1;
                    c.V0 = ((int)temp_v0_9 < (int)temp_a1_3) ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, temp_v0_9, temp_a1_3); 
                    if (c.V0 == 0U)
                    {
                        temp_sp_3 = c.SP;
                        c.A0 = c.SP + 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, temp_sp_3); 
                        step = 2;
                    }
                    else
                    {
                        temp_sp_4 = c.SP;
                        c.A0 = c.SP + 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, temp_sp_4); 
                        step = 1;
                    }
                }

                if (step == 1)
                {
                    // Writing 0xFF to the kind byte retires the record. 0xFF is at least 4 and is
                    // neither 0x40 nor 0x50, so later passes skip it.
                    c.V0 = 0xFFU;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); 
                    psmem.WriteU8(c.S1, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, c.V0); 
                    step = 4;
                }

                if (step == 2)
                {
                    c.A2 = 9U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2); 
                    // The velocity word at record +0x14 is added to the y word at record +0xC and
                    // stored back before drawing, so each call moves the sprite first. A negative
                    // velocity lowers y.
                    c.V1 = psmem.ReadU32(c.S0 + 0x13);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 19, c.V1); 
                    c.V0 = psmem.ReadU8(c.S0 + 0x1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); 
                    c.A3 = psmem.ReadU32(c.S0 + 0x7);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 7, c.A3); 
                    temp_a1_4 = c.A1;
                    temp_v1_10 = c.V1;
                    c.V1 = temp_a1_4 + temp_v1_10;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 3, c.V1, temp_a1_4, temp_v1_10); 
                    temp_v0_10 = c.V0;
                    c.V0 = c.V0 << 23;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, temp_v0_10); 
                    temp_v0_11 = c.V0;
                    c.V0 = c.V0 | 0x40;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(64)), c.V0, temp_v0_11); 
                    psmem.WriteU32(c.S0 + 0xB, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 11, c.V1); 
                    psmem.WriteU32(c.SP + 0x10, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0); 
                    // Kind 1 sprites always use tpage 7 and cy 2; unlike kind 0x40, they have no
                    // cy = 1 variant.
                    c.V0 = 7U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); 
                    psmem.WriteU16(c.SP + 0x1C, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0); 
                    c.V0 = 2U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); 
                    c.A1 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1); 
                    psmem.WriteU16(c.SP + 0x2A, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0U); 
                    psmem.WriteU16(c.SP + 0x28, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0U); 
                    psmem.WriteU16(c.SP + 0x20, (ushort)c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 32, c.S4); 
                    psmem.WriteU16(c.SP + 0x22, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0); 
                    // u and v come from the S6 table at index frame × 2 and frame × 2 + 1, using
                    // the frame byte at record +1. For example, frame 3 reads 0x80107546 and
                    // 0x80107547. This path never changes the frame.
                    c.V0 = psmem.ReadU8(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); 
                    temp_a3_2 = c.A3;
                    c.A3 = (uint)((int)c.A3 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 8, c.A3, temp_a3_2); 
                    temp_v0_12 = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_12); 
                    temp_v0_13 = c.V0;
                    temp_s6 = c.S6;
                    c.V0 = temp_v0_13 + temp_s6;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, temp_v0_13, temp_s6); 
                    c.V0 = psmem.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); 
                    temp_a3_3 = c.A3;
                    c.A3 = c.A3 - 8U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(-8)), c.A3, temp_a3_3); 
                    psmem.WriteU8(c.SP + 0x1E, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0); 
                    c.V0 = psmem.ReadU8(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); 
                    temp_v1_11 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, temp_v1_11); 
                    temp_v0_14 = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_14); 
                    temp_v0_15 = c.V0;
                    temp_s6_2 = c.S6;
                    c.V0 = temp_v0_15 + temp_s6_2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, temp_v0_15, temp_s6_2); 
                    c.V0 = psmem.ReadU8(c.V0 + 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); 
                    temp_v1_12 = c.V1;
                    c.V1 = c.V1 - 8U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-8)), c.V1, temp_v1_12); 
                    psmem.WriteU16(c.SP + 0x14, (ushort)c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 20, c.A3); 
                    psmem.WriteU16(c.SP + 0x16, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1); 
                    psmem.WriteU16(c.SP + 0x18, (ushort)c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 24, c.S3); 
                    psmem.WriteU16(c.SP + 0x1A, (ushort)c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 26, c.S3); 
                    psmem.WriteU8(c.SP + 0x1F, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0); 
                    step = 3;
                }

                if (step == 3)
                {
                    // Both draw paths arrive here with A0 = SP+0x10 (the sprite), A1 = S5 and A2 =
                    // 9. The sprite structure is rebuilt for each record, so the reused stack area
                    // carries no state between records.
                    c.RA = 0x80105230;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); 
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    step = 4;
                }

                if (step == 4)
                {
                    // Every path that reaches step 4 has not yet advanced S0, so this single
                    // advance keeps S0 one byte past the next record.
                    temp_s0_3 = c.S0;
                    c.S0 = c.S0 + 0x30;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(48)), c.S0, temp_s0_3); 
                }

                // All paths join here, including the step 5 paths that bypassed steps 0–4.
                temp_s2 = c.S2;
                c.S2 = c.S2 + 1U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)(1)), c.S2, temp_s2); 
                temp_s2_2 = c.S2;
                c.V0 = ((int)c.S2 < 80) ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, unchecked((short)(80)), c.V0, temp_s2_2); 
                // The loop exits after the 80th record (S2 = 80), before S1 moves on.
                if (c.V0 == 0U)
                {
                    break;
                }
                temp_s1_2 = c.S1;
                c.S1 = c.S1 + 0x30;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(48)), c.S1, temp_s1_2); 
            }

            // This extra advance of S1 is overwritten at once by the restore of S1 below, so it
            // does not reach the caller.
            temp_s1_3 = c.S1;
            c.S1 = c.S1 + 0x30;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(48)), c.S1, temp_s1_3); 
            // The saved RA and S0–S6 are reloaded from the same slots used on entry, so the caller
            // sees its callee-saved registers unchanged.
            c.RA = psmem.ReadU32(c.SP + 0x54);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84, c.RA); 
            c.S6 = psmem.ReadU32(c.SP + 0x50);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 80, c.S6); 
            c.S5 = psmem.ReadU32(c.SP + 0x4C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 76, c.S5); 
            c.S4 = psmem.ReadU32(c.SP + 0x48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 72, c.S4); 
            c.S3 = psmem.ReadU32(c.SP + 0x44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68, c.S3); 
            c.S2 = psmem.ReadU32(c.SP + 0x40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64, c.S2); 
            c.S1 = psmem.ReadU32(c.SP + 0x3C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60, c.S1); 
            c.S0 = psmem.ReadU32(c.SP + 0x38);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56, c.S0); 
            temp_sp_5 = c.SP;
            // SP returns to its value on entry, releasing the 0x58-byte frame.
            c.SP = c.SP + 0x58;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(88)), c.SP, temp_sp_5); 
        }
    }
}
