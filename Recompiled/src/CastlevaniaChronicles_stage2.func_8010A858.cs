/*
 * Draws 16-by-16 sprites around a point that func_80028638 derives from the record passed in A1,
 * then, through the labels after the first return, runs a state machine for a record held in S1
 * that moves it, grows and shrinks four fields, and places four points in a shared table. All work
 * goes through the guest registers in CpuContext and guest memory through PSMemory, with values
 * handed between steps in registers and in stack slots such as SP+56 and SP+60. Jump tables in
 * guest memory hold code addresses that the switch statements turn into gotos, and any address
 * they do not list goes to Dispatcher.Call. Each line guarded by CpuTracking reports the step just
 * performed to PgxpCpu so its tracking follows the same values.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage2 {
        /// <summary>
        /// The two arguments arrive in guest registers. A0 is kept in S5 and later passed to
        /// GsSortFastSprite as its second argument. A1 is kept in S2 and used as the base of a
        /// record whose fields at +8, +88, +92 and +112 steer the drawing. S0 to S5 and RA are
        /// stored on entry and reloaded at L_8010AC98.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A858(CpuContext c, IMemory m) {
            // The cast requires m to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here. Callees still receive the original m as IMemory.
            PSMemory p = (PSMemory)m;
            // Reserves a 96-byte frame. SP+64 to SP+88 hold the saved S0 to S5 and RA. SP+16 to
            // SP+35 is the record passed to GsSortFastSprite. SP+56 and SP+60 receive the two
            // values written by func_80028638. t0 keeps the old SP only for the tracker call.
            uint t0 = c.SP;
            c.SP = c.SP - 96;
            // Each tracker call gets the guest register numbers involved (29 is SP, 21 is S5, 4 is
            // A0 and so on) and the values just computed. The guest result itself comes only from
            // the line above it, so the tracker never changes what the code computes.
            if (CpuTracking) PgxpCpu.Addi(29, 29, -96, c.SP, t0);
            p.WriteU32(c.SP + 84, c.S5);
            if (CpuTracking) PgxpCpu.Sw(21, c.SP + 84, c.S5);
            // The arguments are copied into S registers because A0 to A3 are reloaded for every
            // call below. Under the MIPS calling convention callees preserve S registers, so both
            // arguments are still available for the last GsSortFastSprite call.
            c.S5 = c.A0;
            if (CpuTracking) PgxpCpu.Move(21, 4, c.S5);
            p.WriteU32(c.SP + 72, c.S2);
            if (CpuTracking) PgxpCpu.Sw(18, c.SP + 72, c.S2);
            c.S2 = c.A1;
            if (CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            c.A0 = c.S2;
            if (CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            p.WriteU32(c.SP + 88, (uint)c.RA);
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 88, c.RA);
            p.WriteU32(c.SP + 80, c.S4);
            if (CpuTracking) PgxpCpu.Sw(20, c.SP + 80, c.S4);
            p.WriteU32(c.SP + 76, c.S3);
            if (CpuTracking) PgxpCpu.Sw(19, c.SP + 76, c.S3);
            p.WriteU32(c.SP + 68, c.S1);
            if (CpuTracking) PgxpCpu.Sw(17, c.SP + 68, c.S1);
            p.WriteU32(c.SP + 64, c.S0);
            if (CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
            // Before each call, RA is loaded with the guest address that follows the call site, as
            // a guest return address would be. The C# call returns normally, so this value matters
            // only to code that reads RA.
            c.RA = 0x8010A888;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80027134(c, m);
            // func_80027134 receives the record in A0. A result of -1 (0xFFFFFFFF) sends control
            // past the whole drawing branch to the restore code, so nothing is drawn. A2 is set in
            // both branches, but only the other branch passes it to a call.
            c.V1 = 0xFFFFFFFF;
            if (CpuTracking) PgxpCpu.Const(3, c.V1);
            if (c.V0 == c.V1) {
                uint t1 = c.SP;
                c.A2 = c.SP + 56;
                if (CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, t1);
            } else {
                uint t2 = c.SP;
                c.A2 = c.SP + 56;
                if (CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, t2);
                // func_80028638 gets the record's words at +88 and +92 in A0 and A1, and the
                // output addresses SP+56 and SP+60 in A2 and A3. Later code reads those slots back
                // with ReadU16, so only their low 16 bits reach the sprite coordinates.
                c.A0 = p.ReadU32(c.S2 + 88);
                if (CpuTracking) PgxpCpu.Lw(4, c.S2 + 88, c.A0);
                c.A1 = p.ReadU32(c.S2 + 92);
                if (CpuTracking) PgxpCpu.Lw(5, c.S2 + 92, c.A1);
                uint t3 = c.SP;
                c.A3 = c.SP + 60;
                if (CpuTracking) PgxpCpu.Addi(7, 29, 60, c.A3, t3);
                c.RA = 0x8010A8A4;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, m);
                // The record at SP+16 is filled once here: word 64 at +0, halfword 29 at +12,
                // bytes 224 at +14 and +15, halfword 48 at +16 and halfword 491 at +18. The
                // coordinates at +4 and +6 and the two halfwords at +8 and +10 are written before
                // each GsSortFastSprite call. Those fields therefore change per sprite, while the
                // rest keep the values set here.
                c.V0 = 64;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU32(c.SP + 16, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.V0 = 29;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A0 = 224;
                if (CpuTracking) PgxpCpu.Const(4, c.A0);
                p.WriteU16(c.SP + 28, (ushort)c.V0);
                if (CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
                c.V0 = 48;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU16(c.SP + 32, (ushort)c.V0);
                if (CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                c.V0 = 491;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU8(c.SP + 30, (byte)c.A0);
                if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.A0);
                p.WriteU8(c.SP + 31, (byte)c.A0);
                if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.A0);
                p.WriteU16(c.SP + 34, (ushort)c.V0);
                if (CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                // A nonzero byte at record+8 skips both the single sprite and the table-driven
                // row. Control jumps past this branch to the five-sprite loop that starts with S0
                // = 0. A zero byte takes the longer path below.
                c.V0 = (uint)(p.ReadU8(c.S2 + 8));
                if (CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0) {
                    c.V0 = 0x80120000;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 0x80120000;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The word at 0x80120000 - 5308 is compared as a signed value. Below 16,
                    // including any negative value, the single offset sprite is drawn. At 16 or
                    // more, control goes straight to the row setup. The same word is read again
                    // later to build the sprite's angle.
                    uint address1 = c.V0 - 5308;
                    c.V0 = p.ReadU32(address1);
                    if (CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
                    uint t4 = c.V0;
                    c.V0 = (uint)((int)c.V0 < 16 ? 1 : 0);
                    if (CpuTracking) PgxpCpu.Slti(2, 2, 16, c.V0, t4);
                    if (c.V0 == 0) {
                        c.V0 = 0x80110000;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    } else {
                        c.V0 = 0x80110000;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = p.ReadU32(c.V0 - 5760);
                        if (CpuTracking) PgxpCpu.Lw(3, c.V0 - 5760, c.V1);
                        c.V0 = 240;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        p.WriteU8(c.SP + 30, (byte)c.V0);
                        if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                        // The word at 0x80110000 - 5760, minus 1, is tested unsigned against 5, so
                        // only stored values 1 to 5 reach the jump table. A stored 0 becomes
                        // 0xFFFFFFFF and fails the test. Example: a stored 3 gives index 2, and
                        // the entry read is the word at 0x8010084C + 8.
                        uint t5 = c.V1;
                        c.V1 = c.V1 - 1;
                        if (CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, t5);
                        uint t6 = c.V1;
                        c.V0 = (uint)(c.V1 < 5 ? 1 : 0);
                        if (CpuTracking) PgxpCpu.Sltiu(2, 3, 5, c.V0, t6);
                        if (c.V0 == 0) {
                            c.V0 = 0x80100000;
                            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        } else {
                            c.V0 = 0x80100000;
                            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                            uint t7 = c.V0;
                            // V0 becomes the table base 0x8010084C. The index is scaled by 4
                            // because each entry is a 32-bit code address.
                            c.V0 = c.V0 + 2124;
                            if (CpuTracking) PgxpCpu.Addi(2, 2, 2124, c.V0, t7);
                            uint t8 = c.V1;
                            c.V1 = c.V1 << 2;
                            if (CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t8);
                            uint t9 = c.V1;
                            uint t10 = c.V0;
                            c.V1 = t9 + t10;
                            if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t9, t10);
                            c.V0 = p.ReadU32(c.V1);
                            if (CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                            // The loaded word is matched against known code addresses. Four of
                            // them lead to handlers that set S1 and S0 for the single sprite. The
                            // address 0x8010AC98 jumps to the restore code, so that state draws
                            // nothing and also skips the row. Any other address goes to
                            // Dispatcher.Call, and this method returns at once without reloading
                            // the saved registers or releasing the frame.
                            switch (c.V0) {
                                case 0x8010A92C: goto L_8010A92C;
                                case 0x8010A95C: goto L_8010A95C;
                                case 0x8010A990: goto L_8010A990;
                                case 0x8010A9C0: goto L_8010A9C0;
                                case 0x8010AC98: goto L_8010AC98;
                                default: Dispatcher.Call(c, m, c.V0); return;
                            }
                            // First sprite handler. The angle passed to rsin is (counter + 12) <<
                            // 7, using the counter tested against 16; a counter of 4 gives 16 << 7
                            // = 2048. The sine is divided by 512 into S1. S0 = 0xFFFFFFC8, which
                            // is -56 as a signed word, is the fixed offset added at L_Sprite.
                            L_8010A92C:
                            c.V0 = 0x80120000;
                            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.A0 = p.ReadU32(c.V0 - 5308);
                            if (CpuTracking) PgxpCpu.Lw(4, c.V0 - 5308, c.A0);
                            uint t11 = c.A0;
                            c.A0 = c.A0 + 12;
                            if (CpuTracking) PgxpCpu.Addi(4, 4, 12, c.A0, t11);
                            uint t12 = c.A0;
                            c.A0 = c.A0 << 7;
                            if (CpuTracking) PgxpCpu.Sll(4, 4, 7, c.A0, t12);
                            c.RA = 0x8010A944;
                            if (CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.rsin(c, m);
                            // The division by 512 rounds toward zero. A right shift alone rounds
                            // down, so a negative value gets 511 added first: -1000 becomes (-1000
                            // + 511) >> 9 = -489 >> 9 = -1, where -1000 >> 9 would give -2. In the
                            // negative branch, the first shift into S1 is replaced by the second.
                            if ((int)c.V0 >= 0) {
                                uint t13 = c.V0;
                                c.S1 = (uint)((int)c.V0 >> 9);
                                if (CpuTracking) PgxpCpu.Sra(17, 2, 9, c.S1, t13);
                            } else {
                                uint t14 = c.V0;
                                c.S1 = (uint)((int)c.V0 >> 9);
                                if (CpuTracking) PgxpCpu.Sra(17, 2, 9, c.S1, t14);
                                uint t15 = c.V0;
                                c.V0 = c.V0 + 511;
                                if (CpuTracking) PgxpCpu.Addi(2, 2, 511, c.V0, t15);
                                uint t16 = c.V0;
                                c.S1 = (uint)((int)c.V0 >> 9);
                                if (CpuTracking) PgxpCpu.Sra(17, 2, 9, c.S1, t16);
                            }
                            c.S0 = 0xFFFFFFC8;
                            if (CpuTracking) PgxpCpu.Const(16, c.S0);
                            goto L_Sprite;
                            // Second handler. It builds the same angle, but negates the sine (0 -
                            // V0) before the rounded division, so S1 has the opposite sign for the
                            // same counter. S0 = 40 moves the sprite right of the base point
                            // instead of left.
                            L_8010A95C:
                            c.V0 = 0x80120000;
                            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.A0 = p.ReadU32(c.V0 - 5308);
                            if (CpuTracking) PgxpCpu.Lw(4, c.V0 - 5308, c.A0);
                            uint t17 = c.A0;
                            c.A0 = c.A0 + 12;
                            if (CpuTracking) PgxpCpu.Addi(4, 4, 12, c.A0, t17);
                            uint t18 = c.A0;
                            c.A0 = c.A0 << 7;
                            if (CpuTracking) PgxpCpu.Sll(4, 4, 7, c.A0, t18);
                            c.RA = 0x8010A974;
                            if (CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.rsin(c, m);
                            uint t19 = c.V0;
                            c.V0 = 0 - t19;
                            if (CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, t19);
                            if ((int)c.V0 >= 0) {
                                uint t20 = c.V0;
                                c.S1 = (uint)((int)c.V0 >> 9);
                                if (CpuTracking) PgxpCpu.Sra(17, 2, 9, c.S1, t20);
                            } else {
                                uint t21 = c.V0;
                                c.S1 = (uint)((int)c.V0 >> 9);
                                if (CpuTracking) PgxpCpu.Sra(17, 2, 9, c.S1, t21);
                                uint t22 = c.V0;
                                c.V0 = c.V0 + 511;
                                if (CpuTracking) PgxpCpu.Addi(2, 2, 511, c.V0, t22);
                                uint t23 = c.V0;
                                c.S1 = (uint)((int)c.V0 >> 9);
                                if (CpuTracking) PgxpCpu.Sra(17, 2, 9, c.S1, t23);
                            }
                            c.S0 = 40;
                            if (CpuTracking) PgxpCpu.Const(16, c.S0);
                            goto L_Sprite;
                            // Third handler. It repeats the first handler's steps with S0 =
                            // 0xFFFFFFD8, which is -40 as a signed word.
                            L_8010A990:
                            c.V0 = 0x80120000;
                            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.A0 = p.ReadU32(c.V0 - 5308);
                            if (CpuTracking) PgxpCpu.Lw(4, c.V0 - 5308, c.A0);
                            uint t24 = c.A0;
                            c.A0 = c.A0 + 12;
                            if (CpuTracking) PgxpCpu.Addi(4, 4, 12, c.A0, t24);
                            uint t25 = c.A0;
                            c.A0 = c.A0 << 7;
                            if (CpuTracking) PgxpCpu.Sll(4, 4, 7, c.A0, t25);
                            c.RA = 0x8010A9A8;
                            if (CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.rsin(c, m);
                            if ((int)c.V0 >= 0) {
                                uint t26 = c.V0;
                                c.S1 = (uint)((int)c.V0 >> 9);
                                if (CpuTracking) PgxpCpu.Sra(17, 2, 9, c.S1, t26);
                            } else {
                                uint t27 = c.V0;
                                c.S1 = (uint)((int)c.V0 >> 9);
                                if (CpuTracking) PgxpCpu.Sra(17, 2, 9, c.S1, t27);
                                uint t28 = c.V0;
                                c.V0 = c.V0 + 511;
                                if (CpuTracking) PgxpCpu.Addi(2, 2, 511, c.V0, t28);
                                uint t29 = c.V0;
                                c.S1 = (uint)((int)c.V0 >> 9);
                                if (CpuTracking) PgxpCpu.Sra(17, 2, 9, c.S1, t29);
                            }
                            c.S0 = 0xFFFFFFD8;
                            if (CpuTracking) PgxpCpu.Const(16, c.S0);
                            goto L_Sprite;
                            // Fourth handler. It negates the sine as the second handler does, and
                            // sets S0 = 24. It falls through into L_Sprite instead of jumping
                            // there.
                            L_8010A9C0:
                            c.V0 = 0x80120000;
                            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.A0 = p.ReadU32(c.V0 - 5308);
                            if (CpuTracking) PgxpCpu.Lw(4, c.V0 - 5308, c.A0);
                            uint t30 = c.A0;
                            c.A0 = c.A0 + 12;
                            if (CpuTracking) PgxpCpu.Addi(4, 4, 12, c.A0, t30);
                            uint t31 = c.A0;
                            c.A0 = c.A0 << 7;
                            if (CpuTracking) PgxpCpu.Sll(4, 4, 7, c.A0, t31);
                            c.RA = 0x8010A9D8;
                            if (CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.rsin(c, m);
                            uint t32 = c.V0;
                            c.V0 = 0 - t32;
                            if (CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, t32);
                            if ((int)c.V0 >= 0) {
                                uint t33 = c.V0;
                                c.S1 = (uint)((int)c.V0 >> 9);
                                if (CpuTracking) PgxpCpu.Sra(17, 2, 9, c.S1, t33);
                            } else {
                                uint t34 = c.V0;
                                c.S1 = (uint)((int)c.V0 >> 9);
                                if (CpuTracking) PgxpCpu.Sra(17, 2, 9, c.S1, t34);
                                uint t35 = c.V0;
                                c.V0 = c.V0 + 511;
                                if (CpuTracking) PgxpCpu.Addi(2, 2, 511, c.V0, t35);
                                uint t36 = c.V0;
                                c.S1 = (uint)((int)c.V0 >> 9);
                                if (CpuTracking) PgxpCpu.Sra(17, 2, 9, c.S1, t36);
                            }
                            c.S0 = 24;
                            if (CpuTracking) PgxpCpu.Const(16, c.S0);
                        }
                        // All four handlers arrive here with S1 holding the scaled sine and S0 the
                        // fixed offset. The first coordinate at SP+20 is the low 16 bits of the
                        // SP+56 value plus S1 plus S0. With a base of 100, a sine result of 1024
                        // (S1 = 2) and S0 = -56, it is 46. The counter is read again so rcos gets
                        // the same angle that rsin got.
                        L_Sprite:
                        c.V0 = 0x80120000;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.A0 = p.ReadU32(c.V0 - 5308);
                        if (CpuTracking) PgxpCpu.Lw(4, c.V0 - 5308, c.A0);
                        // Both bytes at SP+30 and SP+31 are set to 224 again before the draw. The
                        // record therefore leaves this path with the same values in those bytes
                        // that the first fill gave them.
                        c.V0 = 224;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        p.WriteU8(c.SP + 30, (byte)c.V0);
                        if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                        p.WriteU8(c.SP + 31, (byte)c.V0);
                        if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                        c.V0 = p.ReadU16(c.SP + 56);
                        if (CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                        uint t37 = c.A0;
                        c.A0 = c.A0 + 12;
                        if (CpuTracking) PgxpCpu.Addi(4, 4, 12, c.A0, t37);
                        uint t38 = c.A0;
                        c.A0 = c.A0 << 7;
                        if (CpuTracking) PgxpCpu.Sll(4, 4, 7, c.A0, t38);
                        uint t39 = c.V0;
                        uint t40 = c.S1;
                        c.V0 = t39 + t40;
                        if (CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, t39, t40);
                        uint t41 = c.V0;
                        uint t42 = c.S0;
                        c.V0 = t41 + t42;
                        if (CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, t41, t42);
                        p.WriteU16(c.SP + 20, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                        c.RA = 0x8010AA20;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.rcos(c, m);
                        c.V1 = c.V0;
                        if (CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                        // The rcos result is divided by 256, rounding toward zero. A negative
                        // value gets 255 added here, and the shift by 8 follows further down.
                        // Example: -300 becomes (-300 + 255) >> 8 = -1 rather than -2. A0 is set
                        // to the record address SP+16 in both branches.
                        if ((int)c.V1 >= 0) {
                            uint t43 = c.SP;
                            c.A0 = c.SP + 16;
                            if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t43);
                        } else {
                            uint t44 = c.SP;
                            c.A0 = c.SP + 16;
                            if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t44);
                            uint t45 = c.V1;
                            c.V1 = c.V1 + 255;
                            if (CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, t45);
                        }
                        // GsSortFastSprite takes the record address in A0, the caller's first
                        // argument (kept in S5) in A1, and 13 in A2. The record's halfwords at +8
                        // and +10 are set to 16 just before the call.
                        c.A1 = c.S5;
                        if (CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                        c.A2 = 13;
                        if (CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.V0 = 16;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        p.WriteU16(c.SP + 24, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                        p.WriteU16(c.SP + 26, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                        c.V0 = p.ReadU16(c.SP + 60);
                        if (CpuTracking) PgxpCpu.Lh(2, c.SP + 60, c.V0);
                        uint t46 = c.V1;
                        // The second coordinate is the SP+60 value plus the rounded cosine share
                        // plus 4, stored as a halfword at SP+22. Example: a base of 80 and an rcos
                        // result of 2560 give 80 + 10 + 4 = 94.
                        c.V1 = (uint)((int)c.V1 >> 8);
                        if (CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t46);
                        uint t47 = c.V0;
                        uint t48 = c.V1;
                        c.V0 = t47 + t48;
                        if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t47, t48);
                        uint t49 = c.V0;
                        c.V0 = c.V0 + 4;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, t49);
                        p.WriteU16(c.SP + 22, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                        c.RA = 0x8010AA5C;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    }
                    // The row setup reads the word at 0x80110000 - 5760 again, this time without
                    // subtracting 1. The unsigned test against 5 therefore accepts stored values 0
                    // to 4. This table starts at 0x80100864, with four bytes per entry.
                    c.V0 = 0x80110000;
                    if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = p.ReadU32(c.V0 - 5760);
                    if (CpuTracking) PgxpCpu.Lw(3, c.V0 - 5760, c.V1);
                    uint t50 = c.V1;
                    c.V0 = (uint)(c.V1 < 5 ? 1 : 0);
                    if (CpuTracking) PgxpCpu.Sltiu(2, 3, 5, c.V0, t50);
                    if (c.V0 == 0) {
                        c.V0 = 0x80100000;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    } else {
                        c.V0 = 0x80100000;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint t51 = c.V0;
                        c.V0 = c.V0 + 2148;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, 2148, c.V0, t51);
                        uint t52 = c.V1;
                        c.V1 = c.V1 << 2;
                        if (CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t52);
                        uint t53 = c.V1;
                        uint t54 = c.V0;
                        c.V1 = t53 + t54;
                        if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t53, t54);
                        c.V0 = p.ReadU32(c.V1);
                        if (CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                        // Each table entry is matched to a label. The first five addresses select
                        // a row layout; the remaining listed addresses lead into the state code
                        // after the first return. Unlisted addresses go to Dispatcher.Call, and
                        // the method returns without restoring registers.
                        switch (c.V0) {
                            case 0x8010AA90: goto L_8010AA90;
                            case 0x8010AAB0: goto L_8010AAB0;
                            case 0x8010AAD0: goto L_8010AAD0;
                            case 0x8010AAF0: goto L_8010AAF0;
                            case 0x8010AB10: goto L_8010AB10;
                            case 0x8010B420: goto L_8010B420;
                            case 0x8010B42C: goto L_8010B42C;
                            case 0x8010B440: goto L_8010B440;
                            case 0x8010B448: goto L_8010B448;
                            case 0x8010B460: goto L_8010B460;
                            case 0x8010B5B0: goto L_8010B5B0;
                            case 0x8010B61C: goto L_8010B61C;
                            case 0x8010B658: goto L_8010B658;
                            case 0x8010B684: goto L_8010B684;
                            case 0x8010B740: goto L_8010B740;
                            case 0x8010B898: goto L_8010B898;
                            case 0x8010B92C: goto L_8010B92C;
                            case 0x8010B95C: goto L_8010B95C;
                            case 0x8010BA58: goto L_8010BA58;
                            case 0x8010BA64: goto L_8010BA64;
                            case 0x8010BA78: goto L_8010BA78;
                            case 0x8010BA80: goto L_8010BA80;
                            case 0x8010BA98: goto L_8010BA98;
                            case 0x8010BAE8: goto L_8010BAE8;
                            case 0x8010BB4C: goto L_8010BB4C;
                            default: Dispatcher.Call(c, m, c.V0); return;
                        }
                        // Each row case sets S3 (first index) and S4 (end index, which is not
                        // drawn) and writes record halfwords at +18, +20 and +22. The value at +18
                        // is -60 + 16 * S3, and the value at +22 is 16 * (S4 - S3) + 8. This case
                        // covers indices 0 to 6, so +18 is -60 and +22 is 16 * 7 + 8 = 120. The
                        // value at +20 is -4 in all five cases.
                        L_8010AA90:
                        c.S3 = 0;
                        if (CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                        c.S4 = 7;
                        if (CpuTracking) PgxpCpu.Const(20, c.S4);
                        c.V0 = 0xFFFFFFC4;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        p.WriteU16(c.S2 + 18, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.S2 + 18, c.V0);
                        c.V0 = 0xFFFFFFFC;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        p.WriteU16(c.S2 + 20, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.S2 + 20, c.V0);
                        c.V0 = 120;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto L_RowSize;
                        // Indices 1 to 6: six sprites, +18 = -44 and +22 = 104.
                        L_8010AAB0:
                        c.S3 = 1;
                        if (CpuTracking) PgxpCpu.Const(19, c.S3);
                        c.S4 = 7;
                        if (CpuTracking) PgxpCpu.Const(20, c.S4);
                        c.V0 = 0xFFFFFFD4;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        p.WriteU16(c.S2 + 18, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.S2 + 18, c.V0);
                        c.V0 = 0xFFFFFFFC;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        p.WriteU16(c.S2 + 20, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.S2 + 20, c.V0);
                        c.V0 = 104;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto L_RowSize;
                        // Indices 1 to 5: five sprites, +18 = -44 and +22 = 88.
                        L_8010AAD0:
                        c.S3 = 1;
                        if (CpuTracking) PgxpCpu.Const(19, c.S3);
                        c.S4 = 6;
                        if (CpuTracking) PgxpCpu.Const(20, c.S4);
                        c.V0 = 0xFFFFFFD4;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        p.WriteU16(c.S2 + 18, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.S2 + 18, c.V0);
                        c.V0 = 0xFFFFFFFC;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        p.WriteU16(c.S2 + 20, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.S2 + 20, c.V0);
                        c.V0 = 88;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto L_RowSize;
                        // Indices 2 to 5: four sprites, +18 = -28 and +22 = 72.
                        L_8010AAF0:
                        c.S3 = 2;
                        if (CpuTracking) PgxpCpu.Const(19, c.S3);
                        c.S4 = 6;
                        if (CpuTracking) PgxpCpu.Const(20, c.S4);
                        c.V0 = 0xFFFFFFE4;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        p.WriteU16(c.S2 + 18, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.S2 + 18, c.V0);
                        c.V0 = 0xFFFFFFFC;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        p.WriteU16(c.S2 + 20, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.S2 + 20, c.V0);
                        c.V0 = 72;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto L_RowSize;
                        // Indices 2 to 4: three sprites, +18 = -28 and +22 = 56. This case falls
                        // into L_RowSize without a jump.
                        L_8010AB10:
                        c.S3 = 2;
                        if (CpuTracking) PgxpCpu.Const(19, c.S3);
                        c.S4 = 5;
                        if (CpuTracking) PgxpCpu.Const(20, c.S4);
                        c.V0 = 0xFFFFFFE4;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        p.WriteU16(c.S2 + 18, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.S2 + 18, c.V0);
                        c.V0 = 0xFFFFFFFC;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        p.WriteU16(c.S2 + 20, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.S2 + 20, c.V0);
                        c.V0 = 56;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Shared tail of the five row cases. It stores the value each case chose
                        // in V0 at record+22, and 16 at record+24.
                        L_RowSize:
                        p.WriteU16(c.S2 + 22, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.S2 + 22, c.V0);
                        c.V0 = 16;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        p.WriteU16(c.S2 + 24, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.S2 + 24, c.V0);
                    }
                    // The row runs the index S0 from S3 up to, but not including, S4, compared as
                    // signed values. S3 is then reused as the constant 16 for the halfwords at +8
                    // and +10. If the start is not below the end, no sprite is drawn and control
                    // goes straight to the restore code.
                    c.S0 = c.S3;
                    if (CpuTracking) PgxpCpu.Move(16, 19, c.S0);
                    uint t55 = c.S0;
                    uint t56 = c.S4;
                    c.V0 = (uint)((int)t55 < (int)t56 ? 1 : 0);
                    if (CpuTracking) PgxpCpu.Slt(2, 16, 20, c.V0, t55, t56);
                    if (c.V0 == 0) {
                        c.S3 = 16;
                        if (CpuTracking) PgxpCpu.Const(19, c.S3);
                        goto L_8010AC98;
                    }
                    c.S3 = 16;
                    if (CpuTracking) PgxpCpu.Const(19, c.S3);
                    // One pass per row index. The angle is (record halfword at +112,
                    // sign-extended, plus 128) << 3. It is read fresh for the rsin call and again
                    // for the rcos call. A record value of 0 gives 1024, and -128 gives 0.
                    do {
                        Interrupts.Poll(c, m);
                        c.A0 = (uint)(short)p.ReadU16(c.S2 + 112);
                        if (CpuTracking) PgxpCpu.Lh(4, c.S2 + 112, c.A0);
                        uint t57 = c.A0;
                        c.A0 = c.A0 + 128;
                        if (CpuTracking) PgxpCpu.Addi(4, 4, 128, c.A0, t57);
                        uint t58 = c.A0;
                        c.A0 = c.A0 << 3;
                        if (CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, t58);
                        c.RA = 0x8010AB5C;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.rsin(c, m);
                        uint t59 = c.S0;
                        // S1 = index - 3 places index 3 at the base point, with lower indices on
                        // one side and higher on the other. The sine times S1 is formed as a
                        // 64-bit signed product, and its low word (LO) is used. After a
                        // round-toward-zero division by 256, the first coordinate is the SP+56
                        // value plus that share minus 8. Example: a sine of 2048 at index 5 gives
                        // 4096 / 256 = 16, so the coordinate is base + 8.
                        c.S1 = c.S0 - 3;
                        if (CpuTracking) PgxpCpu.Addi(17, 16, -3, c.S1, t59);
                        c.LO = unchecked((uint)((long)(int)c.V0*(long)(int)c.S1));
                        c.HI = (uint)((long)(int)c.V0*(long)(int)c.S1 >> 32);
                        if (CpuTracking) PgxpCpu.Mult(2, 17, c.HI, c.LO, c.V0, c.S1, true);
                        c.V1 = c.LO;
                        if (CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                        if ((int)c.V1 < 0) {
                            uint t60 = c.V1;
                            c.V1 = c.V1 + 255;
                            if (CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, t60);
                        }
                        c.V0 = p.ReadU16(c.SP + 56);
                        if (CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                        uint t61 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 8);
                        if (CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t61);
                        uint t62 = c.V0;
                        uint t63 = c.V1;
                        c.V0 = t62 + t63;
                        if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t62, t63);
                        uint t64 = c.V0;
                        c.V0 = c.V0 - 8;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, t64);
                        p.WriteU16(c.SP + 20, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                        c.A0 = (uint)(short)p.ReadU16(c.S2 + 112);
                        if (CpuTracking) PgxpCpu.Lh(4, c.S2 + 112, c.A0);
                        uint t65 = c.A0;
                        c.A0 = c.A0 + 128;
                        if (CpuTracking) PgxpCpu.Addi(4, 4, 128, c.A0, t65);
                        uint t66 = c.A0;
                        c.A0 = c.A0 << 3;
                        if (CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, t66);
                        c.RA = 0x8010AB9C;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.rcos(c, m);
                        // The cosine is scaled by the same S1 and divided by 256 toward zero. The
                        // second coordinate is the SP+60 value plus that share minus 4. HI is
                        // computed to match the guest multiply, but only LO is read.
                        c.LO = unchecked((uint)((long)(int)c.V0*(long)(int)c.S1));
                        c.HI = (uint)((long)(int)c.V0*(long)(int)c.S1 >> 32);
                        if (CpuTracking) PgxpCpu.Mult(2, 17, c.HI, c.LO, c.V0, c.S1, true);
                        c.V1 = c.LO;
                        if (CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                        if ((int)c.V1 >= 0) {
                            uint t67 = c.SP;
                            c.A0 = c.SP + 16;
                            if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t67);
                        } else {
                            uint t68 = c.SP;
                            c.A0 = c.SP + 16;
                            if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t68);
                            uint t69 = c.V1;
                            c.V1 = c.V1 + 255;
                            if (CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, t69);
                        }
                        c.A1 = c.S5;
                        if (CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                        c.A2 = 13;
                        if (CpuTracking) PgxpCpu.Const(6, c.A2);
                        // S0 advances here, after S1 was taken from the old index. The loop test
                        // below therefore compares the next index with S4.
                        uint t70 = c.S0;
                        c.S0 = c.S0 + 1;
                        if (CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, t70);
                        c.V0 = p.ReadU16(c.SP + 60);
                        if (CpuTracking) PgxpCpu.Lh(2, c.SP + 60, c.V0);
                        uint t71 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 8);
                        if (CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t71);
                        // Both halfwords at +8 and +10 get S3, which holds 16 for the whole loop.
                        p.WriteU16(c.SP + 24, (ushort)c.S3);
                        if (CpuTracking) PgxpCpu.Sh(19, c.SP + 24, c.S3);
                        p.WriteU16(c.SP + 26, (ushort)c.S3);
                        if (CpuTracking) PgxpCpu.Sh(19, c.SP + 26, c.S3);
                        uint t72 = c.V0;
                        uint t73 = c.V1;
                        c.V0 = t72 + t73;
                        if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t72, t73);
                        uint t74 = c.V0;
                        c.V0 = c.V0 - 4;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t74);
                        p.WriteU16(c.SP + 22, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                        c.RA = 0x8010ABDC;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        uint t75 = c.S0;
                        uint t76 = c.S4;
                        // The loop repeats while the next index is below S4. When it ends, control
                        // jumps over the five-sprite loop to the restore code.
                        c.V0 = (uint)((int)t75 < (int)t76 ? 1 : 0);
                        if (CpuTracking) PgxpCpu.Slt(2, 16, 20, c.V0, t75, t76);
                    } while (c.V0 != 0);
                    goto L_8010AC98;
                }
                // Five-sprite loop, used when record+8 is nonzero. It repeats the row loop's
                // arithmetic with S1 = index - 2 for indices 0 to 4. The sprites therefore sit
                // from -2 to +2 steps from the base point, along the direction taken from
                // record+112. No layout halfwords are written to the record on this path.
                c.S0 = 0;
                if (CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                c.S3 = 16;
                if (CpuTracking) PgxpCpu.Const(19, c.S3);
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = (uint)(short)p.ReadU16(c.S2 + 112);
                    if (CpuTracking) PgxpCpu.Lh(4, c.S2 + 112, c.A0);
                    uint t77 = c.A0;
                    c.A0 = c.A0 + 128;
                    if (CpuTracking) PgxpCpu.Addi(4, 4, 128, c.A0, t77);
                    uint t78 = c.A0;
                    c.A0 = c.A0 << 3;
                    if (CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, t78);
                    c.RA = 0x8010AC0C;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.rsin(c, m);
                    uint t79 = c.S0;
                    c.S1 = c.S0 - 2;
                    if (CpuTracking) PgxpCpu.Addi(17, 16, -2, c.S1, t79);
                    c.LO = unchecked((uint)((long)(int)c.V0*(long)(int)c.S1));
                    c.HI = (uint)((long)(int)c.V0*(long)(int)c.S1 >> 32);
                    if (CpuTracking) PgxpCpu.Mult(2, 17, c.HI, c.LO, c.V0, c.S1, true);
                    c.V1 = c.LO;
                    if (CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    if ((int)c.V1 < 0) {
                        uint t80 = c.V1;
                        c.V1 = c.V1 + 255;
                        if (CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, t80);
                    }
                    c.V0 = p.ReadU16(c.SP + 56);
                    if (CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                    uint t81 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t81);
                    uint t82 = c.V0;
                    uint t83 = c.V1;
                    c.V0 = t82 + t83;
                    if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t82, t83);
                    uint t84 = c.V0;
                    c.V0 = c.V0 - 8;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, t84);
                    p.WriteU16(c.SP + 20, (ushort)c.V0);
                    if (CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    c.A0 = (uint)(short)p.ReadU16(c.S2 + 112);
                    if (CpuTracking) PgxpCpu.Lh(4, c.S2 + 112, c.A0);
                    uint t85 = c.A0;
                    c.A0 = c.A0 + 128;
                    if (CpuTracking) PgxpCpu.Addi(4, 4, 128, c.A0, t85);
                    uint t86 = c.A0;
                    c.A0 = c.A0 << 3;
                    if (CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, t86);
                    c.RA = 0x8010AC4C;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.rcos(c, m);
                    c.LO = unchecked((uint)((long)(int)c.V0*(long)(int)c.S1));
                    c.HI = (uint)((long)(int)c.V0*(long)(int)c.S1 >> 32);
                    if (CpuTracking) PgxpCpu.Mult(2, 17, c.HI, c.LO, c.V0, c.S1, true);
                    c.V1 = c.LO;
                    if (CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    if ((int)c.V1 >= 0) {
                        uint t87 = c.SP;
                        c.A0 = c.SP + 16;
                        if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t87);
                    } else {
                        uint t88 = c.SP;
                        c.A0 = c.SP + 16;
                        if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t88);
                        uint t89 = c.V1;
                        c.V1 = c.V1 + 255;
                        if (CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, t89);
                    }
                    c.A1 = c.S5;
                    if (CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                    c.A2 = 13;
                    if (CpuTracking) PgxpCpu.Const(6, c.A2);
                    uint t90 = c.S0;
                    c.S0 = c.S0 + 1;
                    if (CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, t90);
                    c.V0 = p.ReadU16(c.SP + 60);
                    if (CpuTracking) PgxpCpu.Lh(2, c.SP + 60, c.V0);
                    uint t91 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t91);
                    p.WriteU16(c.SP + 24, (ushort)c.S3);
                    if (CpuTracking) PgxpCpu.Sh(19, c.SP + 24, c.S3);
                    p.WriteU16(c.SP + 26, (ushort)c.S3);
                    if (CpuTracking) PgxpCpu.Sh(19, c.SP + 26, c.S3);
                    uint t92 = c.V0;
                    uint t93 = c.V1;
                    c.V0 = t92 + t93;
                    if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t92, t93);
                    uint t94 = c.V0;
                    c.V0 = c.V0 - 4;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t94);
                    p.WriteU16(c.SP + 22, (ushort)c.V0);
                    if (CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                    c.RA = 0x8010AC8C;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    uint t95 = c.S0;
                    // This loop uses a fixed bound of 5 instead of S4. The S3 = 16 set above
                    // supplies the halfwords at +8 and +10.
                    c.V0 = (uint)((int)c.S0 < 5 ? 1 : 0);
                    if (CpuTracking) PgxpCpu.Slti(2, 16, 5, c.V0, t95);
                } while (c.V0 != 0);
            }
            // Restores RA and S5 to S0 from the slots written at entry, and releases the 96-byte
            // frame. The drawing paths end here, except for the Dispatcher.Call defaults and the
            // jumps into the labels below.
            L_8010AC98:
            c.RA = p.ReadU32(c.SP + 88);
            if (CpuTracking) PgxpCpu.Lw(31, c.SP + 88, c.RA);
            c.S5 = p.ReadU32(c.SP + 84);
            if (CpuTracking) PgxpCpu.Lw(21, c.SP + 84, c.S5);
            c.S4 = p.ReadU32(c.SP + 80);
            if (CpuTracking) PgxpCpu.Lw(20, c.SP + 80, c.S4);
            c.S3 = p.ReadU32(c.SP + 76);
            if (CpuTracking) PgxpCpu.Lw(19, c.SP + 76, c.S3);
            c.S2 = p.ReadU32(c.SP + 72);
            if (CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
            c.S1 = p.ReadU32(c.SP + 68);
            if (CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
            c.S0 = p.ReadU32(c.SP + 64);
            if (CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
            uint t96 = c.SP;
            c.SP = c.SP + 96;
            if (CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, t96);
            return;
            // The code from here on is reached only through gotos, and it ends at L_Return, which
            // restores from a 64-byte frame layout. Each pass of L_SlotLoop handles one of four
            // columns: it reads the byte at T4 + T2 * 4 + A1, stores it as a word at A0+116, and
            // uses the byte minus 2 to pick a handler. T0 to T4 and A0 to A3 are used as they are
            // on arrival; these labels set none of them before the first pass.
            L_SlotLoop:
            Interrupts.Poll(c, m);
            uint t97 = c.T2;
            c.V0 = c.T2 << 2;
            if (CpuTracking) PgxpCpu.Sll(2, 10, 2, c.V0, t97);
            uint t98 = c.A1;
            uint t99 = c.V0;
            c.V0 = t98 + t99;
            if (CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, t98, t99);
            uint t100 = c.V0;
            uint t101 = c.T4;
            c.V0 = t100 + t101;
            if (CpuTracking) PgxpCpu.Add(2, 2, 12, c.V0, t100, t101);
            c.V0 = (uint)(p.ReadU8(c.V0));
            if (CpuTracking) PgxpCpu.Invalidate(2);
            uint t102 = c.V0;
            c.V1 = c.V0 - 2;
            if (CpuTracking) PgxpCpu.Addi(3, 2, -2, c.V1, t102);
            // The slot is written before dispatch so that the L_8010B42C and L_8010B448 handlers
            // can read it back from A0+116.
            p.WriteU32(c.A0 + 116, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.A0 + 116, c.V0);
            uint t103 = c.V1;
            // The unsigned test against 62 accepts bytes 2 to 63. The values 0 and 1 wrap to huge
            // numbers and 64 or more is too large, and both go straight to the next column.
            // Example: byte 5 gives index 3, and the target is the word at T3 + 12.
            c.V0 = (uint)(c.V1 < 62 ? 1 : 0);
            if (CpuTracking) PgxpCpu.Sltiu(2, 3, 62, c.V0, t103);
            if (c.V0 == 0) {
                uint t104 = c.V1;
                c.V0 = c.V1 << 2;
                if (CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, t104);
                goto L_8010B460;
            }
            uint t105 = c.V1;
            c.V0 = c.V1 << 2;
            if (CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, t105);
            uint t106 = c.V0;
            uint t107 = c.T3;
            c.V0 = t106 + t107;
            if (CpuTracking) PgxpCpu.Add(2, 2, 11, c.V0, t106, t107);
            uint address2 = c.V0;
            c.V0 = p.ReadU32(address2);
            if (CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
            switch (c.V0) {
                case 0x8010B420: goto L_8010B420;
                case 0x8010B42C: goto L_8010B42C;
                case 0x8010B440: goto L_8010B440;
                case 0x8010B448: goto L_8010B448;
                case 0x8010B460: goto L_8010B460;
                case 0x8010B5B0: goto L_8010B5B0;
                case 0x8010B61C: goto L_8010B61C;
                case 0x8010B658: goto L_8010B658;
                case 0x8010B684: goto L_8010B684;
                case 0x8010B740: goto L_8010B740;
                case 0x8010B898: goto L_8010B898;
                case 0x8010B92C: goto L_8010B92C;
                case 0x8010B95C: goto L_8010B95C;
                case 0x8010BA58: goto L_8010BA58;
                case 0x8010BA64: goto L_8010BA64;
                case 0x8010BA78: goto L_8010BA78;
                case 0x8010BA80: goto L_8010BA80;
                case 0x8010BA98: goto L_8010BA98;
                case 0x8010BAE8: goto L_8010BAE8;
                case 0x8010BB4C: goto L_8010BB4C;
                default: Dispatcher.Call(c, m, c.V0); return;
            }
            // The byte at T1+46 is compared with 2. On a match the slot is overwritten with T0 at
            // L_8010B440; otherwise it keeps the table byte.
            L_8010B420:
            c.V1 = (uint)(p.ReadU8(c.T1 + 46));
            if (CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_SlotCompare;
            // The byte at T1+37 is compared with the slot's own table value, reloaded from A0+116.
            // A match falls into L_8010B440.
            L_8010B42C:
            c.V1 = (uint)(p.ReadU8(c.T1 + 37));
            if (CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = p.ReadU32(c.A0 + 116);
            if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 116, c.V0);
            L_SlotCompare:
            if (c.V1 != c.V0) {
                goto L_8010B460;
            }
            // Overwrites the current slot with T0. It is reached either directly from the table or
            // after a matching compare.
            L_8010B440:
            p.WriteU32(c.A0 + 116, c.T0);
            if (CpuTracking) PgxpCpu.Sw(8, c.A0 + 116, c.T0);
            goto L_8010B460;
            // Splits the slot: its value shifted right by 4 is stored at (A3 + A2) + 116, and the
            // slot itself becomes 15. Example: 0x35 stores 3 there and 15 in the slot. A slot
            // value of 15 is what L_Select checks before reading a byte four slots further on.
            L_8010B448:
            c.V0 = p.ReadU32(c.A0 + 116);
            if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 116, c.V0);
            uint t108 = c.A3;
            uint t109 = c.A2;
            c.V1 = t108 + t109;
            if (CpuTracking) PgxpCpu.Add(3, 7, 6, c.V1, t108, t109);
            uint t110 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, t110);
            p.WriteU32(c.V1 + 116, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.V1 + 116, c.V0);
            c.V0 = 15;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.A0 + 116, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.A0 + 116, c.V0);
            // Moves to the next column. A0 moves one word, A1 counts columns, and A2 moves one
            // word on both exits, including after the fourth column.
            L_8010B460:
            uint t111 = c.A0;
            c.A0 = c.A0 + 4;
            if (CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, t111);
            uint t112 = c.A1;
            c.A1 = c.A1 + 1;
            if (CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, t112);
            uint t113 = c.A1;
            c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
            if (CpuTracking) PgxpCpu.Slti(2, 5, 4, c.V0, t113);
            if (c.V0 != 0) {
                uint t114 = c.A2;
                c.A2 = c.A2 + 4;
                if (CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, t114);
                goto L_SlotLoop;
            }
            uint t115 = c.A2;
            c.A2 = c.A2 + 4;
            if (CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, t115);
            // After four columns, the byte at 0x80110000 - 5624 is set to 1.
            c.V1 = 0x80110000;
            if (CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 1;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.V1 - 5624, (byte)c.V0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 5624, c.V0);
            // State update for the record in S1. A byte of 254 at S1+8 ends the call at L_Return
            // with no update. A result of -1 from func_80027134 on the same record does the same.
            c.V1 = (uint)(p.ReadU8(c.S1 + 8));
            if (CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 254;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
                goto L_Return;
            }
            c.A0 = c.S1;
            if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x8010B4A8;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80027134(c, m);
            c.V1 = 0xFFFFFFFF;
            if (CpuTracking) PgxpCpu.Const(3, c.V1);
            if (c.V0 == c.V1) {
                goto L_Return;
            }
            // S2 is the record whose address is stored at S1+132. Its words at +88 and +92 become
            // S1's words at +88 and +92 minus the offsets at S1+156 and S1+160; L_Update subtracts
            // the same offsets from the four points. This runs before S1 is moved below, so S2
            // follows S1's position from the previous call.
            c.V0 = p.ReadU32(c.S1 + 88);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 88, c.V0);
            c.V1 = p.ReadU32(c.S1 + 156);
            if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 156, c.V1);
            c.S2 = p.ReadU32(c.S1 + 132);
            if (CpuTracking) PgxpCpu.Lw(18, c.S1 + 132, c.S2);
            uint t116 = c.V0;
            uint t117 = c.V1;
            c.V0 = t116 - t117;
            if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t116, t117);
            p.WriteU32(c.S2 + 88, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S2 + 88, c.V0);
            c.V0 = p.ReadU32(c.S1 + 92);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 92, c.V0);
            c.V1 = p.ReadU32(c.S1 + 160);
            if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 160, c.V1);
            uint t118 = c.V0;
            uint t119 = c.V1;
            c.V0 = t118 - t119;
            if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t118, t119);
            p.WriteU32(c.S2 + 92, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S2 + 92, c.V0);
            // A nonzero byte at S1+11 triggers a reset block. The byte is cleared, along with S1+3
            // and S2+3. S1+7 becomes 31, the timer halfword at S1+86 becomes 32, S1+168 becomes
            // 16, and the delay word at S1+176 becomes 0. The state byte S1+5 becomes 7, and bit
            // 64 is set in the flag word at S1+128.
            c.V0 = (uint)(p.ReadU8(c.S1 + 11));
            if (CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0) {
                c.V0 = 31;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 31;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU8(c.S1 + 11, (byte)0);
                if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 11, 0);
                p.WriteU8(c.S1 + 3, (byte)0);
                if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                p.WriteU8(c.S2 + 3, (byte)0);
                if (CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 3, 0);
                p.WriteU8(c.S1 + 7, (byte)c.V0);
                if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 7, c.V0);
                c.V0 = 32;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU16(c.S1 + 86, (ushort)c.V0);
                if (CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
                c.V0 = 16;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU32(c.S1 + 168, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 168, c.V0);
                c.V0 = p.ReadU32(c.S1 + 128);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
                c.V1 = 7;
                if (CpuTracking) PgxpCpu.Const(3, c.V1);
                p.WriteU32(c.S1 + 176, 0);
                if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 176, 0);
                p.WriteU8(c.S1 + 5, (byte)c.V1);
                if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V1);
                uint t120 = c.V0;
                c.V0 = c.V0 | 64;
                if (CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, t120);
                p.WriteU32(c.S1 + 128, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 128, c.V0);
            }
            // Moves the record: S1+88 gains S1+96, and S1+92 gains S1+100, on every call that gets
            // this far. The handlers steer the motion by writing those two words; the values -256,
            // -384, 0, 256 and 512 appear below. Example: S1+96 = -256 held for 16 calls lowers
            // S1+88 by 4096.
            c.V0 = p.ReadU32(c.S1 + 88);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 88, c.V0);
            c.V1 = p.ReadU32(c.S1 + 92);
            if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 92, c.V1);
            c.A1 = p.ReadU32(c.S1 + 100);
            if (CpuTracking) PgxpCpu.Lw(5, c.S1 + 100, c.A1);
            c.A0 = p.ReadU32(c.S1 + 96);
            if (CpuTracking) PgxpCpu.Lw(4, c.S1 + 96, c.A0);
            uint t121 = c.V1;
            uint t122 = c.A1;
            c.V1 = t121 + t122;
            if (CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, t121, t122);
            p.WriteU32(c.S1 + 92, c.V1);
            if (CpuTracking) PgxpCpu.Sw(3, c.S1 + 92, c.V1);
            c.V1 = (uint)(p.ReadU8(c.S1 + 5));
            if (CpuTracking) PgxpCpu.Invalidate(3);
            uint t123 = c.V0;
            uint t124 = c.A0;
            c.V0 = t123 + t124;
            if (CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t123, t124);
            p.WriteU32(c.S1 + 88, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 88, c.V0);
            c.V0 = 8;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            // Shared countdown, skipped when the state byte is 8. While the delay at S1+176 is
            // positive, it is decremented and the timer at S1+86 is left alone. Once the delay is
            // 0 or less, S1+86 is decremented if it is nonzero, and stays at 0 otherwise. Example:
            // delay 2 and timer 32 become 1/32, then 0/32, then 0/31.
            if (c.V1 != c.V0) {
                c.V0 = p.ReadU32(c.S1 + 176);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 176, c.V0);
                if ((int)c.V0 <= 0) {
                    uint t125 = c.V0;
                    c.V0 = c.V0 - 1;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, t125);
                } else {
                    uint t126 = c.V0;
                    c.V0 = c.V0 - 1;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, t126);
                    p.WriteU32(c.S1 + 176, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 176, c.V0);
                    goto L_StateDispatch;
                }
                c.V0 = p.ReadU16(c.S1 + 86);
                if (CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
                if (c.V0 == 0) {
                    uint t127 = c.V0;
                    c.V0 = c.V0 - 1;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, t127);
                } else {
                    uint t128 = c.V0;
                    c.V0 = c.V0 - 1;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, t128);
                    p.WriteU16(c.S1 + 86, (ushort)c.V0);
                    if (CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
                }
            }
            // The state byte S1+5 selects a handler from the table at 0x80100970 when it is below
            // 10; larger values skip to L_Update. Handlers move on by writing a new value to S1+5,
            // and most also load fresh values into S1+86 and S1+176.
            L_StateDispatch:
            c.V1 = (uint)(p.ReadU8(c.S1 + 5));
            if (CpuTracking) PgxpCpu.Invalidate(3);
            uint t129 = c.V1;
            c.V0 = (uint)(c.V1 < 10 ? 1 : 0);
            if (CpuTracking) PgxpCpu.Sltiu(2, 3, 10, c.V0, t129);
            if (c.V0 == 0) {
                c.V0 = 0x80100000;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                goto L_Update;
            }
            c.V0 = 0x80100000;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t130 = c.V0;
            c.V0 = c.V0 + 2416;
            if (CpuTracking) PgxpCpu.Addi(2, 2, 2416, c.V0, t130);
            uint t131 = c.V1;
            c.V1 = c.V1 << 2;
            if (CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t131);
            uint t132 = c.V1;
            uint t133 = c.V0;
            c.V1 = t132 + t133;
            if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t132, t133);
            c.V0 = p.ReadU32(c.V1);
            if (CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            switch (c.V0) {
                case 0x8010B5B0: goto L_8010B5B0;
                case 0x8010B61C: goto L_8010B61C;
                case 0x8010B658: goto L_8010B658;
                case 0x8010B684: goto L_8010B684;
                case 0x8010B740: goto L_8010B740;
                case 0x8010B898: goto L_8010B898;
                case 0x8010B92C: goto L_8010B92C;
                case 0x8010B95C: goto L_8010B95C;
                case 0x8010BA58: goto L_8010BA58;
                case 0x8010BA64: goto L_8010BA64;
                case 0x8010BA78: goto L_8010BA78;
                case 0x8010BA80: goto L_8010BA80;
                case 0x8010BA98: goto L_8010BA98;
                case 0x8010BAE8: goto L_8010BAE8;
                case 0x8010BB4C: goto L_8010BB4C;
                default: Dispatcher.Call(c, m, c.V0); return;
            }
            // Proximity trigger. S1+88 and the word at 0x80060000 - 22520 are each divided by 256,
            // rounding toward zero, and their absolute difference is compared with 116. Example:
            // 30000 and 2000 give 117 and 7, a difference of 110, which triggers: S1+96 becomes
            // -256, the state 1, S1+86 48 and S1+176 16. A difference of 116 or more leaves
            // everything unchanged.
            L_8010B5B0:
            c.V1 = p.ReadU32(c.S1 + 88);
            if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 88, c.V1);
            if ((int)c.V1 >= 0) {
                c.V0 = 0x80060000;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x80060000;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint t134 = c.V1;
                c.V1 = c.V1 + 255;
                if (CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, t134);
            }
            uint address3 = c.V0 - 22520;
            c.V0 = p.ReadU32(address3);
            if (CpuTracking) PgxpCpu.Lw(2, address3, c.V0);
            if ((int)c.V0 >= 0) {
                uint t135 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t135);
            } else {
                uint t136 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t136);
                uint t137 = c.V0;
                c.V0 = c.V0 + 255;
                if (CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, t137);
            }
            uint t138 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t138);
            uint t139 = c.V1;
            uint t140 = c.V0;
            c.A1 = t139 - t140;
            if (CpuTracking) PgxpCpu.Sub(5, 3, 2, c.A1, t139, t140);
            // For a negative difference, the absolute value is formed as the bitwise NOT plus one.
            // The first comparison in that branch is replaced by the one made after the negation.
            if ((int)c.A1 >= 0) {
                uint t141 = c.A1;
                c.V0 = (uint)((int)c.A1 < 116 ? 1 : 0);
                if (CpuTracking) PgxpCpu.Slti(2, 5, 116, c.V0, t141);
            } else {
                uint t142 = c.A1;
                c.V0 = (uint)((int)c.A1 < 116 ? 1 : 0);
                if (CpuTracking) PgxpCpu.Slti(2, 5, 116, c.V0, t142);
                uint t143 = c.A1;
                c.V0 = ~(0u | t143);
                if (CpuTracking) PgxpCpu.Bitwise(2, 0, 5, c.V0, 0, t143);
                uint t144 = c.V0;
                c.A1 = c.V0 + 1;
                if (CpuTracking) PgxpCpu.Addi(5, 2, 1, c.A1, t144);
                uint t145 = c.A1;
                c.V0 = (uint)((int)c.A1 < 116 ? 1 : 0);
                if (CpuTracking) PgxpCpu.Slti(2, 5, 116, c.V0, t145);
            }
            if (c.V0 == 0) {
                c.V0 = 0xFFFFFF00;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_Update;
            }
            c.V0 = 0xFFFFFF00;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.S1 + 96, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 96, c.V0);
            c.V0 = 1;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.S1 + 5, (byte)c.V0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
            c.V0 = 48;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU16(c.S1 + 86, (ushort)c.V0);
            if (CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            c.V0 = 16;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.S1 + 176, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 176, c.V0);
            goto L_Update;
            // Waits until the delay S1+176 reaches 0, then holds S1+96 at 0 while the timer S1+86
            // runs. When both are 0, S1+96 becomes -384, the state becomes 2 and the timer 16.
            L_8010B61C:
            c.V0 = p.ReadU32(c.S1 + 176);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 176, c.V0);
            if (c.V0 != 0) {
                goto L_Update;
            }
            c.V0 = p.ReadU16(c.S1 + 86);
            if (CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
            if (c.V0 != 0) {
                p.WriteU32(c.S1 + 96, 0);
                if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 96, 0);
                goto L_Update;
            }
            p.WriteU32(c.S1 + 96, 0);
            if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 96, 0);
            c.V0 = 0xFFFFFE80;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.S1 + 96, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 96, c.V0);
            c.V0 = 2;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.S1 + 5, (byte)c.V0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
            c.V0 = 16;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU16(c.S1 + 86, (ushort)c.V0);
            if (CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            goto L_Update;
            // When the timer S1+86 reaches 0, the state becomes 3, the timer 32, the delay 12, and
            // S1+96 becomes 0. This stops the motion along S1+88.
            L_8010B658:
            c.V0 = p.ReadU16(c.S1 + 86);
            if (CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
            if (c.V0 != 0) {
                c.V0 = 3;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_Update;
            }
            c.V0 = 3;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.S1 + 5, (byte)c.V0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
            c.V0 = 32;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU16(c.S1 + 86, (ushort)c.V0);
            if (CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            c.V0 = 12;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.S1 + 176, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 176, c.V0);
            p.WriteU32(c.S1 + 96, 0);
            if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 96, 0);
            goto L_Update;
            // Growth step, run on each call once the delay S1+176 is 0. It sets bit 0 in byte S1+3
            // and bit 128 in S1+128; that bit turns on point placement in L_Update. Four fields
            // grow up to caps: S1+116 by 2 up to 64, S1+120 by 4 up to 128, S1+156 by 256 up to
            // 8192, and S1+160 by 768 up to 20224.
            L_8010B684:
            c.V0 = p.ReadU32(c.S1 + 176);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 176, c.V0);
            if (c.V0 != 0) {
                goto L_Update;
            }
            c.V0 = (uint)(p.ReadU8(c.S1 + 3));
            if (CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = p.ReadU32(c.S1 + 116);
            if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 116, c.V1);
            uint t146 = c.V0;
            c.V0 = c.V0 | 1;
            if (CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, t146);
            p.WriteU8(c.S1 + 3, (byte)c.V0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3, c.V0);
            c.V0 = p.ReadU32(c.S1 + 128);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
            uint t147 = c.V1;
            c.V1 = c.V1 + 2;
            if (CpuTracking) PgxpCpu.Addi(3, 3, 2, c.V1, t147);
            p.WriteU32(c.S1 + 116, c.V1);
            if (CpuTracking) PgxpCpu.Sw(3, c.S1 + 116, c.V1);
            uint t148 = c.V1;
            // The sum is stored first, and the cap is applied afterwards: a sum of 65 or more is
            // replaced by 64. Example: 63 + 2 = 65 is stored, then overwritten with 64. The flag
            // word with bit 128 set is written in both branches.
            c.V1 = (uint)((int)c.V1 < 65 ? 1 : 0);
            if (CpuTracking) PgxpCpu.Slti(3, 3, 65, c.V1, t148);
            uint t149 = c.V0;
            c.V0 = c.V0 | 128;
            if (CpuTracking) PgxpCpu.Ori(2, 2, 128, c.V0, t149);
            if (c.V1 != 0) {
                p.WriteU32(c.S1 + 128, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 128, c.V0);
            } else {
                p.WriteU32(c.S1 + 128, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 128, c.V0);
                c.V0 = 64;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU32(c.S1 + 116, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
            }
            c.V0 = p.ReadU32(c.S1 + 120);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 120, c.V0);
            uint t150 = c.V0;
            c.V0 = c.V0 + 4;
            if (CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, t150);
            p.WriteU32(c.S1 + 120, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 120, c.V0);
            uint t151 = c.V0;
            c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
            if (CpuTracking) PgxpCpu.Slti(2, 2, 129, c.V0, t151);
            if (c.V0 != 0) {
                c.V0 = 128;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 128;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU32(c.S1 + 120, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 120, c.V0);
            }
            c.V0 = p.ReadU32(c.S1 + 156);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 156, c.V0);
            uint t152 = c.V0;
            c.V0 = c.V0 + 256;
            if (CpuTracking) PgxpCpu.Addi(2, 2, 256, c.V0, t152);
            p.WriteU32(c.S1 + 156, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 156, c.V0);
            // Starting from 0, S1+156 reaches 8192 after 32 steps of 256, which the test below
            // 8193 lets through unchanged. S1+160 passes 20224 on its 27th step of 768 (27 * 768 =
            // 20736) and is clamped there.
            uint t153 = c.V0;
            c.V0 = (uint)((int)c.V0 < 8193 ? 1 : 0);
            if (CpuTracking) PgxpCpu.Slti(2, 2, 8193, c.V0, t153);
            if (c.V0 != 0) {
                c.V0 = 8192;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 8192;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU32(c.S1 + 156, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 156, c.V0);
            }
            c.V0 = p.ReadU32(c.S1 + 160);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 160, c.V0);
            uint t154 = c.V0;
            c.V0 = c.V0 + 768;
            if (CpuTracking) PgxpCpu.Addi(2, 2, 768, c.V0, t154);
            p.WriteU32(c.S1 + 160, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 160, c.V0);
            uint t155 = c.V0;
            c.V0 = (uint)((int)c.V0 < 20225 ? 1 : 0);
            if (CpuTracking) PgxpCpu.Slti(2, 2, 20225, c.V0, t155);
            if (c.V0 != 0) {
                c.V0 = 20224;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 20224;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU32(c.S1 + 160, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 160, c.V0);
            }
            // When the timer S1+86 is 0, the state becomes 4. Otherwise the state byte is left as
            // it is, and growth continues on the next call.
            c.V0 = p.ReadU16(c.S1 + 86);
            if (CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
            if (c.V0 != 0) {
                c.V0 = 4;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_Update;
            }
            c.V0 = 4;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.S1 + 5, (byte)c.V0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
            goto L_Update;
            // Selection step for the linked record S2. If byte S2+11 is clear, only L_Blink runs.
            // If it is set, the byte is cleared, and the loop below finds which of the four points
            // written by L_Update has the greatest second word. The points are stored at
            // 0x80120000 - 5272 in 8-byte entries.
            L_8010B740:
            c.V0 = (uint)(p.ReadU8(c.S2 + 11));
            if (CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0) {
                c.A1 = 0;
                if (CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                goto L_Blink;
            }
            c.A1 = 0;
            if (CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            p.WriteU8(c.S2 + 11, (byte)0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 11, 0);
            c.S0 = c.A1;
            if (CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            c.V0 = 0x80120000;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t156 = c.V0;
            c.A2 = c.V0 - 5272;
            if (CpuTracking) PgxpCpu.Addi(6, 2, -5272, c.A2, t156);
            uint t157 = c.A1;
            c.V1 = c.A1 << 3;
            if (CpuTracking) PgxpCpu.Sll(3, 5, 3, c.V1, t157);
            // Running maximum: A1 holds the best index so far, and S0 the index just compared.
            // Entry A1 is compared with entry S0 + 1 as signed words. A later entry wins only when
            // it is strictly greater, so ties keep the lower index. Example: second words 10, 40,
            // 40 and 5 give A1 = 1. The loop stops after comparing entry 3.
            while (true) {
                Interrupts.Poll(c, m);
                uint t158 = c.V1;
                uint t159 = c.A2;
                c.V1 = t158 + t159;
                if (CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, t158, t159);
                uint t160 = c.S0;
                c.A0 = c.S0 + 1;
                if (CpuTracking) PgxpCpu.Addi(4, 16, 1, c.A0, t160);
                uint t161 = c.A0;
                c.V0 = c.A0 << 3;
                if (CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, t161);
                uint t162 = c.V0;
                uint t163 = c.A2;
                c.V0 = t162 + t163;
                if (CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, t162, t163);
                uint address4 = c.V1 + 4;
                c.V1 = p.ReadU32(address4);
                if (CpuTracking) PgxpCpu.Lw(3, address4, c.V1);
                uint address5 = c.V0 + 4;
                c.V0 = p.ReadU32(address5);
                if (CpuTracking) PgxpCpu.Lw(2, address5, c.V0);
                uint t164 = c.V1;
                uint t165 = c.V0;
                c.V1 = (uint)((int)t164 < (int)t165 ? 1 : 0);
                if (CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, t164, t165);
                if (c.V1 == 0) {
                    c.S0 = c.A0;
                    if (CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                } else {
                    c.S0 = c.A0;
                    if (CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                    c.A1 = c.A0;
                    if (CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                }
                uint t166 = c.S0;
                c.V0 = (uint)((int)c.S0 < 3 ? 1 : 0);
                if (CpuTracking) PgxpCpu.Slti(2, 16, 3, c.V0, t166);
                if (c.V0 == 0) break;
                uint t167 = c.A1;
                c.V1 = c.A1 << 3;
                if (CpuTracking) PgxpCpu.Sll(3, 5, 3, c.V1, t167);
            }
            uint t168 = c.A1;
            c.V1 = c.A1 << 3;
            if (CpuTracking) PgxpCpu.Sll(3, 5, 3, c.V1, t168);
            // Records the winner as one bit in S1+128: index 0 sets 1, index 1 sets 2, index 2
            // sets 4 and index 3 sets 8. S0 takes the winning index for L_Select.
            if (c.A1 == 0) {
                c.V0 = p.ReadU32(c.S1 + 128);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
                uint t169 = c.V0;
                c.V0 = c.V0 | 1;
                if (CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, t169);
            } else {
                c.V0 = 1;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.A1 == c.V0) {
                    c.V0 = p.ReadU32(c.S1 + 128);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
                    uint t170 = c.V0;
                    c.V0 = c.V0 | 2;
                    if (CpuTracking) PgxpCpu.Ori(2, 2, 2, c.V0, t170);
                } else {
                    c.V0 = 2;
                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A1 == c.V0) {
                        c.V0 = p.ReadU32(c.S1 + 128);
                        if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
                        uint t171 = c.V0;
                        c.V0 = c.V0 | 4;
                        if (CpuTracking) PgxpCpu.Ori(2, 2, 4, c.V0, t171);
                    } else {
                        c.V0 = 3;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.A1 != c.V0) {
                            c.S0 = c.A1;
                            if (CpuTracking) PgxpCpu.Move(16, 5, c.S0);
                            goto L_Select;
                        }
                        c.S0 = c.A1;
                        if (CpuTracking) PgxpCpu.Move(16, 5, c.S0);
                        c.V0 = p.ReadU32(c.S1 + 128);
                        if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
                        uint t172 = c.V0;
                        c.V0 = c.V0 | 8;
                        if (CpuTracking) PgxpCpu.Ori(2, 2, 8, c.V0, t172);
                    }
                }
            }
            p.WriteU32(c.S1 + 128, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 128, c.V0);
            c.S0 = c.A1;
            if (CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            // L_Select builds a record at SP+16 for func_8002959C: word 14 at +4, and a byte at
            // +10. The byte is 0 unless the chosen slot word at S2 + S0 * 4 + 116 equals 15. In
            // that case it comes from the slot four positions later, where the split handlers
            // leave the shifted value.
            L_Select:
            c.V0 = 14;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.SP + 20, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
            uint t173 = c.S0;
            c.V0 = c.S0 << 2;
            if (CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, t173);
            uint t174 = c.S2;
            uint t175 = c.V0;
            c.A3 = t174 + t175;
            if (CpuTracking) PgxpCpu.Add(7, 18, 2, c.A3, t174, t175);
            p.WriteU8(c.SP + 26, (byte)0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 26, 0);
            c.V1 = p.ReadU32(c.A3 + 116);
            if (CpuTracking) PgxpCpu.Lw(3, c.A3 + 116, c.V1);
            c.V0 = 15;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                uint t176 = c.SP;
                c.A0 = c.SP + 16;
                if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t176);
            } else {
                uint t177 = c.SP;
                c.A0 = c.SP + 16;
                if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t177);
                uint t178 = c.S0;
                c.V0 = c.S0 + 4;
                if (CpuTracking) PgxpCpu.Addi(2, 16, 4, c.V0, t178);
                uint t179 = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t179);
                uint t180 = c.S2;
                uint t181 = c.V0;
                c.V0 = t180 + t181;
                if (CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, t180, t181);
                c.V0 = (uint)(p.ReadU8(c.V0 + 116));
                if (CpuTracking) PgxpCpu.Invalidate(2);
                p.WriteU8(c.SP + 26, (byte)c.V0);
                if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 26, c.V0);
            }
            // func_8002959C receives the SP+16 record in A0. A1 and A2 hold S2's words at +88 and
            // +92, the second raised by 2048. A3 holds the chosen slot word.
            c.A1 = p.ReadU32(c.S2 + 88);
            if (CpuTracking) PgxpCpu.Lw(5, c.S2 + 88, c.A1);
            c.A2 = p.ReadU32(c.S2 + 92);
            if (CpuTracking) PgxpCpu.Lw(6, c.S2 + 92, c.A2);
            uint address6 = c.A3 + 116;
            c.A3 = p.ReadU32(address6);
            if (CpuTracking) PgxpCpu.Lw(7, address6, c.A3);
            uint t182 = c.A2;
            c.A2 = c.A2 + 2048;
            if (CpuTracking) PgxpCpu.Addi(6, 6, 2048, c.A2, t182);
            c.RA = 0x8010B850;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8002959C(c, m);
            // After the call, the record moves to state 5 with timer S1+86 = 32, delay S1+176 = 0
            // and byte S1+3 cleared. L_ClearFlag then clears S2+3.
            c.V0 = 5;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.S1 + 5, (byte)c.V0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
            c.V0 = 32;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU16(c.S1 + 86, (ushort)c.V0);
            if (CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            p.WriteU32(c.S1 + 176, 0);
            if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 176, 0);
            p.WriteU8(c.S1 + 3, (byte)0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3, 0);
            // Shared by the selection step and by the off phase of L_Blink. It clears byte S2+3
            // before the common update.
            L_ClearFlag:
            Interrupts.Poll(c, m);
            p.WriteU8(c.S2 + 3, (byte)0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 3, 0);
            goto L_Update;
            // Blink test. The halfword at S1+84, which L_Update advances by 784 per call while bit
            // 128 of S1+128 is set, is shifted right by 8, offset by 20 and masked to 0..63.
            // Values below 41 set byte S2+3 to 1, and the rest clear it. Example: 0x1400 gives 20
            // + 20 = 40, which sets it; 0x1500 gives 41, which clears it. So 41 of every 64 phases
            // are on.
            L_Blink:
            c.V0 = p.ReadU16(c.S1 + 84);
            if (CpuTracking) PgxpCpu.Lh(2, c.S1 + 84, c.V0);
            uint t183 = c.V0;
            c.V0 = c.V0 >> 8;
            if (CpuTracking) PgxpCpu.Srl(2, 2, 8, c.V0, t183);
            uint t184 = c.V0;
            c.V0 = c.V0 + 20;
            if (CpuTracking) PgxpCpu.Addi(2, 2, 20, c.V0, t184);
            uint t185 = c.V0;
            c.V0 = c.V0 & 63;
            if (CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, t185);
            uint t186 = c.V0;
            c.V0 = (uint)(c.V0 < 41 ? 1 : 0);
            if (CpuTracking) PgxpCpu.Sltiu(2, 2, 41, c.V0, t186);
            if (c.V0 == 0) {
                c.V0 = 1;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_ClearFlag;
            }
            c.V0 = 1;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.S2 + 3, (byte)c.V0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 3, c.V0);
            goto L_Update;
            // Shrink step. S1+116 falls by 2, S1+120 by 4, S1+156 by 256 and S1+160 by 768. Each
            // result is stored, then replaced by 0 if it went negative. Example: S1+116 = 3
            // becomes 1, then -1, which is stored as 0. This handler shrinks on every call,
            // whatever the delay.
            L_8010B898:
            c.V0 = p.ReadU32(c.S1 + 116);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
            uint t187 = c.V0;
            c.V0 = c.V0 - 2;
            if (CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, t187);
            if ((int)c.V0 >= 0) {
                p.WriteU32(c.S1 + 116, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
            } else {
                p.WriteU32(c.S1 + 116, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                p.WriteU32(c.S1 + 116, 0);
                if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 116, 0);
            }
            c.V0 = p.ReadU32(c.S1 + 120);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 120, c.V0);
            uint t188 = c.V0;
            c.V0 = c.V0 - 4;
            if (CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t188);
            if ((int)c.V0 >= 0) {
                p.WriteU32(c.S1 + 120, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 120, c.V0);
            } else {
                p.WriteU32(c.S1 + 120, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 120, c.V0);
                p.WriteU32(c.S1 + 120, 0);
                if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 120, 0);
            }
            c.V0 = p.ReadU32(c.S1 + 156);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 156, c.V0);
            uint t189 = c.V0;
            c.V0 = c.V0 - 256;
            if (CpuTracking) PgxpCpu.Addi(2, 2, -256, c.V0, t189);
            if ((int)c.V0 >= 0) {
                p.WriteU32(c.S1 + 156, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 156, c.V0);
            } else {
                p.WriteU32(c.S1 + 156, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 156, c.V0);
                p.WriteU32(c.S1 + 156, 0);
                if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 156, 0);
            }
            c.V0 = p.ReadU32(c.S1 + 160);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 160, c.V0);
            uint t190 = c.V0;
            c.V0 = c.V0 - 768;
            if (CpuTracking) PgxpCpu.Addi(2, 2, -768, c.V0, t190);
            if ((int)c.V0 >= 0) {
                p.WriteU32(c.S1 + 160, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 160, c.V0);
            } else {
                p.WriteU32(c.S1 + 160, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 160, c.V0);
                p.WriteU32(c.S1 + 160, 0);
                if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 160, 0);
            }
            c.V0 = p.ReadU16(c.S1 + 86);
            if (CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
            if (c.V0 != 0) {
                c.V0 = 6;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_Update;
            }
            // When the timer S1+86 is 0, the state becomes 6, the timer 40 and the delay 16.
            // S1+128 is masked with 127, which clears bit 128, ending point placement in L_Update,
            // along with every higher bit.
            c.V0 = 6;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.S1 + 5, (byte)c.V0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
            c.V0 = 40;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU16(c.S1 + 86, (ushort)c.V0);
            if (CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            c.V0 = p.ReadU32(c.S1 + 128);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
            c.V1 = 16;
            if (CpuTracking) PgxpCpu.Const(3, c.V1);
            p.WriteU32(c.S1 + 176, c.V1);
            if (CpuTracking) PgxpCpu.Sw(3, c.S1 + 176, c.V1);
            uint t191 = c.V0;
            c.V0 = c.V0 & 127;
            if (CpuTracking) PgxpCpu.Andi(2, 2, 127, c.V0, t191);
            p.WriteU32(c.S1 + 128, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 128, c.V0);
            goto L_Update;
            // After the delay S1+176 reaches 0, S1+96 is set to 256. Once the timer S1+86 is also
            // 0, func_80029720 is called on S1, and then, through L_Release, on S2, before the
            // common update.
            L_8010B92C:
            c.V0 = p.ReadU32(c.S1 + 176);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 176, c.V0);
            if (c.V0 != 0) {
                c.V0 = 256;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_Update;
            }
            c.V0 = 256;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = p.ReadU16(c.S1 + 86);
            if (CpuTracking) PgxpCpu.Lh(3, c.S1 + 86, c.V1);
            if (c.V1 != 0) {
                p.WriteU32(c.S1 + 96, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 96, c.V0);
                goto L_Update;
            }
            p.WriteU32(c.S1 + 96, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 96, c.V0);
            c.A0 = c.S1;
            if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x8010B954;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80029720(c, m);
            c.A0 = c.S2;
            if (CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            goto L_Release;
            // Shrink step like L_8010B898, except that it clears byte S2+11 first. When the timer
            // S1+86 reaches 0, bit 128 and all higher bits are cleared from S1+128. The cycle
            // count at S1+164 then goes up by one, modulo 8.
            L_8010B95C:
            p.WriteU8(c.S2 + 11, (byte)0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 11, 0);
            c.V0 = p.ReadU32(c.S1 + 116);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
            uint t192 = c.V0;
            c.V0 = c.V0 - 2;
            if (CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, t192);
            if ((int)c.V0 >= 0) {
                p.WriteU32(c.S1 + 116, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
            } else {
                p.WriteU32(c.S1 + 116, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                p.WriteU32(c.S1 + 116, 0);
                if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 116, 0);
            }
            c.V0 = p.ReadU32(c.S1 + 120);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 120, c.V0);
            uint t193 = c.V0;
            c.V0 = c.V0 - 4;
            if (CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t193);
            if ((int)c.V0 >= 0) {
                p.WriteU32(c.S1 + 120, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 120, c.V0);
            } else {
                p.WriteU32(c.S1 + 120, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 120, c.V0);
                p.WriteU32(c.S1 + 120, 0);
                if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 120, 0);
            }
            c.V0 = p.ReadU32(c.S1 + 156);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 156, c.V0);
            uint t194 = c.V0;
            c.V0 = c.V0 - 256;
            if (CpuTracking) PgxpCpu.Addi(2, 2, -256, c.V0, t194);
            if ((int)c.V0 >= 0) {
                p.WriteU32(c.S1 + 156, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 156, c.V0);
            } else {
                p.WriteU32(c.S1 + 156, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 156, c.V0);
                p.WriteU32(c.S1 + 156, 0);
                if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 156, 0);
            }
            c.V0 = p.ReadU32(c.S1 + 160);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 160, c.V0);
            uint t195 = c.V0;
            c.V0 = c.V0 - 768;
            if (CpuTracking) PgxpCpu.Addi(2, 2, -768, c.V0, t195);
            if ((int)c.V0 >= 0) {
                p.WriteU32(c.S1 + 160, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 160, c.V0);
            } else {
                p.WriteU32(c.S1 + 160, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 160, c.V0);
                p.WriteU32(c.S1 + 160, 0);
                if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 160, 0);
            }
            c.V0 = p.ReadU16(c.S1 + 86);
            if (CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
            if (c.V0 != 0) {
                goto L_Update;
            }
            c.V0 = p.ReadU32(c.S1 + 128);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
            c.V1 = p.ReadU32(c.S1 + 164);
            if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 164, c.V1);
            uint t196 = c.V0;
            c.V0 = c.V0 & 127;
            if (CpuTracking) PgxpCpu.Andi(2, 2, 127, c.V0, t196);
            uint t197 = c.V1;
            c.V1 = c.V1 + 1;
            if (CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, t197);
            p.WriteU32(c.S1 + 128, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 128, c.V0);
            // The count wraps with & 7. When 7 + 1 wraps to 0, L_ResetState takes over. Any other
            // value becomes the row T1 for the table pass below. Example: a count of 2 becomes 3,
            // and row 3 is used.
            uint t198 = c.V1;
            c.V0 = c.V1 & 7;
            if (CpuTracking) PgxpCpu.Andi(2, 3, 7, c.V0, t198);
            if (c.V0 == 0) {
                p.WriteU32(c.S1 + 164, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 164, c.V0);
                goto L_ResetState;
            }
            p.WriteU32(c.S1 + 164, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 164, c.V0);
            // Register setup for L_SlotLoop2: T1 is the row, A1 the column (starting at 0), and T3
            // the byte table at 0x80110000 - 5620, with four bytes per row. T2 is the jump table
            // at 0x80100998, and T0 the record at 0x80060000 - 22520 read by the compares. A3 is
            // the value 9 written on a match, A0 the slot pointer starting at S2, and A2 = 16, the
            // byte offset from a slot to its partner four slots on.
            c.T1 = c.V0;
            if (CpuTracking) PgxpCpu.Move(9, 2, c.T1);
            c.A1 = 0;
            if (CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.V0 = 0x80110000;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t199 = c.V0;
            c.T3 = c.V0 - 5620;
            if (CpuTracking) PgxpCpu.Addi(11, 2, -5620, c.T3, t199);
            c.V0 = 0x80100000;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t200 = c.V0;
            c.T2 = c.V0 + 2456;
            if (CpuTracking) PgxpCpu.Addi(10, 2, 2456, c.T2, t200);
            c.V0 = 0x80060000;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t201 = c.V0;
            c.T0 = c.V0 - 22520;
            if (CpuTracking) PgxpCpu.Addi(8, 2, -22520, c.T0, t201);
            c.A3 = 9;
            if (CpuTracking) PgxpCpu.Const(7, c.A3);
            c.A0 = c.S2;
            if (CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A2 = 16;
            if (CpuTracking) PgxpCpu.Const(6, c.A2);
            // Same scheme as L_SlotLoop, using the registers set just above. Slot A1 of S2 gets
            // the byte from row T1, and bytes 2 to 63 select a handler by table entry byte - 2.
            // Example: row 3, column 1 reads the byte at 0x80110000 - 5620 + 13.
            L_SlotLoop2:
            Interrupts.Poll(c, m);
            uint t202 = c.T1;
            c.V0 = c.T1 << 2;
            if (CpuTracking) PgxpCpu.Sll(2, 9, 2, c.V0, t202);
            uint t203 = c.A1;
            uint t204 = c.V0;
            c.V0 = t203 + t204;
            if (CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, t203, t204);
            uint t205 = c.V0;
            uint t206 = c.T3;
            c.V0 = t205 + t206;
            if (CpuTracking) PgxpCpu.Add(2, 2, 11, c.V0, t205, t206);
            c.V0 = (uint)(p.ReadU8(c.V0));
            if (CpuTracking) PgxpCpu.Invalidate(2);
            uint t207 = c.V0;
            c.V1 = c.V0 - 2;
            if (CpuTracking) PgxpCpu.Addi(3, 2, -2, c.V1, t207);
            p.WriteU32(c.A0 + 116, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.A0 + 116, c.V0);
            uint t208 = c.V1;
            c.V0 = (uint)(c.V1 < 62 ? 1 : 0);
            if (CpuTracking) PgxpCpu.Sltiu(2, 3, 62, c.V0, t208);
            if (c.V0 == 0) {
                uint t209 = c.V1;
                c.V0 = c.V1 << 2;
                if (CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, t209);
                goto L_8010BA98;
            }
            uint t210 = c.V1;
            c.V0 = c.V1 << 2;
            if (CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, t210);
            uint t211 = c.V0;
            uint t212 = c.T2;
            c.V0 = t211 + t212;
            if (CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, t211, t212);
            uint address7 = c.V0;
            c.V0 = p.ReadU32(address7);
            if (CpuTracking) PgxpCpu.Lw(2, address7, c.V0);
            switch (c.V0) {
                case 0x8010BA58: goto L_8010BA58;
                case 0x8010BA64: goto L_8010BA64;
                case 0x8010BA78: goto L_8010BA78;
                case 0x8010BA80: goto L_8010BA80;
                case 0x8010BA98: goto L_8010BA98;
                default: Dispatcher.Call(c, m, c.V0); return;
            }
            // Handlers: L_8010BA58 compares the byte at T0+46 with 2, and L_8010BA64 compares the
            // byte at T0+37 with the slot's own value. A match, or L_8010BA78 directly, writes 9
            // into the slot. L_8010BA80 moves the slot value shifted right by 4 into the partner
            // slot at S2 + A2 + 116, and sets the slot to 15.
            L_8010BA58:
            c.V1 = (uint)(p.ReadU8(c.T0 + 46));
            if (CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_SlotCompare2;
            L_8010BA64:
            c.V1 = (uint)(p.ReadU8(c.T0 + 37));
            if (CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = p.ReadU32(c.A0 + 116);
            if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 116, c.V0);
            L_SlotCompare2:
            if (c.V1 != c.V0) {
                goto L_8010BA98;
            }
            L_8010BA78:
            p.WriteU32(c.A0 + 116, c.A3);
            if (CpuTracking) PgxpCpu.Sw(7, c.A0 + 116, c.A3);
            goto L_8010BA98;
            L_8010BA80:
            c.V0 = p.ReadU32(c.A0 + 116);
            if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 116, c.V0);
            uint t213 = c.S2;
            uint t214 = c.A2;
            c.V1 = t213 + t214;
            if (CpuTracking) PgxpCpu.Add(3, 18, 6, c.V1, t213, t214);
            uint t215 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 4);
            if (CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, t215);
            p.WriteU32(c.V1 + 116, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.V1 + 116, c.V0);
            c.V0 = 15;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.A0 + 116, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.A0 + 116, c.V0);
            // Next column. After four columns the record goes back to state 3 with timer 32 and
            // delay 8, so the growth step runs again using the new slot values.
            L_8010BA98:
            uint t216 = c.A0;
            c.A0 = c.A0 + 4;
            if (CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, t216);
            uint t217 = c.A1;
            c.A1 = c.A1 + 1;
            if (CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, t217);
            uint t218 = c.A1;
            c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
            if (CpuTracking) PgxpCpu.Slti(2, 5, 4, c.V0, t218);
            if (c.V0 != 0) {
                uint t219 = c.A2;
                c.A2 = c.A2 + 4;
                if (CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, t219);
                goto L_SlotLoop2;
            }
            uint t220 = c.A2;
            c.A2 = c.A2 + 4;
            if (CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, t220);
            c.V0 = 3;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.S1 + 5, (byte)c.V0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
            c.V0 = 32;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU16(c.S1 + 86, (ushort)c.V0);
            if (CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            c.V0 = 8;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.S1 + 176, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 176, c.V0);
            goto L_Update;
            // Reached when the cycle count wraps to 0. The state becomes 8, the timer 48 and the
            // delay 48, and then func_80029720 is called on S2 through L_Release.
            L_ResetState:
            c.A0 = c.S2;
            if (CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.V0 = 8;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.S1 + 5, (byte)c.V0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
            c.V0 = 48;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU16(c.S1 + 86, (ushort)c.V0);
            if (CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            c.V0 = 48;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.S1 + 176, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 176, c.V0);
            goto L_Release;
            // This handler decrements S1+176 and S1+86 itself. While the delay S1+176 is positive,
            // it is decremented, and the call that brings it to 0 sets S1+100 = 256 and S1+168 =
            // 48. After that, the timer S1+86 is decremented on each call. At 0 the state becomes
            // 9, the timer 8, S1+100 = 0 and the delay 40.
            L_8010BAE8:
            c.V0 = p.ReadU32(c.S1 + 176);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 176, c.V0);
            if ((int)c.V0 <= 0) {
                uint t221 = c.V0;
                c.V0 = c.V0 - 1;
                if (CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, t221);
            } else {
                uint t222 = c.V0;
                c.V0 = c.V0 - 1;
                if (CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, t222);
                if (c.V0 != 0) {
                    p.WriteU32(c.S1 + 176, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 176, c.V0);
                    goto L_Update;
                }
                p.WriteU32(c.S1 + 176, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 176, c.V0);
                c.V0 = 256;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU32(c.S1 + 100, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                c.V0 = 48;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                p.WriteU32(c.S1 + 168, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 168, c.V0);
                goto L_Update;
            }
            c.V0 = p.ReadU16(c.S1 + 86);
            if (CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
            uint t223 = c.V0;
            c.V0 = c.V0 - 1;
            if (CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, t223);
            p.WriteU16(c.S1 + 86, (ushort)c.V0);
            if (CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            uint t224 = c.V0;
            c.V0 = c.V0 & 65535;
            if (CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, t224);
            if (c.V0 != 0) {
                c.V0 = 9;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_Update;
            }
            c.V0 = 9;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.S1 + 5, (byte)c.V0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
            c.V0 = 8;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU16(c.S1 + 86, (ushort)c.V0);
            if (CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            c.V0 = 40;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.S1 + 100, 0);
            if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 100, 0);
            p.WriteU32(c.S1 + 176, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 176, c.V0);
            goto L_Update;
            // After the delay S1+176 reaches 0, S1+100 is set to 512. Once the timer S1+86 is also
            // 0, func_80029720 is called on S1 through L_Release.
            L_8010BB4C:
            c.V0 = p.ReadU32(c.S1 + 176);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 176, c.V0);
            if (c.V0 != 0) {
                c.V0 = 512;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_Update;
            }
            c.V0 = 512;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = p.ReadU16(c.S1 + 86);
            if (CpuTracking) PgxpCpu.Lh(3, c.S1 + 86, c.V1);
            if (c.V1 != 0) {
                p.WriteU32(c.S1 + 100, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                goto L_Update;
            }
            p.WriteU32(c.S1 + 100, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 100, c.V0);
            c.A0 = c.S1;
            if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // L_Release calls func_80029720 on whichever record A0 holds, S1 or S2 depending on
            // the path that jumped here. It then falls into the common update.
            L_Release:
            c.RA = 0x8010BB78;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80029720(c, m);
            // Common update. The tick count at S1+124 goes up by 1. Bit 0 of S1+136 flips when the
            // new count is a multiple of 16, or a multiple of 8 while bit 32 of the count is set.
            // Example: 16 flips (bit 32 clear, 16 & 15 = 0), 40 flips (bit 32 set, 40 & 7 = 0),
            // and 20 does not. Over each 64 ticks that makes 2 flips, then 4.
            L_Update:
            c.V0 = p.ReadU32(c.S1 + 124);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 124, c.V0);
            c.A0 = 15;
            if (CpuTracking) PgxpCpu.Const(4, c.A0);
            uint t225 = c.V0;
            c.V1 = c.V0 + 1;
            if (CpuTracking) PgxpCpu.Addi(3, 2, 1, c.V1, t225);
            uint t226 = c.V1;
            c.V0 = c.V1 & 32;
            if (CpuTracking) PgxpCpu.Andi(2, 3, 32, c.V0, t226);
            if (c.V0 == 0) {
                p.WriteU32(c.S1 + 124, c.V1);
                if (CpuTracking) PgxpCpu.Sw(3, c.S1 + 124, c.V1);
            } else {
                p.WriteU32(c.S1 + 124, c.V1);
                if (CpuTracking) PgxpCpu.Sw(3, c.S1 + 124, c.V1);
                c.A0 = 7;
                if (CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            uint t227 = c.V1;
            uint t228 = c.A0;
            c.V0 = t227 & t228;
            if (CpuTracking) PgxpCpu.Bitwise(2, 3, 4, c.V0, t227, t228);
            if (c.V0 == 0) {
                c.V0 = p.ReadU32(c.S1 + 136);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 136, c.V0);
                uint t229 = c.V0;
                c.V0 = c.V0 ^ 1;
                if (CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, t229);
                p.WriteU32(c.S1 + 136, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 136, c.V0);
            }
            c.V0 = p.ReadU32(c.S1 + 128);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
            uint t230 = c.V0;
            c.V0 = c.V0 & 128;
            if (CpuTracking) PgxpCpu.Andi(2, 2, 128, c.V0, t230);
            // Point placement runs only while bit 128 of S1+128 is set. S0 counts the points, and
            // S2 is repointed at the point table, so the linked record's address is no longer held
            // in S2 after this.
            if (c.V0 == 0) {
                c.S0 = 0;
                if (CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            } else {
                c.S0 = 0;
                if (CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                c.V1 = 0x80120000;
                if (CpuTracking) PgxpCpu.Lui(3, c.V1);
                // The halfword angle at S1+84 advances by 784 and is stored back truncated to 16
                // bits, while S3 takes the untruncated sum >> 8. The & 255 at each use keeps the
                // angle in 0..255. Example: 0xFF00 + 784 = 0x10210 stores 0x0210 and gives S3 =
                // 0x102, which is used as 2.
                c.V0 = p.ReadU16(c.S1 + 84);
                if (CpuTracking) PgxpCpu.Lh(2, c.S1 + 84, c.V0);
                uint t231 = c.V1;
                c.S2 = c.V1 - 5272;
                if (CpuTracking) PgxpCpu.Addi(18, 3, -5272, c.S2, t231);
                uint t232 = c.V0;
                c.V0 = c.V0 + 784;
                if (CpuTracking) PgxpCpu.Addi(2, 2, 784, c.V0, t232);
                uint t233 = c.V0;
                c.S3 = c.V0 >> 8;
                if (CpuTracking) PgxpCpu.Srl(19, 2, 8, c.S3, t233);
                p.WriteU16(c.S1 + 84, (ushort)c.V0);
                if (CpuTracking) PgxpCpu.Sh(2, c.S1 + 84, c.V0);
                // One point per pass, written to consecutive 8-byte entries. func_8001468C gets
                // the angle byte and the addresses SP+32 and SP+34, and the two halfwords it
                // leaves there are read back sign-extended. Each is multiplied by S1+116 or S1+120
                // and shifted right by 8, rounding down with no adjustment for negatives. It is
                // then added to S1+88 or S1+92 and reduced by S1+156 or S1+160. Example: 64 * 100
                // >> 8 = 25, and 25 + 5000 - 8192 = -3167.
                while (true) {
                    Interrupts.Poll(c, m);
                    uint t234 = c.S3;
                    c.A0 = c.S3 & 255;
                    if (CpuTracking) PgxpCpu.Andi(4, 19, 255, c.A0, t234);
                    uint t235 = c.SP;
                    c.A1 = c.SP + 32;
                    if (CpuTracking) PgxpCpu.Addi(5, 29, 32, c.A1, t235);
                    uint t236 = c.SP;
                    c.A2 = c.SP + 34;
                    if (CpuTracking) PgxpCpu.Addi(6, 29, 34, c.A2, t236);
                    c.RA = 0x8010BBEC;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_8001468C(c, m);
                    c.A1 = p.ReadU32(c.S1 + 116);
                    if (CpuTracking) PgxpCpu.Lw(5, c.S1 + 116, c.A1);
                    c.V0 = (uint)(short)p.ReadU16(c.SP + 32);
                    if (CpuTracking) PgxpCpu.Lh(2, c.SP + 32, c.V0);
                    c.LO = unchecked((uint)((long)(int)c.A1*(long)(int)c.V0));
                    c.HI = (uint)((long)(int)c.A1*(long)(int)c.V0 >> 32);
                    if (CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, c.A1, c.V0, true);
                    c.A0 = p.ReadU32(c.S1 + 120);
                    if (CpuTracking) PgxpCpu.Lw(4, c.S1 + 120, c.A0);
                    c.A1 = c.LO;
                    if (CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                    c.V0 = (uint)(short)p.ReadU16(c.SP + 34);
                    if (CpuTracking) PgxpCpu.Lh(2, c.SP + 34, c.V0);
                    c.LO = unchecked((uint)((long)(int)c.A0*(long)(int)c.V0));
                    c.HI = (uint)((long)(int)c.A0*(long)(int)c.V0 >> 32);
                    if (CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, c.A0, c.V0, true);
                    uint t237 = c.S3;
                    // The angle advances by 64 per point, so the four points use angles spaced a
                    // quarter of 256 apart.
                    c.S3 = c.S3 + 64;
                    if (CpuTracking) PgxpCpu.Addi(19, 19, 64, c.S3, t237);
                    uint t238 = c.S0;
                    c.S0 = c.S0 + 1;
                    if (CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, t238);
                    c.V0 = p.ReadU32(c.S1 + 88);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 88, c.V0);
                    uint t239 = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 8);
                    if (CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, t239);
                    uint t240 = c.A1;
                    uint t241 = c.V0;
                    c.A1 = t240 + t241;
                    if (CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, t240, t241);
                    c.V0 = p.ReadU32(c.S1 + 156);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 156, c.V0);
                    c.V1 = p.ReadU32(c.S1 + 92);
                    if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 92, c.V1);
                    uint t242 = c.A1;
                    uint t243 = c.V0;
                    c.A1 = t242 - t243;
                    if (CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, t242, t243);
                    c.A0 = c.LO;
                    if (CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                    uint t244 = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 8);
                    if (CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, t244);
                    uint t245 = c.A0;
                    uint t246 = c.V1;
                    c.A0 = t245 + t246;
                    if (CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, t245, t246);
                    c.V1 = p.ReadU32(c.S1 + 160);
                    if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 160, c.V1);
                    uint t247 = c.S0;
                    c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
                    if (CpuTracking) PgxpCpu.Slti(2, 16, 4, c.V0, t247);
                    // The pair written here is one of the entries that L_8010B740 scans; its
                    // second word decides which index is selected.
                    p.WriteU32(c.S2, c.A1);
                    if (CpuTracking) PgxpCpu.Sw(5, c.S2, c.A1);
                    uint t248 = c.A0;
                    uint t249 = c.V1;
                    c.A0 = t248 - t249;
                    if (CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, t248, t249);
                    p.WriteU32(c.S2 + 4, c.A0);
                    if (CpuTracking) PgxpCpu.Sw(4, c.S2 + 4, c.A0);
                    if (c.V0 == 0) break;
                    uint t250 = c.S2;
                    c.S2 = c.S2 + 8;
                    if (CpuTracking) PgxpCpu.Addi(18, 18, 8, c.S2, t250);
                }
                uint t251 = c.S2;
                c.S2 = c.S2 + 8;
                if (CpuTracking) PgxpCpu.Addi(18, 18, 8, c.S2, t251);
            }
            // Shared exit of the state code. It reloads RA from SP+56 and S3 to S0 from SP+52 down
            // to SP+40, then releases 64 bytes of stack.
            L_Return:
            c.RA = p.ReadU32(c.SP + 56);
            if (CpuTracking) PgxpCpu.Lw(31, c.SP + 56, c.RA);
            c.S3 = p.ReadU32(c.SP + 52);
            if (CpuTracking) PgxpCpu.Lw(19, c.SP + 52, c.S3);
            c.S2 = p.ReadU32(c.SP + 48);
            if (CpuTracking) PgxpCpu.Lw(18, c.SP + 48, c.S2);
            c.S1 = p.ReadU32(c.SP + 44);
            if (CpuTracking) PgxpCpu.Lw(17, c.SP + 44, c.S1);
            c.S0 = p.ReadU32(c.SP + 40);
            if (CpuTracking) PgxpCpu.Lw(16, c.SP + 40, c.S0);
            uint t252 = c.SP;
            c.SP = c.SP + 64;
            if (CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, t252);
        }
    }
}
