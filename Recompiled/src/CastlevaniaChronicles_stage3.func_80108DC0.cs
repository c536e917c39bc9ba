/*
 * Walks 84 records, each 180 bytes long, starting at the second argument (A1). For each record
 * whose byte at offset 4 is 1, it branches on the type byte at offset 1. Types 14, 15, 36, 43, 86
 * and 87 call their own routine with the first argument (A0) and the record address, and any other
 * value except 112 is skipped. Type 112 is handled inline. The words at record offsets 88 and 92
 * go to func_80028638 along with two stack slots, and the halfwords read back from those slots
 * place a column of five sprites drawn through GsSortFastSprite. S3 and S4 advance together by 180
 * per record, and the callee-saved registers live in a 104-byte frame that is restored before
 * return.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using static Recompiled.CastlevaniaChronicles_main;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80108DC0_stage3(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory. Any other IMemory throws InvalidCastException
        // here, before the frame is made.
        var e = (PSMemory)m;
        uint pa = c.SP;
        // Reserves 104 bytes. SP+16..SP+43 hold the sprite record, SP+56 and SP+60 receive the
        // position values, and SP+64..SP+100 hold the saved S0-S7, FP and RA.
        c.SP = unchecked(c.SP - 104u);
        // Each guarded Pgxp call repeats the operation just done for the geometry-precision
        // tracker, naming registers by MIPS number (29 is SP, 21 S5, 19 S3, 20 S4, 31 RA). These
        // calls run only when CpuTracking is set.
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-104)), c.SP, pa);
        // Saves and setup are interleaved, but each callee-saved register is stored before its
        // first overwrite, so the epilogue can hand back the caller's values.
        e.WriteU32(unchecked(c.SP + 84u), c.S5);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(21, unchecked(c.SP + 84u), c.S5);
        c.S5 = c.A0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(21, 4, c.S5);
        e.WriteU32(unchecked(c.SP + 76u), c.S3);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(19, unchecked(c.SP + 76u), c.S3);
        // S3 is the current record's address, starting at the second argument.
        c.S3 = c.A1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(19, 5, c.S3);
        e.WriteU32(unchecked(c.SP + 88u), c.S6);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(22, unchecked(c.SP + 88u), c.S6);
        // S6 is the record index, counting from 0.
        c.S6 = 0u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(22, 0, c.S6);
        e.WriteU32(unchecked(c.SP + 92u), c.S7);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(23, unchecked(c.SP + 92u), c.S7);
        // S7 = 32 is the value written at SP+24 for all five sprites and at SP+26 for the lower
        // four.
        c.S7 = 32u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(23, c.S7);
        e.WriteU32(unchecked(c.SP + 96u), c.FP);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(30, unchecked(c.SP + 96u), c.FP);
        // FP = 128 is the byte written at SP+31 for the four lower sprites.
        c.FP = 128u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(30, c.FP);
        e.WriteU32(unchecked(c.SP + 80u), c.S4);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(20, unchecked(c.SP + 80u), c.S4);
        uint aa = c.S3;
        // S4 runs 92 bytes ahead of S3, and both grow by 180 per record. S4-88, S4-91, S4-4 and S4
        // therefore address record offsets 4, 1, 88 and 92.
        c.S4 = unchecked(c.S3 + 92u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(20, 19, unchecked((short)92), c.S4, aa);
        // RA must be stored before the first call overwrites it. It is reloaded from SP+100 at
        // exit.
        e.WriteU32(unchecked(c.SP + 100u), c.RA);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, unchecked(c.SP + 100u), c.RA);
        e.WriteU32(unchecked(c.SP + 72u), c.S2);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(18, unchecked(c.SP + 72u), c.S2);
        e.WriteU32(unchecked(c.SP + 68u), c.S1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(17, unchecked(c.SP + 68u), c.S1);
        e.WriteU32(unchecked(c.SP + 64u), c.S0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(16, unchecked(c.SP + 64u), c.S0);
        // One pass per record. With S6 running 0..83, the loop covers A1 through A1 + 83*180 = A1
        // + 14940.
        while (true) {
            Interrupts.Poll(c, m);
            // Offset 4 acts as a gate. Only the value 1 leads to a type check; anything else goes
            // straight to the advance step.
            c.V1 = e.ReadU8(unchecked(c.S4 - 88u));
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(3);
            c.V0 = 1u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.V0 = 43u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 43u;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                // The type byte is zero-extended to 0..255, so the signed slti tests below give
                // the same result as unsigned ones would.
                c.S0 = e.ReadU8(unchecked(c.S4 - 91u));
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(16);
                // Dispatch is a binary search over the handled types: 43 first, then below 44 (15,
                // then 14 or 36), and from 44 up (87, then 86 or 112). For example, type 36 is not
                // 43, is below 44, is not 15 and is not below 16, so it reaches the 36 test.
                bool isType43 = c.S0 == c.V0;
                uint ab = c.S0;
                c.V0 = unchecked((uint)((int)c.S0 < 44 ? 1 : 0));
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slti(2, 16, unchecked((short)44), c.V0, ab);
                if (isType43) {
                    c.A0 = c.S5;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 21, c.A0);
                    c.A1 = c.S3;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 19, c.A1);
                    // RA gets a fixed return address before each call, as a MIPS jal would set it.
                    c.RA = 2148569032u;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
                    // Every handler gets A0 = the first argument and A1 = the record address.
                    // Nothing they leave in V0 is read, since V0 is overwritten at the advance
                    // step.
                    func_80028154(c, m);
                } else if (c.V0 != 0u) {
                    c.V0 = 15u;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                    bool isType15 = c.S0 == c.V0;
                    uint ac = c.S0;
                    // Splits the types below 44: 0..14 go to the 14 test and 16..42 go to the 36
                    // test.
                    c.V0 = unchecked((uint)((int)c.S0 < 16 ? 1 : 0));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slti(2, 16, unchecked((short)16), c.V0, ac);
                    if (isType15) {
                        c.A0 = c.S5;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 21, c.A0);
                        c.A1 = c.S3;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 19, c.A1);
                        c.RA = 2148568740u;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
                        func_80026AC8(c, m);
                    } else if (c.V0 != 0u) {
                        c.V0 = 14u;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                        bool isType14 = c.S0 == c.V0;
                        // A0 is loaded before the test. A type in 0..13 reaches here and calls
                        // nothing.
                        c.A0 = c.S5;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 21, c.A0);
                        if (isType14) {
                            c.A1 = c.S3;
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 19, c.A1);
                            c.RA = 2148568756u;
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
                            func_80025568(c, m);
                        }
                    } else {
                        c.V0 = 14u;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                        c.V0 = 36u;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                        bool isType36 = c.S0 == c.V0;
                        // As above, types 16..42 other than 36 reach here and call nothing.
                        c.A0 = c.S5;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 21, c.A0);
                        if (isType36) {
                            c.A1 = c.S3;
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 19, c.A1);
                            c.RA = 2148568772u;
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
                            func_800241A4(c, m);
                        }
                    }
                } else {
                    c.V0 = 15u;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                    c.V0 = 87u;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                    bool isType87 = c.S0 == c.V0;
                    uint ah = c.S0;
                    // Splits the types from 44 up: 44..86 go to the 86 test and 88..255 go to the
                    // 112 test.
                    c.V0 = unchecked((uint)((int)c.S0 < 88 ? 1 : 0));
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slti(2, 16, unchecked((short)88), c.V0, ah);
                    if (isType87) {
                        c.A0 = c.S5;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 21, c.A0);
                        c.A1 = c.S3;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 19, c.A1);
                        c.RA = 2148568808u;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
                        func_80108868(c, m);
                    } else if (c.V0 != 0u) {
                        c.V0 = 86u;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                        bool isType86 = c.S0 == c.V0;
                        // Types 44..85 fall through with no call; only 86 is handled in this
                        // range.
                        c.A0 = c.S5;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 21, c.A0);
                        if (isType86) {
                            c.A1 = c.S3;
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 19, c.A1);
                            c.RA = 2148568788u;
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
                            func_8010672C(c, m);
                        }
                    } else {
                        c.V0 = 86u;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                        c.V0 = 112u;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                        // Types 88..255 other than 112 do nothing. Type 112 draws a five-sprite
                        // column inline instead of calling a handler.
                        bool isType112 = c.S0 == c.V0;
                        c.V0 = 8388608u;
                        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
                        if (isType112) {
                            uint cpu = c.V0;
                            // The word 8388608 | 64 is stored at SP+16, the first word of the
                            // sprite record. No later step rewrites it, so all five draws share
                            // it.
                            c.V0 = c.V0 | 64u;
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(2, 2, unchecked((ushort)64), c.V0, cpu);
                            uint spForA2 = c.SP;
                            // A2 and A3 pass SP+56 and SP+60 to func_80028638. After it returns,
                            // the halfwords at those addresses are read as base x and base y.
                            c.A2 = unchecked(c.SP + 56u);
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(6, 29, unchecked((short)56), c.A2, spForA2);
                            // S2 counts the sprites drawn by the inner loop. S1 starts at 16,
                            // which serves as the record's offset from SP, as the first sprite's
                            // value at SP+26, and as the starting y offset.
                            c.S2 = 0u;
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(18, 0, c.S2);
                            c.S1 = 16u;
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(17, c.S1);
                            e.WriteU32(unchecked(c.SP + 16u), c.V0);
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, unchecked(c.SP + 16u), c.V0);
                            c.V0 = 23u;
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                            // SP+28 gets 23, and SP+40 and SP+42 get 0. These are written once and
                            // shared by all five draws.
                            e.WriteU16(unchecked(c.SP + 28u), unchecked((ushort)(c.V0)));
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 28u), c.V0);
                            e.WriteU16(unchecked(c.SP + 42u), unchecked((ushort)(0u)));
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(0, unchecked(c.SP + 42u), 0u);
                            e.WriteU16(unchecked(c.SP + 40u), unchecked((ushort)(0u)));
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(0, unchecked(c.SP + 40u), 0u);
                            // func_80028638 gets the words at record offsets 88 and 92 as A0 and
                            // A1.
                            c.A0 = e.ReadU32(unchecked(c.S4 - 4u));
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(4, unchecked(c.S4 - 4u), c.A0);
                            c.A1 = e.ReadU32(unchecked(c.S4));
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(5, unchecked(c.S4), c.A1);
                            uint spForA3 = c.SP;
                            c.A3 = unchecked(c.SP + 60u);
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(7, 29, unchecked((short)60), c.A3, spForA3);
                            c.RA = 2148568868u;
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
                            // The rest of the sprite fields are filled after this call. The code
                            // relies on S0-S7, FP and the frame surviving it, as in the MIPS
                            // calling convention.
                            func_80028638(c, m);
                            uint spBase = c.SP;
                            uint s1Offset = c.S1;
                            // A0 = SP + S1 = SP + 16, the sprite record, and A1 is the first
                            // argument.
                            c.A0 = unchecked(spBase + s1Offset);
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 29, 17, c.A0, spBase, s1Offset);
                            c.A1 = c.S5;
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 21, c.A1);
                            c.V0 = 448u;
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                            // SP+32 and SP+34 get 448 and 450 once; like SP+28 they stay the same
                            // for every draw.
                            e.WriteU16(unchecked(c.SP + 32u), unchecked((ushort)(c.V0)));
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 32u), c.V0);
                            c.V0 = 450u;
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
                            e.WriteU16(unchecked(c.SP + 34u), unchecked((ushort)(c.V0)));
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 34u), c.V0);
                            c.V0 = c.S1;
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(2, 17, c.V0);
                            // For the first sprite, SP+26 holds 16 (from S1) and SP+24 holds 32.
                            // The later four hold 32 in both.
                            e.WriteU16(unchecked(c.SP + 26u), unchecked((ushort)(c.V0)));
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 26u), c.V0);
                            c.V0 = e.ReadU16(unchecked(c.SP + 56u));
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(2, unchecked(c.SP + 56u), c.V0);
                            c.V1 = e.ReadU16(unchecked(c.SP + 60u));
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(3, unchecked(c.SP + 60u), c.V1);
                            // A2 = 17 is the third argument of every GsSortFastSprite call here.
                            c.A2 = 17u;
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(6, c.A2);
                            e.WriteU8(unchecked(c.SP + 30u), unchecked((byte)(0u)));
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 30u), 0u);
                            // SP+30 is 0 for every sprite. SP+31 gets the type byte, which is 112
                            // on this path, while the later sprites use 128.
                            e.WriteU8(unchecked(c.SP + 31u), unchecked((byte)(c.S0)));
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 31u), c.S0);
                            e.WriteU16(unchecked(c.SP + 24u), unchecked((ushort)(c.S7)));
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(23, unchecked(c.SP + 24u), c.S7);
                            uint firstX = c.V0;
                            // x is base x minus 16 for every sprite. For example, a base of (100,
                            // 50) gives x = 84 and y = 50 for this first draw.
                            c.V0 = unchecked(c.V0 - 16u);
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-16)), c.V0, firstX);
                            e.WriteU16(unchecked(c.SP + 20u), unchecked((ushort)(c.V0)));
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 20u), c.V0);
                            e.WriteU16(unchecked(c.SP + 22u), unchecked((ushort)(c.V1)));
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(3, unchecked(c.SP + 22u), c.V1);
                            c.RA = 2148568940u;
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
                            // Draws the first sprite from the record at SP+16.
                            GsSortFastSprite(c, m);
                            // Four more draws follow. With S1 at 16, 48, 80 and 112, y is base y +
                            // 16, +48, +80 and +112. With the base (100, 50) that gives 66, 98,
                            // 130 and 162, all at x = 84.
                            while (true) {
                                Interrupts.Poll(c, m);
                                uint spForA0 = c.SP;
                                c.A0 = unchecked(c.SP + 16u);
                                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, spForA0);
                                c.A1 = c.S5;
                                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(5, 21, c.A1);
                                c.A2 = 17u;
                                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(6, c.A2);
                                // Base x and y are reloaded from the stack on each pass because V0
                                // and V1 are caller-saved and need not survive the previous
                                // GsSortFastSprite call.
                                c.V0 = e.ReadU16(unchecked(c.SP + 56u));
                                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(2, unchecked(c.SP + 56u), c.V0);
                                c.V1 = e.ReadU16(unchecked(c.SP + 60u));
                                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(3, unchecked(c.SP + 60u), c.V1);
                                uint prevCount = c.S2;
                                // S2 is incremented before the draw, so the test after the draw
                                // ends the loop once the fourth lower sprite is sorted.
                                c.S2 = unchecked(c.S2 + 1u);
                                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(18, 18, unchecked((short)(1)), c.S2, prevCount);
                                e.WriteU8(unchecked(c.SP + 30u), unchecked((byte)(0u)));
                                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 30u), 0u);
                                e.WriteU8(unchecked(c.SP + 31u), unchecked((byte)(c.FP)));
                                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 31u), c.FP);
                                e.WriteU16(unchecked(c.SP + 24u), unchecked((ushort)(c.S7)));
                                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(23, unchecked(c.SP + 24u), c.S7);
                                // From here on SP+26 holds 32 instead of the first sprite's 16.
                                e.WriteU16(unchecked(c.SP + 26u), unchecked((ushort)(c.S7)));
                                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(23, unchecked(c.SP + 26u), c.S7);
                                uint nextX = c.V0;
                                c.V0 = unchecked(c.V0 - 16u);
                                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-16)), c.V0, nextX);
                                uint baseY = c.V1;
                                uint rowOffset = c.S1;
                                // y = base y + S1. S1 grows by 32 only after a draw and only when
                                // another pass follows.
                                c.V1 = unchecked(baseY + rowOffset);
                                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 17, c.V1, baseY, rowOffset);
                                e.WriteU16(unchecked(c.SP + 20u), unchecked((ushort)(c.V0)));
                                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 20u), c.V0);
                                e.WriteU16(unchecked(c.SP + 22u), unchecked((ushort)(c.V1)));
                                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(3, unchecked(c.SP + 22u), c.V1);
                                c.RA = 2148569000u;
                                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
                                GsSortFastSprite(c, m);
                                uint count = c.S2;
                                c.V0 = unchecked((uint)((int)c.S2 < 4 ? 1 : 0));
                                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slti(2, 18, unchecked((short)4), c.V0, count);
                                // Ends the inner loop when S2 reaches 4. Passes with S2 = 1, 2 and
                                // 3 continue.
                                if (c.V0 == 0u) break;
                                uint prevRow = c.S1;
                                c.S1 = unchecked(c.S1 + 32u);
                                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(17, 17, unchecked((short)32), c.S1, prevRow);
                            }
                            uint lastRow = c.S1;
                            c.S1 = unchecked(c.S1 + 32u);
                            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(17, 17, unchecked((short)32), c.S1, lastRow);
                        }
                    }
                }
            }
            uint slotPtr = c.S4;
            // Moves to the next record. S3 also moves by 180, but only after the end test, which
            // keeps S4 = S3 + 92 on every pass.
            c.S4 = unchecked(c.S4 + 180u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(20, 20, unchecked((short)180), c.S4, slotPtr);
            uint prevIndex = c.S6;
            c.S6 = unchecked(c.S6 + 1u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(22, 22, unchecked((short)(1)), c.S6, prevIndex);
            uint index = c.S6;
            // Stops once all 84 records (S6 = 0..83) have been visited. There is no other exit
            // from the outer loop.
            c.V0 = unchecked((uint)((int)c.S6 < 84 ? 1 : 0));
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slti(2, 22, unchecked((short)84), c.V0, index);
            if (c.V0 == 0u) break;
            uint slotArg = c.S3;
            c.S3 = unchecked(c.S3 + 180u);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(19, 19, unchecked((short)180), c.S3, slotArg);
        }
        uint aq = c.S3;
        c.S3 = unchecked(c.S3 + 180u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(19, 19, unchecked((short)180), c.S3, aq);
        // Reloads every callee-saved register from the offsets used at entry, so the caller gets
        // back its own S0-S7, FP and RA.
        c.RA = e.ReadU32(unchecked(c.SP + 100u));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, unchecked(c.SP + 100u), c.RA);
        c.FP = e.ReadU32(unchecked(c.SP + 96u));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(30, unchecked(c.SP + 96u), c.FP);
        c.S7 = e.ReadU32(unchecked(c.SP + 92u));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(23, unchecked(c.SP + 92u), c.S7);
        c.S6 = e.ReadU32(unchecked(c.SP + 88u));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(22, unchecked(c.SP + 88u), c.S6);
        c.S5 = e.ReadU32(unchecked(c.SP + 84u));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(21, unchecked(c.SP + 84u), c.S5);
        c.S4 = e.ReadU32(unchecked(c.SP + 80u));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(20, unchecked(c.SP + 80u), c.S4);
        c.S3 = e.ReadU32(unchecked(c.SP + 76u));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(19, unchecked(c.SP + 76u), c.S3);
        c.S2 = e.ReadU32(unchecked(c.SP + 72u));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(18, unchecked(c.SP + 72u), c.S2);
        c.S1 = e.ReadU32(unchecked(c.SP + 68u));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(17, unchecked(c.SP + 68u), c.S1);
        c.S0 = e.ReadU32(unchecked(c.SP + 64u));
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(16, unchecked(c.SP + 64u), c.S0);
        uint ar = c.SP;
        // SP goes back up by the same 104 bytes taken at entry. This must happen after the reloads
        // above, which read through the current SP.
        c.SP = unchecked(c.SP + 104u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)104), c.SP, ar);
    }
}
