/*
 * Builds a bit set in S1 from a mode halfword, a state byte, signed word comparisons and the word
 * at S2+116. It then ANDs that set with the halfword at 0x80120000-19468 and writes the result to
 * 0x80120000-19512. A first dispatch on the halfword at V0-19464 (cases 1 to 4) may clear bits of
 * the -19468 halfword and OR bits into S1. Every path then reads the byte at 0x80060000-22520+45
 * and dispatches again on values 1, 2 and 3, where several branches call func_80014754 and store a
 * masked copy of its V0 at -19490. Each path ends by storing 0 or 8 at -19552, restoring RA and S0
 * to S2, and releasing 32 bytes of stack.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
    /// <summary>
    /// NoInlining stops the JIT from folding this large body into its callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010759C_stage5(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any other IMemory implementation, so
        // callers must pass PSMemory.
        var mem = (PSMemory)m;
        // prev keeps a register's value before it is overwritten, so the Pgxp tracker gets both
        // old and new values. lhs and rhs hold the operands of two-register operations, because
        // the destination may be one of the operands, as when V1 = V1 - V0 in the sign tests
        // below.
        uint prev, lhs, rhs;

        // V0 is an input: the caller's V0 plus -19464 addresses the mode halfword. The ReadU16
        // value is not sign-extended, so V1 ranges from 0 to 65535, and the later signed test
        // against 3 only holds for 0, 1 and 2.
        c.V1 = mem.ReadU16(c.V0 - 19464u);
        // Each Pgxp call repeats the operation above it for the tracker, only when
        // Pgxp.CpuTracking is on, and names registers by MIPS number: 2 V0, 3 V1, 4 A0, 5 A1, 6
        // A2, 16 S0, 17 S1, 18 S2, 29 SP, 31 RA.
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 19464u, c.V1);

        // Mode 2 is tested first and jumps to Label_Mode2; the other modes go on to the range test
        // below.
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        if (c.V1 == c.V0)
        {
            prev = c.V1;
            c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 3, c.V0, prev);
            goto Label_Mode2;
        }

        prev = c.V1;
        // Modes below 3 other than 2, that is 0 or 1, enter this block; 3 and above skip it.
        c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 3, c.V0, prev);
        if (c.V0 != 0)
        {
            // Mode 1 jumps to Label_Mode1 with S0 already holding 0x80060000, the base later used
            // for the state pointer.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.S0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                goto Label_Mode1;
            }

            // Mode 0 does no mode work: S1 reaches the state phase unchanged, and A1 is set
            // directly to the state pointer that Label_ReadState expects.
            c.S0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            prev = c.S0;
            c.A1 = c.S0 - 22520u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, -22520, c.A1, prev);
            goto Label_ReadState;
        }

        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // Modes 3 and 4 have their own labels. Any other value from 5 to 65535 falls to the same
        // A1 setup as mode 0 and enters the state phase with S1 untouched.
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            c.V0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto Label_Mode3;
        }

        c.V0 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            c.S0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            goto Label_Mode4;
        }

        c.S0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        prev = c.S0;
        c.A1 = c.S0 - 22520u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, -22520, c.A1, prev);
        goto Label_ReadState;

    Label_Mode1:
        c.V0 = 0x80120000u;
        // Mode 1 reads the -19550 halfword, which modes 2, 3 and 4 also test, and adds 5376. The
        // signed test against 12288 therefore holds for values below 6912. Example: 6000 + 5376 =
        // 11376 takes the first branch, while 7000 gives 12376 and goes to the -19558 versus
        // -19506 comparison.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var address1 = c.V0 - 19550u;
        c.V0 = mem.ReadU16(address1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);

        prev = c.V0;
        c.V0 = c.V0 + 5376u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 5376, c.V0, prev);
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 < 12288 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 12288, c.V0, prev);
        if (c.V0 != 0)
        {
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            // Only when the halfword at -19528 is above 45056 (unsigned) is the -19468 halfword
            // masked with 65499 = 0xFFDB, clearing bits 4 and 32. Otherwise nothing is written,
            // and control goes to Label_SetBase with S1 unchanged.
            c.V1 = mem.ReadU16(c.V0 - 19528u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 19528u, c.V1);

            prev = 0u;
            c.V0 = 45056u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 45056, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (uint)(lhs < rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs);
            if (c.V0 == 0)
            {
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                goto Label_SetBase;
            }

            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

            c.V0 = mem.ReadU16(c.V1 - 19468u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 19468u, c.V0);

            prev = c.V0;
            c.V0 = c.V0 & 65499u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65499, c.V0, prev);
            goto Label_StoreFlags;
        }

        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

        // For values of 6912 and up, the -19558 halfword plus 32 is compared (signed) with the
        // -19506 halfword. If it is still smaller, V0 = 512 is carried into Label_StoreInputEarly
        // and stored at -19490. Otherwise S1 gains bit 8 and no halfword is written. Example: 100
        // + 32 = 132 < 200 takes the 512 path.
        var address2 = c.V0 - 19558u;
        c.V0 = mem.ReadU16(address2);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
        var address3 = c.V1 - 19506u;
        c.V1 = mem.ReadU16(address3);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address3, c.V1);

        prev = c.V0;
        c.V0 = c.V0 + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 32, c.V0, prev);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
        if (c.V0 != 0)
        {
            c.V0 = 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto Label_StoreInputEarly;
        }

        c.V0 = 512u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // S1 is an input bit set; this method only ORs bits into it until the final AND.
        prev = c.S1;
        c.S1 = c.S1 | 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 8, c.S1, prev);
        goto Label_SetBase;

    Label_Mode2:
        c.V0 = 0x80120000u;
        // Mode 2 keeps the -19550 halfword in A2. At 12288 or above it changes nothing here. Below
        // 8192 it ORs 8 into S1 and may clear bits 4 and 32. From 8192 to 12287 it compares signs
        // of values reached through the pointer at -19504.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        c.A2 = mem.ReadU16(c.V0 - 19550u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V0 - 19550u, c.A2);

        prev = c.A2;
        c.V0 = (uint)(c.A2 < 12288u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 6, 12288, c.V0, prev);
        // At 12288 or above, control goes to Label_SetBase with S1 and the -19468 halfword
        // unchanged.
        if (c.V0 == 0)
        {
            prev = c.A2;
            c.V0 = (uint)(c.A2 < 8192u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 6, 8192, c.V0, prev);
            goto Label_SetBase;
        }

        prev = c.A2;
        c.V0 = (uint)(c.A2 < 8192u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 6, 8192, c.V0, prev);
        if (c.V0 != 0)
        {
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

            var address4 = c.V0 - 19558u;
            c.V0 = mem.ReadU16(address4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address4, c.V0);
            var address5 = c.V1 - 19506u;
            c.V1 = mem.ReadU16(address5);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address5, c.V1);

            // Both arms OR 8 into S1. When -19558 is below -19506 (unsigned), the -19468 halfword
            // is masked unconditionally. Otherwise it is masked only if the signed halfword at
            // -19508 is positive; zero or less jumps to Label_SetStatePointer and leaves the
            // halfword as it was.
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (uint)(lhs < rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs);
            if (c.V0 != 0)
            {
                prev = c.S1;
                c.S1 = c.S1 | 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 8, c.S1, prev);
            }
            else
            {
                prev = c.S1;
                c.S1 = c.S1 | 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 8, c.S1, prev);

                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                var address6 = c.V0 - 19508u;
                // The short cast sign-extends this halfword, so the <= 0 test sees 0xFFFF as -1
                // rather than 65535.
                c.V0 = (uint)(short)mem.ReadU16(address6);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address6, c.V0);
                if ((int)c.V0 <= 0)
                {
                    c.S0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    goto Label_SetStatePointer;
                }

                c.S0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            }

            // Both arms arrive with S1 bit 8 set, and mask 65499 clears bits 4 and 32. The first
            // arm never set S0, but Label_StoreFlags falls into Label_SetBase, which sets it
            // before the state phase.
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

            c.V0 = mem.ReadU16(c.V1 - 19468u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 19468u, c.V0);

            prev = c.V0;
            c.V0 = c.V0 & 65499u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65499, c.V0, prev);
            goto Label_StoreFlags;
        }

        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        // A0 is a pointer read from 0x80120000-19504. S2 is an input pointer whose words at +88
        // and +116 are used throughout. The word at A0+8 minus the word at S2+88 forms a
        // difference whose sign is compared with the sign of the word at A0+16.
        c.A0 = mem.ReadU32(c.V0 - 19504u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 19504u, c.A0);
        c.V0 = mem.ReadU32(c.S2 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 88u, c.V0);

        c.V1 = mem.ReadU32(c.A0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 8u, c.V1);

        // A1 becomes the sign of the difference as -1, 0 or 1. A negative value keeps 0xFFFFFFFF;
        // otherwise 0 < V1 yields 1 for positive and 0 for zero. Example: 300 - 500 = -200 gives
        // -1, and 500 - 500 gives 0.
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
        if ((int)c.V1 < 0)
        {
            c.A1 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        }
        else
        {
            c.A1 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            lhs = 0u;
            rhs = c.V1;
            c.A1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(5, 0, 3, c.A1, lhs, rhs);
        }

        c.V0 = mem.ReadU32(c.A0 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 16u, c.V0);
        // V1 receives the same -1/0/1 sign, computed the same way, for the word at A0+16.
        if ((int)c.V0 < 0)
        {
            c.V1 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        }
        else
        {
            c.V1 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            lhs = 0u;
            rhs = c.V0;
            c.V1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 0, 2, c.V1, lhs, rhs);
        }

        // Matching signs only clear bit 32 (mask 65503 = 0xFFDF) and leave S1 as it is. Example: a
        // difference of 40 (sign 1) with an A0+16 word of 7 (sign 1) takes this path.
        if (c.A1 == c.V1)
        {
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = mem.ReadU16(c.V1 - 19468u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 19468u, c.V0);

            prev = c.V0;
            c.V0 = c.V0 & 65503u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65503, c.V0, prev);
            goto Label_StoreFlags;
        }

        // With differing signs, a -19558 halfword not below -19506 goes through
        // Label_LoadFlagAddress, which loads V1, to Label_ClearAndSetBit8.
        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        var address7 = c.V0 - 19558u;
        c.V0 = mem.ReadU16(address7);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address7, c.V0);
        var address8 = c.V1 - 19506u;
        c.V1 = mem.ReadU16(address8);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address8, c.V1);

        lhs = c.V0;
        rhs = c.V1;
        c.V0 = (uint)(lhs < rhs ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs);
        if (c.V0 == 0) goto Label_LoadFlagAddress;

        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        // When -19558 is below -19506, a signed -19508 halfword of zero or less, or bit 1024 set
        // in the word at S2+116, also leads to Label_ClearAndSetBit8.
        var address9 = c.V0 - 19508u;
        c.V0 = (uint)(short)mem.ReadU16(address9);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address9, c.V0);
        if ((int)c.V0 <= 0)
        {
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            goto Label_ClearAndSetBit8;
        }

        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = mem.ReadU32(c.S2 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 116u, c.V0);

        prev = c.V0;
        c.V0 = c.V0 & 1024u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1024, c.V0, prev);
        if (c.V0 != 0) goto Label_ClearAndSetBit8;

        prev = c.A2;
        c.V0 = (uint)(c.A2 < 4096u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 6, 4096, c.V0, prev);
        if (c.V0 == 0) goto Label_ClearAndSetBit8;

        c.V0 = 512u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

    // V0 is 512 on each path reaching here and is stored at 0x80120000-19490. S1 is then ORed with
    // 4, or with 36 if bit 1024 of the word at S2+116 was set. In that case the bit is first
    // cleared in memory. Label_StoreInput repeats this pattern with A2 as the stored value.
    Label_StoreInputEarly:
        c.A0 = mem.ReadU32(c.S2 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 116u, c.A0);

        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

        mem.WriteU16(c.V1 - 19490u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19490u, c.V0);

        prev = c.A0;
        c.V0 = c.A0 & 1024u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 1024, c.V0, prev);
        if (c.V0 == 0)
        {
            c.A1 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        }
        else
        {
            c.A1 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            prev = c.A0;
            // The 16-bit mask 64511 = 0xFBFF clears bit 1024 and, being zero-extended, also zeroes
            // bits 16 to 31 of the word written back.
            c.V0 = c.A0 & 64511u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 64511, c.V0, prev);
            mem.WriteU32(c.S2 + 116u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 116u, c.V0);

            c.A1 = 36u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        }

        lhs = c.S1;
        rhs = c.A1;
        c.S1 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(17, 17, 5, c.S1, lhs, rhs);
        goto Label_SetBase;

    // Provides V1 = 0x80120000 for the path that reaches Label_ClearAndSetBit8 without it, since
    // that label uses V1 as the base.
    Label_LoadFlagAddress:
        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

    // ORs 8 into S1 and clears bits 4 and 32 of the -19468 halfword; Label_StoreFlags then writes
    // the halfword back through V1.
    Label_ClearAndSetBit8:
        c.V0 = mem.ReadU16(c.V1 - 19468u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 19468u, c.V0);
        prev = c.S1;
        c.S1 = c.S1 | 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 8, c.S1, prev);
        prev = c.V0;
        c.V0 = c.V0 & 65499u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65499, c.V0, prev);
        goto Label_StoreFlags;

    // Mode 3: a -19550 halfword of 12288 or above goes straight to Label_SetStatePointer with
    // nothing changed.
    Label_Mode3:
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        var address10 = c.V0 - 19550u;
        c.V0 = mem.ReadU16(address10);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address10, c.V0);
        prev = c.V0;
        c.V0 = (uint)(c.V0 < 12288u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 12288, c.V0, prev);
        if (c.V0 == 0)
        {
            c.S0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            goto Label_SetStatePointer;
        }

        c.S0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        // Below 12288, Label_Mode3Target chooses bit 1 or 2 when bit 1024 of the word at S2+116 is
        // set and the word at offset 20 of the -19504 object is at least 512 (signed). Otherwise
        // the sign comparison below chooses bit 16 or 128.
        c.V0 = mem.ReadU32(c.S2 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 116u, c.V0);

        prev = c.V0;
        c.V0 = c.V0 & 1024u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1024, c.V0, prev);
        if (c.V0 == 0)
        {
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            c.V1 = mem.ReadU32(c.V0 - 19504u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 19504u, c.V1);

            // V1 still holds the object pointer here, and Label_Mode3Target reads offset 8 through
            // it.
            c.V0 = mem.ReadU32(c.V1 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 20u, c.V0);

            prev = c.V0;
            c.V0 = (uint)((int)c.V0 < 512 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 512, c.V0, prev);
            if (c.V0 == 0) goto Label_Mode3Target;
        }

        // Uses the same sign test as mode 2, with A1 as the sign of [A0+8] - [S2+88] and V1 as the
        // sign of [A0+16]. Differing signs OR 128 into S1 and matching signs OR 16; neither path
        // writes the -19468 halfword.
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        c.A0 = mem.ReadU32(c.V0 - 19504u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 19504u, c.A0);
        c.V0 = mem.ReadU32(c.S2 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 88u, c.V0);

        c.V1 = mem.ReadU32(c.A0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 8u, c.V1);

        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
        if ((int)c.V1 < 0)
        {
            c.A1 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        }
        else
        {
            c.A1 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            lhs = 0u;
            rhs = c.V1;
            c.A1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(5, 0, 3, c.A1, lhs, rhs);
        }

        c.V0 = mem.ReadU32(c.A0 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 16u, c.V0);

        if ((int)c.V0 < 0)
        {
            c.V1 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        }
        else
        {
            c.V1 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            lhs = 0u;
            rhs = c.V0;
            c.V1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 0, 2, c.V1, lhs, rhs);
        }

        if (c.A1 != c.V1)
        {
            prev = c.S1;
            c.S1 = c.S1 | 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 128, c.S1, prev);
            goto Label_SetBase;
        }

        prev = c.S1;
        c.S1 = c.S1 | 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 16, c.S1, prev);
        goto Label_SetBase;

    // A positive [V1+8] - [S2+88] ORs 1 into S1 and clears bits 2 and 32 (65501 = 0xFFDD). Zero or
    // negative ORs 2 and clears bits 1 and 32 (65502 = 0xFFDE). Example: 900 - 880 = 20 > 0 picks
    // bit 1.
    Label_Mode3Target:
        c.V0 = mem.ReadU32(c.V1 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8u, c.V0);
        c.V1 = mem.ReadU32(c.S2 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 88u, c.V1);

        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        if ((int)c.V0 > 0)
        {
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

            c.V0 = mem.ReadU16(c.V1 - 19468u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 19468u, c.V0);
            prev = c.S1;
            c.S1 = c.S1 | 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 1, c.S1, prev);
            prev = c.V0;
            c.V0 = c.V0 & 65501u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65501, c.V0, prev);
            goto Label_StoreFlags;
        }

        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

        c.V0 = mem.ReadU16(c.V1 - 19468u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 19468u, c.V0);
        prev = c.S1;
        c.S1 = c.S1 | 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 2, c.S1, prev);
        prev = c.V0;
        c.V0 = c.V0 & 65502u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65502, c.V0, prev);
        goto Label_StoreFlags;

    // Mode 4 works like Label_Mode3Target without the bit-1024 gate and without clearing bit 32.
    // At 12288 or above nothing changes. Otherwise a positive [ptr+8] - [S2+88] sets S1 bit 1 and
    // clears bit 2 (65533); anything else sets bit 2 and clears bit 1 (65534).
    Label_Mode4:
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        var address11 = c.V0 - 19550u;
        c.V0 = mem.ReadU16(address11);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address11, c.V0);
        prev = c.V0;
        c.V0 = (uint)(c.V0 < 12288u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 12288, c.V0, prev);
        if (c.V0 == 0)
        {
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto Label_SetBase;
        }

        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        var address12 = c.V0 - 19504u;
        c.V0 = mem.ReadU32(address12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address12, c.V0);
        c.V1 = mem.ReadU32(c.S2 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 88u, c.V1);
        var address13 = c.V0 + 8u;
        c.V0 = mem.ReadU32(address13);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address13, c.V0);

        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        if ((int)c.V0 > 0)
        {
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

            c.V0 = mem.ReadU16(c.V1 - 19468u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 19468u, c.V0);
            prev = c.S1;
            c.S1 = c.S1 | 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 1, c.S1, prev);
            prev = c.V0;
            c.V0 = c.V0 & 65533u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65533, c.V0, prev);
            goto Label_StoreFlags;
        }

        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

        c.V0 = mem.ReadU16(c.V1 - 19468u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 19468u, c.V0);
        prev = c.S1;
        c.S1 = c.S1 | 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 2, c.S1, prev);
        prev = c.V0;
        c.V0 = c.V0 & 65534u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65534, c.V0, prev);

    // Writes the masked halfword back to 0x80120000-19468, that is 0x8011B3F4. V1 must hold
    // 0x80120000 on arrival, and each path into this label loads it first.
    Label_StoreFlags:
        mem.WriteU16(c.V1 - 19468u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19468u, c.V0);

    // S0 = 0x80060000 is the base for the state pointer and for the word at S0-22520 that states 2
    // and 3 read.
    Label_SetBase:
        c.S0 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);

    // A1 = 0x80060000 - 22520 = 0x8005A808 points at a block used by the state phase: a word at
    // offset 0, a halfword at 24, and bytes at 44 and 45.
    Label_SetStatePointer:
        prev = c.S0;
        c.A1 = c.S0 - 22520u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, -22520, c.A1, prev);

    // The byte at A1+45 selects the second dispatch. 0 adds nothing; 1, 2 and 3 have their own
    // branches; any other value from 4 to 255 reaches Label_MaskFlags with S1 unchanged.
    Label_ReadState:
        c.V1 = mem.ReadU8(c.A1 + 45u);
        // The byte load is recorded by invalidating the tracked value of register 3 rather than
        // tracking it.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

        if (c.V1 == 0)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto Label_LoadFlagsBase;
        }

        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0)
        {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto Label_StateNot1;
        }

        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // State 1: the halfword at A1+24 selects between two groups. For any value other than 8,
        // -19558 below -19506 exits to Label_MaskFlags with no bits added.
        c.V1 = mem.ReadU16(c.A1 + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 24u, c.V1);
        c.V0 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0)
        {
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

            var address14 = c.V0 - 19558u;
            c.V0 = mem.ReadU16(address14);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address14, c.V0);
            var address15 = c.V1 - 19506u;
            c.V1 = mem.ReadU16(address15);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address15, c.V1);

            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (uint)(lhs < rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs);
            if (c.V0 != 0)
            {
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                goto Label_MaskFlags;
            }

            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            // V1 still holds the -19506 halfword. Below 45, the result depends on bits 1024 and
            // 128 of the word at S2+116. At 45 or more, func_80014754 is called, and S1 gets bit 8
            // when its V0 has none of bits 1, 256 and 512 (mask 769 = 0x301).
            prev = c.V1;
            c.V0 = (uint)(c.V1 < 45u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 45, c.V0, prev);
            if (c.V0 != 0)
            {
                c.V1 = mem.ReadU32(c.S2 + 116u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 116u, c.V1);

                prev = c.V1;
                c.V0 = c.V1 & 1024u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 1024, c.V0, prev);
                if (c.V0 == 0)
                {
                    prev = c.V1;
                    c.V0 = c.V1 & 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 128, c.V0, prev);
                    goto Label_State1Default;
                }

                prev = c.V1;
                c.V0 = c.V1 & 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 128, c.V0, prev);
                if (c.V0 != 0)
                {
                    // RA is loaded with a fixed return address before each call to func_80014754,
                    // as a jal would set it.
                    c.RA = 0x80107928u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80014754(c, m);

                    prev = c.V0;
                    // With bits 1024 and 128 both set, A2 keeps bits 1 and 256 of the returned V0
                    // (mask 257 = 0x101). A zero result sets S1 bit 512; otherwise A2 + 1 is
                    // stored at -19490 by Label_StoreInput. Example: V0 = 0x0100 gives 256, stored
                    // as 257.
                    c.A2 = c.V0 & 257u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 2, 257, c.A2, prev);
                    if (c.A2 == 0)
                    {
                        prev = c.A2;
                        c.A2 = c.A2 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, prev);
                        goto Label_SetBit512;
                    }

                    prev = c.A2;
                    c.A2 = c.A2 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, prev);
                    goto Label_StoreInput;
                }

                c.RA = 0x80107944u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);

                prev = c.V0;
                // With bit 1024 set and bit 128 clear, mask 769 keeps bits 1, 256 and 512. Zero
                // sets S1 bit 32, and any other value is stored as A2 + 1. Example: 0x0201 & 769 =
                // 513, stored as 514.
                c.A2 = c.V0 & 769u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 2, 769, c.A2, prev);
                if (c.A2 == 0)
                {
                    prev = c.A2;
                    c.A2 = c.A2 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, prev);
                    goto Label_SetBit32;
                }

                prev = c.A2;
                c.A2 = c.A2 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, prev);
                goto Label_StoreInput;
            }

            c.RA = 0x80107960u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);

            prev = c.V0;
            // Example for -19506 at 45 or more: returned 0x0001 masks to 1 and is stored as 2,
            // while 0x0400 masks to 0 and sets bit 8 instead.
            c.A2 = c.V0 & 769u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 2, 769, c.A2, prev);
            if (c.A2 == 0)
            {
                prev = c.A2;
                c.A2 = c.A2 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, prev);
                goto Label_SetBit8;
            }

            prev = c.A2;
            c.A2 = c.A2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, prev);
            goto Label_StoreInput;

        // Reached when bit 1024 of the word at S2+116 is clear and -19506 is below 45. The mask is
        // 257 and 256 is added, so a returned 0x0001 stores 257, while a zero masked value sets S1
        // bit 32.
        Label_State1Default:
            c.RA = 0x8010797Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);

            prev = c.V0;
            c.A2 = c.V0 & 257u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 2, 257, c.A2, prev);
            if (c.A2 == 0)
            {
                prev = c.A2;
                c.A2 = c.A2 + 256u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 256, c.A2, prev);
                goto Label_SetBit32;
            }

            prev = c.A2;
            c.A2 = c.A2 + 256u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 256, c.A2, prev);
            goto Label_StoreInput;
        }

        // Halfword at A1+24 equal to 8: A2 holds -19558 and A0 holds -19506 for the later
        // comparisons. -19558 below -19506 again exits to Label_MaskFlags.
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

        c.A2 = mem.ReadU16(c.V0 - 19558u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V0 - 19558u, c.A2);
        c.A0 = mem.ReadU16(c.V1 - 19506u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 - 19506u, c.A0);

        lhs = c.A2;
        rhs = c.A0;
        c.V0 = (uint)(lhs < rhs ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 6, 4, c.V0, lhs, rhs);
        if (c.V0 != 0)
        {
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto Label_MaskFlags;
        }

        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        // With bit 1024 of the word at S2+116 set, a byte at A1+44 below 38 sets bit 8. Otherwise
        // bit 512 of the same word chooses 128 when set and 16 when clear.
        c.V1 = mem.ReadU32(c.S2 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 116u, c.V1);

        prev = c.V1;
        c.V0 = c.V1 & 1024u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 1024, c.V0, prev);
        if (c.V0 != 0)
        {
            c.V0 = mem.ReadU8(c.A1 + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            prev = c.V0;
            c.V0 = (uint)(c.V0 < 38u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 38, c.V0, prev);
            if (c.V0 != 0)
            {
                prev = c.V1;
                c.V0 = c.V1 & 512u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 512, c.V0, prev);
                goto Label_SetBit8;
            }

            prev = c.V1;
            c.V0 = c.V1 & 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 512, c.V0, prev);
            if (c.V0 == 0) goto Label_SetBit16;

            prev = c.S1;
            c.S1 = c.S1 | 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 128, c.S1, prev);
            goto Label_LoadFlagsBase;
        }

        // With bit 1024 clear, a byte at A1+44 below 56 sets bit 8. At 56 or above, the -19468
        // halfword loses bits 4 and 32 before the -19506 halfword is tested.
        c.V0 = mem.ReadU8(c.A1 + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        prev = c.V0;
        c.V0 = (uint)(c.V0 < 56u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 56, c.V0, prev);
        if (c.V0 != 0)
        {
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto Label_SetBit8;
        }

        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        c.V1 = mem.ReadU16(c.V0 - 19468u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 19468u, c.V1);

        prev = c.V1;
        c.V1 = c.V1 & 65499u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65499, c.V1, prev);

        mem.WriteU16(c.V0 - 19468u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19468u, c.V1);

        // Label_State1Far is taken only when -19506 (A0) is below 33 and not below -19558 (A2).
        // Since A2 < A0 already exited, the two must be equal. Example: both at 20 go there, while
        // A0 = 20 with A2 = 30, or A0 = 40, continue below.
        prev = c.A0;
        c.V0 = (uint)(c.A0 < 33u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 4, 33, c.V0, prev);
        if (c.V0 == 0)
        {
            lhs = c.A0;
            rhs = c.A2;
            c.V0 = (uint)(lhs < rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 6, c.V0, lhs, rhs);
        }
        else
        {
            lhs = c.A0;
            rhs = c.A2;
            c.V0 = (uint)(lhs < rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 6, c.V0, lhs, rhs);
            if (c.V0 == 0) goto Label_State1Far;
        }

        // Bit 512 clear in the word at S2+116 sets S1 bit 128. With bit 512 set, bit 32 set gives
        // 512 and bit 32 clear gives 16.
        c.A0 = mem.ReadU32(c.S2 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 116u, c.A0);

        prev = c.A0;
        c.V0 = c.A0 & 512u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 512, c.V0, prev);
        if (c.V0 == 0)
        {
            prev = c.A0;
            c.V0 = c.A0 & 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 32, c.V0, prev);
            goto Label_SetBit128;
        }

        prev = c.A0;
        c.V0 = c.A0 & 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 32, c.V0, prev);
        if (c.V0 != 0) goto Label_SetBit512;

        prev = c.S1;
        c.S1 = c.S1 | 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 16, c.S1, prev);
        goto Label_LoadFlagsBase;

    // Bit 512 of the word at S2+116 set gives S1 bit 16; clear gives bit 128.
    Label_State1Far:
        c.V0 = mem.ReadU32(c.S2 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 116u, c.V0);

        prev = c.V0;
        c.V0 = c.V0 & 512u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, prev);
        if (c.V0 != 0) goto Label_SetBit16;

        prev = c.S1;
        c.S1 = c.S1 | 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 128, c.S1, prev);
        goto Label_LoadFlagsBase;

    // V0 is 2 here, so this tests for state 2; other values move on with V0 = 3.
    Label_StateNot1:
        if (c.V1 != c.V0)
        {
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto Label_StateNot2;
        }

        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // State 2 begins with the same exit to Label_MaskFlags when -19558 is below -19506.
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

        var address16 = c.V0 - 19558u;
        c.V0 = mem.ReadU16(address16);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address16, c.V0);
        var address17 = c.V1 - 19506u;
        c.V1 = mem.ReadU16(address17);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address17, c.V1);

        lhs = c.V0;
        rhs = c.V1;
        c.V0 = (uint)(lhs < rhs ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, lhs, rhs);
        if (c.V0 != 0)
        {
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto Label_MaskFlags;
        }

        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        // When -19506 is 49 or above, func_80014754 is called and its V0 is stored masked by 513
        // (bits 1 and 512) if bit 1024 of the word at S2+116 is set, or by 769 otherwise. There is
        // no +1 and no zero test, and Label_StoreInput still ORs 4 or 36 into S1.
        prev = c.V1;
        c.V0 = (uint)(c.V1 < 49u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 49, c.V0, prev);
        if (c.V0 == 0)
        {
            c.V0 = mem.ReadU32(c.S2 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 116u, c.V0);

            prev = c.V0;
            c.V0 = c.V0 & 1024u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1024, c.V0, prev);
            if (c.V0 != 0)
            {
                c.RA = 0x80107AACu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);

                prev = c.V0;
                c.A2 = c.V0 & 513u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 2, 513, c.A2, prev);
                goto Label_StoreInput;
            }

            c.RA = 0x80107ABCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);

            prev = c.V0;
            c.A2 = c.V0 & 769u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 2, 769, c.A2, prev);
            goto Label_StoreInput;
        }

        // Below 49, bit 512 of that word sets 128, and a byte at A1+44 of 57 or above sets 16.
        // Otherwise the signed words [S2+88] and [S0-22520] decide: bit 1 when [S2+88] is smaller,
        // else bit 2.
        c.V0 = mem.ReadU32(c.S2 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 116u, c.V0);

        prev = c.V0;
        c.V0 = c.V0 & 512u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, prev);
        if (c.V0 != 0) goto Label_SetBit128;

        c.V0 = mem.ReadU8(c.A1 + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        prev = c.V0;
        c.V0 = (uint)(c.V0 < 57u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 57, c.V0, prev);
        if (c.V0 == 0) goto Label_SetBit16;

        // S0-22520 is the same address as A1, so this reads the word at offset 0 of the state
        // block.
        c.V1 = mem.ReadU32(c.S0 - 22520u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 - 22520u, c.V1);
        c.V0 = mem.ReadU32(c.S2 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 88u, c.V0);

        lhs = c.V0;
        rhs = c.V1;
        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
        if (c.V0 != 0) goto Label_SetBit1;

        prev = c.S1;
        c.S1 = c.S1 | 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 2, c.S1, prev);
        goto Label_LoadFlagsBase;

    // V0 is 3: state 3 continues here, and any other state exits to Label_MaskFlags.
    Label_StateNot2:
        if (c.V1 != c.V0)
        {
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto Label_MaskFlags;
        }

        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        // State 3 does nothing further when the -19506 halfword is 49 or above.
        var address18 = c.V0 - 19506u;
        c.V0 = mem.ReadU16(address18);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address18, c.V0);

        prev = c.V0;
        c.V0 = (uint)(c.V0 < 49u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 49, c.V0, prev);
        if (c.V0 == 0)
        {
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto Label_MaskFlags;
        }

        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        // Bit 2048 of the word at S2+116 selects between two ways of clearing bits of the -19468
        // halfword. Both are then split by the sign-extended halfword at -19508.
        c.V0 = mem.ReadU32(c.S2 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 116u, c.V0);

        prev = c.V0;
        c.V0 = c.V0 & 2048u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2048, c.V0, prev);
        if (c.V0 != 0)
        {
            c.A0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            c.V1 = mem.ReadU16(c.A0 - 19468u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 - 19468u, c.V1);
            var address19 = c.V0 - 19508u;
            c.V0 = (uint)(short)mem.ReadU16(address19);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address19, c.V0);

            prev = c.V1;
            // 65371 = 0xFF5B clears bits 4, 32 and 128. A positive -19508 stores that and adds
            // nothing to S1. Zero or less stores it, then stores it again with bit 32 set and ORs
            // 32 into S1.
            c.V1 = c.V1 & 65371u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65371, c.V1, prev);
            if ((int)c.V0 > 0)
            {
                mem.WriteU16(c.A0 - 19468u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 - 19468u, c.V1);
                goto Label_LoadFlagsBase;
            }

            mem.WriteU16(c.A0 - 19468u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 - 19468u, c.V1);

            prev = c.V1;
            c.V0 = c.V1 | 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, 32, c.V0, prev);

            mem.WriteU16(c.A0 - 19468u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 - 19468u, c.V0);
            goto Label_SetBit32;
        }

        // A1 is overwritten with 0x80120000 here, so later code reaches the state block through
        // S0-22520 instead of A1.
        c.A0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);

        c.A1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        c.A0 = mem.ReadU16(c.A1 - 19468u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1 - 19468u, c.A0);
        c.V1 = (uint)(short)mem.ReadU16(c.V0 - 19508u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 19508u, c.V1);

        prev = c.A0;
        // 65375 = 0xFF5F clears bits 32 and 128. A positive -19508 stores that, then overwrites it
        // with the value read into A0 masked by 65372 = 0xFF5C, which also clears bits 1 and 2,
        // and adds nothing to S1.
        c.V0 = c.A0 & 65375u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 65375, c.V0, prev);
        if ((int)c.V1 > 0)
        {
            mem.WriteU16(c.A1 - 19468u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 - 19468u, c.V0);

            prev = c.A0;
            c.V0 = c.A0 & 65372u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 65372, c.V0, prev);

            mem.WriteU16(c.A1 - 19468u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 - 19468u, c.V0);
            goto Label_LoadFlagsBase;
        }

        mem.WriteU16(c.A1 - 19468u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 - 19468u, c.V0);

        // With -19508 at zero or less, bit 1 of func_80014754's V0 decides. If set, 1 + 513 = 514
        // is stored at -19490 through Label_StoreInput. If clear, the signed words are compared,
        // setting S1 bit 1 when [S0-22520] is below [S2+88] and bit 2 otherwise.
        c.RA = 0x80107B94u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014754(c, m);

        prev = c.V0;
        c.A2 = c.V0 & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 2, 1, c.A2, prev);
        if (c.A2 != 0)
        {
            prev = c.A2;
            c.A2 = c.A2 + 513u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 513, c.A2, prev);
            goto Label_StoreInput;
        }

        prev = c.A2;
        c.A2 = c.A2 + 513u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 513, c.A2, prev);

        c.V0 = mem.ReadU32(c.S0 - 22520u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 22520u, c.V0);
        c.V1 = mem.ReadU32(c.S2 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 88u, c.V1);

        lhs = c.V0;
        rhs = c.V1;
        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
        if (c.V0 == 0) goto Label_SetBit2;

    // Shared exits: each ORs one bit into S1 and jumps to Label_LoadFlagsBase, skipping the -19490
    // store.
    Label_SetBit1:
        prev = c.S1;
        c.S1 = c.S1 | 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 1, c.S1, prev);
        goto Label_LoadFlagsBase;

    Label_SetBit2:
        prev = c.S1;
        c.S1 = c.S1 | 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 2, c.S1, prev);
        goto Label_LoadFlagsBase;

    Label_SetBit8:
        prev = c.S1;
        c.S1 = c.S1 | 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 8, c.S1, prev);
        goto Label_LoadFlagsBase;

    Label_SetBit16:
        prev = c.S1;
        c.S1 = c.S1 | 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 16, c.S1, prev);
        goto Label_LoadFlagsBase;

    Label_SetBit32:
        prev = c.S1;
        c.S1 = c.S1 | 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 32, c.S1, prev);
        goto Label_LoadFlagsBase;

    Label_SetBit128:
        prev = c.S1;
        c.S1 = c.S1 | 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 128, c.S1, prev);
        goto Label_LoadFlagsBase;

    Label_SetBit512:
        prev = c.S1;
        c.S1 = c.S1 | 512u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, 512, c.S1, prev);
        goto Label_LoadFlagsBase;

    // Stores A2 at 0x80120000-19490. Bit 1024 of the word at S2+116 picks 36 or 4 for S1; when it
    // is set, it is cleared in memory along with the upper halfword, as in Label_StoreInputEarly.
    Label_StoreInput:
        c.V1 = mem.ReadU32(c.S2 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 116u, c.V1);

        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        mem.WriteU16(c.V0 - 19490u, (ushort)c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.V0 - 19490u, c.A2);

        prev = c.V1;
        c.V0 = c.V1 & 1024u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 1024, c.V0, prev);
        if (c.V0 == 0)
        {
            c.A0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        else
        {
            c.A0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            prev = c.V1;
            c.V0 = c.V1 & 64511u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 64511, c.V0, prev);
            mem.WriteU32(c.S2 + 116u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 116u, c.V0);

            c.A0 = 36u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }

        lhs = c.S1;
        rhs = c.A0;
        c.S1 = lhs | rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(17, 17, 4, c.S1, lhs, rhs);

    // Loads V0 = 0x80120000 for paths that fall or jump here without it; jumps straight to
    // Label_MaskFlags set V0 themselves.
    Label_LoadFlagsBase:
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

    // The -19468 halfword ANDed with S1 is written to -19512, so only bits present in both
    // survive, and the ushort cast keeps the low 16 bits. Example: halfword 0x002D with S1 =
    // 0x0029 gives 0x0029.
    Label_MaskFlags:
        var address20 = c.V0 - 19468u;
        c.V0 = mem.ReadU16(address20);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address20, c.V0);

        c.V1 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

        lhs = c.V0;
        rhs = c.S1;
        c.V0 = lhs & rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, lhs, rhs);

        mem.WriteU16(c.V1 - 19512u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19512u, c.V0);

        // func_80014754 is called once more: if its V0 has none of bits 0 to 6 (mask 127), 8 is
        // stored at -19552, otherwise 0.
        c.RA = 0x80107C30u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014754(c, m);

        prev = c.V0;
        c.A2 = c.V0 & 127u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 2, 127, c.A2, prev);
        if (c.A2 != 0)
        {
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        }
        else
        {
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.A2 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        }

        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU16(c.V0 - 19552u, (ushort)c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.V0 - 19552u, c.A2);

        // Restores RA, S2, S1 and S0 from offsets 28, 24, 20 and 16 and releases 32 bytes, so SP
        // must point at that frame on entry. S1 is reloaded, so the built bit set survives only in
        // the halfword at -19512.
        c.RA = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        prev = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, prev);
    }
}
