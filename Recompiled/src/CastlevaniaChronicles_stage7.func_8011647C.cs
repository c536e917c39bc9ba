/*
 * Advances a small state machine for the object whose base address arrives in A0. S0 holds that
 * pointer throughout, and the code works directly on CpuContext registers and PSMemory. The result
 * of func_80027134 picks the path. When it returns -1, an object in state 2 has two bytes cleared
 * and func_80029720 is called. Otherwise, if a global halfword is zero, the state byte at offset 5
 * steps from 0 to 1 to 2, and func_80014754 supplies a starting value at each step. In state 2 the
 * fields at 92 and 100 move every call, and 86, 128, 132 and 144 are recomputed.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7 {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8011647C(CpuContext c, IMemory m) {
        // The cast requires the IMemory to be a PSMemory; callees still receive m itself.
        PSMemory mem = (PSMemory)m;
        unchecked {
            // Reserves a 24-byte frame and saves S0 at offset 16 and RA at offset 20. The restores
            // at L_80116624 then undo both the reuse of S0 and every RA overwrite made before a
            // call.
            var oldSP = c.SP;
            c.SP = c.SP - 24;
            // Each PgxpCpu call mirrors the operation before it by register number (29 SP, 31 RA,
            // 16 S0, 2 V0, 3 V1, 4 A0), passing new and prior values. Byte loads use Invalidate
            // instead. These calls run only while Pgxp.CpuTracking is set.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, oldSP);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 20), c.RA);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // RA gets a fixed return link before each call; the caller sees only the copy restored
            // at the end.
            c.RA = 2148623504u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148623504u);
            func_80027134(c, m);
            // V1 is all ones, so only a result of exactly -1 falls through here. Any other value
            // jumps to L_8011651C, with V0 already holding the high half of a global address in
            // both branches.
            c.V1 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, 4294967295u);
            if (c.V0 != c.V1) {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864u);
                goto L_8011651C;
            }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864u);
            // In the -1 case only state 2 does anything: bytes +4 and +1 are zeroed and
            // func_80029720 runs with A0 set to the object pointer. Any other state returns
            // unchanged.
            c.V1 = mem.ReadU8(c.S0 + 5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, 2u);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            if (c.V1 != c.V0) goto L_80116624;
            mem.WriteU8((uint)(c.S0 + 4), (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 4), 0);
            mem.WriteU8((uint)(c.S0 + 1), (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 1), 0);
            c.RA = 2148623544u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148623544u);
            func_80029720(c, m);
            goto L_80116624;
        // A nonzero global halfword at V0 - 27876 makes the call return without touching the
        // object.
        L_8011651C:
            var address1 = c.V0 - 27876u;
            c.V0 = mem.ReadU16(address1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
            if (c.V0 != 0) goto L_80116624;
            // A0 now holds the state byte, so func_80014754 is entered with A0 equal to 0 or 1,
            // not the object pointer. The 2 left in A0 is what state 2 stores at +116.
            c.A0 = mem.ReadU8(c.S0 + 5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, 1u);
            if (c.A0 != 0) goto L_80116590;
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864u);
            var address2 = c.V0 - 28088u;
            // State 0 waits on a signed global halfword. Only a value below 1064 moves the object
            // to state 1; otherwise it returns as is.
            c.V0 = (uint)(int)(short)mem.ReadU16(address2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
            uint oldV0_1;
            oldV0_1 = c.V0;
            c.V0 = ((int)c.V0 < 1064) ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)1064, c.V0, oldV0_1);
            if (c.V0 == 0) {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, 1u);
                goto L_80116624;
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, 1u);
            mem.WriteU8(c.S0 + 5, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
            c.RA = 2148623616u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148623616u);
            func_80014754(c, m);
            uint oldV0_2;
            oldV0_2 = c.V0;
            // The result is masked to 14 bits and offset by 32767, so +86 starts in 32767..49150.
            // For example, 20000 gives 3616 + 32767 = 36383. Clearing +116 resets the flag that
            // state 2 reads.
            c.V0 = (uint)(c.V0 & 16383);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)16383, c.V0, oldV0_2);
            uint oldV0_3;
            oldV0_3 = c.V0;
            c.V0 = (uint)(c.V0 + 32767);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)32767, c.V0, oldV0_3);
            mem.WriteU16((uint)(c.S0 + 86), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.S0 + 86), c.V0);
            mem.WriteU32((uint)(c.S0 + 116), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S0 + 116), 0u);
            goto L_80116624;
        // In state 1, +86 drops by 128 per call, and the state becomes 2 once its 16-bit value is
        // under 28672. From 36383 that takes 61 calls, since 36383 - 61*128 = 28575 while 60 calls
        // leave 28703.
        L_80116590:
            if (c.A0 != c.V0) {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, 2u);
                goto L_801165F8;
            }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, 2u);
            c.V0 = mem.ReadU16(c.S0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S0 + 86), c.V0);
            uint oldV0_4;
            oldV0_4 = c.V0;
            c.V0 = (uint)(c.V0 - 128);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-128, c.V0, oldV0_4);
            mem.WriteU16((uint)(c.S0 + 86), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.S0 + 86), c.V0);
            uint oldV0_5;
            oldV0_5 = c.V0;
            c.V0 = (uint)(c.V0 & 65535);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, oldV0_5);
            uint oldV0_6;
            oldV0_6 = c.V0;
            c.V0 = c.V0 < 28672 ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 28672, c.V0, oldV0_6);
            if (c.V0 == 0) {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, 2u);
                goto L_80116624;
            }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, 2u);
            mem.WriteU8(c.S0 + 5, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
            c.RA = 2148623684u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148623684u);
            // On entering state 2, +100 is set to the low 16 bits of the new result, so it starts
            // in 0..65535.
            func_80014754(c, m);
            uint oldV0_7;
            oldV0_7 = c.V0;
            c.V0 = (uint)(c.V0 & 65535);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, oldV0_7);
            mem.WriteU32((uint)(c.S0 + 100), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 100), c.V0);
            goto L_80116624;
        // A state byte other than 0, 1 or 2 returns with no change.
        L_801165F8:
            if (c.A0 == c.V0) goto L_80116608;
            goto L_80116624;
        // Adding 255 to a negative value before the arithmetic shift makes the divide by 256 round
        // toward zero. For example, -300 becomes -45 >> 8 = -1, whereas -300 >> 8 alone gives -2.
        L_80116608:
            c.V1 = mem.ReadU32(c.S0 + 100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 100), c.V1);
            if ((int)c.V1 >= 0) goto L_80116630;
            uint oldV1_1;
            oldV1_1 = c.V1;
            c.V1 = (uint)(c.V1 + 255);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, oldV1_1);
        L_80116630:
            c.V0 = mem.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 92), c.V0);
            uint oldV1_2;
            oldV1_2 = c.V1;
            c.V1 = unchecked((uint)((int)c.V1 >> 8));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, oldV1_2);
            uint addLhs;
            uint addRhs;
            addLhs = c.V0;
            addRhs = c.V1;
            c.V0 = (uint)(addLhs + addRhs);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, addLhs, addRhs);
            mem.WriteU32(c.S0 + 92, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 92), c.V0);
            c.V0 = mem.ReadU32(c.S0 + 100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 100), c.V0);
            c.V1 = mem.ReadU32(c.S0 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 116), c.V1);
            uint oldV0_8;
            oldV0_8 = c.V0;
            c.V0 = (uint)(c.V0 + 4096);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4096, c.V0, oldV0_8);
            // While +116 is zero, the new +92 is divided by 256 the same way and checked against
            // 224. Once +116 is nonzero that check is skipped, and +100 keeps rising by 4096 each
            // call.
            if (c.V1 != 0) goto L_801166D8;
            mem.WriteU32(c.S0 + 100, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 100), c.V0);
            c.V0 = mem.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 92), c.V0);
            if ((int)c.V0 >= 0) goto L_801166D0;
            uint oldV0_9;
            oldV0_9 = c.V0;
            c.V0 = (uint)(c.V0 + 255);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, oldV0_9);
        L_801166D0:
            uint oldV0_10;
            oldV0_10 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 8));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, oldV0_10);
            uint oldV0_11;
            oldV0_11 = c.V0;
            c.V0 = ((int)c.V0 < 224) ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)224, c.V0, oldV0_11);
            if (c.V0 == 0) goto L_801166E8;
            // This V0 is overwritten at L_80116704 before anyone reads it.
            c.V0 = 4294901760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 4294901760u);
            goto L_80116704;
        L_801166D8:
            mem.WriteU32(c.S0 + 100, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 100), c.V0);
            goto L_80116704;
        // At 224 or more, +116 becomes 2 (from A0) and +100 is reset to -65536 as a signed word.
        // +92's step therefore turns negative for the following calls.
        L_801166E8:
            c.V0 = 4294901760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 4294901760u);
            mem.WriteU32(c.S0 + 116, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.S0 + 116), c.A0);
            mem.WriteU32(c.S0 + 100, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 100), c.V0);
        // The zero-extended halfword at +84, minus 32, is stored at +144. Any result below 16384
        // as a signed word is replaced by 16640, so +144 never ends under 16384.
        L_80116704:
            c.V0 = mem.ReadU16(c.S0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S0 + 84), c.V0);
            uint oldV0_12;
            oldV0_12 = c.V0;
            c.V0 = (uint)(c.V0 - 32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-32, c.V0, oldV0_12);
            mem.WriteU32(c.S0 + 144, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 144), c.V0);
            uint oldV0_13;
            oldV0_13 = c.V0;
            c.V0 = ((int)c.V0 < 16384) ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)16384, c.V0, oldV0_13);
            if (c.V0 == 0) goto L_80116750;
            c.V0 = 16640u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, 16640u);
            mem.WriteU32(c.S0 + 144, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 144), c.V0);
        // Both branches copy the low half of +144 into +86. Only a nonzero +116 also updates +128
        // and +132.
        L_80116750:
            c.V0 = mem.ReadU16(c.S0 + 144);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S0 + 144), c.V0);
            c.V1 = mem.ReadU32(c.S0 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 116), c.V1);
            if (c.V1 != 0) goto L_8011676C;
            mem.WriteU16((uint)(c.S0 + 86), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.S0 + 86), c.V0);
            goto L_80116624;
        L_8011676C:
            mem.WriteU16((uint)(c.S0 + 86), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.S0 + 86), c.V0);
            c.V0 = mem.ReadU32(c.S0 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 88), c.V0);
            if ((int)c.V0 >= 0) goto L_80116788;
            uint oldV0_14;
            oldV0_14 = c.V0;
            // Negative values get 4095 added before the shift by 12; the result is then masked to
            // 12 bits and kept at +128.
            c.V0 = (uint)(c.V0 + 4095);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4095, c.V0, oldV0_14);
        // For example, 8191 >> 12 gives 1, and -8191 becomes -4096 >> 12 = -1. Plain shifting of
        // -8191 would give -2.
        L_80116788:
            uint oldV0_15;
            oldV0_15 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 12));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 12, c.V0, oldV0_15);
            uint oldV0_16;
            oldV0_16 = c.V0;
            c.V0 = (uint)(c.V0 & 4095);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4095, c.V0, oldV0_16);
            mem.WriteU32(c.S0 + 128, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 128), c.V0);
            // The global halfword at V0 - 27912 is copied to +132. +128 becomes the low bit of its
            // 12-bit value XOR that halfword, so it ends as 0 or 1; for instance, 5 and 2 give 7 &
            // 1 = 1.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864u);
            c.V1 = mem.ReadU16(c.V0 - 27912u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.V0 - 27912), c.V1);
            c.V0 = mem.ReadU32(c.S0 + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 128), c.V0);
            uint xorLhs;
            uint xorRhs;
            xorLhs = c.V0;
            xorRhs = c.V1;
            c.V0 = xorLhs ^ xorRhs;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, xorLhs, xorRhs);
            uint oldV0_17;
            oldV0_17 = c.V0;
            c.V0 = (uint)(c.V0 & 1);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, oldV0_17);
            mem.WriteU32(c.S0 + 132, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.S0 + 132), c.V1);
            mem.WriteU32(c.S0 + 128, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 128), c.V0);
        // Every path ends here, reloading RA and S0 from the frame and releasing its 24 bytes.
        L_80116624:
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 20), c.RA);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
            var oldSP_end = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, oldSP_end);
        }
    }
}
