/*
 * Fills one record in its stack frame and passes it to GsSortFlipSprite once, or eight times in
 * all when the word at offset 176 of the object in A1 is 3 or more. The caller's A0 is kept in S4
 * and handed on as A1 to every one of those calls. First func_80028638 receives the object's words
 * at offsets 88 and 92 and the addresses of two stack locals; the halfwords read back from those
 * locals seed the record's two position fields. When CpuTracking is on, each register and memory
 * step is mirrored into the Pgxp tracker. Saved registers are restored and the 88-byte frame is
 * released before returning.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Context.CpuContext;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage4 {
        /// <summary>
        /// Works only on the register file in c and guest memory in m. It reads the object at A1 at
        /// offsets 6, 88, 92, 132 and 176 and writes nothing outside its own frame. S0 to S4 and RA
        /// are changed inside but come back with their entry values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A1C8(CpuContext c, IMemory m) {
            // The cast needs m to be a PSMemory. Any other IMemory throws InvalidCastException
            // here, before anything is written.
            var e = (PSMemory)m;
            // LA keeps the old stack pointer only so that the tracker call can record the source
            // of the subtraction. The frame spans SP to SP+87: the record sits at 16 to 43, two
            // out locals at 56 and 60, and saved registers at 64 to 84.
            uint LA = c.SP;
            c.SP = c.SP - 88;
            if (CpuTracking) Addi(29, 29, unchecked((short)-88), c.SP, LA);
            // Callee-saved registers are stored before they are reused, and the epilogue reads
            // them back from the same slots. S4 and S1 then take the two arguments so that both
            // survive the calls below.
            e.WriteU32(c.SP + 80, c.S4);
            if (CpuTracking) Sw(20, c.SP + 80, c.S4);
            c.S4 = c.A0;
            if (CpuTracking) Move(20, 4, c.S4);
            e.WriteU32(c.SP + 68, c.S1);
            if (CpuTracking) Sw(17, c.SP + 68, c.S1);
            c.S1 = c.A1;
            if (CpuTracking) Move(17, 5, c.S1);
            c.V0 = 0x1D;
            if (CpuTracking) Const(2, c.V0);
            e.WriteU32(c.SP + 84, c.RA);
            if (CpuTracking) Sw(31, c.SP + 84, c.RA);
            e.WriteU32(c.SP + 76, c.S3);
            if (CpuTracking) Sw(19, c.SP + 76, c.S3);
            e.WriteU32(c.SP + 72, c.S2);
            if (CpuTracking) Sw(18, c.SP + 72, c.S2);
            e.WriteU32(c.SP + 64, c.S0);
            if (CpuTracking) Sw(16, c.SP + 64, c.S0);
            // These record fields are set once and no later call rewrites them: the halfword at 28
            // holds 0x1D, and 40 and 42 hold zero.
            e.WriteU16(c.SP + 28, (ushort)(c.V0));
            if (CpuTracking) Sh(2, c.SP + 28, (c.V0));
            e.WriteU16(c.SP + 42, (ushort)0);
            if (CpuTracking) Sh(0, c.SP + 42, 0);
            e.WriteU16(c.SP + 40, (ushort)0);
            if (CpuTracking) Sh(0, c.SP + 40, 0);
            // A zero byte at offset 6 of the object selects the else branch, which sets bit 23 in
            // the word later stored at SP+16. A nonzero byte leaves only 0x40.
            c.V0 = (uint)e.ReadU8(c.S1 + 6);
            if (CpuTracking) Invalidate(2);
            if (c.V0 != 0) {
                c.V1 = 0x40;
                if (CpuTracking) Const(3, c.V1);
            } else {
                // The 0x40 load is overwritten right away by the upper-half load, so only the OR
                // below decides the result: 0x800000 | 0x40 = 0x800040.
                c.V1 = 0x40;
                if (CpuTracking) Const(3, c.V1);
                c.V1 = 0x800000;
                if (CpuTracking) Lui(3, c.V1);
                uint T0 = c.V1;
                c.V1 = c.V1 | 0x40;
                if (CpuTracking) Ori(3, 3, unchecked((ushort)0x40), c.V1, T0);
            }
            uint SP = c.SP;
            // A2 and A3 point at the locals SP+56 and SP+60. The code reads these back after the
            // call and uses them as the base positions.
            c.A2 = c.SP + 56;
            if (CpuTracking) Addi(6, 29, unchecked((short)56), c.A2, SP);
            c.V0 = 0x340;
            if (CpuTracking) Const(2, c.V0);
            e.WriteU16(c.SP + 32, (ushort)(c.V0));
            if (CpuTracking) Sh(2, c.SP + 32, (c.V0));
            c.V0 = 0x1F4;
            if (CpuTracking) Const(2, c.V0);
            // The word at SP+16 takes 0x40 or 0x800040 from the branch above. Halfwords 0x340 and
            // 0x1F4 go to offsets 32 and 34.
            e.WriteU32(c.SP + 16, c.V1);
            if (CpuTracking) Sw(3, c.SP + 16, c.V1);
            e.WriteU16(c.SP + 34, (ushort)(c.V0));
            if (CpuTracking) Sh(2, c.SP + 34, (c.V0));
            // The two words at offsets 88 and 92 of the object become the first two arguments of
            // func_80028638.
            c.A0 = e.ReadU32(c.S1 + 88);
            if (CpuTracking) Lw(4, c.S1 + 88, c.A0);
            c.A1 = e.ReadU32(c.S1 + 92);
            if (CpuTracking) Lw(5, c.S1 + 92, c.A1);
            uint T = c.SP;
            c.A3 = c.SP + 60;
            if (CpuTracking) Addi(7, 29, unchecked((short)60), c.A3, T);
            // RA is set to the address that follows the call, which keeps the return address in
            // guest state consistent for the callee.
            c.RA = 0x8010A23C;
            if (CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            uint S5 = c.SP;
            // A0, A1 and A2 are set up for GsSortFlipSprite: the record at SP+16, the caller's A0
            // from S4, and 12. S3 (0xC0) and S2 (0x10) are held in saved registers so they survive
            // every call and can be rewritten into the record each time.
            c.A0 = c.SP + 16;
            if (CpuTracking) Addi(4, 29, unchecked((short)16), c.A0, S5);
            c.A1 = c.S4;
            if (CpuTracking) Move(5, 20, c.A1);
            c.A2 = 0xC;
            if (CpuTracking) Const(6, c.A2);
            c.S3 = 0xC0;
            if (CpuTracking) Const(19, c.S3);
            c.V0 = e.ReadU32(c.S1 + 176);
            if (CpuTracking) Lw(2, c.S1 + 176, c.V0);
            c.V1 = e.ReadU16(c.SP + 60);
            if (CpuTracking) Lh(3, c.SP + 60, c.V1);
            c.S2 = 0x10;
            if (CpuTracking) Const(18, c.S2);
            // Each call below rewrites the byte at 31 and the halfwords at 24 and 26 with the same
            // values. Byte stores are reported to the tracker as invalidations instead of tracked
            // values.
            e.WriteU8(c.SP + 31, (byte)c.S3);
            if (CpuTracking) InvalidateMem(c.SP + 31, c.S3);
            e.WriteU16(c.SP + 24, (ushort)(c.S2));
            if (CpuTracking) Sh(18, c.SP + 24, (c.S2));
            e.WriteU16(c.SP + 26, (ushort)(c.S2));
            if (CpuTracking) Sh(18, c.SP + 26, (c.S2));
            // The byte at SP+30 is (count << 4) + 0x40, truncated to 8 bits. For a count of 2 it
            // is 0x60 and for 3 it is 0x70. A count of 12 gives 0x100, which wraps to 0x00 in the
            // byte.
            uint SB = c.V0;
            c.V0 = c.V0 << 4;
            if (CpuTracking) Sll(2, 2, 4, c.V0, SB);
            uint SC = c.V0;
            c.V0 = c.V0 + 0x40;
            if (CpuTracking) Addi(2, 2, unchecked((short)64), c.V0, SC);
            e.WriteU8(c.SP + 30, (byte)c.V0);
            if (CpuTracking) InvalidateMem(c.SP + 30, c.V0);
            c.V0 = e.ReadU16(c.SP + 56);
            if (CpuTracking) Lh(2, c.SP + 56, c.V0);
            // Both positions are stored 8 less than the halfwords read back from the locals. The
            // value at SP+60 minus 8 goes to SP+22 and the value at SP+56 minus 8 goes to SP+20;
            // for example, 100 becomes 92.
            uint SD = c.V1;
            c.V1 = c.V1 - 8;
            if (CpuTracking) Addi(3, 3, unchecked((short)-8), c.V1, SD);
            e.WriteU16(c.SP + 22, (ushort)(c.V1));
            if (CpuTracking) Sh(3, c.SP + 22, (c.V1));
            uint SE = c.V0;
            c.V0 = c.V0 - 8;
            if (CpuTracking) Addi(2, 2, unchecked((short)-8), c.V0, SE);
            e.WriteU16(c.SP + 20, (ushort)(c.V0));
            if (CpuTracking) Sh(2, c.SP + 20, (c.V0));
            c.RA = 0x8010A288;
            if (CpuTracking) Const(31, c.RA);
            // This is the first call, made on every path.
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // The count is read again from offset 176 because V1 was overwritten above. Signed
            // values below 3, negatives included, skip straight to the epilogue.
            c.V1 = e.ReadU32(c.S1 + 176);
            if (CpuTracking) Lw(3, c.S1 + 176, c.V1);
            uint SF = c.V1;
            c.V0 = (int)c.V1 < 3 ? 1U : 0U;
            if (CpuTracking) Slti(2, 3, unchecked((short)3), c.V0, SF);
            if (c.V0 == 0) {
                // From here on S1 holds the word at offset 132 instead of the object pointer. The
                // object is not read again after this point.
                uint address = c.S1 + 132;
                c.S1 = e.ReadU32(address);
                if (CpuTracking) Lw(17, address, c.S1);
                // With the add of 0xFF on negative values, the shift below divides by 256 rounding
                // toward zero. For -384, -384 + 255 = -129, and -129 >> 8 = -1; a plain shift
                // would give -2. For 0x0A00 the step is 10.
                if ((int)c.S1 >= 0) {
                    uint S6 = c.SP;
                    c.A0 = c.SP + 16;
                    if (CpuTracking) Addi(4, 29, unchecked((short)16), c.A0, S6);
                } else {
                    uint S0 = c.SP;
                    c.A0 = c.SP + 16;
                    if (CpuTracking) Addi(4, 29, unchecked((short)16), c.A0, S0);
                    uint SA = c.S1;
                    c.S1 = c.S1 + 0xFF;
                    if (CpuTracking) Addi(17, 17, unchecked((short)255), c.S1, SA);
                }
                c.A1 = c.S4;
                if (CpuTracking) Move(5, 20, c.A1);
                c.A2 = 0xC;
                if (CpuTracking) Const(6, c.A2);
                // The second call rebuilds the record in the same way as the first, using the
                // reloaded count and the unchanged locals.
                uint S1 = c.V1;
                c.V0 = c.V1 << 4;
                if (CpuTracking) Sll(2, 3, 4, c.V0, S1);
                uint S2 = c.V0;
                c.V0 = c.V0 + 0x40;
                if (CpuTracking) Addi(2, 2, unchecked((short)64), c.V0, S2);
                e.WriteU8(c.SP + 30, (byte)c.V0);
                if (CpuTracking) InvalidateMem(c.SP + 30, c.V0);
                c.V0 = e.ReadU16(c.SP + 56);
                if (CpuTracking) Lh(2, c.SP + 56, c.V0);
                c.V1 = e.ReadU16(c.SP + 60);
                if (CpuTracking) Lh(3, c.SP + 60, c.V1);
                // S1 is now the signed step added to the position at SP+56 before each of the six
                // calls that follow.
                uint SLT = c.S1;
                c.S1 = (uint)((int)c.S1 >> 8);
                if (CpuTracking) Sra(17, 17, 8, c.S1, SLT);
                e.WriteU8(c.SP + 31, (byte)c.S3);
                if (CpuTracking) InvalidateMem(c.SP + 31, c.S3);
                e.WriteU16(c.SP + 24, (ushort)(c.S2));
                if (CpuTracking) Sh(18, c.SP + 24, (c.S2));
                e.WriteU16(c.SP + 26, (ushort)(c.S2));
                if (CpuTracking) Sh(18, c.SP + 26, (c.S2));
                uint S3 = c.V0;
                c.V0 = c.V0 - 8;
                if (CpuTracking) Addi(2, 2, unchecked((short)-8), c.V0, S3);
                uint S4 = c.V1;
                c.V1 = c.V1 - 8;
                if (CpuTracking) Addi(3, 3, unchecked((short)-8), c.V1, S4);
                e.WriteU16(c.SP + 20, (ushort)(c.V0));
                if (CpuTracking) Sh(2, c.SP + 20, (c.V0));
                e.WriteU16(c.SP + 22, (ushort)(c.V1));
                if (CpuTracking) Sh(3, c.SP + 22, (c.V1));
                c.RA = 0x8010A2F0;
                if (CpuTracking) Const(31, c.RA);
                // This is the second call, with the record built from the reloaded count.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                uint S7 = c.SP;
                c.A0 = c.SP + 16;
                if (CpuTracking) Addi(4, 29, unchecked((short)16), c.A0, S7);
                c.A1 = c.S4;
                if (CpuTracking) Move(5, 20, c.A1);
                // The full word at SP+56 is incremented by the step and stored back. The halfword
                // at 56 is then reread, so the positions accumulate across calls. With a base of
                // 100 and a step of 10, calls three to eight use 110 through 160, stored as 102
                // through 152.
                c.V1 = e.ReadU32(c.SP + 56);
                if (CpuTracking) Lw(3, c.SP + 56, c.V1);
                // Calls three to eight write fixed bytes at SP+30 in place of the count formula:
                // 0x90, 0xA0, 0xB0, 0xB0, 0xC0 and 0xC0.
                c.V0 = 0x90;
                if (CpuTracking) Const(2, c.V0);
                e.WriteU8(c.SP + 30, (byte)c.V0);
                if (CpuTracking) InvalidateMem(c.SP + 30, c.V0);
                c.V0 = e.ReadU16(c.SP + 60);
                if (CpuTracking) Lh(2, c.SP + 60, c.V0);
                c.A2 = 0xC;
                if (CpuTracking) Const(6, c.A2);
                e.WriteU8(c.SP + 31, (byte)c.S3);
                if (CpuTracking) InvalidateMem(c.SP + 31, c.S3);
                e.WriteU16(c.SP + 24, (ushort)(c.S2));
                if (CpuTracking) Sh(18, c.SP + 24, (c.S2));
                e.WriteU16(c.SP + 26, (ushort)(c.S2));
                if (CpuTracking) Sh(18, c.SP + 26, (c.S2));
                uint S8 = c.V1;
                uint S9 = c.S1;
                c.V1 = S8 + S9;
                if (CpuTracking) Add(3, 3, 17, c.V1, S8, S9);
                e.WriteU32(c.SP + 56, c.V1);
                if (CpuTracking) Sw(3, c.SP + 56, c.V1);
                // Only the reread halfword at SP+56 gives the stored position. The 32-bit sum
                // stays in the local so that the next step adds onto it.
                c.V1 = e.ReadU16(c.SP + 56);
                if (CpuTracking) Lh(3, c.SP + 56, c.V1);
                uint SSA = c.V0;
                c.V0 = c.V0 - 8;
                if (CpuTracking) Addi(2, 2, unchecked((short)-8), c.V0, SSA);
                e.WriteU16(c.SP + 22, (ushort)(c.V0));
                if (CpuTracking) Sh(2, c.SP + 22, (c.V0));
                uint SS = c.V1;
                c.V1 = c.V1 - 8;
                if (CpuTracking) Addi(3, 3, unchecked((short)-8), c.V1, SS);
                e.WriteU16(c.SP + 20, (ushort)(c.V1));
                if (CpuTracking) Sh(3, c.SP + 20, (c.V1));
                c.RA = 0x8010A338;
                if (CpuTracking) Const(31, c.RA);
                // This is the third call, with 0x90 at SP+30 and the first stepped position.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                uint S10 = c.SP;
                c.A0 = c.SP + 16;
                if (CpuTracking) Addi(4, 29, unchecked((short)16), c.A0, S10);
                c.A1 = c.S4;
                if (CpuTracking) Move(5, 20, c.A1);
                c.V1 = e.ReadU32(c.SP + 56);
                if (CpuTracking) Lw(3, c.SP + 56, c.V1);
                // The fourth call uses 0xA0 at SP+30 and the position advanced by two steps.
                c.V0 = 0xA0;
                if (CpuTracking) Const(2, c.V0);
                e.WriteU8(c.SP + 30, (byte)c.V0);
                if (CpuTracking) InvalidateMem(c.SP + 30, c.V0);
                c.V0 = e.ReadU16(c.SP + 60);
                if (CpuTracking) Lh(2, c.SP + 60, c.V0);
                c.A2 = 0xC;
                if (CpuTracking) Const(6, c.A2);
                e.WriteU8(c.SP + 31, (byte)c.S3);
                if (CpuTracking) InvalidateMem(c.SP + 31, c.S3);
                e.WriteU16(c.SP + 24, (ushort)(c.S2));
                if (CpuTracking) Sh(18, c.SP + 24, (c.S2));
                e.WriteU16(c.SP + 26, (ushort)(c.S2));
                if (CpuTracking) Sh(18, c.SP + 26, (c.S2));
                uint S11 = c.V1;
                uint SS0 = c.S1;
                c.V1 = S11 + SS0;
                if (CpuTracking) Add(3, 3, 17, c.V1, S11, SS0);
                e.WriteU32(c.SP + 56, c.V1);
                if (CpuTracking) Sw(3, c.SP + 56, c.V1);
                c.V1 = e.ReadU16(c.SP + 56);
                if (CpuTracking) Lh(3, c.SP + 56, c.V1);
                uint SSB = c.V0;
                c.V0 = c.V0 - 8;
                if (CpuTracking) Addi(2, 2, unchecked((short)-8), c.V0, SSB);
                e.WriteU16(c.SP + 22, (ushort)(c.V0));
                if (CpuTracking) Sh(2, c.SP + 22, (c.V0));
                uint SSC = c.V1;
                c.V1 = c.V1 - 8;
                if (CpuTracking) Addi(3, 3, unchecked((short)-8), c.V1, SSC);
                e.WriteU16(c.SP + 20, (ushort)(c.V1));
                if (CpuTracking) Sh(3, c.SP + 20, (c.V1));
                c.RA = 0x8010A380;
                if (CpuTracking) Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                uint S12 = c.SP;
                c.A0 = c.SP + 16;
                if (CpuTracking) Addi(4, 29, unchecked((short)16), c.A0, S12);
                c.A1 = c.S4;
                if (CpuTracking) Move(5, 20, c.A1);
                c.A2 = 0xC;
                if (CpuTracking) Const(6, c.A2);
                c.V0 = e.ReadU32(c.SP + 56);
                if (CpuTracking) Lw(2, c.SP + 56, c.V0);
                // S0 takes 0xB0 so that the fifth and sixth calls can share it. This is why S0 had
                // to be saved in the prologue.
                c.S0 = 0xB0;
                if (CpuTracking) Const(16, c.S0);
                e.WriteU8(c.SP + 30, (byte)c.S0);
                if (CpuTracking) InvalidateMem(c.SP + 30, c.S0);
                e.WriteU8(c.SP + 31, (byte)c.S3);
                if (CpuTracking) InvalidateMem(c.SP + 31, c.S3);
                e.WriteU16(c.SP + 24, (ushort)(c.S2));
                if (CpuTracking) Sh(18, c.SP + 24, (c.S2));
                e.WriteU16(c.SP + 26, (ushort)(c.S2));
                if (CpuTracking) Sh(18, c.SP + 26, (c.S2));
                uint SSD = c.V0;
                uint SSE = c.S1;
                c.V0 = SSD + SSE;
                if (CpuTracking) Add(2, 2, 17, c.V0, SSD, SSE);
                e.WriteU32(c.SP + 56, c.V0);
                if (CpuTracking) Sw(2, c.SP + 56, c.V0);
                c.V0 = e.ReadU16(c.SP + 60);
                if (CpuTracking) Lh(2, c.SP + 60, c.V0);
                c.V1 = e.ReadU16(c.SP + 56);
                if (CpuTracking) Lh(3, c.SP + 56, c.V1);
                uint SSF = c.V0;
                c.V0 = c.V0 - 8;
                if (CpuTracking) Addi(2, 2, unchecked((short)-8), c.V0, SSF);
                uint SSG = c.V1;
                c.V1 = c.V1 - 8;
                if (CpuTracking) Addi(3, 3, unchecked((short)-8), c.V1, SSG);
                e.WriteU16(c.SP + 22, (ushort)(c.V0));
                if (CpuTracking) Sh(2, c.SP + 22, (c.V0));
                e.WriteU16(c.SP + 20, (ushort)(c.V1));
                if (CpuTracking) Sh(3, c.SP + 20, (c.V1));
                c.RA = 0x8010A3C8;
                if (CpuTracking) Const(31, c.RA);
                // This is the fifth call, three steps past the base.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                uint SSH = c.SP;
                c.A0 = c.SP + 16;
                if (CpuTracking) Addi(4, 29, unchecked((short)16), c.A0, SSH);
                c.A1 = c.S4;
                if (CpuTracking) Move(5, 20, c.A1);
                c.V0 = e.ReadU32(c.SP + 56);
                if (CpuTracking) Lw(2, c.SP + 56, c.V0);
                c.A2 = 0xC;
                if (CpuTracking) Const(6, c.A2);
                // The sixth call reuses 0xB0 from S0 and advances one more step.
                e.WriteU8(c.SP + 30, (byte)c.S0);
                if (CpuTracking) InvalidateMem(c.SP + 30, c.S0);
                e.WriteU8(c.SP + 31, (byte)c.S3);
                if (CpuTracking) InvalidateMem(c.SP + 31, c.S3);
                e.WriteU16(c.SP + 24, (ushort)(c.S2));
                if (CpuTracking) Sh(18, c.SP + 24, (c.S2));
                e.WriteU16(c.SP + 26, (ushort)(c.S2));
                if (CpuTracking) Sh(18, c.SP + 26, (c.S2));
                uint SSI = c.V0;
                uint SSJ = c.S1;
                c.V0 = SSI + SSJ;
                if (CpuTracking) Add(2, 2, 17, c.V0, SSI, SSJ);
                e.WriteU32(c.SP + 56, c.V0);
                if (CpuTracking) Sw(2, c.SP + 56, c.V0);
                c.V0 = e.ReadU16(c.SP + 60);
                if (CpuTracking) Lh(2, c.SP + 60, c.V0);
                c.V1 = e.ReadU16(c.SP + 56);
                if (CpuTracking) Lh(3, c.SP + 56, c.V1);
                uint SSK = c.V0;
                c.V0 = c.V0 - 8;
                if (CpuTracking) Addi(2, 2, unchecked((short)-8), c.V0, SSK);
                uint SL = c.V1;
                c.V1 = c.V1 - 8;
                if (CpuTracking) Addi(3, 3, unchecked((short)-8), c.V1, SL);
                e.WriteU16(c.SP + 22, (ushort)(c.V0));
                if (CpuTracking) Sh(2, c.SP + 22, (c.V0));
                e.WriteU16(c.SP + 20, (ushort)(c.V1));
                if (CpuTracking) Sh(3, c.SP + 20, (c.V1));
                c.RA = 0x8010A40C;
                if (CpuTracking) Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                uint SM = c.SP;
                c.A0 = c.SP + 16;
                if (CpuTracking) Addi(4, 29, unchecked((short)16), c.A0, SM);
                c.A1 = c.S4;
                if (CpuTracking) Move(5, 20, c.A1);
                c.V0 = e.ReadU32(c.SP + 56);
                if (CpuTracking) Lw(2, c.SP + 56, c.V0);
                c.A2 = 0xC;
                if (CpuTracking) Const(6, c.A2);
                // The seventh and eighth calls reuse S3 (0xC0) for both bytes, at 30 and 31.
                e.WriteU8(c.SP + 30, (byte)c.S3);
                if (CpuTracking) InvalidateMem(c.SP + 30, c.S3);
                e.WriteU8(c.SP + 31, (byte)c.S3);
                if (CpuTracking) InvalidateMem(c.SP + 31, c.S3);
                e.WriteU16(c.SP + 24, (ushort)(c.S2));
                if (CpuTracking) Sh(18, c.SP + 24, (c.S2));
                e.WriteU16(c.SP + 26, (ushort)(c.S2));
                if (CpuTracking) Sh(18, c.SP + 26, (c.S2));
                uint SN = c.V0;
                uint SO = c.S1;
                c.V0 = SN + SO;
                if (CpuTracking) Add(2, 2, 17, c.V0, SN, SO);
                e.WriteU32(c.SP + 56, c.V0);
                if (CpuTracking) Sw(2, c.SP + 56, c.V0);
                c.V0 = e.ReadU16(c.SP + 60);
                if (CpuTracking) Lh(2, c.SP + 60, c.V0);
                c.V1 = e.ReadU16(c.SP + 56);
                if (CpuTracking) Lh(3, c.SP + 56, c.V1);
                uint SQ = c.V0;
                c.V0 = c.V0 - 8;
                if (CpuTracking) Addi(2, 2, unchecked((short)-8), c.V0, SQ);
                uint SR = c.V1;
                c.V1 = c.V1 - 8;
                if (CpuTracking) Addi(3, 3, unchecked((short)-8), c.V1, SR);
                e.WriteU16(c.SP + 22, (ushort)(c.V0));
                if (CpuTracking) Sh(2, c.SP + 22, (c.V0));
                e.WriteU16(c.SP + 20, (ushort)(c.V1));
                if (CpuTracking) Sh(3, c.SP + 20, (c.V1));
                c.RA = 0x8010A450;
                if (CpuTracking) Const(31, c.RA);
                // This is the seventh call, five steps past the base.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                uint SU = c.SP;
                c.A0 = c.SP + 16;
                if (CpuTracking) Addi(4, 29, unchecked((short)16), c.A0, SU);
                c.A1 = c.S4;
                if (CpuTracking) Move(5, 20, c.A1);
                c.V0 = e.ReadU32(c.SP + 56);
                if (CpuTracking) Lw(2, c.SP + 56, c.V0);
                c.A2 = 0xC;
                if (CpuTracking) Const(6, c.A2);
                e.WriteU8(c.SP + 30, (byte)c.S3);
                if (CpuTracking) InvalidateMem(c.SP + 30, c.S3);
                e.WriteU8(c.SP + 31, (byte)c.S3);
                if (CpuTracking) InvalidateMem(c.SP + 31, c.S3);
                e.WriteU16(c.SP + 24, (ushort)(c.S2));
                if (CpuTracking) Sh(18, c.SP + 24, (c.S2));
                e.WriteU16(c.SP + 26, (ushort)(c.S2));
                if (CpuTracking) Sh(18, c.SP + 26, (c.S2));
                uint SV = c.V0;
                uint SW = c.S1;
                c.V0 = SV + SW;
                if (CpuTracking) Add(2, 2, 17, c.V0, SV, SW);
                e.WriteU32(c.SP + 56, c.V0);
                if (CpuTracking) Sw(2, c.SP + 56, c.V0);
                c.V0 = e.ReadU16(c.SP + 60);
                if (CpuTracking) Lh(2, c.SP + 60, c.V0);
                c.V1 = e.ReadU16(c.SP + 56);
                if (CpuTracking) Lh(3, c.SP + 56, c.V1);
                uint SX = c.V0;
                c.V0 = c.V0 - 8;
                if (CpuTracking) Addi(2, 2, unchecked((short)-8), c.V0, SX);
                uint SY = c.V1;
                c.V1 = c.V1 - 8;
                if (CpuTracking) Addi(3, 3, unchecked((short)-8), c.V1, SY);
                e.WriteU16(c.SP + 22, (ushort)(c.V0));
                if (CpuTracking) Sh(2, c.SP + 22, (c.V0));
                e.WriteU16(c.SP + 20, (ushort)(c.V1));
                if (CpuTracking) Sh(3, c.SP + 20, (c.V1));
                c.RA = 0x8010A494;
                if (CpuTracking) Const(31, c.RA);
                // The eighth and last call is six steps past the base. After it the branch ends.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            }
            // Every saved register is reloaded from the slot it was stored in. This undoes the
            // changes to S0 through S4 and RA before SP is raised back by 88.
            c.RA = e.ReadU32(c.SP + 84);
            if (CpuTracking) Lw(31, c.SP + 84, c.RA);
            c.S4 = e.ReadU32(c.SP + 80);
            if (CpuTracking) Lw(20, c.SP + 80, c.S4);
            c.S3 = e.ReadU32(c.SP + 76);
            if (CpuTracking) Lw(19, c.SP + 76, c.S3);
            c.S2 = e.ReadU32(c.SP + 72);
            if (CpuTracking) Lw(18, c.SP + 72, c.S2);
            c.S1 = e.ReadU32(c.SP + 68);
            if (CpuTracking) Lw(17, c.SP + 68, c.S1);
            c.S0 = e.ReadU32(c.SP + 64);
            if (CpuTracking) Lw(16, c.SP + 64, c.S0);
            uint SZ = c.SP;
            c.SP = c.SP + 88;
            if (CpuTracking) Addi(29, 29, unchecked((short)88), c.SP, SZ);
        }
    }
}
