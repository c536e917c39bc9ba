/*
 * Builds per-record setup in memory addressed from the constant 2148597760, picking one of two
 * sequences from the signed value in A0, then runs a shared tail and restores saved registers. A0
 * of 0 or 1 runs the shorter sequence, which is skipped entirely when a state byte equals 14.
 * Negative A0, or A0 of 2 and above, runs the longer sequence, which adds func_80013A44,
 * func_80028910 and more table passes. The local functions share MIPS-style registers on
 * CpuContext: S0 is the loop index in UpdateCluts, S1/S2 point at 8-byte rows, S3 counts rows and
 * S4 holds the base for row-size reads. Each register or memory change is mirrored to PgxpCpu only
 * when Pgxp.CpuTracking is set, using register numbers such as 2 for V0 and 16 for S0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101684_stage3(CpuContext c, IMemory m)
    {
        // The IMemory argument must be a PSMemory; any other implementation makes this cast throw
        // InvalidCastException.
        PSMemory rdram = (PSMemory)m;
        // Holds a register's value from before an update, so the PGXP call can be given both the
        // old and the new value.
        uint prev;

        // Sets V0 to S0 * 4, the byte offset of the S0-th 4-byte word in a stack table; for
        // example, S0 = 3 gives 12.
        void ShiftIndex()
        {
            uint index = c.S0;
            c.V0 = c.S0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, index);
        }

        // Signed 32x32 multiply of V1 by V0 into a 64-bit product, split into LO (low word) and HI
        // (high word). Callers load both operands with ReadU16, so each is 0..65535 and the
        // product cannot overflow the long.
        void Multiply()
        {
            uint lhs = c.V1;
            uint rhs = c.V0;
            long product = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
        }

        // Walks the first count words of the stack table at SP + tableOffset and compares each
        // with the halfword at S1 + entryOffset. On each match it calls GetClut with A0 = clutX
        // and A1 = clutY, then stores the low 16 bits of its V0 back into that halfword. S0 is
        // reset to 0 here, and S1 is taken from the current row pointer S2.
        void UpdateCluts(uint entryOffset, uint tableOffset, uint clutX, uint clutY, uint returnAddress, short count)
        {
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.S1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
            ShiftIndex();
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                uint stack = c.SP;
                uint offset = c.V0;
                c.V0 = stack + offset;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, stack, offset);
                // The halfword is re-read on every pass, so once a match rewrites it, later table
                // slots are compared against the new value rather than the original one.
                c.V1 = rdram.ReadU16(c.S1 + entryOffset);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + entryOffset, c.V1);
                uint address = c.V0 + tableOffset;
                c.V0 = rdram.ReadU32(address);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
                c.A0 = clutX;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // The zero-extended halfword is compared with the full 32-bit word, so a word
                // matches only if its upper 16 bits are zero.
                if (c.V1 == c.V0)
                {
                    c.A1 = clutY;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = returnAddress;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GetClut(c, m);
                    // Only the low 16 bits of GetClut's result are kept.
                    rdram.WriteU16(c.S1 + entryOffset, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + entryOffset, c.V0);
                }
                uint counter = c.S0;
                c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, counter);
                counter = c.S0;
                // The test comes after the body and S0 starts at 0, so the body runs exactly count
                // times. For count 5 it checks words at offsets 0, 4, 8, 12 and 16 from SP +
                // tableOffset.
                c.V0 = (uint)((int)c.S0 < count ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, count, c.V0, counter);
                if (c.V0 == 0u)
                {
                    break;
                }
                ShiftIndex();
            }
            // Leaves V0 equal to count * 4 on exit, for example 20 when count is 5.
            ShiftIndex();
        }

        // Reads two halfwords at S4 + sizeOffset and S4 + sizeOffset + 2 and multiplies them to
        // get the row total. It then increments S3 and returns whether S3 is still below that
        // total. The sizes are re-read on every call, so the bound follows memory as it is now.
        // For example, sizes 3 and 2 give 6 rows.
        bool NextRow(uint sizeOffset)
        {
            c.V1 = rdram.ReadU16(c.S4 + sizeOffset);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S4 + sizeOffset, c.V1);
            c.V0 = rdram.ReadU16(c.S4 + sizeOffset + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + sizeOffset + 2u, c.V0);
            Multiply();
            uint row = c.S3;
            c.S3 = c.S3 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, row);
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            uint done = c.S3;
            uint total = c.T0;
            // A signed compare, so a total whose low word is negative ends the loop after the
            // current row.
            c.V0 = (uint)((int)done < (int)total ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 8, c.V0, done, total);
            return c.V0 != 0u;
        }

        // Each row is 8 bytes, which is why S2, and through it S1 in UpdateCluts, steps by 8.
        void AdvanceRowPointer()
        {
            uint pointer = c.S2;
            c.S2 = c.S2 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)8, c.S2, pointer);
        }

        // Calls func_80028910 with A0 = S0 + offset, A1 = 4, A2 = 960 and A3 = arg3, setting RA to
        // the given constant first. Offset is signed, so -456 addresses 456 bytes below S0.
        void LoadSprite(short offset, uint arg3, uint returnAddress)
        {
            uint baseAddress = c.S0;
            c.A0 = c.S0 + (uint)offset;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, offset, c.A0, baseAddress);
            c.A1 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 960u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = arg3;
            // A zero arg3 is recorded as a move from register 0 rather than as a constant, so both
            // cases are tracked.
            if (Pgxp.CpuTracking)
            {
                if (arg3 == 0u)
                {
                    PgxpCpu.Move(7, 0, c.A3);
                }
                else
                {
                    PgxpCpu.Const(7, c.A3);
                }
            }
            c.RA = returnAddress;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028910(c, m);
        }

        // Saves T2 at SP+456 and copies the two words at T3+12 and T3+16 to SP+460 and SP+464,
        // before any of the calls below run.
        rdram.WriteU32(c.SP + 456u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 456u, c.T2);
        c.T0 = rdram.ReadU32(c.T3 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3 + 12u, c.T0);
        c.T1 = rdram.ReadU32(c.T3 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T3 + 16u, c.T1);
        rdram.WriteU32(c.SP + 460u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 460u, c.T0);
        rdram.WriteU32(c.SP + 464u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 464u, c.T1);
        // Signed compare of A0 against 2. For example, A0 = 1 takes the shorter sequence, while A0
        // = 5 or A0 = -3 both reach the runCommon block.
        prev = c.A0;
        c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)2, c.V0, prev);

        // runCommon selects the longer sequence. v1Loaded records whether V1 already holds
        // 2147876864, so the tail does not need to load it again.
        bool runCommon = true;
        bool v1Loaded = false;
        if (c.V0 != 0u)
        {
            // Negative A0 leaves runCommon true; this V0 value is overwritten before the runCommon
            // block reads V0.
            if ((int)c.A0 < 0)
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                runCommon = false;
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // When this byte equals 14, the shorter sequence does nothing beyond setting A1,
                // and control goes straight to the tail.
                c.V1 = rdram.ReadU8(c.V0 - 27916u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 14u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.A1 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                }
                else
                {
                    c.A1 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 960u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    // Calls func_80012E1C twice: first with the word at base+10224, A1 4 and A2
                    // 960, then with the word at base+10228, A1 11 and A2 992. Here base means
                    // 2148597760.
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A0 = rdram.ReadU32(c.V0 + 10224u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 10224u, c.A0);
                    c.A3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    c.RA = 2148538064u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80012E1C(c, m);

                    c.A1 = 11u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 992u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A0 = rdram.ReadU32(c.V0 + 10228u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 10228u, c.A0);
                    c.A3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    c.RA = 2148538088u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80012E1C(c, m);

                    // S0 becomes base+26676, which is one 16436-byte stride past base+10240.
                    c.S0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    prev = c.S0;
                    c.S0 = c.S0 + 26676u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)26676, c.S0, prev);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A2 = 11u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A1 = rdram.ReadU32(c.V0 + 10204u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 10204u, c.A1);
                    c.A3 = 992u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    // The word at SP+16 is cleared before each func_80013850 and func_80013A44
                    // call in this function.
                    rdram.WriteU32(c.SP + 16u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                    c.RA = 2148538124u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80013850(c, m);

                    prev = c.S0;
                    // Steps S0 back one stride to base+10240, which is the record this second call
                    // works on.
                    c.S0 = c.S0 - 16436u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-16436), c.S0, prev);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A2 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A1 = rdram.ReadU32(c.V0 + 10200u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 10200u, c.A1);
                    c.A3 = 960u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    rdram.WriteU32(c.SP + 16u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                    c.RA = 2148538156u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80013850(c, m);

                    // The row count is the product of the halfwords at S0+38 and S0+40.
                    c.V1 = rdram.ReadU16(c.S0 + 38u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 38u, c.V1);
                    c.V0 = rdram.ReadU16(c.S0 + 40u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 40u, c.V0);
                    Multiply();
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                    // A product of zero or less skips the row loop, leaving S3 at 0.
                    if ((int)c.T0 <= 0)
                    {
                        c.S3 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                    }
                    else
                    {
                        c.S3 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                        // S4 keeps the record base fixed for NextRow, while S2 walks the rows
                        // starting at that same base.
                        c.S4 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 16, c.S4);
                        c.S2 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 20, c.S2);
                        while (true)
                        {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            // Two table passes per row share the same row halfword at +54, so the
                            // second pass sees any value the first one wrote.
                            UpdateCluts(54u, 24u, 960u, 236u, 2148538236u, 5);
                            UpdateCluts(54u, 48u, 960u, 240u, 2148538300u, 5);
                            if (!NextRow(38u))
                            {
                                break;
                            }
                            AdvanceRowPointer();
                        }
                        // S2 is advanced again after the final row, so N rows leave S2 at base +
                        // 8N.
                        AdvanceRowPointer();
                        c.V1 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // V1 = 2147876864 here lets the tail skip its own load of the same
                        // constant.
                        v1Loaded = true;
                    }
                }
            }
        }

        if (runCommon)
        {
            c.A1 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 960u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Calls func_800131DC with the word at base+10232, A1 4 and A2 960, then calls
            // func_80012E1C with the word at base+10236, A1 9 and A2 976.
            c.A0 = rdram.ReadU32(c.V0 + 10232u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 10232u, c.A0);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2148538388u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_800131DC(c, m);

            c.A1 = 9u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 976u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = rdram.ReadU32(c.V0 + 10236u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 10236u, c.A0);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2148538412u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80012E1C(c, m);

            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            // S0 = base+10240 is the first 16436-byte record; func_80013A44 receives it along with
            // the word at base+10208, A2 4 and A3 960.
            c.S0 = c.V0 + 10240u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)10240, c.S0, prev);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A2 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = rdram.ReadU32(c.V0 + 10208u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 10208u, c.A1);
            c.A3 = 960u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            rdram.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            c.RA = 2148538448u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80013A44(c, m);

            prev = c.S0;
            // The second record, at S0+16436 = base+26676, goes to func_80013850 along with the
            // word at base+10212, A2 9 and A3 976.
            c.A0 = c.S0 + 16436u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)16436, c.A0, prev);
            c.A2 = 9u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = rdram.ReadU32(c.V0 + 10212u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 10212u, c.A1);
            c.A3 = 976u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            rdram.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            c.RA = 2148538476u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80013850(c, m);

            // 16474 = 16436 + 38, so these are the +38 and +40 size fields of the record at
            // base+26676, the same layout the shorter sequence reads.
            c.V1 = rdram.ReadU16(c.S0 + 16474u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 16474u, c.V1);
            c.V0 = rdram.ReadU16(c.S0 + 16476u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 16476u, c.V0);
            Multiply();
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            if ((int)c.T0 <= 0)
            {
                c.S3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
            }
            else
            {
                c.S3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                c.S4 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 16, c.S4);
                c.S2 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 20, c.S2);
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // 16490 = 16436 + 54, the same row field as before. The four tables at SP+72,
                    // SP+200, SP+408 and SP+448 hold 31, 51, 10 and 5 words. All use clutX 976,
                    // and clutY runs from 9 to 12.
                    UpdateCluts(16490u, 72u, 976u, 9u, 2148538556u, 31);
                    UpdateCluts(16490u, 200u, 976u, 10u, 2148538620u, 51);
                    UpdateCluts(16490u, 408u, 976u, 11u, 2148538684u, 10);
                    UpdateCluts(16490u, 448u, 976u, 12u, 2148538748u, 5);
                    if (!NextRow(16474u))
                    {
                        break;
                    }
                    AdvanceRowPointer();
                }
                AdvanceRowPointer();
            }

            // S0 = base+13420, which is the base for the func_80028910 calls below. The first call
            // passes S0 itself with A3 0.
            c.S0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            prev = c.S0;
            c.S0 = c.S0 + 13420u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)13420, c.S0, prev);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 960u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2148538832u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028910(c, m);

            // Offsets are relative to base+13420. For example, 2488 addresses base+15908 and -456
            // addresses base+12964.
            LoadSprite(2488, 230u, 2148538852u);
            LoadSprite(1736, 230u, 2148538872u);
            LoadSprite(1744, 231u, 2148538892u);
            LoadSprite(1056, 0u, 2148538912u);
            LoadSprite(1824, 228u, 2148538932u);
            LoadSprite(1832, 227u, 2148538952u);
            LoadSprite(1072, 0u, 2148538972u);
            LoadSprite(1840, 232u, 2148538992u);
            LoadSprite(-456, 0u, 2148539012u);
            LoadSprite(312, 0u, 2148539032u);
            LoadSprite(1080, 226u, 2148539052u);
            LoadSprite(-448, 0u, 2148539072u);
            LoadSprite(320, 228u, 2148539092u);
            LoadSprite(-440, 0u, 2148539112u);
            LoadSprite(328, 229u, 2148539132u);

            prev = c.S0;
            // S0 returns to base+10240, so the stores below land at base+14490 (halfword 4),
            // base+14484 and base+14485 (zero bytes) and base+14486 (halfword 60).
            c.S0 = c.S0 - 3180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-3180), c.S0, prev);
            c.V0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            rdram.WriteU16(c.S0 + 4250u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 4250u, c.V0);
            c.V0 = 60u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            rdram.WriteU8(c.S0 + 4244u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4244u, 0u);
            rdram.WriteU8(c.S0 + 4245u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4245u, 0u);
            rdram.WriteU16(c.S0 + 4246u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 4246u, c.V0);
        }

        // Both the shorter sequence when the state byte is 14 and the runCommon path reach this
        // point without V1 loaded.
        if (!v1Loaded)
        {
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        // This byte is the record count for the loop below; when it is zero, no records are
        // touched.
        c.V0 = rdram.ReadU8(c.V1 - 27951u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0u)
        {
            c.S3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        }
        else
        {
            c.S3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
            // A1 = 128 goes into bytes +16, +17 and +18 of each record. A2 keeps the constant so
            // the count can be re-read inside the loop. V1 starts at record base+10240.
            c.A1 = 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A3 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            c.A2 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V1 = c.V0 + 10240u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)10240, c.V1, prev);
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                rdram.WriteU8(c.V1 + 16u, (byte)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 16u, c.A1);
                rdram.WriteU8(c.V1 + 17u, (byte)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 17u, c.A1);
                rdram.WriteU8(c.V1 + 18u, (byte)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 18u, c.A1);
                // One flag byte selects both record fields. When it is nonzero, +6 gets 40 and +10
                // gets 192; when it is zero, they get 16 and 232.
                c.A0 = rdram.ReadU8(c.A3 - 28080u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.V0 = 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.A0 == 0u)
                {
                    c.V0 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                rdram.WriteU16(c.V1 + 6u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 6u, c.V0);
                c.V0 = 192u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.A0 == 0u)
                {
                    c.V0 = 232u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                rdram.WriteU16(c.V1 + 10u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 10u, c.V0);
                // The count is re-read on every pass and compared as signed. With a count of 3,
                // records 0, 1 and 2 are written.
                c.V0 = rdram.ReadU8(c.A2 - 27951u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prev = c.S3;
                c.S3 = c.S3 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, prev);
                uint index = c.S3;
                uint limit = c.V0;
                c.V0 = (uint)((int)index < (int)limit ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 2, c.V0, index, limit);
                if (c.V0 == 0u)
                {
                    break;
                }
                prev = c.V1;
                c.V1 = c.V1 + 16436u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16436, c.V1, prev);
            }
            // V1 is stepped once more after the last record, so it ends at base+10240 + 16436 *
            // count.
            prev = c.V1;
            c.V1 = c.V1 + 16436u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16436, c.V1, prev);
        }

        c.A0 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The same flag byte chooses 8 when nonzero, or 4294967280 (stored as -16 in a halfword)
        // when zero.
        c.V1 = rdram.ReadU8(c.V1 - 28080u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        prev = c.V0;
        c.V0 = c.V0 + 10240u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)10240, c.V0, prev);
        if (c.V1 == 0u)
        {
            c.A0 = 4294967280u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        // 16442 = 16436 + 6, so this overwrites the +6 field of the record at base+26676,
        // replacing the value the loop may have stored there.
        rdram.WriteU16(c.V0 + 16442u, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 + 16442u, c.A0);

        // Reloads RA and S0-S4 from SP+472..SP+492, then raises SP by 496.
        c.RA = rdram.ReadU32(c.SP + 492u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 492u, c.RA);
        c.S4 = rdram.ReadU32(c.SP + 488u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 488u, c.S4);
        c.S3 = rdram.ReadU32(c.SP + 484u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 484u, c.S3);
        c.S2 = rdram.ReadU32(c.SP + 480u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 480u, c.S2);
        c.S1 = rdram.ReadU32(c.SP + 476u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 476u, c.S1);
        c.S0 = rdram.ReadU32(c.SP + 472u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 472u, c.S0);
        prev = c.SP;
        c.SP = c.SP + 496u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)496, c.SP, prev);
    }
}
