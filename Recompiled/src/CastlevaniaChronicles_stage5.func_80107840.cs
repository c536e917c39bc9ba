/*
 * Computes a flag mask on an emulated MIPS register file (CpuContext) and memory (PSMemory). The
 * main method stores the caller's V0 with two bits cleared, reads a mode byte and hands off to
 * SelectFlags. SelectFlags dispatches on modes 0–3 to helpers that test halfwords near 0x80120000,
 * a status word at S2+116 and values returned by func_80014754. The helpers OR bits into S1, which
 * the main method then ANDs with a halfword and stores before unwinding its stack frame. When
 * Tracking is on, every register write is mirrored to PgxpCpu.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5 {
    /// <summary>
    /// Read on each use, so a change to Pgxp.CpuTracking takes effect mid-method. Register numbers
    /// passed to PgxpCpu follow MIPS numbering: 2 = V0, 3 = V1, 4–6 = A0–A2, 16–18 = S0–S2, 29 =
    /// SP, 31 = RA.
    /// </summary>
    private static bool Tracking => RecompOne.Runtime.Pgxp.Pgxp.CpuTracking;

    /// <summary>
    /// Uses V0, V1, S1, S2 and SP as set by the caller. V0 is the halfword to store at V1-19468, S1
    /// is the starting flag set, and S2 is the base of the words at +88 and +116. SP points at a
    /// 32-byte frame holding saved RA, S2, S1 and S0. Returns with SP raised by 32.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80107840_stage5(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)m;
        uint previous = c.V0;
        // 65501 is 0xFFDD, so bits 1 and 5 (values 2 and 32) are cleared; for example, V0 = 0x0027
        // becomes 0x0005.
        c.V0 = c.V0 & 65501u;
        if (Tracking) PgxpCpu.Andi(2, 2, (ushort)65501, c.V0, previous);
        e.WriteU16(c.V1 - 19468u, ((ushort)(c.V0)));
        if (Tracking) PgxpCpu.Sh(2, c.V1 - 19468u, c.V0);
        // S0 = 0x80060000, so A1 = S0 - 22520 = 0x8005A808. A1 is the base for the mode byte at
        // +45, the halfword at +24 and the byte at +44. S0 - 22520 is read again as a word in
        // modes two and three.
        c.S0 = 2147876864u;
        if (Tracking) PgxpCpu.Lui(16, c.S0);
        uint segment = c.S0;
        c.A1 = c.S0 - 22520u;
        if (Tracking) PgxpCpu.Addi(5, 16, (short)(-22520), c.A1, segment);
        // The byte at A1+45 selects the mode in SelectFlags. For byte loads the tracker is told to
        // invalidate the register instead of receiving a load record.
        c.V1 = ((uint)(e.ReadU8((c.A1 + 45u))));
        if (Tracking) PgxpCpu.Invalidate(3);

        // On a false result V0 may still hold a comparison or mask value, so it is reset to
        // 0x80120000 before being used as a base.
        if (!SelectFlags(c, m, e)) {
            LoadUpperV0(c);
        }

        // The halfword at 0x80120000 - 19468 (0x8011B3F4) may have been rewritten by the mode
        // helpers. It is ANDed with S1 and stored 44 bytes lower, at 0x8011B3C8.
        uint address1 = c.V0 - 19468u;
        c.V0 = ((uint)(e.ReadU16(address1)));
        if (Tracking) PgxpCpu.Lh(2, address1, c.V0);
        c.V1 = 2148663296u;
        if (Tracking) PgxpCpu.Lui(3, c.V1);
        uint flags = c.V0;
        uint allowed = c.S1;
        c.V0 = flags & allowed;
        if (Tracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, flags, allowed);
        e.WriteU16((c.V1 - 19512u), ((ushort)(c.V0)));
        if (Tracking) PgxpCpu.Sh(2, c.V1 - 19512u, c.V0);
        // The low seven bits of this call's V0 decide the halfword stored at 0x80120000 - 19552: 8
        // when they are all zero, otherwise 0.
        Call(c, m, 2148564016u);
        uint result = c.V0;
        c.A2 = c.V0 & 127u;
        if (Tracking) PgxpCpu.Andi(6, 2, (ushort)127, c.A2, result);
        if (c.A2 != 0u) {
            c.A2 = 0u;
            if (Tracking) PgxpCpu.Move(6, 0, c.A2);
        }
        else {
            c.A2 = 0u;
            if (Tracking) PgxpCpu.Move(6, 0, c.A2);
            c.A2 = 8u;
            if (Tracking) PgxpCpu.Const(6, c.A2);
        }
        LoadUpperV0(c);
        e.WriteU16((c.V0 - 19552u), ((ushort)(c.A2)));
        if (Tracking) PgxpCpu.Sh(6, c.V0 - 19552u, c.A2);
        // Reloads RA and the saved S registers from the frame and pops 32 bytes. S1 is overwritten
        // here, so the accumulated flags survive only in the stored halfword.
        c.RA = ((uint)(e.ReadU32((c.SP + 28u))));
        if (Tracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S2 = ((uint)(e.ReadU32((c.SP + 24u))));
        if (Tracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = ((uint)(e.ReadU32((c.SP + 20u))));
        if (Tracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = ((uint)(e.ReadU32((c.SP + 16u))));
        if (Tracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint frame = c.SP;
        c.SP = c.SP + 32u;
        if (Tracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, frame);
    }

    // Returns true when V0 already holds the upper address half for the final mask update.
    private static bool SelectFlags(CpuContext c, IMemory m, PSMemory e) {
        // Mode 0 adds no flags and modes 1–3 go to their helpers. Any other value returns true
        // with V0 already reloaded. Before each comparison V0 is set to that mode's constant (1, 2
        // or 3), so a helper may be entered with that constant in V0.
        if (c.V1 == 0u) {
            c.V0 = 1u;
            if (Tracking) PgxpCpu.Const(2, c.V0);
            return false;
        }
        c.V0 = 1u;
        if (Tracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            c.V0 = 2u;
            if (Tracking) PgxpCpu.Const(2, c.V0);
            return SelectFlagsForModeOne(c, m, e);
        }
        c.V0 = 2u;
        if (Tracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            c.V0 = 3u;
            if (Tracking) PgxpCpu.Const(2, c.V0);
            return SelectFlagsForModeTwo(c, m, e);
        }
        c.V0 = 3u;
        if (Tracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            LoadUpperV0(c);
            return true;
        }
        return SelectFlagsForModeThree(c, m, e);
    }

    /// <summary>
    /// If the halfword at A1+24 is not 8, SelectFlagsForModeOneOther decides. Otherwise A2 = the
    /// halfword at base-19558 and A0 = the halfword at base-19506, and A2 &lt; A0 ends with no
    /// flags. Both stay live for a later equality test.
    /// </summary>
    private static bool SelectFlagsForModeOne(CpuContext c, IMemory m, PSMemory e) {
        c.V1 = ((uint)(e.ReadU16((c.A1 + 24u))));
        if (Tracking) PgxpCpu.Lh(3, c.A1 + 24u, c.V1);
        c.V0 = 8u;
        if (Tracking) PgxpCpu.Const(2, c.V0);
        bool isEight = c.V1 == c.V0;
        LoadUpperV0(c);
        if (!isEight) {
            return SelectFlagsForModeOneOther(c, m, e);
        }

        c.V1 = 2148663296u;
        if (Tracking) PgxpCpu.Lui(3, c.V1);
        c.A2 = ((uint)(e.ReadU16((c.V0 - 19558u))));
        if (Tracking) PgxpCpu.Lh(6, c.V0 - 19558u, c.A2);
        c.A0 = ((uint)(e.ReadU16((c.V1 - 19506u))));
        if (Tracking) PgxpCpu.Lh(4, c.V1 - 19506u, c.A0);
        uint left = c.A2;
        uint right = c.A0;
        c.V0 = ((left < right) ? 1u : 0u);
        if (Tracking) PgxpCpu.Sltu(2, 6, 4, c.V0, left, right);
        bool behind = c.V0 != 0u;
        LoadUpperV0(c);
        if (behind) {
            return true;
        }

        // When status bit 1024 is set, a byte at A1+44 below 38 gives flag 8. Otherwise status bit
        // 512 clear gives flag 16, and set gives flag 128.
        c.V1 = ((uint)(e.ReadU32((c.S2 + 116u))));
        if (Tracking) PgxpCpu.Lw(3, c.S2 + 116u, c.V1);
        uint status = c.V1;
        c.V0 = c.V1 & 1024u;
        if (Tracking) PgxpCpu.Andi(2, 3, (ushort)1024, c.V0, status);
        if (c.V0 != 0u) {
            c.V0 = ((uint)(e.ReadU8((c.A1 + 44u))));
            if (Tracking) PgxpCpu.Invalidate(2);
            uint position = c.V0;
            c.V0 = ((c.V0 < 38u) ? 1u : 0u);
            if (Tracking) PgxpCpu.Sltiu(2, 2, (ushort)38, c.V0, position);
            bool below = c.V0 != 0u;
            c.V0 = c.V1 & 512u;
            if (Tracking) PgxpCpu.Andi(2, 3, (ushort)512, c.V0, status);
            if (below) {
                SetFlag(c, 8u);
            }
            else if (c.V0 == 0u) {
                SetFlag(c, 16u);
            }
            else {
                SetFlag(c, 128u);
            }
            return false;
        }

        // When bit 1024 is clear, a byte below 56 gives flag 8 without touching memory. Otherwise
        // bits 2 and 5 (values 4 and 32) of the halfword at base-19468 are cleared first, since
        // 65499 is 0xFFDB.
        c.V0 = ((uint)(e.ReadU8((c.A1 + 44u))));
        if (Tracking) PgxpCpu.Invalidate(2);
        uint column = c.V0;
        c.V0 = ((c.V0 < 56u) ? 1u : 0u);
        if (Tracking) PgxpCpu.Sltiu(2, 2, (ushort)56, c.V0, column);
        bool nearStart = c.V0 != 0u;
        LoadUpperV0(c);
        if (nearStart) {
            SetFlag(c, 8u);
            return false;
        }

        c.V1 = ((uint)(e.ReadU16((c.V0 - 19468u))));
        if (Tracking) PgxpCpu.Lh(3, c.V0 - 19468u, c.V1);
        uint mask = c.V1;
        c.V1 = c.V1 & 65499u;
        if (Tracking) PgxpCpu.Andi(3, 3, (ushort)65499, c.V1, mask);
        e.WriteU16((c.V0 - 19468u), ((ushort)(c.V1)));
        if (Tracking) PgxpCpu.Sh(3, c.V0 - 19468u, c.V1);
        // A2 >= A0 is already known here, so A0 < A2 being false means A0 == A2. For example, A0 =
        // A2 = 20 gives flag 16 when status bit 512 is set and 128 when it is clear. The status
        // word is reread because V1 was reused.
        uint limit = c.A0;
        c.V0 = ((c.A0 < 33u) ? 1u : 0u);
        if (Tracking) PgxpCpu.Sltiu(2, 4, (ushort)33, c.V0, limit);
        bool shortLimit = c.V0 != 0u;
        uint lower = c.A0;
        uint upper = c.A2;
        c.V0 = ((lower < upper) ? 1u : 0u);
        if (Tracking) PgxpCpu.Sltu(2, 4, 6, c.V0, lower, upper);
        if (shortLimit && c.V0 == 0u) {
            c.V0 = ((uint)(e.ReadU32((c.S2 + 116u))));
            if (Tracking) PgxpCpu.Lw(2, c.S2 + 116u, c.V0);
            uint flagsWord = c.V0;
            c.V0 = c.V0 & 512u;
            if (Tracking) PgxpCpu.Andi(2, 2, (ushort)512, c.V0, flagsWord);
            SetFlag(c, c.V0 != 0u ? 16u : 128u);
            return false;
        }

        // In the remaining case, status bit 512 clear gives flag 128, bit 32 set gives 512, and
        // otherwise 16.
        c.A0 = ((uint)(e.ReadU32((c.S2 + 116u))));
        if (Tracking) PgxpCpu.Lw(4, c.S2 + 116u, c.A0);
        uint word = c.A0;
        c.V0 = c.A0 & 512u;
        if (Tracking) PgxpCpu.Andi(2, 4, (ushort)512, c.V0, word);
        bool cleared = c.V0 == 0u;
        c.V0 = c.A0 & 32u;
        if (Tracking) PgxpCpu.Andi(2, 4, (ushort)32, c.V0, word);
        if (cleared) {
            SetFlag(c, 128u);
        }
        else if (c.V0 != 0u) {
            SetFlag(c, 512u);
        }
        else {
            SetFlag(c, 16u);
        }
        return false;
    }

    /// <summary>
    /// Entered with V0 = 0x80120000. The same below-test as mode one is made through V0 and V1, so
    /// V1 keeps the halfword from base-19506 for the thresholds below.
    /// </summary>
    private static bool SelectFlagsForModeOneOther(CpuContext c, IMemory m, PSMemory e) {
        c.V1 = 2148663296u;
        if (Tracking) PgxpCpu.Lui(3, c.V1);
        uint address2 = c.V0 - 19558u;
        c.V0 = ((uint)(e.ReadU16(address2)));
        if (Tracking) PgxpCpu.Lh(2, address2, c.V0);
        uint address3 = c.V1 - 19506u;
        c.V1 = ((uint)(e.ReadU16(address3)));
        if (Tracking) PgxpCpu.Lh(3, address3, c.V1);
        uint left = c.V0;
        uint right = c.V1;
        c.V0 = ((left < right) ? 1u : 0u);
        if (Tracking) PgxpCpu.Sltu(2, 2, 3, c.V0, left, right);
        bool behind = c.V0 != 0u;
        LoadUpperV0(c);
        if (behind) {
            return true;
        }

        // At 45 or more, the input is masked with 769 (0x301). No bits set gives flag 8; any bit
        // set stores the masked value plus 1 through StoreInputMask.
        uint count = c.V1;
        c.V0 = ((c.V1 < 45u) ? 1u : 0u);
        if (Tracking) PgxpCpu.Sltiu(2, 3, (ushort)45, c.V0, count);
        if (c.V0 == 0u) {
            if (PollInput(c, m, 2148563296u, 769, 1)) {
                SetFlag(c, 8u);
            }
            else {
                StoreInputMask(c, e);
            }
            return false;
        }

        // Below 45 the status word picks the poll. Bit 1024 clear polls mask 257 with increment
        // 256, giving flag 32 on no input. Bits 1024 and 128 both set poll 257 plus 1, giving flag
        // 512. Bit 1024 alone polls 769 plus 1, giving flag 32.
        c.V1 = ((uint)(e.ReadU32((c.S2 + 116u))));
        if (Tracking) PgxpCpu.Lw(3, c.S2 + 116u, c.V1);
        uint status = c.V1;
        c.V0 = c.V1 & 1024u;
        if (Tracking) PgxpCpu.Andi(2, 3, (ushort)1024, c.V0, status);
        bool armed = c.V0 != 0u;
        c.V0 = c.V1 & 128u;
        if (Tracking) PgxpCpu.Andi(2, 3, (ushort)128, c.V0, status);
        if (!armed) {
            if (PollInput(c, m, 2148563324u, 257, 256)) {
                SetFlag(c, 32u);
            }
            else {
                StoreInputMask(c, e);
            }
            return false;
        }
        if (c.V0 != 0u) {
            if (PollInput(c, m, 2148563240u, 257, 1)) {
                SetFlag(c, 512u);
            }
            else {
                StoreInputMask(c, e);
            }
            return false;
        }
        if (PollInput(c, m, 2148563268u, 769, 1)) {
            SetFlag(c, 32u);
        }
        else {
            StoreInputMask(c, e);
        }
        return false;
    }

    /// <summary>
    /// Returns true when the halfword at base-19558 is below the one at base-19506. A count of 49
    /// or more only polls input and stores the mask, with no increment and no flag. Below 49, the
    /// flags come from status bit 512, the byte at A1+44 and a signed word comparison.
    /// </summary>
    private static bool SelectFlagsForModeTwo(CpuContext c, IMemory m, PSMemory e) {
        LoadUpperV0(c);
        c.V1 = 2148663296u;
        if (Tracking) PgxpCpu.Lui(3, c.V1);
        uint address4 = c.V0 - 19558u;
        c.V0 = ((uint)(e.ReadU16(address4)));
        if (Tracking) PgxpCpu.Lh(2, address4, c.V0);
        uint address5 = c.V1 - 19506u;
        c.V1 = ((uint)(e.ReadU16(address5)));
        if (Tracking) PgxpCpu.Lh(3, address5, c.V1);
        uint left = c.V0;
        uint right = c.V1;
        c.V0 = ((left < right) ? 1u : 0u);
        if (Tracking) PgxpCpu.Sltu(2, 2, 3, c.V0, left, right);
        bool behind = c.V0 != 0u;
        LoadUpperV0(c);
        if (behind) {
            return true;
        }

        uint count = c.V1;
        c.V0 = ((c.V1 < 49u) ? 1u : 0u);
        if (Tracking) PgxpCpu.Sltiu(2, 3, (ushort)49, c.V0, count);
        if (c.V0 == 0u) {
            c.V0 = ((uint)(e.ReadU32((c.S2 + 116u))));
            if (Tracking) PgxpCpu.Lw(2, c.S2 + 116u, c.V0);
            uint status = c.V0;
            c.V0 = c.V0 & 1024u;
            if (Tracking) PgxpCpu.Andi(2, 2, (ushort)1024, c.V0, status);
            if (c.V0 != 0u) {
                // With bit 1024 set the mask is 513, keeping bits 0 and 9; with it clear the mask
                // is 769, keeping bits 0, 8 and 9. The masked value is stored unchanged.
                Call(c, m, 2148563628u);
                uint input = c.V0;
                c.A2 = c.V0 & 513u;
                if (Tracking) PgxpCpu.Andi(6, 2, (ushort)513, c.A2, input);
            }
            else {
                Call(c, m, 2148563644u);
                uint input = c.V0;
                c.A2 = c.V0 & 769u;
                if (Tracking) PgxpCpu.Andi(6, 2, (ushort)769, c.A2, input);
            }
            StoreInputMask(c, e);
            return false;
        }

        c.V0 = ((uint)(e.ReadU32((c.S2 + 116u))));
        if (Tracking) PgxpCpu.Lw(2, c.S2 + 116u, c.V0);
        uint word = c.V0;
        c.V0 = c.V0 & 512u;
        if (Tracking) PgxpCpu.Andi(2, 2, (ushort)512, c.V0, word);
        if (c.V0 != 0u) {
            SetFlag(c, 128u);
            return false;
        }

        c.V0 = ((uint)(e.ReadU8((c.A1 + 44u))));
        if (Tracking) PgxpCpu.Invalidate(2);
        uint column = c.V0;
        c.V0 = ((c.V0 < 57u) ? 1u : 0u);
        if (Tracking) PgxpCpu.Sltiu(2, 2, (ushort)57, c.V0, column);
        if (c.V0 == 0u) {
            SetFlag(c, 16u);
            return false;
        }

        // S0 - 22520 equals A1, which this path has not changed. Flag 1 is set when the signed
        // word at S2+88 is below the word there, else flag 2. For example, -1 against 0 gives flag
        // 1, which an unsigned compare would not.
        c.V1 = ((uint)(e.ReadU32((c.S0 - 22520u))));
        if (Tracking) PgxpCpu.Lw(3, c.S0 - 22520u, c.V1);
        c.V0 = ((uint)(e.ReadU32((c.S2 + 88u))));
        if (Tracking) PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
        uint reached = c.V0;
        uint goal = c.V1;
        c.V0 = ((((int)(reached)) < ((int)(goal))) ? 1u : 0u);
        if (Tracking) PgxpCpu.Slt(2, 2, 3, c.V0, reached, goal);
        SetFlag(c, c.V0 != 0u ? 1u : 2u);
        return false;
    }

    /// <summary>
    /// A count at base-19506 of 49 or more returns true. Otherwise status bit 2048 chooses between
    /// two paths that both rewrite the halfword at base-19468. One may set flag 32; the other may
    /// poll input and set flag 1 or 2.
    /// </summary>
    private static bool SelectFlagsForModeThree(CpuContext c, IMemory m, PSMemory e) {
        LoadUpperV0(c);
        LoadUpperV0(c);
        uint address6 = c.V0 - 19506u;
        c.V0 = ((uint)(e.ReadU16(address6)));
        if (Tracking) PgxpCpu.Lh(2, address6, c.V0);
        uint count = c.V0;
        c.V0 = ((c.V0 < 49u) ? 1u : 0u);
        if (Tracking) PgxpCpu.Sltiu(2, 2, (ushort)49, c.V0, count);
        bool inRange = c.V0 != 0u;
        LoadUpperV0(c);
        if (!inRange) {
            return true;
        }

        c.V0 = ((uint)(e.ReadU32((c.S2 + 116u))));
        if (Tracking) PgxpCpu.Lw(2, c.S2 + 116u, c.V0);
        uint status = c.V0;
        c.V0 = c.V0 & 2048u;
        if (Tracking) PgxpCpu.Andi(2, 2, (ushort)2048, c.V0, status);
        bool locked = c.V0 != 0u;
        c.A0 = 2148663296u;
        if (Tracking) PgxpCpu.Lui(4, c.A0);
        if (locked) {
            LoadUpperV0(c);
            // 65371 is 0xFF5B, which clears bits 2, 5 and 7 (values 4, 32, 128). The halfword at
            // base-19508 is sign-extended, so 0x8000 reads as -32768. Only positive values stop
            // here; zero or negative values restore bit 32 and set flag 32.
            c.V1 = ((uint)(e.ReadU16((c.A0 - 19468u))));
            if (Tracking) PgxpCpu.Lh(3, c.A0 - 19468u, c.V1);
            uint address7 = c.V0 - 19508u;
            c.V0 = ((uint)(short)e.ReadU16(address7));
            if (Tracking) PgxpCpu.Lh(2, address7, c.V0);
            uint current = c.V1;
            c.V1 = c.V1 & 65371u;
            if (Tracking) PgxpCpu.Andi(3, 3, (ushort)65371, c.V1, current);
            e.WriteU16((c.A0 - 19468u), ((ushort)(c.V1)));
            if (Tracking) PgxpCpu.Sh(3, c.A0 - 19468u, c.V1);
            if ((int)(c.V0) > 0) {
                return false;
            }
            uint cleared = c.V1;
            c.V0 = c.V1 | 32u;
            if (Tracking) PgxpCpu.Ori(2, 3, (ushort)32, c.V0, cleared);
            e.WriteU16((c.A0 - 19468u), ((ushort)(c.V0)));
            if (Tracking) PgxpCpu.Sh(2, c.A0 - 19468u, c.V0);
            SetFlag(c, 32u);
            return false;
        }

        // A1 is repointed to 0x80120000 here, so from this point it no longer addresses the mode
        // byte's block. S0 - 22520 still reaches that block.
        c.A1 = 2148663296u;
        if (Tracking) PgxpCpu.Lui(5, c.A1);
        LoadUpperV0(c);
        c.A0 = ((uint)(e.ReadU16((c.A1 - 19468u))));
        if (Tracking) PgxpCpu.Lh(4, c.A1 - 19468u, c.A0);
        c.V1 = ((uint)(short)e.ReadU16((c.V0 - 19508u)));
        if (Tracking) PgxpCpu.Lh(3, c.V0 - 19508u, c.V1);
        uint enabled = c.A0;
        // 65375 (0xFF5F) clears bits 5 and 7. If the signed halfword at base-19508 is positive,
        // the stored value is recomputed from the original with 65372 (0xFF5C), clearing bits 0,
        // 1, 5 and 7.
        c.V0 = c.A0 & 65375u;
        if (Tracking) PgxpCpu.Andi(2, 4, (ushort)65375, c.V0, enabled);
        e.WriteU16((c.A1 - 19468u), ((ushort)(c.V0)));
        if (Tracking) PgxpCpu.Sh(2, c.A1 - 19468u, c.V0);
        if ((int)(c.V1) > 0) {
            c.V0 = c.A0 & 65372u;
            if (Tracking) PgxpCpu.Andi(2, 4, (ushort)65372, c.V0, enabled);
            e.WriteU16((c.A1 - 19468u), ((ushort)(c.V0)));
            if (Tracking) PgxpCpu.Sh(2, c.A1 - 19468u, c.V0);
            return false;
        }

        // The poll keeps bit 0 and adds 513. With bit 0 set, A2 becomes 514 and is stored. With it
        // clear, flag 1 is set when the word at S0-22520 is below the word at S2+88, else flag 2.
        if (!PollInput(c, m, 2148563860u, 1, 513)) {
            StoreInputMask(c, e);
            return false;
        }

        c.V0 = ((uint)(e.ReadU32((c.S0 - 22520u))));
        if (Tracking) PgxpCpu.Lw(2, c.S0 - 22520u, c.V0);
        c.V1 = ((uint)(e.ReadU32((c.S2 + 88u))));
        if (Tracking) PgxpCpu.Lw(3, c.S2 + 88u, c.V1);
        uint reached = c.V0;
        uint goal = c.V1;
        c.V0 = ((((int)(reached)) < ((int)(goal))) ? 1u : 0u);
        if (Tracking) PgxpCpu.Slt(2, 2, 3, c.V0, reached, goal);
        SetFlag(c, c.V0 != 0u ? 1u : 2u);
        return false;
    }

    /// <summary>
    /// Writes A2 to base-19490 and ORs 4 into S1. If status bit 1024 was set, it is cleared in the
    /// word at S2+116 (64511 = 0xFBFF) and 36 (4|32) is ORed instead. The status value read at the
    /// start is the one tested and rewritten.
    /// </summary>
    private static void StoreInputMask(CpuContext c, PSMemory e) {
        c.V1 = ((uint)(e.ReadU32((c.S2 + 116u))));
        if (Tracking) PgxpCpu.Lw(3, c.S2 + 116u, c.V1);
        LoadUpperV0(c);
        e.WriteU16((c.V0 - 19490u), ((ushort)(c.A2)));
        if (Tracking) PgxpCpu.Sh(6, c.V0 - 19490u, c.A2);
        uint status = c.V1;
        c.V0 = c.V1 & 1024u;
        if (Tracking) PgxpCpu.Andi(2, 3, (ushort)1024, c.V0, status);
        c.A0 = 4u;
        if (Tracking) PgxpCpu.Const(4, c.A0);
        if (c.V0 != 0u) {
            c.V0 = c.V1 & 64511u;
            if (Tracking) PgxpCpu.Andi(2, 3, (ushort)64511, c.V0, status);
            e.WriteU32((c.S2 + 116u), c.V0);
            if (Tracking) PgxpCpu.Sw(2, c.S2 + 116u, c.V0);
            c.A0 = 36u;
            if (Tracking) PgxpCpu.Const(4, c.A0);
        }
        uint previous = c.S1;
        uint extra = c.A0;
        c.S1 = previous | extra;
        if (Tracking) PgxpCpu.Bitwise(17, 17, 4, c.S1, previous, extra);
    }

    /// <summary>
    /// Calls func_80014754, masks its V0 into A2, and reports whether no masked bit was set. The
    /// increment is added afterwards, so it never changes the result. For example, input 0x0201
    /// with mask 769 gives A2 = 0x201 and returns false, then A2 becomes 0x202 with increment 1.
    /// </summary>
    private static bool PollInput(CpuContext c, IMemory m, uint returnAddress, ushort mask, short increment) {
        Call(c, m, returnAddress);
        uint input = c.V0;
        c.A2 = c.V0 & mask;
        if (Tracking) PgxpCpu.Andi(6, 2, mask, c.A2, input);
        bool none = c.A2 == 0u;
        AddToA2(c, increment);
        return none;
    }

    /// <summary>
    /// Sets RA to the given address, as a MIPS jal would, then runs func_80014754. Its result is
    /// read back from V0.
    /// </summary>
    private static void Call(CpuContext c, IMemory m, uint returnAddress) {
        c.RA = returnAddress;
        if (Tracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014754(c, m);
    }

    /// <summary>
    /// 0x80120000 is the upper half shared by all base-relative addresses here; for example,
    /// base-19506 is 0x8011B3CE.
    /// </summary>
    private static void LoadUpperV0(CpuContext c) {
        c.V0 = 2148663296u;
        if (Tracking) PgxpCpu.Lui(2, c.V0);
    }

    /// <summary>
    /// Every flag passed is at most 512, so the ushort cast for the tracker loses no bits.
    /// </summary>
    private static void SetFlag(CpuContext c, uint flag) {
        uint previous = c.S1;
        c.S1 = c.S1 | flag;
        if (Tracking) PgxpCpu.Ori(17, 17, (ushort)flag, c.S1, previous);
    }

    /// <summary>
    /// The immediate is sign-extended and the sum wraps modulo 2^32; for example, A2 = 0 plus -1
    /// gives 0xFFFFFFFF.
    /// </summary>
    private static void AddToA2(CpuContext c, short immediate) {
        uint previous = c.A2;
        c.A2 = c.A2 + unchecked((uint)immediate);
        if (Tracking) PgxpCpu.Addi(6, 6, immediate, c.A2, previous);
    }
}
