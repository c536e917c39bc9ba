/*
 * Finishes a copy that moves 16 bytes per step, handing further steps to func_8010AC2C. It then
 * copies a 126-byte table from the fixed address 0x80100C4C to the stack at SP+96, calls
 * func_80028638 with two values read from the S0 record, and queues seven 16x16 sprites through
 * GsSortFastSprite. The sprites come from one 21-byte row, chosen by the byte at S0+9. Each row
 * holds seven 3-byte entries. The first byte of an entry picks a 3-byte texture record at SP+56,
 * and the other two offset the x and y read from SP+224 and SP+228. Loop state sits in S0-S5 so it
 * survives the calls, and the end restores RA and S0-S6 and releases a 264-byte frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
#pragma warning disable CS0164
#pragma warning disable CS0219
#pragma warning disable CS0649

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010AC4C_stage8(CpuContext c, IMemory m)
    {
        // The cast exposes the byte, halfword and unaligned-word helpers used through mem. Callees
        // still receive the original m.
        var mem = (PSMemory)m;
        {
            // V1 is the source cursor and moves by one 16-byte block. When PGXP CPU tracking is
            // on, every step is mirrored with MIPS register numbers (3 is V1, 4 is A0, 29 is SP),
            // and byte or partial-word loads invalidate the tracked register instead.
            uint dzf = c.V1;
            c.V1 = c.V1 + 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 16, c.V1, dzf);
            }
        }
        // V0 holds the source end address. Until V1 reaches it, A0 is advanced as well and control
        // continues in func_8010AC2C with both cursors moved 16 bytes. This routine goes on only
        // once the end is reached.
        if (c.V1 != c.V0)
        {
            {
                uint dzh = c.A0;
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 16, c.A0, dzh);
                }
            }
            func_8010AC2C(c, m);
            return;
        }
        {
            // A0 is advanced on the final pass too, so source and destination stay paired at the
            // same offset.
            uint dzi = c.A0;
            c.A0 = c.A0 + 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, 16, c.A0, dzi);
            }
        }
        // Copies the single trailing byte after the last block. The byte is sign-extended on load,
        // but only its low 8 bits are stored, so the extension has no effect.
        c.T1 = (uint)(sbyte)mem.ReadU8(c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        mem.WriteU8((c.A0), (byte)c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.A0, c.T1);
        }
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        {
            uint dzj = c.V0;
            // The table address is 0x80100000 + 3148 = 0x80100C4C. V1 now points at the start of
            // the 126-byte table instead of the earlier copy's cursor.
            c.V1 = c.V0 + 3148;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 2, 3148, c.V1, dzj);
            }
        }
        {
            uint dzk = c.V1;
            // Tests the low two bits of the source address to choose between whole-word loads and
            // LWL/LWR-style partial loads. For example, an address ending in 0xC4C gives 0x4C & 3
            // = 0, which selects the whole-word path.
            c.V0 = c.V1 & 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 3, (ushort)3, c.V0, dzk);
            }
        }
        if (c.V0 == 0)
        {
            {
                uint dzl = c.SP;
                // The destination is the stack buffer at SP+96. The end pointer V1+112 marks seven
                // 16-byte blocks, and the remaining 14 bytes are copied after the branch.
                c.A0 = c.SP + 96;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 29, 96, c.A0, dzl);
                }
            }
            {
                uint dzq = c.V1;
                c.V0 = c.V1 + 112;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 3, 112, c.V0, dzq);
                }
            }
            // Each pass copies 16 bytes as four words and polls interrupts once. All four loads
            // finish before any store.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.T1 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(9, c.V1, c.T1);
                }
                c.T2 = mem.ReadU32(c.V1 + 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(10, c.V1 + 4, c.T2);
                }
                c.T3 = mem.ReadU32(c.V1 + 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(11, c.V1 + 8, c.T3);
                }
                c.T4 = mem.ReadU32(c.V1 + 12);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(12, c.V1 + 12, c.T4);
                }
                mem.WriteU32((c.A0), c.T1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(9, c.A0, c.T1);
                }
                mem.WriteU32((c.A0 + 4), c.T2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(10, c.A0 + 4, c.T2);
                }
                mem.WriteU32((c.A0 + 8), c.T3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(11, c.A0 + 8, c.T3);
                }
                mem.WriteU32((c.A0 + 12), c.T4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(12, c.A0 + 12, c.T4);
                }
                {
                    uint dzr = c.V1;
                    c.V1 = c.V1 + 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 16, c.V1, dzr);
                    }
                }
                // The exit test comes before the A0 increment, so on the last pass A0 is left one
                // block behind V1.
                if (c.V1 == c.V0)
                {
                    break;
                }
                {
                    uint dzs = c.A0;
                    c.A0 = c.A0 + 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 16, c.A0, dzs);
                    }
                }
            }
            {
                // This catch-up step puts A0 at SP+96+112 = SP+208, lined up with V1 at table+112
                // for the tail copy.
                uint dzt = c.A0;
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 16, c.A0, dzt);
                }
            }
            {
                uint dzu = c.SP;
                // A2 = SP+224 is set on both paths as an argument to func_80028638. The halfword
                // at SP+224 is read later as the base x.
                c.A2 = c.SP + 224;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, 224, c.A2, dzu);
                }
            }
        }
        else
        {
            {
                uint dzl = c.SP;
                c.A0 = c.SP + 96;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 29, 96, c.A0, dzl);
                }
            }
            {
                uint dzq = c.V1;
                c.V0 = c.V1 + 112;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 3, 112, c.V0, dzq);
                }
            }
            while (true)
            {
                Interrupts.Poll(c, m);
                // Each ReadWordLeft/ReadWordRight pair merges bytes into the register's current
                // value, so together the two calls assemble one full word from an address of any
                // alignment.
                c.T1 = mem.ReadWordLeft((c.T1), c.V1 + 3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(9);
                }
                c.T1 = mem.ReadWordRight((c.T1), c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(9);
                }
                c.T2 = mem.ReadWordLeft((c.T2), c.V1 + 7);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(10);
                }
                c.T2 = mem.ReadWordRight((c.T2), c.V1 + 4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(10);
                }
                c.T3 = mem.ReadWordLeft((c.T3), c.V1 + 11);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(11);
                }
                c.T3 = mem.ReadWordRight((c.T3), c.V1 + 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(11);
                }
                c.T4 = mem.ReadWordLeft((c.T4), c.V1 + 15);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(12);
                }
                c.T4 = mem.ReadWordRight((c.T4), c.V1 + 12);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(12);
                }
                // The stores use the same left/right pairing, so the destination need not be
                // word-aligned either.
                mem.WriteWordLeft((c.A0 + 3), c.T1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + 3, c.T1);
                }
                mem.WriteWordRight((c.A0), c.T1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0, c.T1);
                }
                mem.WriteWordLeft((c.A0 + 7), c.T2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + 7, c.T2);
                }
                mem.WriteWordRight((c.A0 + 4), c.T2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + 4, c.T2);
                }
                mem.WriteWordLeft((c.A0 + 11), c.T3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + 11, c.T3);
                }
                mem.WriteWordRight((c.A0 + 8), c.T3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + 8, c.T3);
                }
                mem.WriteWordLeft((c.A0 + 15), c.T4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + 15, c.T4);
                }
                mem.WriteWordRight((c.A0 + 12), c.T4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + 12, c.T4);
                }
                {
                    uint dzm = c.V1;
                    c.V1 = c.V1 + 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 16, c.V1, dzm);
                    }
                }
                if (c.V1 == c.V0)
                {
                    break;
                }
                {
                    uint dzn = c.A0;
                    c.A0 = c.A0 + 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 16, c.A0, dzn);
                    }
                }
            }
            {
                uint dzo = c.A0;
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 16, c.A0, dzo);
                }
            }
            {
                uint dzp = c.SP;
                c.A2 = c.SP + 224;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, 224, c.A2, dzp);
                }
            }
        }
        // The tail copies bytes 112-125 of the table. Bytes 112-123 move as three possibly
        // unaligned words, then bytes 124 and 125 move singly. The total is 126 bytes, which is
        // six rows of 21 bytes.
        c.T1 = mem.ReadWordLeft((c.T1), c.V1 + 3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = mem.ReadWordRight((c.T1), c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = mem.ReadWordLeft((c.T2), c.V1 + 7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = mem.ReadWordRight((c.T2), c.V1 + 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(10);
        }
        c.T3 = mem.ReadWordLeft((c.T3), c.V1 + 11);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(11);
        }
        c.T3 = mem.ReadWordRight((c.T3), c.V1 + 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(11);
        }
        // The byte loads are sign-extended, but only the low byte is written back, so the copied
        // bytes match the source.
        c.T4 = (uint)(sbyte)mem.ReadU8(c.V1 + 12);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(12);
        }
        mem.WriteWordLeft((c.A0 + 3), c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.A0 + 3, c.T1);
        }
        mem.WriteWordRight((c.A0), c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.A0, c.T1);
        }
        mem.WriteWordLeft((c.A0 + 7), c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.A0 + 7, c.T2);
        }
        mem.WriteWordRight((c.A0 + 4), c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.A0 + 4, c.T2);
        }
        mem.WriteWordLeft((c.A0 + 11), c.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.A0 + 11, c.T3);
        }
        mem.WriteWordRight((c.A0 + 8), c.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.A0 + 8, c.T3);
        }
        mem.WriteU8((c.A0 + 12), (byte)c.T4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.A0 + 12, c.T4);
        }
        c.T1 = (uint)(sbyte)mem.ReadU8(c.V1 + 13);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        mem.WriteU8((c.A0 + 13), (byte)c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.A0 + 13, c.T1);
        }
        // The two arguments come from words at S0+88 and S0+92. S0 is still the caller's record
        // pointer here and is reused as a counter only after this call.
        c.A0 = mem.ReadU32(c.S0 + 88);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S0 + 88, c.A0);
        }
        c.A1 = mem.ReadU32(c.S0 + 92);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.S0 + 92, c.A1);
        }
        {
            uint dzv = c.SP;
            // A3 = SP+228 is the second stack address passed along. The halfword there is read
            // later as the base y.
            c.A3 = c.SP + 228;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 29, 228, c.A3, dzv);
            }
        }
        // RA gets the return address that a jump-and-link at this point would leave, before the
        // callee runs as a direct C# call.
        c.RA = 0x8010AD58;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80028638(c, m);
        // The byte at S0+9 selects one of the six 21-byte rows in the copied table.
        c.A1 = mem.ReadU8(c.S0 + 9);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(5);
        }
        {
            uint dzw = c.A1;
            // The comparison is signed, but the loaded byte is 0-255, so it acts as a plain
            // less-than-6 test.
            c.V0 = (int)(c.A1) < 6 ? 1u : 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 5, 6, c.V0, dzw);
            }
            if (c.V0 != 0)
            {
                c.V0 = 64;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                // V0 = 64 is set on both paths. An index of 6 or more falls back to row 0, so for
                // example 9 is treated as 0 and stays inside the 126-byte table.
                c.V0 = 64;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                c.A1 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 0, c.A1);
                }
            }
        }
        // The word at SP+16 starts a struct laid out like GsSPRITE. This first field, the
        // attribute, is written once as 64 and kept for all seven sprites.
        mem.WriteU32((c.SP + 16), c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.SP + 16, c.V0);
        }
        // S4 counts the sprites queued, from 0 up to 7.
        c.S4 = 0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(20, 0, c.S4);
        }
        {
            uint dzx = c.SP;
            c.S3 = c.SP + 96;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(19, 29, 96, c.S3, dzx);
            }
        }
        {
            uint dzy = c.A1;
            // These shift-and-add steps compute S5 = 21 × row index without a multiply: 4a + a =
            // 5a, then 20a, then 21a. For example, row 3 gives 63, so its bytes are at SP+159 to
            // SP+179.
            c.V0 = c.A1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 5, 2, c.V0, dzy);
            }
        }
        {
            uint dzz = c.V0;
            uint eaa = c.A1;
            c.V0 = dzz + eaa;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 5, c.V0, dzz, eaa);
            }
        }
        {
            uint eab = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, eab);
            }
        }
        {
            uint eac = c.V0;
            uint ead = c.A1;
            c.S5 = eac + ead;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(21, 2, 5, c.S5, eac, ead);
            }
        }
        {
            uint eae = c.S5;
            // Three cursors walk the row in steps of 3. S1 is entry byte 0 (offset S5), S2 is
            // entry byte 2 (offset S5+2), and S0 is an offset from 0 that byte 1 is reached
            // through.
            c.S2 = c.S5 + 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(18, 21, 2, c.S2, eae);
            }
        }
        c.S1 = c.S5;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 21, c.S1);
        }
        c.S0 = c.S4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 20, c.S0);
        }
        {
            uint eaf = c.SP;
            // A0 points at the sprite struct at SP+16 for GsSortFastSprite.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, eaf);
            }
        }
        while (true)
        {
            Interrupts.Poll(c, m);
            // A1 passes the caller's S6 unchanged as the ordering-table argument, and A2 = 13 is
            // the priority given to every sprite.
            c.A1 = c.S6;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 22, c.A1);
            }
            c.A2 = 13;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            {
                uint eag = c.S3;
                uint eah = c.S1;
                // V0 and T0 are the addresses of the current entry's byte 0 and byte 2. Both
                // cursors are then advanced by 3 for the next pass.
                c.V0 = eag + eah;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 19, 17, c.V0, eag, eah);
                }
            }
            {
                uint eai = c.S3;
                uint eaj = c.S2;
                c.T0 = eai + eaj;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(8, 19, 18, c.T0, eai, eaj);
                }
            }
            {
                uint eak = c.S2;
                c.S2 = c.S2 + 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(18, 18, 3, c.S2, eak);
                }
            }
            // Entry byte 0, called k here, picks a 3-byte record at SP+56 + 3k. For example, k = 4
            // selects SP+68.
            c.V1 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            {
                uint eal = c.S1;
                c.S1 = c.S1 + 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 17, 3, c.S1, eal);
                }
            }
            {
                uint eam = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 1, c.V0, eam);
                }
            }
            {
                uint ean = c.V0;
                uint eao = c.V1;
                c.V0 = ean + eao;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, c.V0, ean, eao);
                }
            }
            {
                uint eap = c.SP;
                c.V1 = c.SP + 56;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 29, 56, c.V1, eap);
                }
            }
            {
                uint eaq = c.V1;
                uint ear = c.V0;
                c.V1 = eaq + ear;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 3, 2, c.V1, eaq, ear);
                }
            }
            // Record byte 2 becomes the tpage halfword at SP+28.
            c.A3 = mem.ReadU8(c.V1 + 2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(7);
            }
            c.V0 = 992;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // cx = 992 and cy = 8 are rewritten at SP+32 and SP+34 on every pass.
            mem.WriteU16((c.SP + 32), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 32, c.V0);
            }
            c.V0 = 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16((c.SP + 34), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 34, c.V0);
            }
            mem.WriteU16((c.SP + 28), (ushort)c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(7, c.SP + 28, c.A3);
            }
            // Record bytes 0 and 1 become the u and v bytes at SP+30 and SP+31.
            c.V0 = mem.ReadU8(c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            {
                uint eas = c.S4;
                c.S4 = c.S4 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(20, 20, 1, c.S4, eas);
                }
            }
            mem.WriteU8((c.SP + 30), (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            }
            {
                uint eat = c.S5;
                // The byte-1 address is SP+96 + S0 + S5 + 1. For row 3 on the first pass this is
                // SP+96 + 0 + 64 = SP+160, right after byte 0 at SP+159.
                c.V0 = c.S5 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 21, 1, c.V0, eat);
                }
            }
            {
                uint eau = c.S0;
                uint eav = c.V0;
                c.V0 = eau + eav;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 16, 2, c.V0, eau, eav);
                }
            }
            c.V1 = mem.ReadU8(c.V1 + 1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            {
                uint eaw = c.S3;
                uint eax = c.V0;
                c.V0 = eaw + eax;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 19, 2, c.V0, eaw, eax);
                }
            }
            mem.WriteU8((c.SP + 31), (byte)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 31, c.V1);
            }
            c.V1 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            // The halfword is read zero-extended while PGXP records a signed load. Only the low 16
            // bits of the difference are stored, so both readings give the same x.
            c.V0 = mem.ReadU16(c.SP + 224);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.SP + 224, c.V0);
            }
            {
                uint eay = c.S0;
                c.S0 = c.S0 + 3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 16, 3, c.S0, eay);
                }
            }
            {
                uint eaz = c.V0;
                uint eba = c.V1;
                // x = base x − entry byte 1. For example, 100 − 20 stores 80 at SP+20.
                c.V0 = eaz - eba;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 3, c.V0, eaz, eba);
                }
            }
            mem.WriteU16((c.SP + 20), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 20, c.V0);
            }
            // Entry byte 2 is read through T0, which was computed before S2 moved on.
            c.V1 = mem.ReadU8(c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // The width and height at SP+24 and SP+26 are both 16.
            mem.WriteU16((c.SP + 24), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 24, c.V0);
            }
            mem.WriteU16((c.SP + 26), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 26, c.V0);
            }
            c.V0 = mem.ReadU16(c.SP + 228);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.SP + 228, c.V0);
            }
            {
                uint eca = c.V1;
                // y = base y + entry byte 2 − 64. For example, 100 + 80 − 64 = 116, and a byte of
                // 10 gives 46, so bytes below 64 move the sprite up.
                c.V1 = c.V1 - 64;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, -64, c.V1, eca);
                }
            }
            {
                uint ecb = c.V0;
                uint ecc = c.V1;
                c.V0 = ecb + ecc;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, c.V0, ecb, ecc);
                }
            }
            mem.WriteU16((c.SP + 22), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.SP + 22, c.V0);
            }
            c.RA = 0x8010AE38;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // S0-S5 hold all loop state because they are callee-saved MIPS registers and so
            // survive this call. The argument registers do not.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            {
                uint ecd = c.S4;
                // The loop ends after the seventh sprite, once S4 reaches 7 and the whole 21-byte
                // row has been used.
                c.V0 = (int)(c.S4) < 7 ? 1u : 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 20, 7, c.V0, ecd);
                }
            }
            if (c.V0 == 0)
            {
                break;
            }
            {
                uint ecg = c.SP;
                // A0 is reloaded each pass because the call may change it.
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 29, 16, c.A0, ecg);
                }
            }
        }
        {
            uint ece = c.SP;
            // The exit path sets A0 the same way, so A0 leaves with SP+16 whichever path the loop
            // takes.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, 16, c.A0, ece);
            }
        }
        // Restores RA and S6 down to S0 from the save area at SP+232 to SP+260, undoing the use of
        // S0-S5 as loop state.
        c.RA = mem.ReadU32(c.SP + 260);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 260, c.RA);
        }
        c.S6 = mem.ReadU32(c.SP + 256);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(22, c.SP + 256, c.S6);
        }
        c.S5 = mem.ReadU32(c.SP + 252);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 252, c.S5);
        }
        c.S4 = mem.ReadU32(c.SP + 248);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 248, c.S4);
        }
        c.S3 = mem.ReadU32(c.SP + 244);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 244, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 240);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 240, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 236);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 236, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 232);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 232, c.S0);
        }
        {
            uint ecf = c.SP;
            // Releases the 264-byte frame. It holds the copied table at SP+96, the records at
            // SP+56, the sprite struct at SP+16 and the save area.
            c.SP = c.SP + 264;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 264, c.SP, ecf);
            }
        }
    }
}
