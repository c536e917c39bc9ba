/*
 * Builds a sprite record on the stack and queues a horizontal strip of 16-by-24 sprite pieces
 * through the main module's sort calls, placed from an object record passed in A1. The words at
 * that record's offsets 88 and 92 go to func_80028638 together with two stack slots, and those
 * slots are then read back as base x and y. Two globals choose a byte triple and the texture
 * offsets for the record, and the signed byte at record offset 10 chooses between a
 * GsSortFlipSprite path and a GsSortFastSprite path. Each path draws a run of pieces in a loop,
 * sized from the byte at offset 8, and then one end piece.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage5 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103B38(CpuContext c, IMemory m) {
            // Only the PSMemory view is used for loads and stores here; the original interface m
            // is what gets passed on to every callee.
            PSMemory memory = (PSMemory)m;
            {
                uint t0 = c.SP;
                // Opens a 96-byte frame: SP+16 to SP+52 hold the sprite record handed to the sort
                // calls, SP+56 and SP+60 are the two output slots for func_80028638, and SP+64 to
                // SP+88 hold the saved registers.
                c.SP = (uint)((int)c.SP + -96);
                // Each "if (Pgxp.CpuTracking)" line passes the operation just done to the PGXP
                // tracker, using MIPS register numbers (29 is SP, 31 is RA, 16 to 21 are S0 to S5,
                // 0 is the zero register); the values it receives are already computed.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)((int)(c.SP - t0)), c.SP, t0);
            }
            memory.WriteU32(c.SP + 84, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 84, c.S5);
            // The first argument moves into callee-saved S5 because A0 is overwritten before every
            // call; S5 is later copied into A1 for each sort call.
            c.S5 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
            memory.WriteU32(c.SP + 72, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72, c.S2);
            // S2 keeps the object record pointer across all calls; offsets 8, 10, 88 and 92 of it
            // are read below.
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            {
                uint t1 = c.SP;
                // A2 and A3 (set at 47) point at the stack slots SP+56 and SP+60, the third and
                // fourth arguments of func_80028638.
                c.A2 = (uint)((int)c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)56, c.A2, t1);
            }
            memory.WriteU32(c.SP + 88, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 88, c.RA);
            memory.WriteU32(c.SP + 80, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 80, c.S4);
            memory.WriteU32(c.SP + 76, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76, c.S3);
            memory.WriteU32(c.SP + 68, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68, c.S1);
            memory.WriteU32(c.SP + 64, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
            // The first two arguments of func_80028638 are the words at record offsets 88 and 92.
            c.A0 = memory.ReadU32(c.S2 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 88, c.A0);
            c.A1 = memory.ReadU32(c.S2 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 92, c.A1);
            {
                uint t2 = c.SP;
                c.A3 = (uint)((int)c.SP + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)60, c.A3, t2);
            }
            // The return point is loaded into RA before each call, since a callee may save and
            // restore it.
            c.RA = 2148547444u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // After this call, the low halfwords at SP+56 and SP+60 are read back as the base x
            // and y of every piece drawn below.
            CastlevaniaChronicles_main.func_80028638(c, m);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A global halfword is only tested against zero, so the load's missing sign extension
            // does not change the branch.
            c.V1 = memory.ReadU16(c.V0 - 27876u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 27876u, c.V1);
            // This constant becomes the record's first word (SP+16) in both branches.
            c.V0 = 8388608u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // When the flag is zero, all three bytes at SP+36 to SP+38 (record offsets 20 to 22)
            // become 128; otherwise they become 151, 103 and 64.
            if (c.V1 == 0) {
                memory.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.V0 = 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                memory.WriteU8(c.SP + 36, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.V0);
                memory.WriteU8(c.SP + 37, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);
            } else {
                memory.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.V0 = 151u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                memory.WriteU8(c.SP + 36, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.V0);
                c.V0 = 103u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                memory.WriteU8(c.SP + 37, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);
                c.V0 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // A shared store for the third byte: V0 is still 128 from the zero branch or 64 from
            // the other branch.
            memory.WriteU8(c.SP + 38, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A global signed word is read here; it is divided by 4 below to give S1, which
            // selects the texture offsets.
            c.V1 = memory.ReadU32(c.V0 - 27912u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 27912u, c.V1);
            c.V0 = 26u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Fixed record fields: offset 12 gets 26, offset 16 gets 48 and offset 18 gets 486.
            // Offsets 24 and 26 are zeroed at 100 and in both arms below.
            memory.WriteU16(c.SP + 28, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
            c.V0 = 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 486u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
            memory.WriteU16(c.SP + 42, (ushort)(0 + (short)0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0);
            // Adding 3 to a negative value before the arithmetic shift makes the shift truncate
            // toward zero, like signed division by 4. For example, -5 becomes -2 and then -1,
            // where -5 >> 2 alone would give -2.
            if ((int)c.V1 >= 0) {
                memory.WriteU16(c.SP + 40, (ushort)(0 + (short)0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0);
            } else {
                memory.WriteU16(c.SP + 40, (ushort)(0 + (short)0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0);
                {
                    uint t3 = c.V1;
                    c.V1 = (uint)((int)c.V1 + 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)3, c.V1, t3);
                }
            }
            uint t4 = c.V1;
            // S1 holds the global divided by 4. It is kept in a callee-saved register so that the
            // end-piece code after the sort calls can rebuild the same texture offsets.
            c.S1 = (uint)((int)c.V1 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 3, 2, c.S1, t4);
            // This is the same bias on S1, so shifting left by 3 and masking with 32 gives ((S1 /
            // 4) & 1) * 32. With S1 = 5: 5 << 3 = 40, 40 & 32 = 32, plus 32 = 64. With S1 = 2: 16
            // & 32 = 0, giving 32.
            if ((int)c.S1 >= 0) {
                c.V0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
            } else {
                c.V0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                {
                    uint t5 = c.S1;
                    c.V0 = (uint)((int)c.S1 + 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)3, c.V0, t5);
                }
            }
            uint t6 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t6);
            uint t7 = c.V0;
            c.V0 = c.V0 & 32;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)32, c.V0, t7);
            uint t8 = c.V0;
            c.V0 = (uint)((int)c.V0 + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)32, c.V0, t8);
            uint t9 = c.S1;
            // The byte at record offset 15 becomes (S1 & 3) * 24, built as (v*2 + v) << 3. S1 = 5
            // gives 24, and S1 = 7 gives 72.
            c.V1 = c.S1 & 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 17, (ushort)3, c.V1, t9);
            // Record offset 14 gets 32 or 64. The loop pieces reuse this value, and the end piece
            // rewrites it with base 16 instead of 32.
            memory.WriteU8(c.SP + 30, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            uint t10 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t10);
            uint t11 = c.V0;
            uint t12 = c.V1;
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t11, t12);
            uint t13 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t13);
            memory.WriteU8(c.SP + 31, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            // A sign-extended byte at record offset 10 picks the path: positive uses
            // GsSortFlipSprite, and zero or negative uses GsSortFastSprite.
            c.V0 = (uint)(sbyte)memory.ReadU8(c.S2 + 10);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if ((int)c.V0 > 0) {
                // The loop count is (length >> 3) - 2, where length is the unsigned byte at offset
                // 8 (0 to 255). The count is zero or negative, and the loop is skipped, whenever
                // length is below 24. For example, length 16 gives 2 - 2 = 0.
                c.V0 = (uint)memory.ReadU8(c.S2 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint t14 = c.V0;
                c.V0 = c.V0 >> 3;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, t14);
                uint t15 = c.V0;
                c.V0 = (uint)((int)c.V0 + -2);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-2, c.V0, t15);
                if ((int)c.V0 <= 0) {
                    // The piece index S0 starts at 0 on both arms of the check.
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                } else {
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    // Width 16 and height 24 are held in callee-saved S4 and S3 so they survive
                    // each sort call, and they are written into record offsets 8 and 10 on every
                    // pass.
                    c.S4 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                    c.S3 = 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                    uint t16 = c.SP;
                    // A0 points at the record at SP+16. It is reloaded after each call (245)
                    // because a callee is free to change A0.
                    c.A0 = (uint)((int)c.SP + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, t16);
                    while (true) {
                        // Polling once per pass gives the runtime a chance to deliver interrupts
                        // while the loop runs.
                        Interrupts.Poll(c, m);
                        c.A1 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                        // Third sort argument: 15 for these flip-path pieces and for both end
                        // pieces, and 19 for the fast-path loop pieces.
                        c.A2 = 15u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        // The length byte is reread on every pass instead of being cached, so each
                        // x uses the current value.
                        c.V1 = (uint)memory.ReadU8(c.S2 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        // Base x comes from SP+56 as a zero-extended 16-bit read, and base y comes
                        // from SP+60 at 205.
                        c.V0 = (uint)(int)((ushort)memory.ReadU16(c.SP + 56) | (ushort)0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                        uint t17 = c.S0;
                        // Each piece is offset 16 times its index, which matches the 16-wide
                        // pieces.
                        c.A3 = c.S0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 16, 4, c.A3, t17);
                        memory.WriteU16(c.SP + 24, (ushort)c.S4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 24, c.S4);
                        memory.WriteU16(c.SP + 26, (ushort)c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 26, c.S3);
                        {
                            uint t18 = c.V1;
                            // Piece x = X - (length - 8) + 16*i. For length 48 and X = 100, the
                            // count is 4 and the pieces land at 60, 76, 92 and 108.
                            c.V1 = (uint)((int)c.V1 + -8);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-8, c.V1, t18);
                        }
                        uint t19 = c.V0;
                        uint t20 = c.V1;
                        c.V0 = (uint)((int)c.V0 - (int)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t19, t20);
                        c.V1 = (uint)(int)((ushort)memory.ReadU16(c.SP + 60) | (ushort)0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
                        uint t21 = c.V0;
                        uint t22 = c.A3;
                        c.V0 = (uint)((int)c.V0 + (int)c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, t21, t22);
                        // x and y are stored as 16-bit values, so any result outside that range
                        // wraps.
                        memory.WriteU16(c.SP + 20, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                        {
                            uint t23 = c.V1;
                            // Every piece, on both paths and including the end pieces, is drawn at
                            // y = Y + 9.
                            c.V1 = (uint)((int)c.V1 + 9);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)9, c.V1, t23);
                        }
                        memory.WriteU16(c.SP + 22, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                        c.RA = 2148547716u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // The call gets A0 = record, A1 = first argument and A2 = 15; the record
                        // fields set above are what it sees.
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        // The loop bound is recomputed from memory after the call, so a change to
                        // byte offset 8 during the call changes how many pieces are drawn.
                        c.V0 = (uint)memory.ReadU8(c.S2 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        {
                            uint t24 = c.S0;
                            c.S0 = (uint)((int)c.S0 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, t24);
                        }
                        uint t25 = c.V0;
                        c.V0 = c.V0 >> 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, t25);
                        uint t26 = c.V0;
                        c.V0 = (uint)((int)c.V0 + -2);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-2, c.V0, t26);
                        uint t27 = c.S0;
                        uint t28 = c.V0;
                        // A signed comparison: the loop ends once the incremented index is no
                        // longer below (length >> 3) - 2.
                        c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, t27, t28);
                        if (c.V0 == 0) {
                            break;
                        }
                        {
                            uint t29 = c.SP;
                            // A0 is reset to the record for the next pass.
                            c.A0 = (uint)((int)c.SP + 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, t29);
                        }
                    }
                    {
                        uint t30 = c.SP;
                        c.A0 = (uint)((int)c.SP + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, t30);
                    }
                }
                // The end piece rebuilds record offset 14 with base 16 instead of 32. With S1 = 5
                // it gets 32 + 16 = 48, and offset 15 gets the same value as before.
                if ((int)c.S1 >= 0) {
                    c.V0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                } else {
                    c.V0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                    {
                        uint t31 = c.S1;
                        c.V0 = (uint)((int)c.S1 + 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)3, c.V0, t31);
                    }
                }
                {
                    uint t32 = c.SP;
                    c.A0 = (uint)((int)c.SP + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, t32);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                c.A2 = 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                uint t33 = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t33);
                uint t34 = c.V0;
                c.V0 = c.V0 & 32;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)32, c.V0, t34);
                uint t35 = c.V0;
                c.V0 = (uint)((int)c.V0 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16, c.V0, t35);
                uint t36 = c.S1;
                c.V1 = c.S1 & 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 17, (ushort)3, c.V1, t36);
                memory.WriteU8(c.SP + 30, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                uint t37 = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t37);
                uint t38 = c.V0;
                uint t39 = c.V1;
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t38, t39);
                uint t40 = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t40);
                memory.WriteU8(c.SP + 31, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                // End-piece x = X + (length - 24). For length 48 and X = 100 this is 124, directly
                // after the last loop piece at 108 (108 + 16). This path therefore closes the
                // strip on the right.
                c.A3 = (uint)memory.ReadU8(c.S2 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Width 16 and height 24 are written again from constants because S4 and S3 are
                // only set when the loop ran.
                memory.WriteU16(c.SP + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                c.V0 = 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                memory.WriteU16(c.SP + 26, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                c.V0 = (uint)(int)((ushort)memory.ReadU16(c.SP + 56) | (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                c.V1 = (uint)(int)((ushort)memory.ReadU16(c.SP + 60) | (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
                {
                    uint t41 = c.A3;
                    c.A3 = (uint)((int)c.A3 + -24);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)-24, c.A3, t41);
                }
                uint t42 = c.V0;
                uint t43 = c.A3;
                c.V0 = (uint)((int)c.V0 + (int)c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, t42, t43);
                {
                    uint t44 = c.V1;
                    c.V1 = (uint)((int)c.V1 + 9);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)9, c.V1, t44);
                }
                memory.WriteU16(c.SP + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                memory.WriteU16(c.SP + 22, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                c.RA = 2148547856u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The end piece goes through GsSortFlipSprite with A2 = 15, after the y of Y + 9
                // is stored.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            } else {
                // The fast path draws one more loop piece: the count is (length >> 3) - 1, so
                // length 48 gives 5. The loop is skipped when length is below 16.
                c.V0 = (uint)memory.ReadU8(c.S2 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint t45 = c.V0;
                c.V0 = c.V0 >> 3;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, t45);
                uint t46 = c.V0;
                c.V0 = (uint)((int)c.V0 + -1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, t46);
                if ((int)c.V0 <= 0) {
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                } else {
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    c.S4 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                    c.S3 = 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                    uint t47 = c.SP;
                    c.A0 = (uint)((int)c.SP + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, t47);
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A1 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                        // The loop pieces on this path pass 19 as the third argument, not the 15
                        // used elsewhere.
                        c.A2 = 19u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.V1 = (uint)memory.ReadU8(c.S2 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = (uint)(int)((ushort)memory.ReadU16(c.SP + 56) | (ushort)0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                        uint t48 = c.S0;
                        c.A3 = c.S0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 16, 4, c.A3, t48);
                        memory.WriteU16(c.SP + 24, (ushort)c.S4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 24, c.S4);
                        memory.WriteU16(c.SP + 26, (ushort)c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 26, c.S3);
                        {
                            uint t49 = c.V1;
                            // Piece x = X - (length - 24) + 16*i. For length 48 and X = 100 the
                            // pieces land at 76, 92, 108, 124 and 140.
                            c.V1 = (uint)((int)c.V1 + -24);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-24, c.V1, t49);
                        }
                        uint t50 = c.V0;
                        uint t51 = c.V1;
                        c.V0 = (uint)((int)c.V0 - (int)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t50, t51);
                        c.V1 = (uint)(int)((ushort)memory.ReadU16(c.SP + 60) | (ushort)0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
                        uint t52 = c.V0;
                        uint t53 = c.A3;
                        c.V0 = (uint)((int)c.V0 + (int)c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, t52, t53);
                        memory.WriteU16(c.SP + 20, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                        {
                            uint t54 = c.V1;
                            c.V1 = (uint)((int)c.V1 + 9);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)9, c.V1, t54);
                        }
                        memory.WriteU16(c.SP + 22, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                        c.RA = 2148547960u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // Same record and first argument as the flip path, but sorted through
                        // GsSortFastSprite.
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        c.V0 = (uint)memory.ReadU8(c.S2 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        {
                            uint t55 = c.S0;
                            c.S0 = (uint)((int)c.S0 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, t55);
                        }
                        uint t56 = c.V0;
                        c.V0 = c.V0 >> 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, t56);
                        uint t57 = c.V0;
                        // The bound is again recomputed after the call from the current length
                        // byte, minus 1.
                        c.V0 = (uint)((int)c.V0 + -1);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, t57);
                        uint t58 = c.S0;
                        uint t59 = c.V0;
                        c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, t58, t59);
                        if (c.V0 == 0) {
                            break;
                        }
                        {
                            uint t60 = c.SP;
                            c.A0 = (uint)((int)c.SP + 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, t60);
                        }
                    }
                    {
                        uint t61 = c.SP;
                        c.A0 = (uint)((int)c.SP + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, t61);
                    }
                }
                if ((int)c.S1 >= 0) {
                    c.V0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                } else {
                    c.V0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                    {
                        uint t62 = c.S1;
                        c.V0 = (uint)((int)c.S1 + 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)3, c.V0, t62);
                    }
                }
                {
                    uint t63 = c.SP;
                    c.A0 = (uint)((int)c.SP + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, t63);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                // The end piece uses 15 as the third argument, unlike the loop pieces above.
                c.A2 = 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                uint t64 = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t64);
                uint t65 = c.V0;
                c.V0 = c.V0 & 32;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)32, c.V0, t65);
                uint t66 = c.V0;
                // The end piece uses base 16 for record offset 14, the same as the flip path's end
                // piece.
                c.V0 = (uint)((int)c.V0 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16, c.V0, t66);
                uint t67 = c.S1;
                c.V1 = c.S1 & 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 17, (ushort)3, c.V1, t67);
                memory.WriteU8(c.SP + 30, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                uint t68 = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t68);
                uint t69 = c.V0;
                uint t70 = c.V1;
                c.V0 = (uint)((int)c.V0 + (int)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t69, t70);
                uint t71 = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t71);
                memory.WriteU8(c.SP + 31, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                c.A3 = (uint)memory.ReadU8(c.S2 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                memory.WriteU16(c.SP + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                c.V0 = 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                memory.WriteU16(c.SP + 26, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                c.V0 = (uint)(int)((ushort)memory.ReadU16(c.SP + 56) | (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                c.V1 = (uint)(int)((ushort)memory.ReadU16(c.SP + 60) | (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
                {
                    uint t72 = c.A3;
                    // End-piece x = X - (length - 8). For length 48 and X = 100 this is 60, 16 to
                    // the left of the first loop piece at 76. This path therefore closes the strip
                    // on the left.
                    c.A3 = (uint)((int)c.A3 + -8);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)-8, c.A3, t72);
                }
                uint t73 = c.V0;
                uint t74 = c.A3;
                c.V0 = (uint)((int)c.V0 - (int)c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, t73, t74);
                {
                    uint t75 = c.V1;
                    c.V1 = (uint)((int)c.V1 + 9);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)9, c.V1, t75);
                }
                memory.WriteU16(c.SP + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                memory.WriteU16(c.SP + 22, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                c.RA = 2148548100u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            // RA and S0 through S5 are restored from the frame after the last sort call, so the
            // caller gets back its own callee-saved registers.
            c.RA = memory.ReadU32(c.SP + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88, c.RA);
            c.S5 = memory.ReadU32(c.SP + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84, c.S5);
            c.S4 = memory.ReadU32(c.SP + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80, c.S4);
            c.S3 = memory.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76, c.S3);
            c.S2 = memory.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
            c.S1 = memory.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
            c.S0 = memory.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
            {
                uint t76 = c.SP;
                c.SP = (uint)((int)c.SP + 96);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)96, c.SP, t76);
            }
        }
    }
}
