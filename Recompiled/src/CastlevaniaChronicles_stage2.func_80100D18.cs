/*
 * Derives a limit of 512, 768 or 1024 from two signed words read from memory, stores it, and then
 * queues background sprites into the ordering table passed in S3. A byte compared with 21 chooses
 * between one GsSortBg call plus func_8010DF3C and a longer path. The longer path uses a second
 * byte (below 2 or not) to pick between func_8004E694 followed by up to two func_8004E480 calls,
 * or GsSortFastBg or func_8010DF3C. Either way, two 16-bit screen coordinates are copied or scaled
 * into sprite records before the final sort call. All state is shared through the CpuContext
 * registers and emulated memory, and every register change is mirrored into Pgxp when CpuTracking
 * is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// Runs as a MIPS routine: arguments and results pass through the CpuContext registers, S3 must
    /// already hold the target passed to every sort call, and the stack frame at SP must already
    /// hold the saved RA and S0–S4 that the closing sequence restores.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100D18_stage2(CpuContext c, IMemory m)
    {
        // The cast assumes the IMemory passed in is always a PSMemory; any other implementation
        // throws InvalidCastException here.
        PSMemory e = (PSMemory)m;
        // Scratch values that keep each instruction's old operands, so the Pgxp calls receive both
        // the old and the new register value.
        uint prev, lhs, rhs;
        long product;

        // 2147876864 is used throughout as the base address for this routine's global variables,
        // with fixed negative offsets added to it.
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        prev = c.V1;
        c.V0 = c.V1 - 22520u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-22520), c.V0, prev);
        // Reads the word 4 bytes past base−22520; its neighbour at base−22520 itself is read
        // later.
        uint address1 = c.V0 + 4u;
        c.V0 = e.ReadU32(address1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
        // Adding 2047 before an arithmetic shift by 11 makes negative values round toward zero,
        // giving a signed divide by 2048; for example, −1 stays −1 without it but becomes 0 with
        // it.
        if ((int)c.V0 < 0)
        {
            prev = c.V0;
            c.V0 = c.V0 + 2047u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2047, c.V0, prev);
        }
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 >> 11);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 11, c.V0, prev);
        prev = c.V0;
        // Tests whether the word at offset 4, divided by 2048, is below 120, meaning below 245760.
        c.V0 = (uint)((int)c.V0 < 120 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 120, c.V0, prev);

        // Set only when the 512 limit has been picked, so the 768/1024 test below is skipped.
        bool limitChosen = false;
        if (c.V0 == 0u)
        {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Only reached when the offset-4 word is small; the 512 limit also needs the word at
            // base−22520 to be below 408×2048.
            c.V0 = e.ReadU32(c.V1 - 22520u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 22520u, c.V0);
            if ((int)c.V0 < 0)
            {
                prev = c.V0;
                c.V0 = c.V0 + 2047u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2047, c.V0, prev);
            }
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 11, c.V0, prev);
            prev = c.V0;
            // When this test fails, control falls into the 768/1024 test below, which reads the
            // same word again from the reloaded base.
            c.V0 = (uint)((int)c.V0 < 408 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 408, c.V0, prev);

            if (c.V0 == 0u)
            {
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // 512 is chosen only when both words are small, e.g. 100000 and 500000 give 48 and
                // 244 after dividing by 2048.
                c.V0 = 512u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                limitChosen = true;
            }
        }

        // Reached when either word was too large for 512; the word at base−22520 decides between
        // 768 and 1024.
        if (!limitChosen)
        {
            uint address2 = c.V0 - 22520u;
            c.V0 = e.ReadU32(address2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
            if ((int)c.V0 < 0)
            {
                prev = c.V0;
                c.V0 = c.V0 + 2047u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2047, c.V0, prev);
            }
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 11, c.V0, prev);
            prev = c.V0;
            // Dividing by 2048 and comparing with 480 means values of 983040 and above get 1024,
            // while smaller values get 768.
            c.V0 = (uint)((int)c.V0 < 480 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 480, c.V0, prev);

            if (c.V0 == 0u)
            {
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 1024u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 768u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }

        // The chosen limit is stored in the word at base−27900 on every path through the code
        // above.
        e.WriteU32(c.V1 - 27900u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27900u, c.V0);

        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // ReadU8 has no Pgxp load form, so the tracked value in register 3 is invalidated instead.
        c.V1 = e.ReadU8(c.V0 - 28026u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 21u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // Any value other than 21 in this byte takes the long path; a value of exactly 21 runs
        // only the GsSortBg path at the end.
        if (c.V1 != c.V0)
        {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = e.ReadU8(c.V0 - 27952u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            prev = c.V0;
            // An unsigned compare, so only byte values 0 and 1 take the func_8004E694 path; 2
            // through 255 take the GsSortFastBg path.
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, prev);

            bool skipFastSort = false;
            // Set only when the tracked word is too large, which also skips the final GsSortFastBg
            // call.
            if (c.V0 == 0u)
            {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint address3 = c.V0 - 5568u;
                // A zero in the word at 0x80130000−5568 selects the GsSortFastBg call; any
                // non-zero value calls func_8010DF3C instead.
                c.V0 = e.ReadU32(address3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address3, c.V0);

                if (c.V0 == 0u)
                {
                    c.A0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    prev = c.A0;
                    c.A0 = c.A0 - 5560u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-5560), c.A0, prev);
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    uint address4 = c.V0 - 28088u;
                    // Both halfwords are copied raw into the record at 0x80130000−5560 at offsets
                    // 12 and 14; only their low 16 bits are stored, so sign extension is not
                    // needed.
                    c.V0 = e.ReadU16(address4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address4, c.V0);
                    uint address5 = c.V1 - 28086u;
                    c.V1 = e.ReadU16(address5);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address5, c.V1);
                    c.A2 = 9u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    // A0 points at the record, A1 takes S3, and A2 = 9 is the third argument to
                    // GsSortFastBg.
                    e.WriteU16(c.A0 + 12u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 12u, c.V0);
                    e.WriteU16(c.A0 + 14u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 14u, c.V1);
                    c.RA = 0x80100F64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // RA is set to the return address before each call so the callee sees the same
                    // link register as a jal would give it.
                    CastlevaniaChronicles_main.GsSortFastBg(c, m);
                    c.V1 = 1717960704u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
                else
                {
                    c.A0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    c.RA = 0x80100F34u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // In this branch A0 is first given the upper half of the record address and
                    // then overwritten by S3, so func_8010DF3C receives only S3.
                    func_8010DF3C(c, m);
                    c.V1 = 1717960704u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }

                prev = c.V1;
                // V1 becomes 1717960704 | 26215; multiplying by it and then taking HI >> 1 divides
                // by 5, as the trace below shows.
                c.V1 = c.V1 | 26215u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 26215, c.V1, prev);
                c.T0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.T0;
                c.T0 = c.T0 - 5560u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)(-5560), c.T0, prev);
                prev = c.T0;
                // A0 points at a second record 16436 bytes into the block at 0x80130000−5560; its
                // fields at 16448 and 16450 are filled below.
                c.A0 = c.T0 + 16436u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 8, 16436, c.A0, prev);
                c.A3 = e.ReadU16(c.V0 - 28086u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V0 - 28086u, c.A3);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                prev = c.A3;
                // Moving the halfword up 16 bits and back down with an arithmetic shift
                // sign-extends it, because ReadU16 returns it without sign.
                c.A3 = c.A3 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, c.A3, prev);
                prev = c.A3;
                c.V0 = (uint)((int)c.A3 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 16, c.V0, prev);
                lhs = c.V0;
                rhs = c.V1;
                // For x = 100 the product is 171798691900, so HI = 40 and 40 >> 1 = 20;
                // subtracting the sign (0) gives 20 = 100/5. For x = −100, HI = −41, >> 1 = −21,
                // and subtracting −1 gives −20.
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = e.ReadU16(c.V0 - 28088u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28088u, c.V1);
                c.A2 = 18u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                prev = c.V1;
                c.V1 = c.V1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, prev);
                prev = c.V1;
                // Adding the sign bit before shifting right by 1 halves toward zero: −5 + 1 = −4,
                // and −4 >> 1 = −2.
                c.V0 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, prev);
                prev = c.V1;
                c.V1 = c.V1 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 31, c.V1, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                prev = c.V0;
                // Field 16448 receives half of the signed halfword at base−28088.
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, prev);
                e.WriteU16(c.T0 + 16448u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0 + 16448u, c.V0);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint address6 = c.V0 - 5568u;
                c.V0 = e.ReadU32(address6);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address6, c.V0);
                prev = c.A3;
                // A3 still holds the shifted halfword from base−28086, so shifting by 31 leaves
                // its sign, −1 or 0, which the divide by 5 uses for rounding.
                c.A3 = (uint)((int)c.A3 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 31, c.A3, prev);
                prev = c.V0;
                // The word at 0x80130000−5568 is non-zero on this path; its arithmetic shift by 8,
                // plus 54, is subtracted from the result of the divide by 5.
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 + 54u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 54, c.V0, prev);
                c.T1 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                prev = c.T1;
                // For example, a halfword of 200 with a word of 2560 gives 40 − (10 + 54) = −24 in
                // field 16450.
                c.V1 = (uint)((int)c.T1 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 9, 1, c.V1, prev);
                lhs = c.V1;
                rhs = c.A3;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 7, c.V1, lhs, rhs);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                // The same record pointer is then sorted by the GsSortFastBg call at the end of
                // this branch, with A1 = S3 and A2 = 18.
                e.WriteU16(c.T0 + 16450u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.T0 + 16450u, c.V1);
            }
            else
            {
                // S1, S2 and S0 are callee-saved, so the record pointer and the two bases stay
                // valid across the calls below; the closing sequence restores their old values
                // from the stack.
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.S1 = c.V0 - 5560u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)(-5560), c.S1, prev);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                // func_8004E694 receives the record, S3, 9 and 4; the coordinate copies at offsets
                // 12 and 14 must be written before this call.
                c.A2 = 9u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.S2 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                c.S0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                c.V0 = e.ReadU16(c.S2 - 28088u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 - 28088u, c.V0);
                c.V1 = e.ReadU16(c.S0 - 28086u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 - 28086u, c.V1);
                c.S4 = 1717960704u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(20, c.S4);
                e.WriteU16(c.S1 + 12u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 12u, c.V0);
                e.WriteU16(c.S1 + 14u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 14u, c.V1);
                c.RA = 0x80100E28u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8004E694(c, m);
                prev = c.S4;
                // S4 is completed to the divide-by-5 multiplier only after the call, and is kept
                // in a saved register for both later multiplies.
                c.S4 = c.S4 | 26215u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(20, 20, 26215, c.S4, prev);
                // Reloading the halfword after the call avoids relying on a caller-saved register
                // that the call may have changed.
                c.T0 = e.ReadU16(c.S0 - 28086u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.S0 - 28086u, c.T0);
                prev = c.S1;
                c.A0 = c.S1 + 16436u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 16436, c.A0, prev);
                prev = c.T0;
                c.T0 = c.T0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 16, c.T0, prev);
                prev = c.T0;
                c.V0 = (uint)((int)c.T0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 16, c.V0, prev);
                lhs = c.V0;
                rhs = c.S4;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 20, c.HI, c.LO, lhs, rhs, true);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.A2 = 18u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V1 = e.ReadU16(c.S2 - 28088u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 - 28088u, c.V1);
                c.A3 = 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                prev = c.V1;
                c.V1 = c.V1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, prev);
                prev = c.V1;
                c.V0 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, prev);
                prev = c.V1;
                c.V1 = c.V1 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 31, c.V1, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, prev);
                prev = c.T0;
                c.T0 = (uint)((int)c.T0 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, 31, c.T0, prev);
                // Field 16448 receives half of the halfword at base−28088, as on the GsSortFastBg
                // path.
                e.WriteU16(c.S1 + 16448u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 16448u, c.V0);
                c.T1 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                prev = c.T1;
                c.V0 = (uint)((int)c.T1 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 1, c.V0, prev);
                lhs = c.V0;
                rhs = c.T0;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 8, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 - 54u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-54), c.V0, prev);
                // Field 16450 becomes (halfword at base−28086)/5 − 54, so 200 gives −14.
                e.WriteU16(c.S1 + 16450u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 16450u, c.V0);
                c.RA = 0x80100E84u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Arguments are the record at S1+16436, S3, 18 and 24.
                CastlevaniaChronicles_main.func_8004E480(c, m);
                c.V1 = 917504u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint address7 = c.V0 - 22520u;
                c.V0 = e.ReadU32(address7);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address7, c.V0);
                prev = c.V1;
                // V1 becomes 917504 | 20479 = 937983, which is one less than 458×2048; a word at
                // base−22520 of 937984 or more skips the rest of this branch.
                c.V1 = c.V1 | 20479u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 20479, c.V1, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs);

                // The skip case only loads 32768 into V0, which is not used afterwards.
                if (c.V1 != 0u)
                {
                    prev = 0u;
                    c.V0 = 32768u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 32768, c.V0, prev);
                    skipFastSort = true;
                }
                else
                {
                    prev = 0u;
                    c.V0 = 32768u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 32768, c.V0, prev);
                    // This load sign-extends directly through the cast to short, unlike the shift
                    // pairs used elsewhere.
                    c.V1 = (uint)(short)e.ReadU16(c.S2 - 28088u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 - 28088u, c.V1);
                    // Both arms advance S1 by 32768; only negative halfwords gain 3, so the shift
                    // by 2 below divides by 4 toward zero (−5 gives −2 rather than −2 via floor).
                    if ((int)c.V1 >= 0)
                    {
                        lhs = c.S1;
                        rhs = c.V0;
                        c.S1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, lhs, rhs);
                    }
                    else
                    {
                        lhs = c.S1;
                        rhs = c.V0;
                        c.S1 = lhs + rhs;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, lhs, rhs);
                        prev = c.V1;
                        c.V1 = c.V1 + 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 3, c.V1, prev);
                    }
                    // S0 now points at a second block at 0x80130000+27312, used as the first
                    // argument to func_8004E480 and as the base of the last sort record.
                    c.S0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    prev = c.S0;
                    c.S0 = c.S0 + 27312u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 27312, c.S0, prev);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    c.A2 = 19u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A3 = 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    prev = c.V1;
                    c.V0 = (uint)((int)c.V1 >> 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, prev);
                    // S1 was advanced by 32768, so these fields sit at 32884 and 32886 past the
                    // block at 0x80130000−5560.
                    e.WriteU16(c.S1 + 116u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 116u, c.V0);
                    c.V0 = 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The second field is set to the fixed value 32 before the call.
                    e.WriteU16(c.S1 + 118u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 118u, c.V0);
                    c.RA = 0x80100EE0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Arguments are S0, S3, 19 and 24.
                    CastlevaniaChronicles_main.func_8004E480(c, m);
                    c.V1 = e.ReadU16(c.S2 - 28088u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 - 28088u, c.V1);
                    prev = c.V1;
                    c.V1 = c.V1 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, prev);
                    prev = c.V1;
                    c.V0 = (uint)((int)c.V1 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.S4;
                    product = (long)(int)lhs * (long)(int)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 20, c.HI, c.LO, lhs, rhs, true);
                    prev = c.S0;
                    c.A0 = c.S0 + 16436u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 16436, c.A0, prev);
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    c.A2 = 31u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    rhs = c.A2;
                    prev = c.V1;
                    // A2 was just set to 31, so this shift takes the sign of the halfword for the
                    // divide-by-5 rounding.
                    c.V1 = (uint)((int)prev >> ((int)rhs & 31));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, (int)rhs & 31, c.V1, prev);
                    c.T1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                    prev = c.T1;
                    c.V0 = (uint)((int)c.T1 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 1, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    // Writes (halfword at base−28088)/5 to S1+16552; for 100 it stores 20.
                    e.WriteU16(c.S1 + 16552u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 16552u, c.V0);
                }
            }

            // Reached after either inner branch unless the large-word test skipped the sort; A0 is
            // the record at +16436 of the chosen block, A1 = S3, and A2 is 18 or 31.
            if (!skipFastSort)
            {
                c.RA = 0x80100FE4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastBg(c, m);
            }
        }
        else
        {
            // The value 21 path: V0 is loaded but not used before the calls.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            prev = c.A0;
            c.A0 = c.A0 + 10876u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 10876, c.A0, prev);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.A2 = 18u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 0x80100DD0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // GsSortBg receives the record at 0x80130000+10876, S3 and 18.
            CastlevaniaChronicles_main.GsSortBg(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.RA = 0x80100DD8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A0 is reset to S3 because the previous call may have changed it.
            func_8010DF3C(c, m);
        }

        // Restores RA and S0–S4 from offsets 36 down to 16, undoing the changes to S0–S4 made
        // above.
        c.RA = e.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S4 = e.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = e.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = e.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = e.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = e.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        prev = c.SP;
        // Popping 40 bytes must match the frame size the caller reserved, or later stack reads
        // will be wrong.
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, prev);
    }
}
