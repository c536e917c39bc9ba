/*
 * Two stage routines run on an emulated CPU register context and emulated memory, and each guest
 * step is mirrored to the PGXP tracker when CpuTracking is on. func_8010D810 finishes one pass of
 * a loop over 24-byte records. It adds a delta into a record's field and limits its magnitude. It
 * then advances A3 and tail-calls func_8010D774 while the counter T1 is still below a limit.
 * func_8010D880 draws one object: unless a flag byte is set, it fills two stack slots through
 * func_80028638, calls func_8010D60C either before or after the sprite step, and, for state bytes
 * 5 to 10, builds a GsSPRITE block on its stack and submits it with GsSortFlipSprite.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D810(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            c.V1 = e.ReadU32(c.A3 + 12);
            // Each guest operation is followed by its PgxpCpu call with the guest register numbers
            // and values; keep each pair together, or the tracker's view of the registers drifts
            // from the real values.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 12, c.V1);
            // The word at T2+4 is the delta added to the record field at A3+12. For example, 5
            // plus 3 gives 8 in V1.
            c.V0 = e.ReadU32(c.T2 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T2 + 4, c.V0);
            {
                uint dz6 = c.V1;
                uint dz7 = c.V0;
                c.V1 = dz6 + dz7;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, dz6, dz7);
            }
            // T0, the word at T2+12, is the magnitude limit used by the signed comparisons below.
            c.T0 = e.ReadU32(c.T2 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T2 + 12, c.T0);
            // V0 becomes the absolute value of the sum, and V1 keeps the signed sum for the
            // in-range store.
            if (((int)c.V1 >= 0)) {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            } else {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                uint dz10 = 0;
                uint dz11 = c.V0;
                c.V0 = dz10 - dz11;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, dz10, dz11);
            }
            {
                uint dz12 = c.V0;
                uint dz13 = c.T0;
                // Signed test |sum| < limit. With sum -12 and limit 10, 12 < 10 is false, so the
                // clamping branch runs.
                c.V0 = (uint)((int)dz12 < (int)dz13 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 8, c.V0, dz12, dz13);
            }
            if ((int)c.V0 != 0) {
                // Within the limit, the signed sum is written back unchanged.
                e.WriteU32(c.A3 + 12, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3 + 12, c.V1);
            } else {
                // At or over the limit, the sign is taken from comparing A2 with the record's word
                // at +4, not from the sign of the sum.
                c.V0 = e.ReadU32(c.A3 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 4, c.V0);
                {
                    uint dz14 = c.A2;
                    uint dz15 = c.V0;
                    c.V0 = (uint)((int)dz14 < (int)dz15 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, dz14, dz15);
                }
                // A2 not below that word stores +limit; A2 below it stores -limit. With limit 10
                // this gives 10 or -10.
                if ((int)c.V0 == 0) {
                    uint dz16 = 0u;
                    uint dz17 = c.T0;
                    c.V0 = dz16 - dz17;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 8, c.V0, dz16, dz17);
                    e.WriteU32(c.A3 + 12, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A3 + 12, c.T0);
                } else {
                    uint dz18 = 0u;
                    uint dz19 = c.T0;
                    c.V0 = dz18 - dz19;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 8, c.V0, dz18, dz19);
                    e.WriteU32(c.A3 + 12, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3 + 12, c.V0);
                }
            }
            // The word at A0+160 is the record count. T1 is incremented before the signed
            // comparison, so the loop continues only while the new index is still below the count.
            c.V0 = e.ReadU32(c.A0 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 160, c.V0);
            {
                uint dz20 = c.T1;
                c.T1 = c.T1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, (short)1, c.T1, dz20);
            }
            {
                uint dz21 = c.T1;
                uint dz22 = c.V0;
                c.V0 = (uint)((int)dz21 < (int)dz22 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 2, c.V0, dz21, dz22);
            }
            // A3 moves to the next 24-byte record on both paths. Only while more records remain
            // does control go back into func_8010D774 as a tail call.
            if ((int)c.V0 != 0) {
                uint dz23 = c.A3;
                c.A3 = c.A3 + 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)24, c.A3, dz23);
                func_8010D774(c, m);
                return;
            } else {
                uint dz24 = c.A3;
                c.A3 = c.A3 + 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)24, c.A3, dz24);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D880(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            {
                // An 80-byte frame holds the saved S0, S1, S2 and RA at offsets 64 to 76, two
                // result slots at 56 and 60, and the sprite block at offset 16.
                uint dz25 = c.SP;
                c.SP = c.SP - 80;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-80, c.SP, dz25);
            }
            e.WriteU32(c.SP + 64, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
            // S0 keeps the object pointer from A1 and S1 keeps the caller's A0, because both
            // registers survive the calls below.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            e.WriteU32(c.SP + 76, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 76, c.RA);
            e.WriteU32(c.SP + 72, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72, c.S2);
            e.WriteU32(c.SP + 68, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68, c.S1);
            // A nonzero byte at object offset 8 skips all work and goes straight to the epilogue.
            c.V0 = e.ReadU8(c.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if ((int)c.V0 != 0) {
                c.S1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            } else {
                c.S1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
                // The addresses of the stack slots at SP+56 and SP+60 go in A2 and A3 for
                // func_80028638. Those slots are read back later as the sprite's base x and y.
                uint dz26 = c.SP;
                c.A2 = c.SP + 56u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)56, c.A2, dz26);
                uint dz27 = c.SP;
                c.A3 = c.SP + 60u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)60, c.A3, dz27);
                c.A0 = e.ReadU32(c.S0 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
                c.V0 = e.ReadU32(c.S0 + 136);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 136, c.V0);
                c.A1 = e.ReadU32(c.S0 + 92);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
                // S2 is bit 7 of ((word at +136) arithmetically shifted right by 8) + 64. For
                // example, 0x4000 gives 64+64=128, which is nonzero, while 0 gives 64, so S2 is 0.
                // S2 decides whether func_8010D60C runs before or after the sprite.
                uint dz29 = c.V0;
                c.V0 = (uint)((int)dz29 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, dz29);
                uint dz30 = c.V0;
                c.V0 = c.V0 + 64;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)64, c.V0, dz30);
                uint dz31 = c.V0;
                c.S2 = c.V0 & 128;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(18, 2, (ushort)128, c.S2, dz31);
                // RA is loaded with the guest return address that a real call instruction would
                // leave before each emulated call.
                c.RA = 2148587724u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, m);
                // When S2 is zero, func_8010D60C(S1, S0) runs here, before the sprite. Otherwise
                // it runs after it, at the end.
                if ((int)c.S2 != 0) {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                } else {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 2148587740u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8010D60C(c, m);
                }
                // A state byte at +5 of 11 or more draws no sprite. Because the comparison is
                // unsigned, every byte from 11 to 255 is excluded.
                c.V0 = e.ReadU8(c.S0 + 5);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint dz32 = c.V0;
                c.V0 = (uint)((uint)dz32 < (uint)11 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)11, c.V0, dz32);
                if ((int)c.V0 == 0) {
                    c.V0 = 28;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 28;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The stack block follows the GsSPRITE layout at SP+16: tpage=28 at +12, cx=48
                    // and cy=491 at +16 and +18, and mx=my=0 at +24 and +26.
                    e.WriteU16(c.SP + 28, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
                    c.V0 = 48;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU16(c.SP + 32, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                    c.V0 = 491;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU16(c.SP + 34, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                    e.WriteU16(c.SP + 42, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0u);
                    e.WriteU16(c.SP + 40, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0u);
                    c.V0 = e.ReadU8(c.S0 + 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint dz33 = c.V0;
                    // The attribute word is the byte at object offset 6 shifted left by 23, with
                    // bit 6 (value 64) set.
                    c.V0 = dz33 << 23;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, dz33);
                    uint dz34 = c.V0;
                    c.V0 = c.V0 | 64;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)64, c.V0, dz34);
                    e.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    // The state byte is read again. Values below 5 leave the branch without
                    // drawing, so only states 5 to 10 reach GsSortFlipSprite.
                    c.V1 = e.ReadU8(c.S0 + 5);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    uint dz35 = c.V1;
                    c.V0 = (uint)((uint)dz35 < (uint)5 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)5, c.V0, dz35);
                    if ((int)c.V0 != 0) {
                        c.V0 = 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // States 5 to 10 other than 8 derive the texture u from the word at +148,
                        // and state 8 uses a fixed u of 128. Both set v=112, w=32 and h=80.
                        if (c.V1 != c.V0) {
                            uint v001 = c.SP;
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, v001);
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                            c.A2 = 13u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            // V1 is overwritten here with the word at object offset 148. From this
                            // point the subtraction uses that word, not the state byte.
                            c.V1 = e.ReadU32(c.S0 + 148);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 148, c.V1);
                            c.V0 = 112;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU8(c.SP + 31, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                            c.V0 = 32;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU16(c.SP + 24, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                            c.V0 = 80;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU16(c.SP + 26, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                            c.V0 = 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            {
                                // u = (3 - word) * 32 + 64, stored as a byte. A word of 1 gives
                                // 2*32+64=128, the same as state 8, and a word of 0 gives 160.
                                uint dz36 = c.V0;
                                uint dz37 = c.V1;
                                c.V0 = dz36 - dz37;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, dz36, dz37);
                            }
                            uint dz38 = c.V0;
                            c.V0 = c.V0 << 5;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, dz38);
                            // A3 takes a sign-extended halfword from a fixed global address. Less
                            // 16, it becomes the horizontal offset added to the sprite's x.
                            c.V1 = 2148663296u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.A3 = (uint)((short)e.ReadU16(c.V1 - 17718));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V1 - 17718, c.A3);
                            uint dz39 = c.V0;
                            c.V0 = c.V0 + 64;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)64, c.V0, dz39);
                            e.WriteU8(c.SP + 30, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                        } else {
                            uint v002 = c.SP;
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, v002);
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                            c.A2 = 13u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.V0 = 128;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU8(c.SP + 30, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                            c.V0 = 112;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU8(c.SP + 31, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                            c.V0 = 32;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU16(c.SP + 24, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                            c.V0 = 2148663296u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.A3 = (uint)((short)e.ReadU16(c.V0 - 17718));
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V0 - 17718, c.A3);
                            c.V0 = 80;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU16(c.SP + 26, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                        }
                        // x = slot at SP+56 + (global halfword - 16), and y = slot at SP+60 - 48.
                        // Both are truncated to 16 bits when stored into the block.
                        c.V0 = e.ReadU16(c.SP + 56);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                        c.V1 = e.ReadU16(c.SP + 60);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
                        uint dz41 = c.A3;
                        c.A3 = c.A3 - 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)-16, c.A3, dz41);
                        {
                            uint dz42 = c.V0;
                            uint dz43 = c.A3;
                            c.V0 = dz42 + dz43;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, dz42, dz43);
                        }
                        uint dz44 = c.V1;
                        c.V1 = c.V1 - 48;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-48, c.V1, dz44);
                        e.WriteU16(c.SP + 20, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                        e.WriteU16(c.SP + 22, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                        c.RA = 2148587984u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // The block at SP+16 is submitted with S1 as the second argument and a
                        // constant 13 as the third.
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    }
                }
                // This is the second half of the S2 ordering: a nonzero S2 calls func_8010D60C(S1,
                // S0) only after the sprite step.
                if ((int)c.S2 == 0) {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                } else {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 2148588000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8010D60C(c, m);
                }
            }
            // The epilogue restores RA, S2, S1 and S0 from the frame and releases the 80 bytes,
            // matching the prologue on every path.
            c.RA = e.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76, c.RA);
            c.S2 = e.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
            c.S1 = e.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
            c.S0 = e.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
            uint dz40 = c.SP;
            c.SP = c.SP + 80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)80, c.SP, dz40);
        }
    }
}
