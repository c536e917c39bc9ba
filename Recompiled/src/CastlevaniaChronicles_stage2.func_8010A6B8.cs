/*
 * Updates a signed 16-bit value at offset 112 of the structure addressed by A0, then raises a call
 * counter that stops at 2048. The rule is chosen by the byte at A0+8 and by global words in
 * emulated memory. When the byte is nonzero, the counter word at 0x80120000-5352 decides: below 16
 * the value drops by 4, otherwise a negative value moves one step toward zero. When the byte is
 * zero, a mode word at 0x80110000-5760 in the range 1 to 5 selects one of five jump-table targets
 * read from memory. Those targets add or subtract 4, ease the value toward zero, or call
 * func_80029720, keyed on the counter at 0x80120000-5308. Each register change is mirrored to
 * PgxpCpu when CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// Builds a 24-byte stack frame that holds only RA, at SP+16, and reads its inputs from A0
        /// and fixed globals. Paths that reach L_Exit restore RA and SP; A0 is overwritten before
        /// exit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010A6B8(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            uint t_SP = c.SP;
            // SP is lowered first so that the RA save at SP+16 lands inside the new frame.
            c.SP = (c.SP - 24) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t_SP);
            ps.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // A nonzero flag byte skips this block and takes the second-counter path that follows
            // it; zero enters the mode-table path.
            c.V0 = ps.ReadU8(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0)
            {
                // V0 is set to the 0x80120000 base here because the code after this block uses it
                // to form the address of the second counter.
                c.V0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else
            {
                c.V0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The first load is overwritten at once; the mode word is read from
                // 0x80110000-5760.
                c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint address1 = c.V0 - 5760;
                c.V0 = ps.ReadU32(address1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
                // Subtracting one maps modes 1..5 to indices 0..4. Mode 0 wraps to 0xFFFFFFFF, so
                // the single unsigned compare below rejects both 0 and anything above 5.
                uint gprTmp = c.V0; c.V1 = (c.V0 - 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -1, c.V1, gprTmp);
                uint gprTmp_2 = c.V1;
                c.V0 = (c.V1 < 5u) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 5, c.V0, gprTmp_2);
                if (c.V0 == 0)
                {
                    // Out-of-range modes leave the value untouched and go straight to the first
                    // counter update.
                    c.V0 = (2148532224u); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else
                {
                    c.V0 = (2148532224u); if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint gprTmp_3 = c.V0; c.V0 = (c.V0 + 2100); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2100, c.V0, gprTmp_3);
                    // The index times 4 picks a 32-bit entry from the table at 0x80100834. For
                    // example, mode 3 gives index 2 and entry address 0x8010083C.
                    uint gprTmp_4 = c.V1; c.V1 = (c.V1 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, gprTmp_4);
                    uint gprTmp_5 = c.V1; uint gprTmp_6 = c.V0; c.V1 = (c.V1 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, gprTmp_5, gprTmp_6);
                    c.V0 = ps.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    // The loaded entry is treated as a code address. The five known targets inside
                    // this method become local jumps; any other value is handed to
                    // Dispatcher.Call, after which this method returns at once.
                    switch (c.V0)
                    {
                        case 0x8010A708u:
                            goto L_0x8010A708;
                        case 0x8010A728u:
                            goto L_0x8010A728;
                        case 0x8010A748u:
                            goto L_0x8010A748;
                        case 0x8010A78Cu:
                            goto L_0x8010A78C;
                        case 0x8010A7D0u:
                            goto L_0x8010A7D0;
                        default:
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                    L_0x8010A708:
                    c.V0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint address2 = c.V0 - 5308;
                    c.V0 = ps.ReadU32(address2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
                    // This is a signed compare against 16: while the first counter is below 16 the
                    // value takes a step of 4, and from 16 on it only eases toward zero.
                    uint gprTmp2 = c.V0; c.V0 = ((int)c.V0 < 16) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 16, c.V0, gprTmp2);
                    if (c.V0 != 0)
                    {
                        goto L_Add4;
                    } else
                    {
                        goto L_StepDown;
                    }
                    L_0x8010A728:
                    c.V0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint address3 = c.V0 - 5308;
                    c.V0 = ps.ReadU32(address3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address3, c.V0);
                    uint gprTmp3 = c.V0; c.V0 = ((int)c.V0 < 16) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 16, c.V0, gprTmp3);
                    if (c.V0 != 0)
                    {
                        goto L_Sub4;
                    } else
                    {
                        goto L_StepUp;
                    }
                    L_0x8010A748:
                    c.V0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint address4 = c.V0 - 5308;
                    c.V0 = ps.ReadU32(address4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address4, c.V0);
                    uint gprTmp4 = c.V0; c.V0 = ((int)c.V0 < 16) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 16, c.V0, gprTmp4);
                    // When the counter is below 16, this target falls straight into L_Add4, so it
                    // acts like the first target.
                    if (c.V0 == 0)
                    {
                        goto L_StepDown;
                    }
                    // The add works on the zero-extended halfword and the store keeps only the low
                    // 16 bits, so the result wraps. For example, 0xFFFE plus 4 stores 0x0002.
                    L_Add4:
                    c.V0 = ps.ReadU16(c.A0 + 112);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 112, c.V0);
                    uint gprTmp5 = c.V0; c.V0 = (c.V0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, gprTmp5);
                    ps.WriteU16(c.A0 + 112, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 112, c.V0);
                    goto L_Counter1;
                    // Moves a positive value one step toward zero and leaves zero or negative
                    // values alone. For example, 3 becomes 2, while -2 stays -2 because its
                    // decrement is computed but never stored.
                    L_StepDown:
                    c.V0 = unchecked((uint)(short)(ps.ReadU16(c.A0 + 112)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 112, c.V0);
                    c.V1 = ps.ReadU16(c.A0 + 112);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 112, c.V1);
                    if ((int)c.V0 <= 0)
                    {
                        uint gprTmp6 = c.V1; c.V0 = (c.V1 - 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -1, c.V0, gprTmp6);
                        goto L_Counter1;
                    }
                    uint gprTmp7 = c.V1; c.V0 = (c.V1 - 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -1, c.V0, gprTmp7);
                    ps.WriteU16(c.A0 + 112, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 112, c.V0);
                    goto L_Counter1;
                    L_0x8010A78C:
                    c.V0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint address5 = c.V0 - 5308;
                    c.V0 = ps.ReadU32(address5);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address5, c.V0);
                    uint gprTmp8 = c.V0; c.V0 = ((int)c.V0 < 16) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 16, c.V0, gprTmp8);
                    // When the counter is below 16, this target falls into L_Sub4, so it acts like
                    // the second target.
                    if (c.V0 == 0)
                    {
                        goto L_StepUp;
                    }
                    // Subtracts 4 with the same 16-bit wrap as L_Add4; for example, 2 stores
                    // 0xFFFE, which reads back as -2.
                    L_Sub4:
                    c.V0 = ps.ReadU16(c.A0 + 112);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 112, c.V0);
                    uint gprTmp9 = c.V0; c.V0 = (c.V0 - 4); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, gprTmp9);
                    ps.WriteU16(c.A0 + 112, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 112, c.V0);
                    goto L_Counter1;
                    // This mirrors L_StepDown: only a negative value is stored back one higher, so
                    // -3 becomes -2 and zero or positive values are unchanged.
                    L_StepUp:
                    c.V0 = unchecked((uint)(short)(ps.ReadU16(c.A0 + 112)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 112, c.V0);
                    c.V1 = ps.ReadU16(c.A0 + 112);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 112, c.V1);
                    if ((int)c.V0 >= 0)
                    {
                        uint gprTmp10 = c.V1; c.V0 = (c.V1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, gprTmp10);
                        goto L_Counter1;
                    }
                    uint gprTmp11 = c.V1; c.V0 = (c.V1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, gprTmp11);
                    ps.WriteU16(c.A0 + 112, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 112, c.V0);
                    goto L_Counter1;
                    // The last target calls func_80029720 with RA set to a return address inside
                    // this method, then continues into the counter update. That update reloads A0
                    // itself, so it does not depend on A0 after the call.
                    L_0x8010A7D0:
                    c.RA = 2148575192u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80029720(c, m);
                }
                // The counter at 0x80120000-5308 is incremented only while it is below 2048, so it
                // saturates. For example, 2047 becomes 2048 and 2048 stays. The sum is computed on
                // both branches but stored on one only.
                L_Counter1:
                c.A0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V1 = ps.ReadU32(c.A0 - 5308);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 - 5308, c.V1);
                uint gprTmp12 = c.V1; c.V0 = ((int)c.V1 < 2048) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2048, c.V0, gprTmp12);
                if (c.V0 == 0)
                {
                    uint gprTmp13 = c.V1; c.V0 = (c.V1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, gprTmp13);
                } else
                {
                    uint gprTmp14 = c.V1; c.V0 = (c.V1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, gprTmp14);
                    ps.WriteU32(c.A0 - 5308, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 - 5308, c.V0);
                }
                goto L_Exit;
            }
            // Reached only when the flag byte is nonzero; V0 still holds 0x80120000, so this reads
            // the second counter at 0x80120000-5352.
            uint address6 = c.V0 - 5352;
            c.V0 = ps.ReadU32(address6);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address6, c.V0);
            uint gprTmp15 = c.V0; c.V0 = ((int)c.V0 < 16) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 16, c.V0, gprTmp15);
            // Below 16, the value minus 4 goes to the shared store after this branch.
            if (c.V0 != 0)
            {
                c.V0 = ps.ReadU16(c.A0 + 112);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 112, c.V0);
                uint gprTmp16 = c.V0; c.V0 = (c.V0 - 4); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, gprTmp16);
            } else
            {
                c.V0 = unchecked((uint)(short)(ps.ReadU16(c.A0 + 112)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 112, c.V0);
                c.V1 = ps.ReadU16(c.A0 + 112);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 112, c.V1);
                // A value at zero or above skips the shared store and stays as it is; a negative
                // one rises by one.
                if ((int)c.V0 >= 0)
                {
                    uint gprTmp17 = c.V1; c.V0 = (c.V1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, gprTmp17);
                    goto L_Counter2;
                }
                uint gprTmp18 = c.V1; c.V0 = (c.V1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, gprTmp18);
            }
            ps.WriteU16(c.A0 + 112, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 112, c.V0);
            // The second counter saturates at 2048 in the same way as the first.
            L_Counter2:
            c.A0 = 2148663296u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V1 = ps.ReadU32(c.A0 - 5352);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 - 5352, c.V1);
            uint gprTmp19 = c.V1; c.V0 = ((int)c.V1 < 2048) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2048, c.V0, gprTmp19);
            if (c.V0 == 0)
            {
                uint gprTmp20 = c.V1; c.V0 = (c.V1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, gprTmp20);
            } else
            {
                uint gprTmp21 = c.V1; c.V0 = (c.V1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, gprTmp21);
                ps.WriteU32(c.A0 - 5352, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 - 5352, c.V0);
            }
            // RA is reloaded from the frame and SP is raised by 24, undoing the prologue.
            L_Exit:
            c.RA = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint gprTmp22 = c.SP; c.SP = (c.SP + 24) & 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, gprTmp22);
        }

    }
}
