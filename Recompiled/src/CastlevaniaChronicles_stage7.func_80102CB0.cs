/*
 * Draws a group of sprites through GsSortFastSprite. It fills one sprite record on the guest stack
 * at SP+16 and submits it again after each change of fields. A 32×16 sprite is centred on the
 * point stored at SP+56/SP+60. Then func_80028638 is called with two words from the record at
 * S3+88/S3+92 and the stack addresses SP+56 and SP+64, and a second 32×16 sprite is drawn relative
 * to the y at SP+64. A loop then stacks up to five 16×16 tiles upward from that sprite, clips the
 * tile that crosses the y at SP+60 and skips tiles lying fully above it. The body needs SP to
 * already point at a 104-byte frame of saved registers, which it releases at the end.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {

        /// <summary>
        /// Inputs arrive through c: V1 picks the first sprite's variant, S3 points at the record
        /// passed to func_80028638, S6 is the list argument for every draw, and the stack slots
        /// SP+56, SP+60 and SP+64 hold coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102CB0_stage7(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            PSMemory pm = (PSMemory)m;
            c.V0 = 2U;
            // Each PgxpCpu call repeats the operation just done in the PGXP precision tracker,
            // naming registers by MIPS number (2 = V0, 4 = A0, 29 = SP, 31 = RA), and runs only
            // while Pgxp.CpuTracking is set.
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // V1 == 0 sets the first sprite's texture coordinates to u = 64, v = 192; otherwise
            // the bytes at SP+30 and SP+31 keep whatever was stored there before entry.
            if (c.V1 == 0U)
            {
                {
                    uint prev = c.SP;
                    // The record at SP+16 is laid out the way GsSortFastSprite reads a sprite:
                    // +4/+6 hold x and y, +8/+10 hold w and h, and +14/+15 hold the u and v bytes.
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                }
                c.V0 = 64U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                pm.WriteU8((uint)(c.SP + 30U), (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                c.V0 = 192U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                pm.WriteU8((uint)(c.SP + 31U), (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                {
                    uint prev = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                }
                // A1 is S6 for every draw in this method, so all sprites are sorted into the same
                // list argument.
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
            }
            else
            {
                uint prev = c.SP;
                c.A0 = c.SP + 16U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
            }
            // A2 is the priority argument: 15 for the two 32×16 sprites and 16 for the tiles drawn
            // in the loop.
            c.A2 = 15U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // S2 is the loop counter. S5, S4 and S1 keep 48, 16 and 32 for reuse: tile u, tile
            // size, and the wide sprites' width.
            c.S2 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            c.S5 = 48U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
            c.S4 = 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            c.S1 = 32U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            // The halfwords at SP+56 (x) and SP+60 (y) give the centre of the first sprite.
            c.V0 = pm.ReadU16((uint)(c.SP + 56U));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56U, c.V0);
            c.V1 = pm.ReadU16((uint)(c.SP + 60U));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60U, c.V1);
            // S0 = 16 serves as the sprite height now and as the second sprite's u later.
            c.S0 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
            pm.WriteU16((uint)(c.SP + 24U), (ushort)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24U, c.S1);
            pm.WriteU16((uint)(c.SP + 26U), (ushort)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26U, c.S0);
            {
                uint prev = c.V0;
                // Subtracting half the size centres the 32×16 sprite. For x = 100 and y = 60 it
                // covers (84, 52) to (116, 68).
                c.V0 = c.V0 - 16U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, prev);
            }
            {
                uint prev = c.V1;
                c.V1 = c.V1 - 8U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, prev);
            }
            pm.WriteU16((uint)(c.SP + 20U), (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20U, c.V0);
            pm.WriteU16((uint)(c.SP + 22U), (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22U, c.V1);
            // RA gets the guest return address that a MIPS jal at this call site would set, so
            // callees see the value they expect.
            c.RA = 2148543836U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            {
                uint prev = c.SP;
                c.A2 = c.SP + 56U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, prev);
            }
            // func_80028638 receives the words at S3+88 and S3+92 in A0/A1, with A2/A3 pointing at
            // SP+56 and SP+64. The halfwords read from those two slots afterwards place the second
            // sprite and the column.
            c.A0 = pm.ReadU32((uint)(c.S3 + 88U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 88U, c.A0);
            c.A1 = pm.ReadU32((uint)(c.S3 + 92U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 92U, c.A1);
            {
                uint prev = c.SP;
                c.A3 = c.SP + 64U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 64, c.A3, prev);
            }
            c.RA = 2148543856U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            {
                uint prev = c.SP;
                c.A0 = c.SP + 16U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
            }
            c.A1 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
            // For the second sprite only v, u, x and y change value; w = 32 and h = 16 are written
            // again unchanged.
            c.V0 = 192U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            pm.WriteU8((uint)(c.SP + 31U), (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
            c.V0 = pm.ReadU16((uint)(c.SP + 56U));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56U, c.V0);
            c.V1 = pm.ReadU16((uint)(c.SP + 64U));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 64U, c.V1);
            c.A2 = 15U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // u comes from S0, which still holds 16.
            pm.WriteU8((uint)(c.SP + 30U), (byte)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.S0);
            pm.WriteU16((uint)(c.SP + 24U), (ushort)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24U, c.S1);
            pm.WriteU16((uint)(c.SP + 26U), (ushort)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26U, c.S0);
            {
                uint prev = c.V0;
                c.V0 = c.V0 - 16U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, prev);
            }
            {
                uint prev = c.V1;
                // y = y2 + 8, where y2 is the value at SP+64, so this sprite spans y2+8 to y2+24
                // and the first loop tile ends exactly at its top edge.
                c.V1 = c.V1 + 8U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 8, c.V1, prev);
            }
            pm.WriteU16((uint)(c.SP + 20U), (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20U, c.V0);
            pm.WriteU16((uint)(c.SP + 22U), (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22U, c.V1);
            c.RA = 2148543916U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // There are five iterations, S2 = 0..4. Each handles one 16×16 tile with top S0 = y2 −
            // 8 − 16·S2 against the limit Y (the word at SP+60). Example: with y2 = 140 and Y =
            // 100, the tops are 132, 116 and 100 (drawn whole), then 84 and 68 (skipped).
            do
            {
                // Gives the runtime one chance per iteration to service pending interrupts, before
                // the iteration's drawing.
                Interrupts.Poll(c, m);
                {
                    uint prev = c.S2;
                    c.V0 = c.S2 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 4, c.V0, prev);
                }
                c.V1 = pm.ReadU32((uint)(c.SP + 64U));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 64U, c.V1);
                c.A0 = pm.ReadU32((uint)(c.SP + 60U));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 60U, c.A0);
                {
                    uint prev1 = c.V1;
                    uint prev2 = c.V0;
                    c.V1 = prev1 - prev2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, prev1, prev2);
                }
                {
                    uint prev = c.V1;
                    c.S0 = c.V1 - 8U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 3, -8, c.S0, prev);
                }
                {
                    uint prev = c.A0;
                    c.V0 = c.A0 - 16U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -16, c.V0, prev);
                }
                {
                    uint prev1 = c.V0;
                    uint prev2 = c.S0;
                    c.V0 = (((int)(prev1) < (int)(prev2))) ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, prev1, prev2);
                }
                bool skipCheck = false;
                // If top <= Y − 16, the tile lies fully above Y. The test below then gives 1, and
                // the recheck after it repeats the same comparison, so nothing is drawn.
                if (c.V0 == 0U)
                {
                    uint prev1 = c.S0;
                    uint prev2 = c.A0;
                    c.V0 = (((int)(prev1) < (int)(prev2))) ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 4, c.V0, prev1, prev2);
                }
                else
                {
                    {
                        uint prev1 = c.S0;
                        uint prev2 = c.A0;
                        c.V0 = (((int)(prev1) < (int)(prev2))) ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 4, c.V0, prev1, prev2);
                    }
                    // When top >= Y the whole tile lies at or below Y. skipCheck jumps to the
                    // full-tile draw with V0 still 0.
                    if (c.V0 == 0U)
                    {
                        uint prev = c.SP;
                        c.A0 = c.SP + 16U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                        skipCheck = true;
                    }
                    else
                    {
                        {
                            // Y − 16 < top < Y: the tile straddles Y, and only its lowest top + 16
                            // − Y rows are drawn, starting at y = Y.
                            uint prev = c.SP;
                            c.A0 = c.SP + 16U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                        }
                        c.A1 = c.S6;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                        c.A2 = 16U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        // Only the low byte of Y is loaded, which is enough because the result is
                        // stored as the one-byte v.
                        c.V1 = pm.ReadU8((uint)(c.SP + 60U));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 4294967232U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        pm.WriteU8((uint)(c.SP + 30U), (byte)(c.S5));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.S5);
                        pm.WriteU16((uint)(c.SP + 24U), (ushort)(c.S4));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 24U, c.S4);
                        {
                            uint prev1 = c.S0;
                            uint prev2 = c.V1;
                            c.V1 = prev1 - prev2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 16, 3, c.V1, prev1, prev2);
                        }
                        {
                            uint prev1 = c.V0;
                            uint prev2 = c.V1;
                            // v = 192 + (Y − top), kept to a byte. For Y = 100 and top = 95: V1 =
                            // −5, V0 = −64 + 5 = −59, stored as 197, which skips the 5 texture
                            // rows above Y.
                            c.V0 = prev1 - prev2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev1, prev2);
                        }
                        pm.WriteU8((uint)(c.SP + 31U), (byte)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                        c.V0 = pm.ReadU16((uint)(c.SP + 56U));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56U, c.V0);
                        c.V1 = pm.ReadU16((uint)(c.SP + 60U));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60U, c.V1);
                        {
                            uint prev = c.V0;
                            c.V0 = c.V0 - 8U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, prev);
                        }
                        pm.WriteU16((uint)(c.SP + 22U), (ushort)(c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22U, c.V1);
                        {
                            uint prev1 = c.S0;
                            uint prev2 = c.V1;
                            c.V1 = prev1 - prev2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 16, 3, c.V1, prev1, prev2);
                        }
                        {
                            uint prev1 = c.V1;
                            uint prev2 = c.A2;
                            c.V1 = prev1 + prev2;
                            // h = top − Y + 16. The same example gives 95 − 100 + 16 = 11 rows; in
                            // this branch the result is always 1..15.
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, prev1, prev2);
                        }
                        pm.WriteU16((uint)(c.SP + 20U), (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                        pm.WriteU16((uint)(c.SP + 26U), (ushort)(c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 26U, c.V1);
                        c.RA = 2148544032U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    }
                }
                // After a partial draw this recheck gives top < Y = 1, so the full tile below is
                // not drawn in addition.
                if (!skipCheck)
                {
                    c.V0 = pm.ReadU32((uint)(c.SP + 60U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 60U, c.V0);
                    uint prev1 = c.S0;
                    uint prev2 = c.V0;
                    c.V0 = (((int)(prev1) < (int)(prev2))) ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, prev1, prev2);
                }
                // Full tile: 16×16 at (x − 8, top) with u = 48, v = 192 and priority 16. Centring
                // on x aligns it with the 32-wide sprites.
                if (c.V0 == 0U)
                {
                    {
                        uint prev = c.SP;
                        c.A0 = c.SP + 16U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    }
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    c.A2 = 16U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.V1 = pm.ReadU16((uint)(c.SP + 56U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56U, c.V1);
                    c.V0 = 192U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    pm.WriteU8((uint)(c.SP + 30U), (byte)(c.S5));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.S5);
                    pm.WriteU8((uint)(c.SP + 31U), (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                    pm.WriteU16((uint)(c.SP + 22U), (ushort)(c.S0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 22U, c.S0);
                    pm.WriteU16((uint)(c.SP + 24U), (ushort)(c.S4));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 24U, c.S4);
                    pm.WriteU16((uint)(c.SP + 26U), (ushort)(c.S4));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 26U, c.S4);
                    {
                        uint prev = c.V1;
                        c.V1 = c.V1 - 8U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, prev);
                    }
                    pm.WriteU16((uint)(c.SP + 20U), (ushort)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20U, c.V1);
                    c.RA = 2148544104U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                }
                // The loop stops once S2 reaches 5. The signed compare mirrors slti.
                c.S2 += 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, c.S2 - 1);
                {
                    uint prev = c.S2;
                    c.V0 = (((int)(c.S2) < 5)) ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 5, c.V0, prev);
                }
            } while (c.V0 != 0U);
            // Restores RA and S0–S6 from SP+72..SP+100 and pops the 104-byte frame, so on entry SP
            // must point at that frame with those slots already filled.
            c.RA = pm.ReadU32((uint)(c.SP + 100U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100U, c.RA);
            c.S6 = pm.ReadU32((uint)(c.SP + 96U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 96U, c.S6);
            c.S5 = pm.ReadU32((uint)(c.SP + 92U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 92U, c.S5);
            c.S4 = pm.ReadU32((uint)(c.SP + 88U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 88U, c.S4);
            c.S3 = pm.ReadU32((uint)(c.SP + 84U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 84U, c.S3);
            c.S2 = pm.ReadU32((uint)(c.SP + 80U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 80U, c.S2);
            c.S1 = pm.ReadU32((uint)(c.SP + 76U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 76U, c.S1);
            c.S0 = pm.ReadU32((uint)(c.SP + 72U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 72U, c.S0);
            {
                uint prev = c.SP;
                c.SP = c.SP + 104U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 104, c.SP, prev);
            }
        }
    }
}
