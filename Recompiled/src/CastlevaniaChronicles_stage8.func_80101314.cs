/*
 * Expands one block of 4-bit pixels into a 32×32 block of 16-bit values by looking up each nibble
 * in a 16-entry halfword table at S1. Each row is mirrored when bit 1 of the halfword at S0 is
 * set. The block is uploaded with LoadImage to a cell at x = 448 + 32·S5, y = 256 + 32·S7. While
 * cells remain, it advances S0, S3, S5 and S7 and passes control to func_801012B0 or
 * func_801012A8. After the last cell it seeds a 3-byte record table at 0x80150000, then either
 * jumps through a table or refreshes halfwords at 0x80130000. On that second path it queues a
 * sprite with GsSortFastSprite and unwinds the 0x290-byte frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>
    /// Takes all inputs from the registers in c and from guest memory, and leaves its results
    /// there. On entry S0, S1, S4, S6, S3, S5, S7 and FP must already hold their cursors and
    /// counters. SP must point at a 0x290-byte frame that holds saved registers at 0x268–0x28C, a
    /// count limit at 0x260, and the rectangle x at 0x10.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101314_stage8(CpuContext c, IMemory m)
    {
        // Every read and write below goes through this PSMemory view. If the IMemory passed in is
        // some other implementation, the cast throws InvalidCastException before any guest state
        // changes.
        var mem = (PSMemory)m;
        // 0x80101314: lhu         $v1, -0x2($s0)
            c.V1 = mem.ReadU16((uint)(c.S0 - 0x2));
            // Each guarded PgxpCpu call reports the step just executed: register numbers, address
            // and value. These calls run only while Pgxp.CpuTracking is on, so the guest logic
            // reads the same with every such line skipped.
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.S0 - 0x2), c.V1); }
        // 0x80101318: addiu       $v0, $zero, 0x10
            c.V0 = 16u;
            // SP+0x10 to 0x16 holds four halfwords used as a rectangle: x, y, width, height. Here
            // width becomes 16 and height 1, x stays as it was on entry, and y is filled from S0-2
            // just before the call.
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // 0x8010131C: sh          $v0, 0x14($sp)
            mem.WriteU16((uint)(c.SP + 0x0014), (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 0x0014), c.V0); }
        // 0x80101320: addiu       $v0, $zero, 0x1
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // 0x80101324: sh          $v0, 0x16($sp)
            mem.WriteU16((uint)(c.SP + 0x0016), (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 0x0016), c.V0); }
        // 0x80101328: srl         $v1, $v1, 6
            {
                // The halfword read from S0-2 is shifted right by 6, i.e. divided by 64, to form
                // the rectangle's y. For example, 0x1C40 (7232) gives 113.
                uint __orig = (uint)(c.V1);
                c.V1 = (uint)((uint)(c.V1) >> (0x6));
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 6, c.V1, __orig); }
            }
        // 0x8010132C: jal         0x800429F8
        // 0x80101330: sh          $v1, 0x12($sp)
            mem.WriteU16((uint)(c.SP + 0x0012), (ushort)(c.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 0x0012), c.V1); }
            // The y store sits in the call's delay slot, so it lands before func_800429F8 runs. A0
            // and A1 reach that call unchanged from entry. RA is given the guest return address so
            // any code that reads it sees the expected value.
            c.RA = 0x80101334;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_800429F8(c, m);

        // DrawSync(0) waits until the GPU has finished its queued work. The conversion loops then
        // start filling the buffer at S4.
        c.A0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        c.RA = 0x8010133C;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.DrawSync(c, m);
        // A2 is the row counter, 0 to 31. A3 tracks 15 + 16·A2, the last byte of the current
        // 16-byte source row, which the mirrored path reads backwards from.
        c.A2 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        c.A3 = 15u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
        while (true)
        {
            // The runtime gets a chance to service pending interrupts once per row here, and once
            // per byte in the inner loop.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // S2 counts source bytes within the row, 0 to 15. T1 = 16·A2 is the row's byte offset
            // in the source at S6. A1 = 32·A2 is the index of the row's first output pixel.
            c.S2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
            {
                uint __orig = c.A2;
                c.T1 = c.A2 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 6, 4, c.T1, __orig); }
            }
            c.T0 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 7, c.T0); }
            {
                uint __orig = c.A2;
                c.A1 = c.A2 << 5;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 6, 5, c.A1, __orig); }
            }
            // Each pass consumes one source byte, which holds two 4-bit pixels, and writes two
            // halfwords. 16 passes produce 32 pixels per row.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // The flag halfword at S0 is reread on every pass. Bit 1 clear selects forward
                // order with the low nibble first; bit 1 set selects the mirrored order.
                c.V0 = mem.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
                {
                    uint __orig = c.V0;
                    c.V0 = c.V0 & 0x2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)2, c.V0, __orig); }
                }
                if (c.V0 == 0u)
                {
                    {
                        uint __lhs = c.T0, __rhs = c.S2;
                        c.V1 = __lhs - __rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 8, 18, c.V1, __lhs, __rhs); }
                    }
                    {
                        // Forward source address: S6 + 16·A2 + S2. For example, A2 = 1 and S2 = 3
                        // read S6+19.
                        uint __lhs = c.S2, __rhs = c.T1;
                        c.V1 = __lhs + __rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 18, 9, c.V1, __lhs, __rhs); }
                    }
                    {
                        uint __lhs = c.S6, __rhs = c.V1;
                        c.V1 = __lhs + __rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 22, 3, c.V1, __lhs, __rhs); }
                    }
                    // The low nibble is taken first, doubled into a byte offset (0 to 30) and
                    // added to S1, which selects one of the 16 halfword entries.
                    c.V0 = mem.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    {
                        uint __orig = c.A1;
                        // Destination: A0 = S4 + 2·A1 = S4 + 64·A2 + 4·S2, so each output row
                        // spans 64 bytes. For example, A2 = 1 and S2 = 3 write S4+76 and S4+78.
                        c.A0 = c.A1 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 5, 1, c.A0, __orig); }
                    }
                    {
                        uint __orig = c.V0;
                        c.V0 = c.V0 & 0xF;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)15, c.V0, __orig); }
                    }
                    {
                        uint __orig = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, __orig); }
                    }
                    {
                        uint __lhs = c.S1, __rhs = c.V0;
                        c.V0 = __lhs + __rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 2, c.V0, __lhs, __rhs); }
                    }
                    uint __address1 = c.V0;
                    c.V0 = mem.ReadU16(__address1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, __address1, c.V0); }
                    {
                        uint __lhs = c.A0, __rhs = c.S4;
                        c.A0 = __lhs + __rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 20, c.A0, __lhs, __rhs); }
                    }
                    // The first pixel of the pair is stored. The same byte is then reread so its
                    // other nibble can supply the second pixel in the shared tail.
                    mem.WriteU16(c.A0, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0, c.V0); }
                    c.V0 = mem.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    {
                        uint __orig = c.V0;
                        c.V0 = c.V0 >> 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 4, c.V0, __orig); }
                    }
                }
                else
                {
                    {
                        // Mirrored source address: S6 + A3 - S2 = S6 + 16·A2 + 15 - S2. For
                        // example, A2 = 1 and S2 = 3 read S6+28, so bytes come from the row's end
                        // toward its start.
                        uint __lhs = c.T0, __rhs = c.S2;
                        c.V1 = __lhs - __rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 8, 18, c.V1, __lhs, __rhs); }
                    }
                    {
                        uint __lhs = c.S6, __rhs = c.V1;
                        c.V1 = __lhs + __rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 22, 3, c.V1, __lhs, __rhs); }
                    }
                    c.V0 = mem.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    {
                        uint __orig = c.A1;
                        c.A0 = c.A1 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 5, 1, c.A0, __orig); }
                    }
                    {
                        uint __orig = c.V0;
                        // In mirrored order the high nibble supplies the first pixel, and the low
                        // nibble the second. Together with the reversed byte order, this reverses
                        // all 32 pixels of the row.
                        c.V0 = c.V0 >> 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 4, c.V0, __orig); }
                    }
                    {
                        uint __orig = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, __orig); }
                    }
                    {
                        uint __lhs = c.S1, __rhs = c.V0;
                        c.V0 = __lhs + __rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 2, c.V0, __lhs, __rhs); }
                    }
                    uint __address2 = c.V0;
                    c.V0 = mem.ReadU16(__address2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, __address2, c.V0); }
                    {
                        uint __lhs = c.A0, __rhs = c.S4;
                        c.A0 = __lhs + __rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 20, c.A0, __lhs, __rhs); }
                    }
                    mem.WriteU16(c.A0, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0, c.V0); }
                    c.V0 = mem.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    {
                        uint __orig = c.V0;
                        c.V0 = c.V0 & 0xF;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)15, c.V0, __orig); }
                    }
                }
                {
                    // Shared tail: whichever nibble is left in V0 is looked up in the S1 table and
                    // stored at A0+2, the second pixel of the pair.
                    uint __orig = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, __orig); }
                }
                {
                    uint __lhs = c.S1, __rhs = c.V0;
                    c.V0 = __lhs + __rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 2, c.V0, __lhs, __rhs); }
                }
                uint __address3 = c.V0;
                c.V0 = mem.ReadU16(__address3);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, __address3, c.V0); }
                mem.WriteU16((uint)(c.A0 + 0x2), (ushort)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.A0 + 0x2), c.V0); }
                {
                    // S2 is compared signed against 16, so the inner loop ends after the sixteenth
                    // byte.
                    uint __orig = c.S2;
                    c.S2 = c.S2 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)1, c.S2, __orig); }
                }
                {
                    uint __orig = c.S2;
                    c.V0 = (uint)((int)c.S2 < 16 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, (short)16, c.V0, __orig); }
                }
                if (c.V0 == 0u)
                {
                    break;
                }
                {
                    // A1 steps by 2 pixels per byte, matching the two halfwords just written.
                    uint __orig = c.A1;
                    c.A1 = c.A1 + 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)2, c.A1, __orig); }
                }
            }
            {
                uint __orig = c.A1;
                c.A1 = c.A1 + 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)2, c.A1, __orig); }
            }
            {
                // Thirty-two rows of 64 bytes fill 2048 bytes at S4, which is one 32×32 block of
                // halfwords.
                uint __orig = c.A2;
                c.A2 = c.A2 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)1, c.A2, __orig); }
            }
            {
                uint __orig = c.A2;
                c.V0 = (uint)((int)c.A2 < 32 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 6, (short)32, c.V0, __orig); }
            }
            if (c.V0 == 0u)
            {
                break;
            }
            {
                // A3 grows with A2 so that it stays equal to 15 + 16·A2 for the mirrored reads.
                uint __orig = c.A3;
                c.A3 = c.A3 + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)16, c.A3, __orig); }
            }
        }
        {
            uint __orig = c.A3;
            c.A3 = c.A3 + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, (short)16, c.A3, __orig); }
        }
        {
            // The rectangle is rebuilt for the upload: x = 32·S5 + 448, y = 32·S7 + 256, width and
            // height 32. For example, S5 = 3 and S7 = 2 place the block at (544, 320). A1 = S4 is
            // the converted buffer.
            uint __orig = c.SP;
            c.A0 = (uint)(c.SP + 0x0010);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, __orig); }
        }
        c.A1 = c.S4;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); }
        {
            uint __orig = c.S5;
            c.V0 = c.S5 << 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 21, 5, c.V0, __orig); }
        }
        {
            uint __orig = c.V0;
            c.V0 = c.V0 + 448u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)448, c.V0, __orig); }
        }
        mem.WriteU16((uint)(c.SP + 0x0010), (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 0x0010), c.V0); }
        {
            uint __orig = c.S7;
            c.V0 = c.S7 << 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 23, 5, c.V0, __orig); }
        }
        {
            uint __orig = c.V0;
            c.V0 = c.V0 + 256u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)256, c.V0, __orig); }
        }
        c.T2 = 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
        mem.WriteU16((uint)(c.SP + 0x0012), (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 0x0012), c.V0); }
        mem.WriteU16((uint)(c.SP + 0x0014), (ushort)(c.T2));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(10, (uint)(c.SP + 0x0014), c.T2); }
        mem.WriteU16((uint)(c.SP + 0x0016), (ushort)(c.T2));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(10, (uint)(c.SP + 0x0016), c.T2); }
        c.RA = 0x80101430;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // LoadImage copies the 32×32 block from S4 into the rectangle. DrawSync(0) then waits for
        // it to complete, so the next block can reuse the buffer.
        CastlevaniaChronicles_main.LoadImage(c, m);
        c.A0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        c.RA = 0x80101438;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.DrawSync(c, m);
        {
            // S0 moves to the next 8-byte entry, which also moves the y source at S0-2. S5 counts
            // cells across; 8 cells of 32 pixels cover x from 448 to 703.
            uint __orig = c.S0;
            c.S0 = c.S0 + 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)8, c.S0, __orig); }
        }
        {
            uint __orig = c.S5;
            c.S5 = c.S5 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, (short)1, c.S5, __orig); }
        }
        {
            uint __orig = c.S5;
            c.V0 = (uint)((int)c.S5 < 8 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 21, (short)8, c.V0, __orig); }
        }
        // While S5 < 8, S3 advances by 8 and func_801012B0 takes over. This method returns right
        // after, so nothing below runs on that path.
        if (c.V0 != 0u)
        {
            {
                uint __orig = c.S3;
                c.S3 = c.S3 + 8u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)8, c.S3, __orig); }
            }
            func_801012B0(c, m);
            return;
        }
        {
            // A row of cells is finished: S3 still advances by 8, and S7 moves to the next row of
            // cells.
            uint __orig = c.S3;
            c.S3 = c.S3 + 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)8, c.S3, __orig); }
        }
        {
            uint __orig = c.S7;
            c.S7 = c.S7 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 23, (short)1, c.S7, __orig); }
        }
        {
            uint __orig = c.S7;
            // While S7 < 7, S3 gains 960 before func_801012A8 takes over. Counting only this
            // method's steps, a full row of 8 cells moves S3 by 8·8 + 960 = 1024.
            c.V0 = (uint)((int)c.S7 < 7 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 23, (short)7, c.V0, __orig); }
        }
        if (c.V0 != 0u)
        {
            {
                uint __orig = c.S3;
                c.S3 = c.S3 + 960u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)960, c.S3, __orig); }
            }
            func_801012A8(c, m);
            return;
        }
        {
            uint __orig = c.S3;
            c.S3 = c.S3 + 960u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)960, c.S3, __orig); }
        }
        {
            uint __orig = c.SP;
            c.A0 = (uint)(c.SP + 0x0010);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, __orig); }
        }
        // After all rows, S3 restarts at 0x80150000 as the record table base. S2 = 0x1FFF serves
        // as a down-counter for the seeding loop.
        c.S3 = 0x80150000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(19, c.S3); }
        c.S2 = 0x1FFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // The word at 0x80060000 - 0x6DA4 is passed as A1. The same word is loaded into S4 later,
        // where it serves as the halfword source for the record updates.
        c.A1 = mem.ReadU32((uint)(c.V0 - 0x6DA4));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.V0 - 0x6DA4), c.A1); }
        c.V0 = 448u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16((uint)(c.SP + 0x0010), (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 0x0010), c.V0); }
        c.V0 = 256u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16((uint)(c.SP + 0x0012), (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 0x0012), c.V0); }
        mem.WriteU16((uint)(c.SP + 0x0014), (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 0x0014), c.V0); }
        mem.WriteU16((uint)(c.SP + 0x0016), (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 0x0016), c.V0); }
        c.RA = 0x8010148C;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // func_800429F8 runs twice on the rectangle (448, 256, 256, 256): first with that word in
        // A1, then with 0x80130000. 0x80130000 is the halfword area that the record loop rewrites
        // and LoadImage later uploads.
        CastlevaniaChronicles_main.func_800429F8(c, m);
        {
            uint __orig = c.SP;
            c.A0 = (uint)(c.SP + 0x0010);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, __orig); }
        }
        c.A1 = 0x80130000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        c.RA = 0x80101498;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_800429F8(c, m);
        c.A0 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.V1 = 0x80120000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V0 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU32((uint)(c.V1 - 0x7848), c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.V1 - 0x7848), c.V0); }
        // The seeding loop writes 8192 times, as S2 runs from 8191 down to 0 and the loop exits at
        // -1. It sets the first byte of each 3-byte record to 1 and leaves the other two bytes
        // alone. The last record starts at 0x80150000 + 3·8191 = 0x80155FFD.
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            mem.WriteU8(c.S3, (byte)(c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3, c.A0); }
            {
                uint __orig = c.S2;
                c.S2 = c.S2 - 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)(-1), c.S2, __orig); }
            }
            if ((int)c.S2 < 0)
            {
                break;
            }
            {
                uint __orig = c.S3;
                c.S3 = c.S3 + 3u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)3, c.S3, __orig); }
            }
        }
        {
            uint __orig = c.S3;
            c.S3 = c.S3 + 3u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)3, c.S3, __orig); }
        }
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // If either of the two low bits of the word at 0x80060000 - 0x6D08 is set, V0 = 0x02000000
        // and control skips straight to the sprite setup.
        c.V1 = mem.ReadU32((uint)(c.V0 - 0x6D08));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.V0 - 0x6D08), c.V1); }
        {
            uint __orig = c.V1;
            c.V0 = c.V1 & 0x3;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)3, c.V0, __orig); }
        }
        if (c.V0 != 0u)
        {
            c.V0 = 0x02000000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            c.V0 = 0x02000000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            {
                uint __orig = c.V1;
                // With both low bits clear, the value is reduced to its low 5 bits and compared
                // unsigned against 29 to choose the table branch.
                c.V1 = c.V1 & 0x1F;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)31, c.V1, __orig); }
            }
            {
                uint __orig = c.V1;
                c.V0 = (uint)(c.V1 < 29u ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, (ushort)29, c.V0, __orig); }
            }
            if (c.V0 == 0u)
            {
                c.V0 = 0x80100000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                // Table entry address: 0x80100004 + 4·V1. For example, V1 = 8 reads the word at
                // 0x80100024. Dispatcher.Call runs the code at that word, and the method returns
                // straight after it, so neither the sprite nor the register restore happens here
                // on that path.
                c.V0 = 0x80100000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                {
                    uint __orig = c.V0;
                    c.V0 = c.V0 + 4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)4, c.V0, __orig); }
                }
                {
                    uint __orig = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, __orig); }
                }
                {
                    uint __lhs = c.V1, __rhs = c.V0;
                    c.V1 = __lhs + __rhs;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, __lhs, __rhs); }
                }
                c.V0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                Dispatcher.Call(c, m, c.V0);
                return;
            }
            {
                // S3 = 0x80150000 + 3·FP points at record number FP. S2 counts from FP up to the
                // signed limit at SP+0x260, and S4 holds the halfword source. When FP is not below
                // the limit, no record is touched.
                uint __orig = c.FP;
                c.V0 = c.FP << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 30, 1, c.V0, __orig); }
            }
            {
                uint __lhs = c.V0, __rhs = c.FP;
                c.V0 = __lhs + __rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 30, c.V0, __lhs, __rhs); }
            }
            c.T2 = 0x80150000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
            {
                uint __lhs = c.T2, __rhs = c.V0;
                c.S3 = __lhs + __rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(19, 10, 2, c.S3, __lhs, __rhs); }
            }
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.S2 = c.FP;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 30, c.S2); }
            c.T2 = mem.ReadU32((uint)(c.SP + 0x260));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, (uint)(c.SP + 0x260), c.T2); }
            c.S4 = mem.ReadU32((uint)(c.V0 - 0x6DA4));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, (uint)(c.V0 - 0x6DA4), c.S4); }
            {
                uint __lhs = c.S2, __rhs = c.T2;
                c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 18, 10, c.V0, __lhs, __rhs); }
            }
            // Both branches set S1 = S3+2. The loop keeps that relation, because S3 and S1 each
            // advance by 3 per record.
            if (c.V0 == 0u)
            {
                {
                    uint __orig = c.S3;
                    c.S1 = c.S3 + 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 19, (short)2, c.S1, __orig); }
                }
            }
            else
            {
                {
                    uint __orig = c.S3;
                    c.S1 = c.S3 + 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 19, (short)2, c.S1, __orig); }
                }
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // Byte 0 of the record is a countdown. Because it is stored back as a byte, a
                    // count of 0 wraps to 255.
                    c.V0 = mem.ReadU8(c.S3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    c.T2 = 0x80130000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
                    {
                        uint __orig = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, __orig); }
                    }
                    mem.WriteU8(c.S3, (byte)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3, c.V0); }
                    // Bytes at S3+2 (high) and S3+1 (low) form a 16-bit index, which is doubled
                    // into a byte offset. For example, low 0x10 and high 0x02 give index 528 and
                    // offset 0x420.
                    c.V0 = mem.ReadU8(c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    c.V1 = mem.ReadU8((uint)(c.S1 - 0x1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    {
                        uint __orig = c.V0;
                        c.V0 = c.V0 << 8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, __orig); }
                    }
                    {
                        uint __lhs = c.V0, __rhs = c.V1;
                        c.V0 = __lhs + __rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __lhs, __rhs); }
                    }
                    {
                        uint __orig = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, __orig); }
                    }
                    {
                        uint __lhs = c.V0, __rhs = c.T2;
                        c.V0 = __lhs + __rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 10, c.V0, __lhs, __rhs); }
                    }
                    // The entry at 0x80130000 + offset is copied 0x400 bytes higher. The entry
                    // itself is then reloaded from S4 + offset. For example, offset 0x420 copies
                    // 0x80130420 to 0x80130820.
                    c.V1 = mem.ReadU16(c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0, c.V1); }
                    mem.WriteU16((uint)(c.V0 + 0x400), (ushort)(c.V1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.V0 + 0x400), c.V1); }
                    c.V0 = mem.ReadU8(c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    c.V1 = mem.ReadU8((uint)(c.S1 - 0x1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    {
                        uint __orig = c.V0;
                        c.V0 = c.V0 << 8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, __orig); }
                    }
                    {
                        uint __lhs = c.V0, __rhs = c.V1;
                        c.V0 = __lhs + __rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __lhs, __rhs); }
                    }
                    {
                        uint __orig = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, __orig); }
                    }
                    {
                        uint __lhs = c.V0, __rhs = c.S4;
                        c.V1 = __lhs + __rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 20, c.V1, __lhs, __rhs); }
                    }
                    uint __address4 = c.V1;
                    c.V1 = mem.ReadU16(__address4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, __address4, c.V1); }
                    {
                        uint __lhs = c.V0, __rhs = c.T2;
                        c.V0 = __lhs + __rhs;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 10, c.V0, __lhs, __rhs); }
                    }
                    mem.WriteU16(c.V0, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0, c.V1); }
                    c.V0 = mem.ReadU8(c.S3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    // When the countdown has just reached zero, the upper copy is replaced with
                    // the halfword at S4 + offset + 0x400, and the record is reseeded.
                    if (c.V0 == 0u)
                    {
                        c.V0 = mem.ReadU8(c.S1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        c.V1 = mem.ReadU8((uint)(c.S1 - 0x1));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        {
                            uint __orig = c.V0;
                            c.V0 = c.V0 << 8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, __orig); }
                        }
                        {
                            uint __lhs = c.V0, __rhs = c.V1;
                            c.V0 = __lhs + __rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __lhs, __rhs); }
                        }
                        {
                            uint __orig = c.V0;
                            c.V0 = c.V0 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, __orig); }
                        }
                        {
                            uint __lhs = c.V0, __rhs = c.S4;
                            c.V1 = __lhs + __rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 20, c.V1, __lhs, __rhs); }
                        }
                        uint __address5 = (uint)(c.V1 + 0x400);
                        c.V1 = mem.ReadU16(__address5);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, __address5, c.V1); }
                        {
                            uint __lhs = c.V0, __rhs = c.T2;
                            c.V0 = __lhs + __rhs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 10, c.V0, __lhs, __rhs); }
                        }
                        mem.WriteU16((uint)(c.V0 + 0x400), (ushort)(c.V1));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.V0 + 0x400), c.V1); }
                        c.RA = 0x80101618;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // func_80014754 is called twice. The first result is kept in S0. The
                        // second result's low 4 bits plus 16 become the new countdown, in the
                        // range 16 to 31; for example, a result of 0x3A gives 26.
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                        c.RA = 0x80101620;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        {
                            uint __orig = c.V0;
                            c.V0 = c.V0 & 0xF;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)15, c.V0, __orig); }
                        }
                        {
                            uint __orig = c.V0;
                            c.V0 = c.V0 + 16u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)16, c.V0, __orig); }
                        }
                        mem.WriteU8(c.S3, (byte)(c.V0));
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3, c.V0); }
                        {
                            uint __orig = c.S0;
                            // Bits 8 to 15 of S0 go to byte S3+1, and its low byte goes to byte
                            // S3+2. Since the read treats S3+2 as the high byte, S0 = 0x0123 leads
                            // to index 0x2301 on the next read.
                            c.V0 = c.S0 >> 8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 16, 8, c.V0, __orig); }
                        }
                        mem.WriteU8((uint)(c.S1 - 0x1), (byte)(c.V0));
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.S1 - 0x1), c.V0); }
                        mem.WriteU8(c.S1, (byte)(c.S0));
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1, c.S0); }
                    }
                    {
                        uint __orig = c.S3;
                        c.S3 = c.S3 + 3u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)3, c.S3, __orig); }
                    }
                    // Every processed record's high index byte then gains 2, which moves the index
                    // by 512 and wraps within the byte. For example, 0x02 becomes 0x04.
                    c.V0 = mem.ReadU8(c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    {
                        uint __orig = c.S2;
                        c.S2 = c.S2 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)1, c.S2, __orig); }
                    }
                    {
                        uint __orig = c.V0;
                        c.V0 = c.V0 + 2u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)2, c.V0, __orig); }
                    }
                    mem.WriteU8(c.S1, (byte)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1, c.V0); }
                    // The limit is reread from SP+0x260 on every pass, and the loop stops once S2,
                    // compared signed, is no longer below it.
                    c.T2 = mem.ReadU32((uint)(c.SP + 0x260));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, (uint)(c.SP + 0x260), c.T2); }
                    {
                        uint __lhs = c.S2, __rhs = c.T2;
                        c.V0 = (uint)((int)__lhs < (int)__rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 18, 10, c.V0, __lhs, __rhs); }
                    }
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    {
                        uint __orig = c.S1;
                        c.S1 = c.S1 + 3u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)3, c.S1, __orig); }
                    }
                }
                {
                    uint __orig = c.S1;
                    c.S1 = c.S1 + 3u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)3, c.S1, __orig); }
                }
            }
            {
                // The rectangle goes back to (448, 256, 256, 256), and LoadImage uploads the area
                // at 0x80130000 that the loop just updated.
                uint __orig = c.SP;
                c.A0 = (uint)(c.SP + 0x0010);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, __orig); }
            }
            c.A1 = 0x80130000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            c.V0 = 448u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU16((uint)(c.SP + 0x0010), (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 0x0010), c.V0); }
            c.V0 = 256u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU16((uint)(c.SP + 0x0012), (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 0x0012), c.V0); }
            mem.WriteU16((uint)(c.SP + 0x0014), (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 0x0014), c.V0); }
            mem.WriteU16((uint)(c.SP + 0x0016), (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 0x0016), c.V0); }
            c.RA = 0x80101684;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.LoadImage(c, m);
            c.V0 = 0x02000000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        {
            uint __orig = c.V0;
            // On both paths that reach this point, the sprite's attribute word becomes 0x02000040
            // and is stored at SP+0x238.
            c.V0 = c.V0 | 0x40;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)64, c.V0, __orig); }
        }
        // The sprite's y is 8 when the byte at 0x80060000 - 0x6DB0 is nonzero, and 16 when it is
        // zero. In both cases x is 0.
        c.A2 = 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        mem.WriteU32((uint)(c.SP + 0x238), c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.SP + 0x238), c.V0); }
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // The halfword 23 at SP+0x244 and the two zero bytes after it complete the sprite fields
        // at 0x238–0x247, along with the width and height stored below.
        c.V1 = mem.ReadU8((uint)(c.V0 - 0x6DB0));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.V0 = 23u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16((uint)(c.SP + 0x244), (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 0x244), c.V0); }
        mem.WriteU8((uint)(c.SP + 0x246), (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 0x246), 0u); }
        mem.WriteU8((uint)(c.SP + 0x247), (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 0x247), 0u); }
        if (c.V1 != 0u)
        {
            mem.WriteU16((uint)(c.SP + 0x23C), (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.SP + 0x23C), 0u); }
        }
        else
        {
            mem.WriteU16((uint)(c.SP + 0x23C), (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.SP + 0x23C), 0u); }
            c.A2 = 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        }
        {
            uint __orig = c.SP;
            // GsSortFastSprite receives three arguments: A0 = the sprite record at SP+0x238, A1 =
            // the word just above this frame at SP+0x290, used as the ordering table, and A2 = 31
            // as the priority.
            c.A0 = (uint)(c.SP + 0x238);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)568, c.A0, __orig); }
        }
        c.A1 = mem.ReadU32((uint)(c.SP + 0x290));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 0x290), c.A1); }
        c.V0 = 255u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16((uint)(c.SP + 0x240), (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 0x240), c.V0); }
        c.V0 = 240u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Width 255 and height 240 are stored. The y chosen above lands at SP+0x23E before A2 is
        // reused for the priority.
        mem.WriteU16((uint)(c.SP + 0x23E), (ushort)(c.A2));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, (uint)(c.SP + 0x23E), c.A2); }
        c.A2 = 31u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        mem.WriteU16((uint)(c.SP + 0x242), (ushort)(c.V0));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 0x242), c.V0); }
        c.RA = 0x801016DC;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // The saved RA, FP and S7 to S0 are reloaded from SP+0x268 to 0x28C. SP then rises by
        // 0x290, releasing the frame that had to exist on entry.
        c.RA = mem.ReadU32((uint)(c.SP + 0x28C));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (uint)(c.SP + 0x28C), c.RA); }
        c.FP = mem.ReadU32((uint)(c.SP + 0x288));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, (uint)(c.SP + 0x288), c.FP); }
        c.S7 = mem.ReadU32((uint)(c.SP + 0x284));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, (uint)(c.SP + 0x284), c.S7); }
        c.S6 = mem.ReadU32((uint)(c.SP + 0x280));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, (uint)(c.SP + 0x280), c.S6); }
        c.S5 = mem.ReadU32((uint)(c.SP + 0x27C));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, (uint)(c.SP + 0x27C), c.S5); }
        c.S4 = mem.ReadU32((uint)(c.SP + 0x278));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, (uint)(c.SP + 0x278), c.S4); }
        c.S3 = mem.ReadU32((uint)(c.SP + 0x274));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, (uint)(c.SP + 0x274), c.S3); }
        c.S2 = mem.ReadU32((uint)(c.SP + 0x270));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (uint)(c.SP + 0x270), c.S2); }
        c.S1 = mem.ReadU32((uint)(c.SP + 0x26C));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (uint)(c.SP + 0x26C), c.S1); }
        c.S0 = mem.ReadU32((uint)(c.SP + 0x268));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (uint)(c.SP + 0x268), c.S0); }
        {
            uint __orig = c.SP;
            c.SP = (uint)(c.SP + 0x290);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(0x290), c.SP, __orig); }
        }
    }
}
