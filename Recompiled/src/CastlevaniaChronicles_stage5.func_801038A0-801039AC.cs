/*
 * Builds libgs sprite records in one 136-byte stack frame and queues them with GsSortSprite,
 * GsSortFastSprite and GsSortFlipSprite. Each record sits at SP+16 in the GsSPRITE field layout
 * and is passed with A1 = S7 and A2 = 9. func_801038A0 and func_801038F8_stage5 form a loop over
 * S0. The first function fills the attribute, texture page, u and rotation centre from a per-index
 * word and byte, then dispatches to the second. The second sets position, size and v, sorts the
 * sprite, increments S0 and loops back while S0 is below 5. func_801039AC_stage5 sorts one fast
 * sprite, rewrites part of the same record and sorts a flipped one; both exit paths reload RA and
 * S0–S7 and pop the frame.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        // Function: func_801038A0 (VRAM: 0x801038A0)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801038A0(CpuContext c, IMemory m)
        {
            // Each PgxpCpu call mirrors the step above it into the precision tracker, only when
            // CPU tracking is on. It uses MIPS register numbers, for example 2 = V0, 16 = S0 and
            // 29 = SP.
            PSMemory e = (PSMemory)m;
            uint indexBefore = c.S0;
            c.V0 = c.S0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 16, 2, c.V0, indexBefore);
            uint stackBase = c.SP;
            uint tableOffset = c.V0;
            // V0 becomes SP + S0*4, so the load below fetches word S0 of a table at SP+64; for
            // example, S0 = 3 reads SP+76.
            c.V0 = c.V0 + c.SP;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 29, 2, c.V0, stackBase, tableOffset);
            // A1 and A2 (set below to 9) are the ordering-table pointer and priority for
            // GsSortSprite. Nothing between here and that call changes them.
            c.A1 = c.S7;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 23, c.A1);
            uint spBeforeAdd = c.SP;
            // V1 will address a byte array at SP+56, one byte per index.
            c.V1 = c.SP + 56;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 29, (short)56, c.V1, spBeforeAdd);
            uint loadAddress = c.V0 + 0x40;
            c.V0 = e.ReadU32(loadAddress);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, loadAddress, c.V0);
            uint bytesBase = c.V1;
            uint byteIndex = c.S0;
            c.V1 = c.V1 + c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 16, c.V1, bytesBase, byteIndex);
            // The table word becomes the record's first field, the attribute word.
            e.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP + 16, c.V0);
            // The same byte is read three times. A byte load carries no precision data, so
            // tracking for the destination register is invalidated each time.
            c.V0 = e.ReadU8(c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            c.A2 = 9;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            uint packedByte = c.V0;
            // tpage at SP+28 is the byte's top two bits plus 4. For example, 0x2D gives 0 + 4 = 4
            // and 0xC1 gives 3 + 4 = 7.
            c.V0 = c.V0 >> 6;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(2, 2, 6, c.V0, packedByte);
            uint highBits = c.V0;
            c.V0 = c.V0 + 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, (short)4, c.V0, highBits);
            e.WriteU16(c.SP + 28, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 28, c.V0);
            c.V0 = e.ReadU8(c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            uint rowIndex = c.S0;
            c.T0 = c.S0 << 5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(8, 16, 5, c.T0, rowIndex);
            uint lowSource = c.V0;
            c.V0 = c.V0 & 7;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, (ushort)7, c.V0, lowSource);
            uint lowBits = c.V0;
            // u at SP+30 is bits 0..2 times 32; 0x2D gives 5, so u = 160.
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 5, c.V0, lowBits);
            e.WriteU8(c.SP + 30, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            c.V0 = 80;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // A3 keeps the raw byte for func_801038F8_stage5, which takes v from its bits 3..5.
            c.A3 = e.ReadU8(c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(7);
            uint baseY = c.V0;
            uint rowOffset = c.T0;
            // mx at SP+40 is 80 - 32*S0, which gives 80, 48, 16, -16 and -48 for S0 = 0..4.
            // Negative values are stored as two's-complement halfwords.
            c.V0 = c.V0 - c.T0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 2, 8, c.V0, baseY, rowOffset);
            e.WriteU16(c.SP + 40, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 40, c.V0);
            // V0 = 16 crosses the dispatch and becomes my at SP+42. Dispatcher.Call hands the same
            // context to func_801038F8_stage5, so every register flows through unchanged.
            c.V0 = 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            Dispatcher.Call(c, m, 0x801038F8);
        }

        // Function: func_801038F8 (VRAM: 0x801038F8)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801038F8_stage5(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            e.WriteU16(c.SP + 42, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 42, c.V0);
            // Base coordinates are halfwords at SP+88 and SP+92 in this frame. The sprite lands at
            // base x + 48 and base y - 16.
            c.V0 = e.ReadU16(c.SP + 88);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.SP + 88, c.V0);
            c.V1 = e.ReadU16(c.SP + 92);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.SP + 92, c.V1);
            uint counterBefore = c.S0;
            // S0 is advanced before the draw so the compare after it tests the next index. As a
            // callee-saved MIPS register, S0 is expected to survive GsSortSprite.
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 16, (short)1, c.S0, counterBefore);
            // Width and height are both S1, so every sprite in the loop is square.
            e.WriteU16(c.SP + 24, (ushort)c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(17, c.SP + 24, c.S1);
            e.WriteU16(c.SP + 26, (ushort)c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(17, c.SP + 26, c.S1);
            uint baseX = c.V0;
            c.V0 = c.V0 + 48;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, (short)48, c.V0, baseX);
            uint baseY = c.V1;
            c.V1 = c.V1 - 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, (short)(-16), c.V1, baseY);
            uint rawValue = c.A3;
            c.A3 = c.A3 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(7, 7, 2, c.A3, rawValue);
            uint shiftedValue = c.A3;
            // v = (byte << 2) & 224 moves bits 3..5 of the byte into bits 5..7. For 0x2D, 0xB4 &
            // 0xE0 = 0xA0 = 160.
            c.A3 = c.A3 & 224;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(7, 7, (ushort)224, c.A3, shiftedValue);
            e.WriteU16(c.SP + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 20, c.V0);
            e.WriteU16(c.SP + 22, (ushort)c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, c.SP + 22, c.V1);
            e.WriteU8(c.SP + 31, (byte)c.A3);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 31, c.A3);
            // RA is set to the address the MIPS code would return to; the C# call returns here
            // directly.
            c.RA = 0x80103930;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // On looped entries A0 is SP+16 from the branch below. On the first entry it is
            // whatever func_801038A0 was entered with.
            CastlevaniaChronicles_main.GsSortSprite(c, m);
            uint counter = c.S0;
            // The compare is signed, and the loop runs while S0 < 5, so starting at 0 draws five
            // sprites.
            c.V0 = (int)c.S0 < 5 ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 16, (short)5, c.V0, counter);
            if (c.V0 != 0)
            {
                uint loopSp = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, loopSp);
                // Looping back is a call followed by return. Each pass adds a C# stack level, and
                // the last pass unwinds through all of them.
                func_801038A0(c, m);
                return;
            }
            uint spForArg = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, (short)16, c.A0, spForArg);
            // RA and S7..S0 are reloaded from SP+96..128. This must happen before SP moves,
            // because the slots are addressed from the current SP.
            c.RA = e.ReadU32(c.SP + 128);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 128, c.RA);
            c.S7 = e.ReadU32(c.SP + 124);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(23, c.SP + 124, c.S7);
            c.S6 = e.ReadU32(c.SP + 120);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(22, c.SP + 120, c.S6);
            c.S5 = e.ReadU32(c.SP + 116);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(21, c.SP + 116, c.S5);
            c.S4 = e.ReadU32(c.SP + 112);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(20, c.SP + 112, c.S4);
            c.S3 = e.ReadU32(c.SP + 108);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(19, c.SP + 108, c.S3);
            c.S2 = e.ReadU32(c.SP + 104);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(18, c.SP + 104, c.S2);
            c.S1 = e.ReadU32(c.SP + 100);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 100, c.S1);
            c.S0 = e.ReadU32(c.SP + 96);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 96, c.S0);
            uint spBefore = c.SP;
            // Pops the 136-byte frame.
            c.SP = c.SP + 136;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)136, c.SP, spBefore);
        }

        // Function: func_801039AC (VRAM: 0x801039AC)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801039AC_stage5(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            // Entered with V1, V0, HI, S1, S4, S7 and the record already in place. V1 becomes both
            // width and height of the first sprite.
            e.WriteU16(c.SP + 24, (ushort)c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, c.SP + 24, c.V1);
            e.WriteU16(c.SP + 26, (ushort)c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, c.SP + 26, c.V1);
            c.V1 = e.ReadU16(c.SP + 88);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.SP + 88, c.V1);
            uint widthBefore = c.S4;
            // x = base x + S4 - 71.
            c.A3 = c.S4 - 71;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(7, 20, (short)(-71), c.A3, widthBefore);
            // cx at SP+32 takes S1.
            e.WriteU16(c.SP + 32, (ushort)c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(17, c.SP + 32, c.S1);
            uint originX = c.V1;
            uint offsetX = c.A3;
            c.V1 = c.V1 + c.A3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 7, c.V1, originX, offsetX);
            e.WriteU16(c.SP + 20, (ushort)c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, c.SP + 20, c.V1);
            // This is signed division by multiplication, with HI holding the high word of a
            // product left on entry. (HI + V0) >> 5 gives a floored quotient, and subtracting V0's
            // sign (0 or -1) adds 1 for negative dividends so the result truncates toward zero.
            // For example, a sum of -100 gives -4 - (-1) = -3.
            c.T1 = c.HI;
            if (Pgxp.CpuTracking)
                PgxpCpu.Mfhi(9, c.T1, c.HI);
            uint productHigh = c.T1;
            uint dividend = c.V0;
            c.V1 = c.T1 + c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 9, 2, c.V1, productHigh, dividend);
            uint sum = c.V1;
            c.V1 = (uint)((int)c.V1 >> 5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(3, 3, 5, c.V1, sum);
            uint signSource = c.V0;
            c.V0 = (uint)((int)c.V0 >> 31);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(2, 2, 31, c.V0, signSource);
            uint quotient = c.V1;
            uint sign = c.V0;
            c.S2 = c.V1 - c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(18, 3, 2, c.S2, quotient, sign);
            c.V0 = e.ReadU16(c.SP + 92);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.SP + 92, c.V0);
            uint heightBefore = c.S2;
            // y = base y + S2 - 11, using the quotient just computed.
            c.V1 = c.S2 - 11;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 18, (short)(-11), c.V1, heightBefore);
            uint originY = c.V0;
            uint offsetY = c.V1;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, originY, offsetY);
            e.WriteU16(c.SP + 22, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 22, c.V0);
            c.RA = 0x801039F0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // A0, A1 and A2 for this call are not set in this function, so they must already hold
            // the record, ordering table and priority on entry.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            uint spForArg = c.SP;
            // The second sprite reuses the record. Only w, h, u, v, x and y are rewritten; the
            // attribute, tpage, cx and other fields keep their earlier values.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, (short)16, c.A0, spForArg);
            c.A1 = c.S7;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 23, c.A1);
            c.A2 = 9;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            c.V0 = 32;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // The second sprite takes u = 32, v = 128 and height 80, with width S1.
            e.WriteU8(c.SP + 30, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            c.V0 = 128;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 31, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            c.V0 = 80;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 26, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 26, c.V0);
            c.V0 = e.ReadU16(c.SP + 88);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.SP + 88, c.V0);
            uint secondWidth = c.S4;
            // The offsets -91 and -19 use the same base, S4 and S2 as the first sprite. This
            // places the second sprite 20 pixels left of and 8 pixels above the first.
            c.V1 = c.S4 - 91;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 20, (short)(-91), c.V1, secondWidth);
            e.WriteU16(c.SP + 24, (ushort)c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(17, c.SP + 24, c.S1);
            uint secondOriginX = c.V0;
            uint secondOffsetX = c.V1;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, secondOriginX, secondOffsetX);
            e.WriteU16(c.SP + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 20, c.V0);
            c.V0 = e.ReadU16(c.SP + 92);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.SP + 92, c.V0);
            uint secondHeight = c.S2;
            c.V1 = c.S2 - 19;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 18, (short)(-19), c.V1, secondHeight);
            uint secondOriginY = c.V0;
            uint secondOffsetY = c.V1;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, secondOriginY, secondOffsetY);
            e.WriteU16(c.SP + 22, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 22, c.V0);
            c.RA = 0x80103A3C;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // Queues the rewritten record as a flipped sprite.
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // Uses the same epilogue as func_801038F8_stage5: the saved registers are restored
            // from the same slots, then the frame is popped.
            c.RA = e.ReadU32(c.SP + 128);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 128, c.RA);
            c.S7 = e.ReadU32(c.SP + 124);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(23, c.SP + 124, c.S7);
            c.S6 = e.ReadU32(c.SP + 120);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(22, c.SP + 120, c.S6);
            c.S5 = e.ReadU32(c.SP + 116);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(21, c.SP + 116, c.S5);
            c.S4 = e.ReadU32(c.SP + 112);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(20, c.SP + 112, c.S4);
            c.S3 = e.ReadU32(c.SP + 108);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(19, c.SP + 108, c.S3);
            c.S2 = e.ReadU32(c.SP + 104);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(18, c.SP + 104, c.S2);
            c.S1 = e.ReadU32(c.SP + 100);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 100, c.S1);
            c.S0 = e.ReadU32(c.SP + 96);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 96, c.S0);
            uint spBefore = c.SP;
            c.SP = c.SP + 136;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, (short)136, c.SP, spBefore);
        }
    }
}
