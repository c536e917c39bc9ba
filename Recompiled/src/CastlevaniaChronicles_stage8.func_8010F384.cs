/*
 * Runs one update of the object whose address arrives in A0, written as a MIPS-style routine over
 * a CpuContext register file and PSMemory. func_8010F384 pushes an 88-byte frame and copies three
 * fixed byte tables into it. It then either sets the object up or hands it to UpdateApproach or
 * UpdateEmerge, according to bytes +2 and +9 and a global halfword. Both helpers keep their
 * progress in the object itself (phase +5, step +8, tick halfword +84) and read the frame through
 * c.SP, so they only work inside that frame. Each effect is also reported to PgxpCpu when
 * Pgxp.CpuTracking is set.
 */
#pragma warning disable CS8981, CS0108, CS8974
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// On entry A0 holds the object address and RA the caller's return address. On exit SP, RA
        /// and S0-S2 have their entry values again, while A0-A3, V0, V1 and T0-T3 keep whatever the
        /// last step left in them. No path leaves early: both helpers return here, so the epilogue
        /// always runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010F384(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is some other IMemory. psm is used for
            // every access in this method and is passed on to both helpers, while m is what the
            // called routines receive.
            PSMemory psm = (PSMemory)m;
            // _entry_sp is kept only for the tracking call. The frame then spans SP..SP+87: table
            // copies at +16..+25, +32..+37 and +40..+50, a parameter block at +56..+67, and saved
            // S0, S1, S2 and RA at +72, +76, +80 and +84.
            uint _entry_sp = c.SP;
            c.SP = c.SP - 88u;
            // Each guarded block reports the step just done to PgxpCpu, using MIPS register
            // numbers: 29 SP, 31 RA, 16-18 S0-S2, 2-3 V0-V1, 4-7 A0-A3, 8-11 T0-T3, 0 the zero
            // register. The values it passes are read after the step, so a block must stay
            // directly after the operation it describes.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)(-88)), c.SP, _entry_sp);
            }
            // S0 is stored before the next step overwrites it, and RA, S2 and S1 follow. S1 and S2
            // are changed by UpdateApproach's movement code and RA by every call made here. All
            // four come back from these slots in the epilogue.
            psm.WriteU32(c.SP + 72u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 72u, c.S0);
            }
            // From here on S0 is the object base for this method and both helpers. The field reads
            // after each call keep using S0, so they rely on the callees leaving it as they found
            // it, as the MIPS convention for saved registers requires.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }
            // V0 is the shared base of the three tables. The same constant is loaded again before
            // the second and third copies, because V0 is not kept in between. T3 = base + 3552 is
            // the first table's address.
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            psm.WriteU32(c.SP + 84u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 84u, c.RA);
            }
            psm.WriteU32(c.SP + 80u, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 80u, c.S2);
            }
            psm.WriteU32(c.SP + 76u, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 76u, c.S1);
            }
            // The invTemp and tmp locals capture operands before the destination register is
            // written. This way the tracking call still gets the inputs where destination and
            // source are the same register, as in the shifts of V0 into V0 further down.
            uint invTemp0 = c.V0;
            c.T3 = c.V0 + 3552u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(11, 2, unchecked((short)(3552)), c.T3, invTemp0);
            }
            // ReadWordLeft at T3+3 followed by ReadWordRight at T3 assemble the 32-bit word at T3
            // whatever its alignment; this is the MIPS lwl/lwr pair. Each half merges into the
            // register's old value, which is why T0 is passed in. T1 gets bytes 4-7 the same way,
            // and bytes 8 and 9 are read singly, ten bytes in all.
            c.T0 = psm.ReadWordLeft(c.T0, (c.T3 + 3u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(8);
            }
            c.T0 = psm.ReadWordRight(c.T0, c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(8);
            }
            c.T1 = psm.ReadWordLeft(c.T1, (c.T3 + 7u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(9);
            }
            c.T1 = psm.ReadWordRight(c.T1, (c.T3 + 4u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(9);
            }
            // The sbyte cast sign-extends the byte, but only the low 8 bits are written back
            // below, so the copy is byte-exact either way.
            c.T2 = (uint)(sbyte)psm.ReadU8(c.T3 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(10);
            }
            // WriteWordLeft at SP+19 and WriteWordRight at SP+16 are the matching store pair,
            // putting T0's four bytes at SP+16..SP+19 without needing alignment. T1 goes to
            // SP+20..SP+23 and the single bytes to SP+24 and SP+25. UpdateApproach's phase 1 reads
            // this copy at SP+16 plus the step, for steps 0 to 8.
            psm.WriteWordLeft((c.SP + 19u), c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((c.SP + 19u), c.T0);
            }
            psm.WriteWordRight((c.SP + 16u), c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((c.SP + 16u), c.T0);
            }
            psm.WriteWordLeft((c.SP + 23u), c.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((c.SP + 23u), c.T1);
            }
            psm.WriteWordRight((c.SP + 20u), c.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((c.SP + 20u), c.T1);
            }
            psm.WriteU8(c.SP + 24u, (byte)c.T2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((c.SP + 24u), c.T2);
            }
            // Byte 9 is loaded only after the earlier stores and reuses T0; this works because
            // T0's word is already saved in the frame.
            c.T0 = (uint)(sbyte)psm.ReadU8(c.T3 + 9u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(8);
            }
            psm.WriteU8(c.SP + 25u, (byte)c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((c.SP + 25u), c.T0);
            }
            // Second table: six bytes from base + 3564 (one word plus bytes 4 and 5) land at
            // SP+32..SP+37. UpdateApproach's phase 4 reads them by step, for steps 0 to 5.
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint invTemp1 = c.V0;
            c.T3 = c.V0 + 3564u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(11, 2, unchecked((short)(3564)), c.T3, invTemp1);
            }
            c.T0 = psm.ReadWordLeft(c.T0, (c.T3 + 3u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(8);
            }
            c.T0 = psm.ReadWordRight(c.T0, c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(8);
            }
            c.T1 = (uint)(sbyte)psm.ReadU8(c.T3 + 4u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(9);
            }
            c.T2 = (uint)(sbyte)psm.ReadU8(c.T3 + 5u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(10);
            }
            psm.WriteWordLeft((c.SP + 35u), c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((c.SP + 35u), c.T0);
            }
            psm.WriteWordRight((c.SP + 32u), c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((c.SP + 32u), c.T0);
            }
            psm.WriteU8(c.SP + 36u, (byte)c.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((c.SP + 36u), c.T1);
            }
            psm.WriteU8(c.SP + 37u, (byte)c.T2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((c.SP + 37u), c.T2);
            }
            // Third table: eleven bytes from base + 3572 (two words, then bytes 8, 9 and 10) land
            // at SP+40..SP+50. UpdateApproach's phase 3 and UpdateEmerge's phase 1 both read this
            // copy by step. Each leaves its phase when the step reaches 10, so entries 0 to 9 are
            // read.
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint invTemp2 = c.V0;
            c.T3 = c.V0 + 3572u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(11, 2, unchecked((short)(3572)), c.T3, invTemp2);
            }
            c.T0 = psm.ReadWordLeft(c.T0, (c.T3 + 3u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(8);
            }
            c.T0 = psm.ReadWordRight(c.T0, c.T3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(8);
            }
            c.T1 = psm.ReadWordLeft(c.T1, (c.T3 + 7u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(9);
            }
            c.T1 = psm.ReadWordRight(c.T1, (c.T3 + 4u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(9);
            }
            c.T2 = (uint)(sbyte)psm.ReadU8(c.T3 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(10);
            }
            psm.WriteWordLeft((c.SP + 43u), c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((c.SP + 43u), c.T0);
            }
            psm.WriteWordRight((c.SP + 40u), c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((c.SP + 40u), c.T0);
            }
            psm.WriteWordLeft((c.SP + 47u), c.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((c.SP + 47u), c.T1);
            }
            psm.WriteWordRight((c.SP + 44u), c.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((c.SP + 44u), c.T1);
            }
            psm.WriteU8(c.SP + 48u, (byte)c.T2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((c.SP + 48u), c.T2);
            }
            c.T0 = (uint)(sbyte)psm.ReadU8(c.T3 + 9u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(8);
            }
            c.T1 = (uint)(sbyte)psm.ReadU8(c.T3 + 10u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(9);
            }
            psm.WriteU8(c.SP + 49u, (byte)c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((c.SP + 49u), c.T0);
            }
            psm.WriteU8(c.SP + 50u, (byte)c.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((c.SP + 50u), c.T1);
            }
            // Byte +2 (0 to 255, zero-extended) is compared signed with the word at +156. Example:
            // +156 = 5 and +2 = 3 gives 3 < 5, so the block below runs. With +2 = 5 or 7 nothing
            // happens, so an unchanged or larger value never triggers it.
            c.V0 = psm.ReadU8(c.S0 + 2u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            // +156 is a full signed word while +2 is an unsigned byte. A +156 above 255 therefore
            // always triggers the block, and a negative +156 never does.
            c.V1 = psm.ReadU32(c.S0 + 156u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 156u, c.V1);
            }
            uint tmp_as = c.V0;
            uint tmp_by = c.V1;
            c.V0 = ((int)(tmp_as) < (int)(tmp_by)) ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 2, 3, c.V0, tmp_as, tmp_by);
            }
            if (c.V0 != 0)
            {
                // func_80016348 is called with A0 = 18. Its V0 result is not used, because V0 is
                // overwritten a few lines later.
                c.A0 = 18u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                // RA is loaded with a fixed return address before each call, as a MIPS jal would
                // do. The callee runs as an ordinary C# call, and when it returns, execution
                // continues with the next line.
                c.RA = 2148594784u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80016348(c, m);
                // +2 is read again after the call rather than reused, so if func_80016348 changed
                // it, +156 receives the new value. +7 is then set to 8. Because +156 now equals
                // +2, this block will not fire again until +2 drops below it once more.
                c.V1 = psm.ReadU8(c.S0 + 2u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 8u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                psm.WriteU8(c.S0 + 7u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 7u, c.V0);
                }
                psm.WriteU32(c.S0 + 156u, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.S0 + 156u, c.V1);
                }
            }
            // Dispatch on +2, read again here. With +2 nonzero: UpdateApproach runs when the
            // global halfword at 2147876864 - 27876 is zero and +9 is zero, and UpdateEmerge runs
            // otherwise. With +2 zero: UpdateEmerge runs when +9 is nonzero, and the set-up path
            // below runs when +9 is zero.
            c.V0 = psm.ReadU8(c.S0 + 2u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            if (c.V0 != 0u)
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint address1 = c.V0 - 27876u;
                // The ReadU16 result is only tested against zero, so its sign handling does not
                // matter here.
                c.V0 = psm.ReadU16(address1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, address1, c.V0);
                }
                if (c.V0 == 0)
                {
                    c.V0 = psm.ReadU8(c.S0 + 9u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    if (c.V0 == 0)
                    {
                        // This is the only place UpdateApproach runs: object active (+2 nonzero),
                        // global halfword zero, +9 zero.
                        UpdateApproach(c, m, psm);
                    }
                    else
                    {
                        UpdateEmerge(c, m, psm);
                    }
                }
                else
                {
                    // With the global halfword nonzero, UpdateEmerge returns at its first or
                    // second check, before writing anything. This path therefore changes no object
                    // fields.
                    UpdateEmerge(c, m, psm);
                }
            }
            else
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // The constant just loaded into V0 is overwritten by this read; only +9 decides
                // the branch.
                c.V0 = psm.ReadU8(c.S0 + 9u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                if (c.V0 != 0u)
                {
                    // A0 is pointed at the parameter block at SP+56 here too. UpdateEmerge never
                    // reads A0; it only loads A0 = 9 for its own call.
                    uint invTemp3 = (uint)(c.SP);
                    c.A0 = c.SP + 56u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, unchecked((short)(56)), c.A0, invTemp3);
                    }
                    UpdateEmerge(c, m, psm);
                }
                else
                {
                    // Set-up path, taken while +2 and +9 are both zero. It ends by writing 127 to
                    // +9. A later call with +2 still zero therefore goes to UpdateEmerge, which
                    // returns at once unless +9 has become 255 by then.
                    uint invTemp4 = (uint)(c.SP);
                    c.A0 = c.SP + 56u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, unchecked((short)(56)), c.A0, invTemp4);
                    }
                    // On this path the parameter block at SP+56 gets word +60 = 15, byte +66 = 15
                    // and byte +67 = 31. A0 already points at the block for the call below.
                    c.V0 = 15u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    psm.WriteU32(c.SP + 60u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.SP + 60u, c.V0);
                    }
                    psm.WriteU8(c.SP + 66u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 66u, c.V0);
                    }
                    c.V0 = 31u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    psm.WriteU8(c.SP + 67u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 67u, c.V0);
                    }
                    // func_8002959C is called with A0 = SP+56, A1 = word +88, A2 = word +92 and A3
                    // = 2. Its V0 is not kept.
                    c.A1 = psm.ReadU32(c.S0 + 88u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(5, c.S0 + 88u, c.A1);
                    }
                    c.A2 = psm.ReadU32(c.S0 + 92u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(6, c.S0 + 92u, c.A2);
                    }
                    c.A3 = 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(7, c.A3);
                    }
                    c.RA = 2148594868u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_8002959C(c, m);
                    // func_80015C88 is called here with A0 = 4. UpdateEmerge calls the same
                    // routine with A0 = 9.
                    c.A0 = 4u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                    c.RA = 2148594876u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                    // A1 takes +176 only after both calls, so any change they made to it is seen.
                    // Then +5 is set to 255 and +9 to 127.
                    c.A1 = psm.ReadU32(c.S0 + 176u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(5, c.S0 + 176u, c.A1);
                    }
                    c.V0 = 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    psm.WriteU8(c.S0 + 5u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                    }
                    c.V0 = 127u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    psm.WriteU8(c.S0 + 9u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 9u, c.V0);
                    }
                    // A +176 equal to uint.MaxValue (-1) means there is no entry, so only the
                    // object's +3 is cleared. Any other value is used as an index into 180-byte
                    // entries at 2147876864 - 22456. Bytes +4, +3 and +1 of that entry are cleared
                    // as well as the object's +3.
                    c.V0 = uint.MaxValue;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    if (c.A1 == c.V0)
                    {
                        psm.WriteU8(c.S0 + 3u, (byte)0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 3u, 0u);
                        }
                    }
                    else
                    {
                        psm.WriteU8(c.S0 + 3u, (byte)0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 3u, 0u);
                        }
                        c.A0 = 2147876864u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(4, c.A0);
                        }
                        uint invTemp5 = c.A0;
                        c.A0 = c.A0 - 22456u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, unchecked((short)(-22456)), c.A0, invTemp5);
                        }
                        uint invTemp6 = c.A1;
                        // The entry offset 180 x index is built from shifts and adds. index<<1
                        // plus index is 3 x index, <<4 gives 48 x index, minus 3 x index leaves 45
                        // x index, and <<2 makes 180 x index. For index 2 the steps give 4, 6, 96,
                        // 90 and 360, so the entry starts 360 bytes past the base.
                        c.V1 = c.A1 << 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(3, 5, 1, c.V1, invTemp6);
                        }
                        uint invTemp7 = c.V1;
                        uint invTemp8 = c.A1;
                        c.V1 = invTemp7 + invTemp8;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 5, c.V1, invTemp7, invTemp8);
                        }
                        uint invTemp9 = c.V1;
                        c.V0 = c.V1 << 4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 3, 4, c.V0, invTemp9);
                        }
                        uint invTemp10 = c.V0;
                        uint invTemp11 = c.V1;
                        c.V0 = invTemp10 - invTemp11;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 2, 3, c.V0, invTemp10, invTemp11);
                        }
                        uint invTemp12 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 2, c.V0, invTemp12);
                        }
                        uint invTemp13 = c.V0;
                        uint invTemp14 = c.A0;
                        c.V0 = invTemp13 + invTemp14;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 4, c.V0, invTemp13, invTemp14);
                        }
                        psm.WriteU8(c.V0 + 4u, (byte)0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.V0 + 4u, 0u);
                        }
                        // For each of the two remaining clears, the index is read from +176 again
                        // and the offset rebuilt from scratch, instead of reusing the address
                        // already in V0. All three writes reach the same entry as long as +176
                        // does not change in between.
                        c.V0 = psm.ReadU32(c.S0 + 176u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S0 + 176u, c.V0);
                        }
                        uint invTemp15 = c.V0;
                        c.V1 = c.V0 << 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(3, 2, 1, c.V1, invTemp15);
                        }
                        uint invTemp16 = c.V1;
                        uint invTemp17 = c.V0;
                        c.V1 = invTemp16 + invTemp17;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 2, c.V1, invTemp16, invTemp17);
                        }
                        uint invTemp18 = c.V1;
                        c.V0 = c.V1 << 4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 3, 4, c.V0, invTemp18);
                        }
                        uint invTemp19 = c.V0;
                        uint invTemp20 = c.V1;
                        c.V0 = invTemp19 - invTemp20;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 2, 3, c.V0, invTemp19, invTemp20);
                        }
                        uint invTemp21 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 2, c.V0, invTemp21);
                        }
                        uint invTemp22 = c.V0;
                        uint invTemp23 = c.A0;
                        c.V0 = invTemp22 + invTemp23;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 4, c.V0, invTemp22, invTemp23);
                        }
                        psm.WriteU8(c.V0 + 3u, (byte)0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.V0 + 3u, 0u);
                        }
                        c.V0 = psm.ReadU32(c.S0 + 176u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S0 + 176u, c.V0);
                        }
                        uint invTemp24 = c.V0;
                        c.V1 = c.V0 << 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(3, 2, 1, c.V1, invTemp24);
                        }
                        uint invTemp25 = c.V1;
                        uint invTemp26 = c.V0;
                        c.V1 = invTemp25 + invTemp26;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 2, c.V1, invTemp25, invTemp26);
                        }
                        uint invTemp27 = c.V1;
                        c.V0 = c.V1 << 4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 3, 4, c.V0, invTemp27);
                        }
                        uint invTemp28 = c.V0;
                        uint invTemp29 = c.V1;
                        c.V0 = invTemp28 - invTemp29;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 2, 3, c.V0, invTemp28, invTemp29);
                        }
                        uint invTemp30 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 2, c.V0, invTemp30);
                        }
                        uint invTemp31 = c.V0;
                        uint invTemp32 = c.A0;
                        c.V0 = invTemp31 + invTemp32;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 4, c.V0, invTemp31, invTemp32);
                        }
                        // Third clear: byte +1 of the same entry.
                        psm.WriteU8(c.V0 + 1u, (byte)0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.V0 + 1u, 0u);
                        }
                    }
                }
            }
            // Epilogue: RA, S2, S1 and S0 come back from the slots written at entry, so the caller
            // sees its own S0 again rather than the object base.
            c.RA = psm.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 84u, c.RA);
            }
            c.S2 = psm.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 80u, c.S2);
            }
            c.S1 = psm.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 76u, c.S1);
            }
            c.S0 = psm.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 72u, c.S0);
            }
            uint invTemp129 = (uint)(c.SP);
            // SP + 88 undoes the entry subtraction. After this, the table copies and the parameter
            // block at SP+16..SP+67 are no longer inside any frame.
            c.SP = c.SP + 88u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)(88)), c.SP, invTemp129);
            }
        }

        /// <summary>
        /// Advances the object through phases 0 to 4, held in byte +5. The phase blocks run in the
        /// order 0, 1, 2, 3, 4 within one call, so a phase entered by an earlier block is processed
        /// in the same call; a move back to phase 2 only takes effect on the next call. Phase 0
        /// gates on distance, phase 1 times a sequence, phase 2 sets the sign of +120 or starts
        /// phase 3, and phase 4 moves +88 after probes through func_80028780. It overwrites S1 and
        /// S2.
        /// </summary>
        private static void UpdateApproach(CpuContext c, IMemory m, PSMemory psm)
        {
            // Phase 0 runs only when +5 is zero. Otherwise setting A3 = 1 is the only effect, and
            // the phase 1 test follows.
            c.V0 = psm.ReadU8(c.S0 + 5u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            if (c.V0 != 0)
            {
                c.A3 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(7, c.A3);
                }
            }
            else
            {
                c.A3 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(7, c.A3);
                }
                c.A2 = psm.ReadU32(c.S0 + 88u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(6, c.S0 + 88u, c.A2);
                }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // +7 is set to 1 whenever phase 0 runs, before the distance tests, so it stays 1
                // even when those tests end the call.
                psm.WriteU8(c.S0 + 7u, (byte)c.A3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 7u, c.A3);
                }
                // A1 is the global word at 2147876864 - 22520 that +88 is measured against. A2
                // still holds +88 for the side test further down.
                c.A1 = psm.ReadU32(c.V0 - 22520u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.V0 - 22520u, c.A1);
                }
                // V1 = +88 - global is divided by 2048 rounding toward zero: negative values have
                // 2047 added before the arithmetic shift by 11. Example: -5000 becomes -2953, and
                // -2953 >> 11 is -2, whereas -5000 >> 11 on its own would give -3.
                uint invTemp33 = c.A2;
                uint invTemp34 = c.A1;
                c.V1 = invTemp33 - invTemp34;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(3, 6, 5, c.V1, invTemp33, invTemp34);
                }
                if ((int)(c.V1) >= 0)
                {
                    c.V0 = c.V1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(2, 3, c.V0);
                    }
                }
                else
                {
                    c.V0 = c.V1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(2, 3, c.V0);
                    }
                    uint invTemp35 = c.V1;
                    c.V0 = c.V1 + 2047u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 3, unchecked((short)(2047)), c.V0, invTemp35);
                    }
                }
                uint invTemp36 = c.V0;
                // The shift is arithmetic, so negative differences stay negative; adding 2047
                // beforehand is what turns its flooring into rounding toward zero.
                c.V0 = (uint)((int)(c.V0) >> 11);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 11, c.V0, invTemp36);
                }
                if ((int)(c.V0) >= 0)
                {
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 2, c.A0);
                    }
                }
                else
                {
                    // A0 becomes the absolute value of the quotient by subtracting it from zero
                    // when it is negative.
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 2, c.A0);
                    }
                    uint invTemp37 = 0u;
                    uint invTemp38 = c.A0;
                    c.A0 = invTemp37 - invTemp38;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(4, 0, 4, c.A0, invTemp37, invTemp38);
                    }
                }
                uint invTemp39 = c.A0;
                // A quotient of 14 or more ends the whole call with the object still in phase 0.
                // Exactly 13 also records the side in +6: 1 when +88 is below the global (signed),
                // 0 otherwise. 12 or less goes straight to the second test with +6 untouched.
                // Example: a difference of 27000 gives 27000 >> 11 = 13, so +6 is written.
                c.V0 = ((int)(c.A0) < 14) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 4, unchecked((short)(14)), c.V0, invTemp39);
                }
                if (c.V0 == 0)
                {
                    c.V0 = 13u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    return;
                }
                c.V0 = 13u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.A0 != c.V0)
                {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // tmp_ds and tmp_dr are +88 and the global as loaded above, compared as signed
                    // values.
                    uint tmp_ds = c.A2;
                    uint tmp_dr = c.A1;
                    c.V0 = ((int)(tmp_ds) < (int)(tmp_dr)) ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 6, 5, c.V0, tmp_ds, tmp_dr);
                    }
                    if (c.V0 != 0)
                    {
                        psm.WriteU8(c.S0 + 6u, (byte)c.A3);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 6u, c.A3);
                        }
                    }
                    else
                    {
                        psm.WriteU8(c.S0 + 6u, (byte)0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 6u, 0u);
                        }
                    }
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                // Second test: +92 minus the global word at 2147876864 - 22516, divided by 256
                // toward zero (255 is added before the shift by 8 when negative). The signed
                // quotient is stored in +116 before its absolute value is checked. Example: -1000
                // gives -745 >> 8 = -3 in +116, and 3 < 57 lets the object advance.
                c.V1 = psm.ReadU32(c.S0 + 92u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S0 + 92u, c.V1);
                }
                uint address2 = c.V0 - 22516u;
                c.V0 = psm.ReadU32(address2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, address2, c.V0);
                }
                uint invTemp40 = c.V1;
                uint invTemp41 = c.V0;
                c.V0 = invTemp40 - invTemp41;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 3, 2, c.V0, invTemp40, invTemp41);
                }
                if ((int)(c.V0) < 0)
                {
                    uint invTemp42 = c.V0;
                    c.V0 = c.V0 + 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, unchecked((short)(255)), c.V0, invTemp42);
                    }
                }
                uint invTemp43 = c.V0;
                c.V0 = (uint)((int)(c.V0) >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 8, c.V0, invTemp43);
                }
                psm.WriteU32(c.S0 + 116u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
                }
                if ((int)(c.V0) < 0)
                {
                    uint invTemp44 = 0u;
                    uint invTemp45 = c.V0;
                    c.V0 = invTemp44 - invTemp45;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 0, 2, c.V0, invTemp44, invTemp45);
                    }
                }
                uint invTemp46 = c.V0;
                c.V0 = ((int)(c.V0) < 57) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 2, unchecked((short)(57)), c.V0, invTemp46);
                }
                // A value of 57 or more ends the call with the object still in phase 0. Below
                // that, +5 becomes 1 and the phase 1 block runs straight away in this same call.
                if (c.V0 == 0)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    return;
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                psm.WriteU8(c.S0 + 5u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                }
            }
            // Phase 1: halfword +84 counts calls, and step +8 indexes the ten-byte copy at SP+16.
            // When the incremented 16-bit count equals the entry for the current step, the count
            // restarts at 0 and the step advances. When step 8 completes, the object moves to
            // phase 2 instead of stepping on.
            c.V1 = psm.ReadU8(c.S0 + 5u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0)
            {
                c.V0 = 2u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 2u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                c.V0 = psm.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                }
                c.V1 = psm.ReadU8(c.S0 + 8u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                uint invTemp47 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, invTemp47);
                }
                uint invTemp48 = (uint)(c.SP);
                uint invTemp49 = c.V1;
                // V1 = SP + step, so the byte read at V1 + 16 is entry [step] of the SP+16 copy in
                // func_8010F384's frame.
                c.V1 = invTemp48 + invTemp49;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 29, 3, c.V1, invTemp48, invTemp49);
                }
                // The new count is stored before the compare. Example: entry 4 at step 0 with +84
                // = 3 stores 4, which matches, so +84 is reset to 0 and +8 set to 1.
                psm.WriteU16(c.S0 + 84u, (ushort)(c.V0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.S0 + 84u, c.V0);
                }
                c.V1 = psm.ReadU8(c.V1 + 16u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                uint invTemp50 = c.V0;
                c.V0 = c.V0 & 65535u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, (ushort)(65535), c.V0, invTemp50);
                }
                // The count is compared by its low 16 bits against a byte from 0 to 255. An entry
                // of 0 can only match once the 16-bit count wraps from 65535 to 0.
                if (c.V0 != c.V1)
                {
                    c.V1 = 9u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(3, c.V1);
                    }
                }
                else
                {
                    c.V1 = 9u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(3, c.V1);
                    }
                    c.V0 = psm.ReadU8(c.S0 + 8u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    psm.WriteU16(c.S0 + 84u, (ushort)(0u));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, c.S0 + 84u, 0u);
                    }
                    uint invTemp51 = c.V0;
                    // +8 is incremented, stored as a byte, and its low 8 bits are compared with 9.
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, invTemp51);
                    }
                    psm.WriteU8(c.S0 + 8u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 8u, c.V0);
                    }
                    uint invTemp52 = c.V0;
                    c.V0 = c.V0 & 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, (ushort)(255), c.V0, invTemp52);
                    }
                    if (c.V0 != c.V1)
                    {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // Reaching step 9 moves the object to phase 2: +5 = 2, step cleared, +3 =
                        // 3, and countdown +86 = 0. With +86 at zero, phase 2's in-range branch
                        // acts on its first call.
                        psm.WriteU8(c.S0 + 5u, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                        }
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        psm.WriteU16(c.S0 + 86u, (ushort)(0u));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(0, c.S0 + 86u, 0u);
                        }
                        psm.WriteU8(c.S0 + 8u, (byte)0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 8u, 0u);
                        }
                        psm.WriteU8(c.S0 + 3u, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);
                        }
                    }
                }
                // +5 is read again so that a phase just set by phase 1 is seen by the phase 2
                // test.
                c.V1 = psm.ReadU8(c.S0 + 5u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 2u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            // Phase 2 (+5 == 2). It first sets +176 to -1. Then it writes side +6 = 1 when +88 is
            // below the global at 2147876864 - 22520 (signed), and 0 otherwise. Finally it sets
            // start value +120 to 32768 for side 1 or to -32768 (4294934528) for side 0.
            if (c.V1 != c.V0)
            {
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                psm.WriteU32(c.S0 + 176u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 176u, c.V0);
                }
                // +88 and the global are read fresh here. Their signed comparison decides +6, and
                // through +6 the sign of +120.
                c.V0 = psm.ReadU32(c.S0 + 88u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
                }
                uint address3 = c.V1 - 22520u;
                c.V1 = psm.ReadU32(address3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, address3, c.V1);
                }
                uint tmp_eaw = c.V0;
                uint tmp_eax = c.V1;
                c.V0 = ((int)(tmp_eaw) < (int)(tmp_eax)) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 2, 3, c.V0, tmp_eaw, tmp_eax);
                }
                if (c.V0 == 0)
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    psm.WriteU8(c.S0 + 6u, (byte)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 6u, 0u);
                    }
                }
                else
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    psm.WriteU8(c.S0 + 6u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 6u, c.V0);
                    }
                }
                // +6 is read back from memory rather than taken from the branch just above.
                c.V1 = psm.ReadU8(c.S0 + 6u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                uint invTemp53 = 0u;
                c.V0 = 32768u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2, 0, (ushort)(32768), c.V0, invTemp53);
                }
                if (c.V1 != 0)
                {
                    psm.WriteU32(c.S0 + 120u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 120u, c.V0);
                    }
                }
                else
                {
                    // On this side +120 is first written with 32768 and then overwritten with
                    // -32768; the second store is the value that remains.
                    psm.WriteU32(c.S0 + 120u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 120u, c.V0);
                    }
                    c.V0 = 4294934528u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    psm.WriteU32(c.S0 + 120u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 120u, c.V0);
                    }
                }
                // The distance along +88 is recomputed as |(+88 - global) / 256|, rounding toward
                // zero, and written to +116, replacing the +92-based value phase 0 left there.
                // Example: -12800 gives (-12545) >> 8 = -50, stored as 50.
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = psm.ReadU32(c.S0 + 88u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S0 + 88u, c.V1);
                }
                uint address4 = c.V0 - 22520u;
                c.V0 = psm.ReadU32(address4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, address4, c.V0);
                }
                uint invTemp54 = c.V1;
                uint invTemp55 = c.V0;
                c.V0 = invTemp54 - invTemp55;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 3, 2, c.V0, invTemp54, invTemp55);
                }
                if ((int)(c.V0) < 0)
                {
                    uint invTemp56 = c.V0;
                    c.V0 = c.V0 + 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, unchecked((short)(255)), c.V0, invTemp56);
                    }
                }
                uint invTemp57 = c.V0;
                c.V0 = (uint)((int)(c.V0) >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 8, c.V0, invTemp57);
                }
                if ((int)(c.V0) < 0)
                {
                    uint invTemp58 = 0u;
                    uint invTemp59 = c.V0;
                    c.V0 = invTemp58 - invTemp59;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 0, 2, c.V0, invTemp58, invTemp59);
                    }
                }
                psm.WriteU32(c.S0 + 116u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
                }
                // Subtracting 45 and comparing unsigned against 23 accepts exactly 45 to 67. For
                // example, 50 gives 5 and passes; 44 wraps to 4294967295 and 68 gives 23, so both
                // fail.
                uint invTemp60 = c.V0;
                c.V0 = c.V0 - 45u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)(-45)), c.V0, invTemp60);
                }
                uint invTemp61 = c.V0;
                c.V0 = (uint)(c.V0 < 23u ? 1u : 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, (ushort)(23), c.V0, invTemp61);
                }
                if (c.V0 != 0)
                {
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // Inside 45..67, halfword +86 acts as a countdown and is only decremented
                    // while nonzero. When it reads zero, the block at SP+56 is filled and
                    // func_8002921C is called with A0 = SP+56. Its V0 is kept in +176 and the
                    // object moves to phase 3.
                    c.V0 = psm.ReadU16(c.S0 + 86u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
                    }
                    if (c.V0 != 0)
                    {
                        c.V0 = 157u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 157u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // The block gets [SP+60] = 157, [SP+56] = +88 / 256 toward zero, [SP+64] =
                        // the low byte of +92 / 512 toward zero (511 added first when negative),
                        // [SP+65] = 0, [SP+66] = 255 and [SP+67] = side +6. Example: +88 = 40000
                        // stores 156, and +92 = -1000 gives -489 >> 9 = -1, written as 255.
                        psm.WriteU32(c.SP + 60u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.SP + 60u, c.V0);
                        }
                        c.V0 = psm.ReadU32(c.S0 + 88u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
                        }
                        if ((int)(c.V0) < 0)
                        {
                            uint invTemp62 = c.V0;
                            c.V0 = c.V0 + 255u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, unchecked((short)(255)), c.V0, invTemp62);
                            }
                        }
                        uint invTemp63 = c.V0;
                        c.V0 = (uint)((int)(c.V0) >> 8);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(2, 2, 8, c.V0, invTemp63);
                        }
                        psm.WriteU32(c.SP + 56u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.SP + 56u, c.V0);
                        }
                        c.V0 = psm.ReadU32(c.S0 + 92u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
                        }
                        if ((int)(c.V0) < 0)
                        {
                            uint invTemp64 = c.V0;
                            c.V0 = c.V0 + 511u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, unchecked((short)(511)), c.V0, invTemp64);
                            }
                        }
                        uint invTemp65 = c.V0;
                        c.V0 = (uint)((int)(c.V0) >> 9);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(2, 2, 9, c.V0, invTemp65);
                        }
                        psm.WriteU8(c.SP + 64u, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + 64u, c.V0);
                        }
                        c.V0 = 255u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        psm.WriteU8(c.SP + 65u, (byte)0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + 65u, 0u);
                        }
                        psm.WriteU8(c.SP + 66u, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + 66u, c.V0);
                        }
                        c.V0 = psm.ReadU8(c.S0 + 6u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        uint invTemp66 = (uint)(c.SP);
                        c.A0 = c.SP + 56u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 29, unchecked((short)(56)), c.A0, invTemp66);
                        }
                        psm.WriteU8(c.SP + 67u, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + 67u, c.V0);
                        }
                        c.RA = 2148595588u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_8002921C(c, m);
                        // +176 keeps func_8002921C's result until phase 2 runs again and resets it
                        // to -1. Until then, func_8010F384's set-up path would treat any value
                        // other than -1 as an entry index.
                        psm.WriteU32(c.S0 + 176u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.S0 + 176u, c.V0);
                        }
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        psm.WriteU8(c.S0 + 5u, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                        }
                    }
                    // The decrement runs on both paths, so right after the call the countdown goes
                    // from 0 to 0xFFFF. Phase 3 writes a new count into +86 when it hands back to
                    // phase 2.
                    c.V0 = psm.ReadU16(c.S0 + 86u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
                    }
                    uint invTemp67 = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, invTemp67);
                    }
                    psm.WriteU16(c.S0 + 86u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                    }
                }
                else
                {
                    // Outside 45..67, phase 4 starts at once and the sign of +120 is settled from
                    // distance and side. Below 45 it is forced non-negative when +6 is 0; at 68 or
                    // more it is forced non-negative when +6 is 1. In the other cases a positive
                    // +120 is negated, and a zero or negative one is left as it is. +120 is then
                    // copied to +96, which phase 4 scales and adds to +88.
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V1 = psm.ReadU32(c.S0 + 116u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.S0 + 116u, c.V1);
                    }
                    psm.WriteU8(c.S0 + 5u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                    }
                    bool adjustDirection = true;
                    bool facePositive = false;
                    // V1 still holds the absolute distance just stored in +116.
                    uint tmp_ebn = c.V1;
                    c.V0 = ((int)(tmp_ebn) < 45) ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 3, unchecked((short)(45)), c.V0, tmp_ebn);
                    }
                    if (c.V0 == 0)
                    {
                        uint tmp_ebo = c.V1;
                        c.V0 = ((int)(tmp_ebo) < 68) ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 3, unchecked((short)(68)), c.V0, tmp_ebo);
                        }
                        if (c.V0 != 0)
                        {
                            adjustDirection = false;
                        }
                        else
                        {
                            c.V0 = psm.ReadU8(c.S0 + 6u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            facePositive = c.V0 != 0;
                        }
                    }
                    else
                    {
                        uint tmp_ebp = c.V1;
                        c.V0 = ((int)(tmp_ebp) < 68) ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 3, unchecked((short)(68)), c.V0, tmp_ebp);
                        }
                        c.V0 = psm.ReadU8(c.S0 + 6u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        facePositive = c.V0 == 0;
                    }
                    if (adjustDirection)
                    {
                        c.V0 = psm.ReadU32(c.S0 + 120u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S0 + 120u, c.V0);
                        }
                        if (facePositive)
                        {
                            // To force a non-negative value, a negative one is negated, and the
                            // result is written back either way.
                            if ((int)(c.V0) < 0)
                            {
                                uint invTemp76 = 0u;
                                uint invTemp77 = c.V0;
                                c.V0 = invTemp76 - invTemp77;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 0, 2, c.V0, invTemp76, invTemp77);
                                }
                            }
                            psm.WriteU32(c.S0 + 120u, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.S0 + 120u, c.V0);
                            }
                        }
                        else if ((int)(c.V0) <= 0)
                        {
                            uint invTemp68 = 0u;
                            uint invTemp69 = c.V0;
                            c.V0 = invTemp68 - invTemp69;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(2, 0, 2, c.V0, invTemp68, invTemp69);
                            }
                        }
                        else
                        {
                            uint invTemp70 = 0u;
                            uint invTemp71 = c.V0;
                            c.V0 = invTemp70 - invTemp71;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(2, 0, 2, c.V0, invTemp70, invTemp71);
                            }
                            psm.WriteU32(c.S0 + 120u, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.S0 + 120u, c.V0);
                            }
                        }
                    }
                    // +96 takes +120 after any sign change, ready for the phase 4 block later in
                    // this same call.
                    c.V0 = psm.ReadU32(c.S0 + 120u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 120u, c.V0);
                    }
                    psm.WriteU32(c.S0 + 96u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
                    }
                }
            }
            // Phase 3 uses the same tick scheme on the eleven-byte copy at SP+40. When step 10 is
            // reached, the step is cleared, +5 goes back to 2, and countdown +86 is set to 64 - 8
            // x the global byte at 2147876864 - 27924. The phase 2 block has already run in this
            // call, so the return only takes effect on the next one.
            c.V1 = psm.ReadU8(c.S0 + 5u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 3u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0)
            {
                c.V0 = 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                c.V0 = psm.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                }
                c.V1 = psm.ReadU8(c.S0 + 8u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                uint invTemp78 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, invTemp78);
                }
                uint invTemp79 = (uint)(c.SP);
                uint invTemp80 = c.V1;
                c.V1 = invTemp79 + invTemp80;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 29, 3, c.V1, invTemp79, invTemp80);
                }
                psm.WriteU16(c.S0 + 84u, (ushort)(c.V0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.S0 + 84u, c.V0);
                }
                // Entry [step] of the SP+40 copy, indexed the same way as in phase 1.
                c.V1 = psm.ReadU8(c.V1 + 40u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                uint invTemp81 = c.V0;
                c.V0 = c.V0 & 65535u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, (ushort)(65535), c.V0, invTemp81);
                }
                if (c.V0 != c.V1)
                {
                    c.V1 = 10u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(3, c.V1);
                    }
                }
                else
                {
                    c.V1 = 10u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(3, c.V1);
                    }
                    c.V0 = psm.ReadU8(c.S0 + 8u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    psm.WriteU16(c.S0 + 84u, (ushort)(0u));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, c.S0 + 84u, 0u);
                    }
                    uint invTemp82 = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, invTemp82);
                    }
                    psm.WriteU8(c.S0 + 8u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 8u, c.V0);
                    }
                    uint invTemp83 = c.V0;
                    c.V0 = c.V0 & 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, (ushort)(255), c.V0, invTemp83);
                    }
                    if (c.V0 != c.V1)
                    {
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        // The global byte is read before the step and phase are cleared, and it is
                        // the only input to the new countdown.
                        c.V0 = psm.ReadU8(c.V0 - 27924u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        c.V1 = 2u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(3, c.V1);
                        }
                        psm.WriteU8(c.S0 + 8u, (byte)0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 8u, 0u);
                        }
                        psm.WriteU8(c.S0 + 5u, (byte)c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 5u, c.V1);
                        }
                        uint invTemp84 = c.V0;
                        // The shift by 3 multiplies by 8, subtracting from zero negates, and
                        // adding 64 gives 64 - 8 x b. Example: b = 3 gives 40, while b = 10 gives
                        // -16, stored as the halfword 0xFFF0.
                        c.V0 = c.V0 << 3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 3, c.V0, invTemp84);
                        }
                        uint invTemp85 = 0u;
                        uint invTemp86 = c.V0;
                        c.V0 = invTemp85 - invTemp86;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 0, 2, c.V0, invTemp85, invTemp86);
                        }
                        uint invTemp87 = c.V0;
                        c.V0 = c.V0 + 64u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, unchecked((short)(64)), c.V0, invTemp87);
                        }
                        psm.WriteU16(c.S0 + 86u, (ushort)(c.V0));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                        }
                    }
                }
                c.V1 = psm.ReadU8(c.S0 + 5u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            // Only phase 4 continues past this point; any other phase ends the call. Probing and
            // movement therefore happen only while +5 is 4.
            if (c.V1 != c.V0)
            {
                return;
            }
            // Phase 4 ticks through the six-byte copy at SP+32, indexed by step as in the other
            // phases. Each completed step rescales +96: steps 0 to 2 halve it with an arithmetic
            // shift that keeps its sign, and steps 3 and above double it. Completing step 5
            // instead zeroes +96, clears the step and returns to phase 2, ending the call before
            // any movement.
            c.V0 = psm.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
            }
            c.V1 = psm.ReadU8(c.S0 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            uint invTemp88 = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, invTemp88);
            }
            uint invTemp89 = (uint)(c.SP);
            uint invTemp90 = c.V1;
            c.V1 = invTemp89 + invTemp90;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 29, 3, c.V1, invTemp89, invTemp90);
            }
            psm.WriteU16(c.S0 + 84u, (ushort)(c.V0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.S0 + 84u, c.V0);
            }
            c.V1 = psm.ReadU8(c.V1 + 32u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            uint invTemp91 = c.V0;
            c.V0 = c.V0 & 65535u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, (ushort)(65535), c.V0, invTemp91);
            }
            if (c.V0 == c.V1)
            {
                c.V0 = psm.ReadU8(c.S0 + 8u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                uint invTemp92 = c.V0;
                // Worked sequence from +96 = 32768: steps 0, 1 and 2 give 16384, 8192 and 4096;
                // steps 3 and 4 give 8192 and 16384; step 5's doubling is then replaced by 0.
                c.V0 = (uint)(c.V0 < 3u ? 1u : 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, (ushort)(3), c.V0, invTemp92);
                }
                if (c.V0 != 0)
                {
                    psm.WriteU16(c.S0 + 84u, (ushort)(0u));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, c.S0 + 84u, 0u);
                    }
                    c.V0 = psm.ReadU32(c.S0 + 96u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
                    }
                    uint invTemp94 = c.V0;
                    // The arithmetic shift halves toward minus infinity: -3 becomes -2 and 3
                    // becomes 1.
                    c.V0 = (uint)((int)(c.V0) >> 1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 1, c.V0, invTemp94);
                    }
                }
                else
                {
                    psm.WriteU16(c.S0 + 84u, (ushort)(0u));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, c.S0 + 84u, 0u);
                    }
                    c.V0 = psm.ReadU32(c.S0 + 96u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
                    }
                    uint invTemp93 = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 1, c.V0, invTemp93);
                    }
                }
                psm.WriteU32(c.S0 + 96u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
                }
                c.V1 = psm.ReadU8(c.S0 + 8u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 5u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // Below step 5 the step only advances, and the movement code follows.
                if (c.V1 != c.V0)
                {
                    uint invTemp95 = c.V1;
                    c.V0 = c.V1 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 3, unchecked((short)(1)), c.V0, invTemp95);
                    }
                }
                else
                {
                    uint invTemp96 = c.V1;
                    c.V0 = c.V1 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 3, unchecked((short)(1)), c.V0, invTemp96);
                    }
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    psm.WriteU8(c.S0 + 8u, (byte)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 8u, 0u);
                    }
                    psm.WriteU8(c.S0 + 5u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                    }
                    // Setting +96 to 0 and returning skips the movement code, so +88 is unchanged
                    // on the call that leaves phase 4.
                    psm.WriteU32(c.S0 + 96u, 0u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.S0 + 96u, 0u);
                    }
                    return;
                }
                // The advanced step is stored here; the tick count was already cleared above.
                psm.WriteU8(c.S0 + 8u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 8u, c.V0);
                }
            }
            // Movement: S2 = +88 / 2048 and S1 = +92 / 2048, each rounded toward zero by adding
            // 2047 to negative values before shifting by 11. Example: +88 = 10000 gives 4, and -1
            // gives 0 rather than -1. S1 and S2 are the base indices for every probe below.
            c.A0 = psm.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
            }
            if ((int)(c.A0) < 0)
            {
                uint invTemp97 = c.A0;
                c.A0 = c.A0 + 2047u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, unchecked((short)(2047)), c.A0, invTemp97);
                }
            }
            c.A1 = psm.ReadU32(c.S0 + 92u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
            }
            // Both branches compute S2 the same way; only A1's rounding adjustment depends on its
            // sign, and it happens before S1 is taken from A1.
            if ((int)(c.A1) >= 0)
            {
                uint invTemp98 = c.A0;
                c.S2 = (uint)((int)(c.A0) >> 11);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(18, 4, 11, c.S2, invTemp98);
                }
            }
            else
            {
                uint invTemp99 = c.A0;
                c.S2 = (uint)((int)(c.A0) >> 11);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(18, 4, 11, c.S2, invTemp99);
                }
                uint invTemp100 = c.A1;
                c.A1 = c.A1 + 2047u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 5, unchecked((short)(2047)), c.A1, invTemp100);
                }
            }
            // First probe group, at row S1 + 4 and one column toward the sign of +96. A negative
            // +96 probes (S2 - 1, S1 + 4), a positive one probes (S2 + 1, S1 + 4), and zero probes
            // nothing. A zero result from func_80028780 counts as blocked and zeroes +96.
            bool blocked = false;
            c.V0 = psm.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
            }
            if ((int)(c.V0) >= 0)
            {
                uint invTemp101 = c.A1;
                // S1 = +92 / 2048 toward zero, taken from A1 as adjusted above.
                c.S1 = (uint)((int)(c.A1) >> 11);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(17, 5, 11, c.S1, invTemp101);
                }
            }
            else
            {
                uint invTemp102 = c.A1;
                c.S1 = (uint)((int)(c.A1) >> 11);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(17, 5, 11, c.S1, invTemp102);
                }
                uint invTemp103 = c.S2;
                c.A0 = c.S2 - 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 18, unchecked((short)(-1)), c.A0, invTemp103);
                }
                uint invTemp104 = c.S1;
                c.A1 = c.S1 + 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 17, unchecked((short)(4)), c.A1, invTemp104);
                }
                c.RA = 2148596084u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80028780(c, m);
                // A nonzero result lets +96 be read back into V0, replacing the probe result so
                // that the next test sees the sign of +96.
                if (c.V0 == 0)
                {
                    blocked = true;
                }
                else
                {
                    c.V0 = psm.ReadU32(c.S0 + 96u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
                    }
                }
            }
            if (!blocked)
            {
                // After a negative +96 has passed its probe, V0 is still negative, so this branch
                // only loads A0 and skips the second call. Only a positive +96 reaches the S2 + 1
                // probe.
                if ((int)(c.V0) <= 0)
                {
                    uint invTemp105 = c.S2;
                    c.A0 = c.S2 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 18, unchecked((short)(1)), c.A0, invTemp105);
                    }
                }
                else
                {
                    uint invTemp106 = c.S2;
                    c.A0 = c.S2 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 18, unchecked((short)(1)), c.A0, invTemp106);
                    }
                    uint invTemp107 = c.S1;
                    c.A1 = c.S1 + 4u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 17, unchecked((short)(4)), c.A1, invTemp107);
                    }
                    c.RA = 2148596116u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80028780(c, m);
                    blocked = c.V0 == 0;
                }
            }
            // When group 1 blocks, +96 becomes 0, so the later groups read zero and make no
            // probes.
            if (blocked)
            {
                psm.WriteU32(c.S0 + 96u, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.S0 + 96u, 0u);
                }
            }
            // The second and third groups use the opposite sense. On the side of +96 they probe
            // row S1 and then row S1 - 2, and a nonzero result counts as blocked. The third group
            // runs only if the second found nothing, and a hit in either one zeroes +96.
            blocked = false;
            c.V0 = psm.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
            }
            if ((int)(c.V0) >= 0)
            {
                uint invTemp108 = c.S2;
                c.A0 = c.S2 - 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 18, unchecked((short)(-1)), c.A0, invTemp108);
                }
            }
            else
            {
                uint invTemp109 = c.S2;
                c.A0 = c.S2 - 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 18, unchecked((short)(-1)), c.A0, invTemp109);
                }
                c.A1 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 17, c.A1);
                }
                c.RA = 2148596152u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80028780(c, m);
                // Unlike group 1, a nonzero result here is what blocks.
                if (c.V0 != 0)
                {
                    blocked = true;
                }
                else
                {
                    c.V0 = psm.ReadU32(c.S0 + 96u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
                    }
                }
            }
            if (!blocked)
            {
                if ((int)(c.V0) <= 0)
                {
                    uint invTemp110 = c.S2;
                    c.A0 = c.S2 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 18, unchecked((short)(1)), c.A0, invTemp110);
                    }
                }
                else
                {
                    uint invTemp111 = c.S2;
                    c.A0 = c.S2 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 18, unchecked((short)(1)), c.A0, invTemp111);
                    }
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 17, c.A1);
                    }
                    c.RA = 2148596184u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80028780(c, m);
                    blocked = c.V0 != 0;
                }
            }
            // Third group, at row S1 - 2; it is skipped once the second group has blocked.
            if (!blocked)
            {
                c.V0 = psm.ReadU32(c.S0 + 96u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
                }
                if ((int)(c.V0) >= 0)
                {
                    uint invTemp112 = c.S2;
                    c.A0 = c.S2 - 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 18, unchecked((short)(-1)), c.A0, invTemp112);
                    }
                }
                else
                {
                    uint invTemp113 = c.S2;
                    c.A0 = c.S2 - 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 18, unchecked((short)(-1)), c.A0, invTemp113);
                    }
                    uint invTemp114 = c.S1;
                    c.A1 = c.S1 - 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 17, unchecked((short)(-2)), c.A1, invTemp114);
                    }
                    c.RA = 2148596216u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80028780(c, m);
                    if (c.V0 != 0)
                    {
                        blocked = true;
                    }
                    else
                    {
                        c.V0 = psm.ReadU32(c.S0 + 96u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
                        }
                    }
                }
            }
            if (!blocked)
            {
                if ((int)(c.V0) <= 0)
                {
                    uint invTemp115 = c.S2;
                    c.A0 = c.S2 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 18, unchecked((short)(1)), c.A0, invTemp115);
                    }
                }
                else
                {
                    uint invTemp116 = c.S2;
                    c.A0 = c.S2 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 18, unchecked((short)(1)), c.A0, invTemp116);
                    }
                    uint invTemp117 = c.S1;
                    c.A1 = c.S1 - 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 17, unchecked((short)(-2)), c.A1, invTemp117);
                    }
                    c.RA = 2148596248u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80028780(c, m);
                    blocked = c.V0 != 0;
                }
            }
            if (blocked)
            {
                psm.WriteU32(c.S0 + 96u, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.S0 + 96u, 0u);
                }
            }
            // +88 advances by +96 / 256 rounding toward zero, with 255 added to negative values
            // before the shift by 8. Example: +96 = 32768 adds 128, and +96 = -300 becomes -45 and
            // adds -1. +92 is only read in this method, never written.
            c.V1 = psm.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 96u, c.V1);
            }
            if ((int)(c.V1) < 0)
            {
                uint invTemp118 = c.V1;
                c.V1 = c.V1 + 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, unchecked((short)(255)), c.V1, invTemp118);
                }
            }
            c.V0 = psm.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
            }
            uint invTemp119 = c.V1;
            c.V1 = (uint)((int)(c.V1) >> 8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 8, c.V1, invTemp119);
            }
            uint invTemp120 = c.V0;
            uint invTemp121 = c.V1;
            c.V0 = invTemp120 + invTemp121;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, invTemp120, invTemp121);
            }
            psm.WriteU32(c.S0 + 88u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 88u, c.V0);
            }
        }

        /// <summary>
        /// Handles the object while +9 is 255 and the global halfword at 2147876864 - 27876 is
        /// zero. On a call with +5 zero it sets the object up. While +5 is 1 it ticks through the
        /// eleven-byte copy at SP+40 and rewrites halfwords +18 to +24 from step +8 and side +6.
        /// </summary>
        private static void UpdateEmerge(CpuContext c, IMemory m, PSMemory psm)
        {
            // Any +9 other than 255, including the 127 written by func_8010F384's set-up, returns
            // at once. V0 is loaded with the global base first, but no field is written.
            c.V1 = psm.ReadU8(c.S0 + 9u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 255u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0)
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                return;
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint address5 = c.V0 - 27876u;
            c.V0 = psm.ReadU16(address5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, address5, c.V0);
            }
            // A nonzero global halfword also returns before any write.
            if (c.V0 != 0)
            {
                return;
            }
            c.V0 = psm.ReadU8(c.S0 + 5u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            // Set-up when +5 is zero: +2 = 255 (V1 still holds it from the +9 check), +3 = 2, step
            // and tick cleared, +16 = 1, +7 = 0 and +5 = 1. Side +6 takes byte +10, which is read
            // before these stores. With +2 now 255, func_8010F384's later dispatches take its
            // +2-nonzero side.
            if (c.V0 != 0)
            {
                c.V0 = 2u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 2u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                psm.WriteU8(c.S0 + 2u, (byte)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 2u, c.V1);
                }
                c.V1 = psm.ReadU8(c.S0 + 10u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                psm.WriteU8(c.S0 + 3u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                psm.WriteU8(c.S0 + 8u, (byte)0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 8u, 0u);
                }
                psm.WriteU16(c.S0 + 84u, (ushort)(0u));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(0, c.S0 + 84u, 0u);
                }
                psm.WriteU8(c.S0 + 16u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 16u, c.V0);
                }
                psm.WriteU8(c.S0 + 7u, (byte)0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 7u, 0u);
                }
                psm.WriteU8(c.S0 + 5u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                }
                psm.WriteU8(c.S0 + 6u, (byte)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 6u, c.V1);
                }
            }
            c.V1 = psm.ReadU8(c.S0 + 5u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // Any phase other than 1, including phases set by UpdateApproach, ends the call here.
            if (c.V1 != c.V0)
            {
                return;
            }
            // Same tick scheme as UpdateApproach's phase 3, on the SP+40 copy. When the step
            // reaches 10 the object is cleared: +8, +9, +10, +84, +5, +1, +4 and +3 all become
            // zero. The halfword block below still runs in that call; it reads step 0 and so takes
            // the default case.
            c.V0 = psm.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
            }
            c.V1 = psm.ReadU8(c.S0 + 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            uint invTemp122 = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, invTemp122);
            }
            uint invTemp123 = (uint)(c.SP);
            uint invTemp124 = c.V1;
            c.V1 = invTemp123 + invTemp124;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 29, 3, c.V1, invTemp123, invTemp124);
            }
            psm.WriteU16(c.S0 + 84u, (ushort)(c.V0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.S0 + 84u, c.V0);
            }
            c.V1 = psm.ReadU8(c.V1 + 40u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            uint invTemp125 = c.V0;
            c.V0 = c.V0 & 65535u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, (ushort)(65535), c.V0, invTemp125);
            }
            if (c.V0 != c.V1)
            {
                c.V1 = 10u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
            }
            else
            {
                c.V1 = 10u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
                c.V0 = psm.ReadU8(c.S0 + 8u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                psm.WriteU16(c.S0 + 84u, (ushort)(0u));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(0, c.S0 + 84u, 0u);
                }
                uint invTemp126 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, invTemp126);
                }
                psm.WriteU8(c.S0 + 8u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 8u, c.V0);
                }
                uint invTemp127 = c.V0;
                c.V0 = c.V0 & 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, (ushort)(255), c.V0, invTemp127);
                }
                if (c.V0 == c.V1)
                {
                    psm.WriteU8(c.S0 + 8u, (byte)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 8u, 0u);
                    }
                    psm.WriteU8(c.S0 + 9u, (byte)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 9u, 0u);
                    }
                    psm.WriteU8(c.S0 + 10u, (byte)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 10u, 0u);
                    }
                    psm.WriteU16(c.S0 + 84u, (ushort)(0u));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, c.S0 + 84u, 0u);
                    }
                    psm.WriteU8(c.S0 + 5u, (byte)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 5u, 0u);
                    }
                    psm.WriteU8(c.S0 + 1u, (byte)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 1u, 0u);
                    }
                    psm.WriteU8(c.S0 + 4u, (byte)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 4u, 0u);
                    }
                    psm.WriteU8(c.S0 + 3u, (byte)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 3u, 0u);
                    }
                }
            }
            // V0 is the value for halfword +18, chosen by side +6 and step +8; the step is read
            // again, so a just-cleared step reads 0. With +6 nonzero, steps 1 to 4 give -40, 14,
            // 53 and 42; with +6 zero they give 26, -18, -69 and -58. The large uint constants are
            // those negatives, and only their low 16 bits are stored. Any step outside 1 to 3 also
            // loads A0 = 9 for case 4's call.
            c.V0 = psm.ReadU8(c.S0 + 6u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            if (c.V0 != 0)
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                c.V1 = psm.ReadU8(c.S0 + 8u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                if (c.V1 != c.V0)
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 4u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            if (c.V1 != c.V0)
                            {
                                c.A0 = 9u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(4, c.A0);
                                }
                            }
                            else
                            {
                                c.A0 = 9u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(4, c.A0);
                                }
                                c.V0 = 42u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                            }
                        }
                        else
                        {
                            c.V0 = 4u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            c.V0 = 53u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                        }
                    }
                    else
                    {
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        c.V0 = 14u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                }
                else
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V0 = 4294967256u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
            }
            else
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                c.V1 = psm.ReadU8(c.S0 + 8u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                if (c.V1 != c.V0)
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 4u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            if (c.V1 != c.V0)
                            {
                                c.A0 = 9u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(4, c.A0);
                                }
                            }
                            else
                            {
                                c.A0 = 9u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(4, c.A0);
                                }
                                c.V0 = 4294967238u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                            }
                        }
                        else
                        {
                            c.V0 = 4u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            c.V0 = 4294967227u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                        }
                    }
                    else
                    {
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        c.V0 = 4294967278u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                }
                else
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V0 = 26u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
            }
            // V1 still holds step +8 from the chain above. Steps 1 to 4 store V0 in +18 and fixed
            // values in +20, +22 and +24; any other step, 0 included, zeroes all four halfwords.
            // They are rewritten on every call that gets here, not only when the step changes.
            switch (c.V1)
            {
                case 1u:
                    psm.WriteU16(c.S0 + 18u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + 18u, c.V0);
                    }
                    // 4294967258 stored as a halfword is 0xFFDA, which is -38. Step 1 therefore
                    // sets +20 = -38, +22 = 15 and +24 = 8.
                    c.V0 = 4294967258u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    psm.WriteU16(c.S0 + 20u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + 20u, c.V0);
                    }
                    c.V0 = 15u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    psm.WriteU16(c.S0 + 22u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + 22u, c.V0);
                    }
                    c.V0 = 8u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    psm.WriteU16(c.S0 + 24u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + 24u, c.V0);
                    }
                    break;
                case 2u:
                    psm.WriteU16(c.S0 + 18u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + 18u, c.V0);
                    }
                    // Step 2: +20 = -64 (0xFFC0), +22 = 4, +24 = 15.
                    c.V0 = 4294967232u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    psm.WriteU16(c.S0 + 20u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + 20u, c.V0);
                    }
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    psm.WriteU16(c.S0 + 22u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + 22u, c.V0);
                    }
                    c.V0 = 15u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    psm.WriteU16(c.S0 + 24u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + 24u, c.V0);
                    }
                    break;
                case 3u:
                    // Step 3: +22 = 15, +20 = 0, +24 = 4.
                    psm.WriteU16(c.S0 + 18u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + 18u, c.V0);
                    }
                    c.V0 = 15u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    psm.WriteU16(c.S0 + 22u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + 22u, c.V0);
                    }
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    psm.WriteU16(c.S0 + 20u, (ushort)(0u));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, c.S0 + 20u, 0u);
                    }
                    psm.WriteU16(c.S0 + 24u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + 24u, c.V0);
                    }
                    break;
                case 4u:
                    // Step 4: +20 = 24, +22 = 15 and +24 = 8, then a call to func_80015C88 with A0
                    // = 9.
                    psm.WriteU16(c.S0 + 18u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + 18u, c.V0);
                    }
                    c.V0 = 24u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    psm.WriteU16(c.S0 + 20u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + 20u, c.V0);
                    }
                    c.V0 = 15u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    psm.WriteU16(c.S0 + 22u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + 22u, c.V0);
                    }
                    c.V0 = 8u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    psm.WriteU16(c.S0 + 24u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + 24u, c.V0);
                    }
                    c.RA = 2148596768u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // Because the switch runs on every call, func_80015C88 is called again on each
                    // call that finds step 4, until the tick moves the step on.
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                    break;
                default:
                    // Default, covering step 0 and steps above 4: all four halfwords are set to
                    // zero.
                    psm.WriteU16(c.S0 + 18u, (ushort)(0u));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, c.S0 + 18u, 0u);
                    }
                    psm.WriteU16(c.S0 + 20u, (ushort)(0u));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, c.S0 + 20u, 0u);
                    }
                    psm.WriteU16(c.S0 + 22u, (ushort)(0u));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, c.S0 + 22u, 0u);
                    }
                    psm.WriteU16(c.S0 + 24u, (ushort)(0u));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, c.S0 + 24u, 0u);
                    }
                    break;
            }
        }
    }
}
