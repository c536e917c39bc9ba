/*
 * Walks a grid of cells and, for each cell whose byte at offset 4 is non-zero, builds a
 * four-vertex packet on the stack and passes it to GsSortPoly. The first argument (A0) is kept in
 * S7 and passed as A1 to every GsSortPoly call. The second argument (A1) is passed to
 * func_80027134, and its byte at offset 2 is then tested. If that call returns -1 or that byte is
 * zero, nothing is drawn. For each drawn cell, func_80028638 turns the cell's two halfwords into
 * an X,Y pair, and a three-byte colour is looked up from one of two tables by the cell byte and
 * the row. All nine saved registers are restored from the 88-byte frame at the single exit.
 */
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010DE5C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast requires the caller to supply a PSMemory; any other IMemory implementation
            // makes this throw InvalidCastException before anything else runs.
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint spBefore = c.SP;
            // Reserves an 88-byte frame. The packet sits at SP+16..SP+39, the two output halfwords
            // that func_80028638 fills are at SP+40 and SP+44, and RA and S0..S7 are saved at
            // SP+48..SP+80.
            c.SP = (uint)(c.SP - 88u);
            // Each guarded Pgxp call mirrors the preceding operation by MIPS register number (29
            // is SP, 31 is RA, 16..23 are S0..S7, 2..7 are V0..A3), passing the result and its
            // inputs; it runs only when CpuTracking is on.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -88, c.SP, spBefore);
            mem.WriteU32((uint)(c.SP + 76u), c.S7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, c.SP + 76, c.S7);
            // S7 holds the first argument across every call below, because the callees are free to
            // overwrite A0..A3.
            c.S7 = (uint)(c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(23, 4, c.S7);
            mem.WriteU32((uint)(c.SP + 48u), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 48, c.S0);
            // S0 holds the second argument only until the row loop starts reusing S0 as the cell
            // pointer; the byte at offset 2 is read before that happens.
            c.S0 = (uint)(c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 5, c.S0);
            // The second argument becomes the only parameter of func_80027134.
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            mem.WriteU32((uint)(c.SP + 80u), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 80, c.RA);
            mem.WriteU32((uint)(c.SP + 72u), c.S6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 72, c.S6);
            mem.WriteU32((uint)(c.SP + 68u), c.S5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 68, c.S5);
            mem.WriteU32((uint)(c.SP + 64u), c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 64, c.S4);
            mem.WriteU32((uint)(c.SP + 60u), c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 60, c.S3);
            mem.WriteU32((uint)(c.SP + 56u), c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 56, c.S2);
            mem.WriteU32((uint)(c.SP + 52u), c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 52, c.S1);
            // RA is given the return address a MIPS jal would have left, in case the callee reads
            // or saves it; control actually comes back through the ordinary C# return.
            c.RA = (uint)(0x8010DE94u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80027134(c, m);
            // Only a result of exactly 0xFFFFFFFF (-1) skips the drawing; every other value,
            // including 0, enters the block.
            c.V1 = (uint)(0xFFFFFFFFu);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            if (c.V0 != c.V1)
            {
            // At this point S0 still points at the second argument, so this reads that argument's
            // byte at offset 2. A value of 0 jumps straight to the epilogue.
            c.V0 = mem.ReadU8((uint)(c.S0 + 2u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            if (c.V0 == 0u) 
            {
            c.S3 = (uint)(0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3);
            } else
            {
            c.S3 = (uint)(0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3);
            // S6 and S5 are built as 0x80110000+9960 and 0x80110000+10004, so the two colour
            // tables start 44 bytes apart. Both registers stay fixed for the whole grid.
            c.V0 = (uint)(0x80110000u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint firstTableHi = c.V0;
            c.S6 = (uint)(c.V0 + 9960u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(22, 2, 9960, c.S6, firstTableHi);
            c.V0 = (uint)(0x80110000u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint secondTableHi = c.V0;
            c.S5 = (uint)(c.V0 + 10004u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(21, 2, 10004, c.S5, secondTableHi);
            // S4 is the byte offset of the current row; it starts at 0 and grows by 202 per row.
            c.S4 = (uint)(c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 19, c.S4);
            // The bytes at SP+19 and SP+23 are written once, outside both loops. Every packet sent
            // to GsSortPoly therefore shares these two values, and only the colour and vertex
            // fields are rewritten per cell.
            c.V0 = (uint)(0x5u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            mem.WriteU8((uint)(c.SP + 19u), (byte)(c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 19, c.V0);
            c.V0 = (uint)(0x28u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            mem.WriteU8((uint)(c.SP + 23u), (byte)(c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 23, c.V0);
            // The outer loop runs once per row with S3 = 0..17, 18 rows in all. It breaks when the
            // incremented S3 reaches 18.
            while (true)
            {
                // Pending interrupts are polled on every row and every cell, so the CPU context
                // can change between iterations.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // Each row starts with S2 (column index) and S1 (byte offset of the cell within
                // the row) at 0.
                c.S2 = (uint)(0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 0, c.S2);
                c.S1 = (uint)(c.S2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 18, c.S1);
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = (uint)(0x80120000u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    uint gridHi = c.V0;
                    // The grid base is 0x80120000 - 21246 = 0x8011AD02. Cell (row r, column k) is
                    // at base + 202*r + 6*k; for example, r=2, k=3 gives base + 404 + 18 = base +
                    // 422.
                    c.V0 = c.V0 - 21246u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -21246, c.V0, gridHi);
                    uint rowOffset = c.S4;
                    uint gridBase = c.V0;
                    c.V0 = rowOffset + gridBase;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 20, 2, c.V0, rowOffset, gridBase);
                    uint rowBase = c.V0;
                    uint cellOffset = c.S1;
                    c.S0 = rowBase + cellOffset;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 2, 17, c.S0, rowBase, cellOffset);
                    // The cell's byte at offset 4 both gates the draw and selects the colour. When
                    // it is zero, only A2 is set and the cell is skipped, with no call made.
                    c.V0 = mem.ReadU8((uint)(c.S0 + 4u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    if (c.V0 == 0u) 
                    {
                        uint spForX = c.SP;
                        c.A2 = (uint)(c.SP + 40u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, 40, c.A2, spForX);
                    } else
                    {
                        uint spForX = c.SP;
                        c.A2 = (uint)(c.SP + 40u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, 40, c.A2, spForX);
                        // func_80028638 is called with A0 = cell halfword 0 ORed with 0x80000, A1
                        // = cell halfword 2, and A2/A3 pointing at SP+40 and SP+44, where the
                        // results are read back afterwards.
                        c.A0 = (uint)(0x80000u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                        uint spForY = c.SP;
                        c.A3 = (uint)(c.SP + 44u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, 44, c.A3, spForY);
                        // Both halfwords are loaded zero-extended through ReadU16, so the OR with
                        // 0x80000 only sets bit 19 above the 16-bit value.
                        c.V0 = mem.ReadU16((uint)(c.S0 + 0u));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 0, c.V0);
                        c.A1 = mem.ReadU16((uint)(c.S0 + 2u));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.S0 + 2, c.A1);
                        uint cellX = c.V0;
                        uint highBits = c.A0;
                        c.A0 = cellX | highBits;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(4, 2, 4, c.A0, cellX, highBits);
                        c.RA = (uint)(0x8010DF14u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80028638(c, m);
                        // The byte at offset 4 is reloaded after the call instead of being kept in
                        // a register, because the callee may overwrite V0.
                        c.V0 = mem.ReadU8((uint)(c.S0 + 4u));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                        uint shade = c.V0;
                        // The colour index is (b >> 1) * 3, computed as a shift followed by
                        // doubled + single. For example, b = 7 gives 3, then 6 + 3 = 9, which is
                        // the fourth three-byte entry. Odd and even b values share an entry, so b
                        // = 6 gives the same index.
                        c.V0 = c.V0 >> 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 1, c.V0, shade);
                        uint halfShade = c.V0;
                        c.V1 = c.V0 << 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, halfShade);
                        uint doubled = c.V1;
                        uint single = c.V0;
                        c.V1 = doubled + single;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, doubled, single);
                        uint row = c.S3;
                        // The signed comparison picks the table by row. Rows 0..8 read from the S6
                        // table and rows 9..17 read from the S5 table, using the same index in
                        // both cases.
                        c.V0 = (int)c.S3 < 9 ? 1u : 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 19, 9, c.V0, row);
                        if (c.V0 == 0u) 
                        {
                            uint unusedIndex = c.V1;
                            uint unusedTable = c.S6;
                            c.V0 = unusedIndex + unusedTable;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 22, c.V0, unusedIndex, unusedTable);
                            uint index0 = c.V1;
                            uint table0 = c.S5;
                            c.V0 = index0 + table0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 21, c.V0, index0, table0);
                            // Entry bytes 0 and 1 of the chosen table go to SP+20 and SP+21. V0 is
                            // left pointing at the entry so that the shared code after the branch
                            // can read byte 2.
                            c.V0 = mem.ReadU8((uint)(c.V0 + 0u));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                            mem.WriteU8((uint)(c.SP + 20u), (byte)(c.V0));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 20, c.V0);
                            uint index1 = c.V1;
                            uint table1 = c.S5;
                            c.V0 = index1 + table1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 21, c.V0, index1, table1);
                            c.V0 = mem.ReadU8((uint)(c.V0 + 1u));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                            mem.WriteU8((uint)(c.SP + 21u), (byte)(c.V0));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 21, c.V0);
                            uint index2 = c.V1;
                            uint table2 = c.S5;
                            c.V0 = index2 + table2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 21, c.V0, index2, table2);
                        } else
                        {
                            // This is the row-below-9 path. It copies entry bytes 0 and 1 from the
                            // S6 table, and byte 2 is read after the branch.
                            uint index0 = c.V1;
                            uint table0 = c.S6;
                            c.V0 = index0 + table0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 22, c.V0, index0, table0);
                            c.V0 = mem.ReadU8((uint)(c.V0 + 0u));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                            mem.WriteU8((uint)(c.SP + 20u), (byte)(c.V0));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 20, c.V0);
                            uint index1 = c.V1;
                            uint table1 = c.S6;
                            c.V0 = index1 + table1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 22, c.V0, index1, table1);
                            c.V0 = mem.ReadU8((uint)(c.V0 + 1u));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                            mem.WriteU8((uint)(c.SP + 21u), (byte)(c.V0));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 21, c.V0);
                            uint index2 = c.V1;
                            uint table2 = c.S6;
                            c.V0 = index2 + table2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 22, c.V0, index2, table2);
                        }
                        // Entry byte 2 completes the triple at SP+20..SP+22, which sits between
                        // the constant bytes at SP+19 and SP+23.
                        c.V0 = mem.ReadU8((uint)(c.V0 + 2u));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                        mem.WriteU8((uint)(c.SP + 22u), (byte)(c.V0));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 22, c.V0);
                        uint spForPoly = c.SP;
                        // The GsSortPoly arguments are A0 = the packet at SP+16, A1 = the first
                        // argument kept in S7, and A2 = 0x10.
                        c.A0 = (uint)(c.SP + 16u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, spForPoly);
                        c.A1 = (uint)(c.S7);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 23, c.A1);
                        c.A2 = (uint)(0x10u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                        // The X and Y written by func_80028638 are read back as 16-bit values, and
                        // the four vertices are derived from them.
                        c.V0 = mem.ReadU16((uint)(c.SP + 40u));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 40, c.V0);
                        c.V1 = mem.ReadU16((uint)(c.SP + 44u));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 44, c.V1);
                        uint left = c.V0;
                        // The vertex halfwords are stored as pairs: (X,Y) at SP+24/26, (X+1,Y) at
                        // SP+28/30, (X,Y+1) at SP+32/34 and (X+1,Y+1) at SP+36/38. With X=10 and
                        // Y=20, the quad's corners are (10,20), (11,20), (10,21) and (11,21).
                        c.A3 = (uint)(c.V0 + 1u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 2, 1, c.A3, left);
                        mem.WriteU16((uint)(c.SP + 26u), (ushort)(c.V1));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 26, c.V1);
                        mem.WriteU16((uint)(c.SP + 30u), (ushort)(c.V1));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 30, c.V1);
                        uint top = c.V1;
                        c.V1 = c.V1 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 1, c.V1, top);
                        mem.WriteU16((uint)(c.SP + 24u), (ushort)(c.V0));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 24, c.V0);
                        mem.WriteU16((uint)(c.SP + 28u), (ushort)(c.A3));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(7, c.SP + 28, c.A3);
                        mem.WriteU16((uint)(c.SP + 32u), (ushort)(c.V0));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 32, c.V0);
                        mem.WriteU16((uint)(c.SP + 34u), (ushort)(c.V1));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 34, c.V1);
                        mem.WriteU16((uint)(c.SP + 36u), (ushort)(c.A3));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(7, c.SP + 36, c.A3);
                        mem.WriteU16((uint)(c.SP + 38u), (ushort)(c.V1));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 38, c.V1);
                        c.RA = (uint)(0x8010DFC8u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        // The packet is reused for the next cell, so whatever GsSortPoly needs
                        // from it has to be taken during this call.
                        CastlevaniaChronicles_main.GsSortPoly(c, m);
                    }
                    uint column = c.S2;
                    // The column count is tested after incrementing, so columns 0..31 are visited,
                    // 32 cells per row. S1 advances by 6 only when another column follows.
                    c.S2 = c.S2 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 1, c.S2, column);
                    uint nextColumn = c.S2;
                    c.V0 = (int)c.S2 < 32 ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 18, 32, c.V0, nextColumn);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    uint cellStep = c.S1;
                    c.S1 = c.S1 + 6u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 6, c.S1, cellStep);
                }
                uint lastCellStep = c.S1;
                // The extra 6 added after the inner loop exits is never read, because S1 is reset
                // to 0 at the top of the next row. Rows being 202 bytes apart rather than 32*6 =
                // 192 comes from S4, not S1.
                c.S1 = c.S1 + 6u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 6, c.S1, lastCellStep);
                uint rowCount = c.S3;
                c.S3 = c.S3 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, 1, c.S3, rowCount);
                uint nextRow = c.S3;
                c.V0 = (int)c.S3 < 18 ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 19, 18, c.V0, nextRow);
                if (c.V0 == 0u) 
                {
                    break;
                }
                uint rowStep = c.S4;
                // S4 moves to the next row's offset. Row r starts 202*r bytes past the grid base,
                // so row 17 begins 3434 bytes in.
                c.S4 = c.S4 + 202u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(20, 20, 202, c.S4, rowStep);
            }
            uint lastRowStep = c.S4;
            // This final +202 happens after the last row and has no effect, because the epilogue
            // reloads S4 from the stack.
            c.S4 = c.S4 + 202u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(20, 20, 202, c.S4, lastRowStep);
            }
            }
            // Both skip paths and the drawing path all reach this restore. It reloads RA and
            // S0..S7 from the same slots the prologue used, so the caller gets its registers back
            // unchanged.
            c.RA = mem.ReadU32((uint)(c.SP + 80u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 80, c.RA);
            c.S7 = mem.ReadU32((uint)(c.SP + 76u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, c.SP + 76, c.S7);
            c.S6 = mem.ReadU32((uint)(c.SP + 72u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 72, c.S6);
            c.S5 = mem.ReadU32((uint)(c.SP + 68u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 68, c.S5);
            c.S4 = mem.ReadU32((uint)(c.SP + 64u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 64, c.S4);
            c.S3 = mem.ReadU32((uint)(c.SP + 60u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 60, c.S3);
            c.S2 = mem.ReadU32((uint)(c.SP + 56u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 56, c.S2);
            c.S1 = mem.ReadU32((uint)(c.SP + 52u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 52, c.S1);
            c.S0 = mem.ReadU32((uint)(c.SP + 48u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 48, c.S0);
            uint spAfter = c.SP;
            // Releases the 88-byte frame, returning SP to the value it had on entry.
            c.SP = c.SP + 88u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 88, c.SP, spAfter);
        }
    }
}
