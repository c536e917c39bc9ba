/*
 * Updates the structure whose address arrives in A0 (kept in S0), working on an emulated MIPS CPU
 * context and memory, around a countdown held in the halfword at offset 86. While the countdown
 * runs it is decremented, and when it reaches zero the fields at 96, 100 and 132–144 are reset
 * from constants and a byte table. If the countdown is already zero, the word at 92 may be stepped
 * down by 128 in a loop driven by func_80028780 probes. That loop ends with another reset and a
 * countdown restart at 4; when the loop does not run, field 100 is advanced by 8192 instead. When
 * Pgxp.CpuTracking is on, each register or memory step is also passed to PgxpCpu with MIPS
 * register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80116340(CpuContext c, IMemory m) {
        // The typed reads and writes go through PSMemory, while the untyped m is passed on to
        // func_80028780.
        var em = (PSMemory)m;
        uint _p1 = c.SP;
        c.SP = c.SP - 32;
        // Each guarded PgxpCpu call repeats the step just done, giving destination and source
        // register numbers and the old and new values; here 29 is SP.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-32, c.SP, _p1); }
        em.WriteU32((c.SP + 16), c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        // Every field offset below is relative to S0, which is copied from A0 because A0 is later
        // overwritten with probe arguments.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        em.WriteU32((c.SP + 28), c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28, c.RA); }
        em.WriteU32((c.SP + 24), c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
        em.WriteU32((c.SP + 20), c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
        // The countdown is read zero-extended, so the nonzero test covers 1 through 65535.
        c.V0 = em.ReadU16((c.S0 + 86));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 86, c.V0); }
        if (c.V0 != 0) {
            uint _p2 = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-1, c.V0, _p2); }
            em.WriteU16((c.S0 + 86), (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 86, c.V0); }
            uint _p3 = c.V0;
            // Masking to 16 bits tests the value just stored as a halfword. A count of 1 becomes 0
            // here and triggers the expiry reset, while 3 becomes 2 and changes nothing else.
            c.V0 = (uint)c.V0 & 65535;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, _p3); }
            if (c.V0 != 0) {
                // The countdown is still running, so no field other than 86 is touched.
                c.V0 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            } else {
                c.V0 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // The countdown has just expired. Field 132 becomes 2, field 140 is cleared, and
                // fields 136 and 144 take the bytes at +4 and +5 of the table at 2148663296 -
                // 26372.
                em.WriteU32((c.S0 + 132), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 132, c.V0); }
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint _p4 = c.V0;
                c.V0 = (uint)((int)_p4 - 26372);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-26372, c.V0, _p4); }
                c.V1 = em.ReadU8((c.V0 + 4));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                em.WriteU32((c.S0 + 140), 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 140, 0); }
                em.WriteU32((c.S0 + 136), c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 136, c.V1); }
                c.V1 = em.ReadU8((c.V0 + 5));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.V0 = 65536;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // Field 96 defaults to 65536.
                em.WriteU32((c.S0 + 96), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 96, c.V0); }
                c.V0 = em.ReadU32((c.S0 + 88));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 88, c.V0); }
                em.WriteU32((c.S0 + 144), c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 144, c.V1); }
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                // The signed word at 2147876864 - 22520 is compared with field 88. For example,
                // 100 in field 88 against 200 there counts as less, which makes field 96
                // 4294901760, that is -65536 as a signed value.
                uint _address1 = c.V1 - 22520;
                c.V1 = em.ReadU32(_address1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, _address1, c.V1); }
                uint _p5 = c.V0;
                uint _p6 = c.V1;
                c.V0 = ((int)_p5 < (int)_p6) ? 1u : 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, _p5, _p6); }
                if (c.V0 == 0) {
                    c.V0 = 4294901760;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                } else {
                    c.V0 = 4294901760;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    em.WriteU32((c.S0 + 96), c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 96, c.V0); }
                }
                // Field 100 becomes 4294770688, which is -196608 when read as signed, whichever
                // way the comparison went.
                c.V0 = 4294770688;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                em.WriteU32((c.S0 + 100), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 100, c.V0); }
            }
        } else {
            uint _p31 = c.V0;
            c.V0 = c.V0 - 1;
            // The decremented value is discarded because V0 is reloaded from field 92 straight
            // away.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-1, c.V0, _p31); }
            c.V0 = em.ReadU32((c.S0 + 92));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 92, c.V0); }
            // A negative field 92 skips all probing and reaches the advance step at the end with
            // S1 still 1.
            if ((int)c.V0 < 0) {
                c.S1 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
            } else {
                c.S1 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V1 = 2148663296;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                // The halfwords at 2148663296 - 26312 and - 26310 are set to 0 and 8192. The
                // second is read back below as a signed amount added to field 92.
                em.WriteU16((c.V0 - 26312), (ushort)0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 - 26312, 0); }
                c.A0 = 8192;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                em.WriteU16((c.V1 - 26310), (ushort)c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.V1 - 26310, c.A0); }
                c.A0 = em.ReadU32((c.S0 + 88));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 88, c.A0); }
                // Adding 2047 to a negative value before the arithmetic shift by 11 makes the
                // division by 2048 round toward zero. For example, -3000 becomes -953 >> 11 = -1,
                // whereas shifting -3000 directly would give -2.
                if ((int)c.A0 >= 0) {
                    c.A1 = c.A0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
                } else {
                    c.A1 = c.A0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 4, c.A1); }
                    uint _p7 = c.A0;
                    c.A1 = c.A0 + 2047;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 4, (short)2047, c.A1, _p7); }
                }
                uint _address2 = c.V1 - 26310;
                c.V1 = (uint)(short)(em.ReadU16(_address2));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, _address2, c.V1); }
                c.V0 = em.ReadU32((c.S0 + 92));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 92, c.V0); }
                uint _p8 = c.A1;
                c.A0 = (uint)((int)c.A1 >> 11);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 5, 11, c.A0, _p8); }
                uint _p9 = c.V1;
                uint _p10 = c.V0;
                // A1 becomes (8192 + field 92) / 2048, rounded toward zero. For example, a field
                // 92 of 4096 gives 12288 / 2048 = 6.
                c.V1 = _p9 + _p10;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _p9, _p10); }
                if ((int)c.V1 >= 0) {
                    c.A1 = c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 3, c.A1); }
                } else {
                    c.A1 = c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 3, c.A1); }
                    uint _p11 = c.V1;
                    c.A1 = c.V1 + 2047;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 3, (short)2047, c.A1, _p11); }
                }
                uint _p12 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 11);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 11, c.A1, _p12); }
                // RA is loaded with a return address value before each call to func_80028780. The
                // arguments are A0 and A1, which hold fields 88 and 92 scaled down by 2048.
                c.RA = 2148623400;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80028780(c, m);
                // Only a first probe result equal to 1 (held in S1) enters the stepping loop. Any
                // other result leaves S1 at 1, so the advance step at the end runs.
                if (c.V0 == c.S1) {
                    c.A0 = em.ReadU32((c.S0 + 88));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 88, c.A0); }
                    if ((int)c.A0 >= 0) {
                        // On the negative path the first shift is redone after adding 2047, so S1
                        // ends up holding field 88 / 2048 rounded toward zero. It stays fixed as
                        // the first argument of every probe in the loop.
                        c.S1 = (uint)((int)c.A0 >> 11);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 4, 11, c.S1, c.A0); }
                    } else {
                        c.S1 = (uint)((int)c.A0 >> 11);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 4, 11, c.S1, c.A0); }
                        uint _p13 = c.A0;
                        c.A0 = c.A0 + 2047;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)2047, c.A0, _p13); }
                        c.S1 = (uint)((int)c.A0 >> 11);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 4, 11, c.S1, c.A0); }
                    }
                    c.S2 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
                    // Each pass probes at (S1, field 92 / 2048) and then lowers field 92 by 128.
                    // The loop stops only when the probe returns something other than 1 (held in
                    // S2) and field 92 >> 8 is a multiple of 8. That exit skips the decrement, so
                    // field 92 keeps the value that passed the test.
                    while (true) {
                        // Interrupts are polled once per pass, and the number of passes depends on
                        // field 92 and on the probe results.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.A1 = em.ReadU32((c.S0 + 92));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 92, c.A1); }
                        if ((int)c.A1 >= 0) {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        } else {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                            uint _p14 = c.A1;
                            c.A1 = c.A1 + 2047;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)2047, c.A1, _p14); }
                        }
                        uint _p15 = c.A1;
                        c.A1 = (uint)((int)c.A1 >> 11);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 11, c.A1, _p15); }
                        c.RA = 2148623464;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        CastlevaniaChronicles_main.func_80028780(c, m);
                        if (c.V0 != c.S2) {
                            c.V0 = em.ReadU32((c.S0 + 92));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 92, c.V0); }
                            uint _p16 = c.V0;
                            // This is the multiple-of-8 test. V1 = field 92 >> 8, and V0 is V1
                            // rounded toward zero to a multiple of 8. For example, 2304 >> 8 = 9
                            // rounds to 8, so there is no match and field 92 drops to 2176, where
                            // 2176 >> 8 = 8 matches.
                            c.V1 = (uint)((int)c.V0 >> 8);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 8, c.V1, _p16); }
                            if ((int)c.V1 >= 0) {
                                c.V0 = c.V1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                            } else {
                                c.V0 = c.V1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
                                uint _p17 = c.V1;
                                c.V0 = c.V1 + 7;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)7, c.V0, _p17); }
                            }
                            uint _p18 = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 3);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 3, c.V0, _p18); }
                            uint _p19 = c.V0;
                            c.V0 = c.V0 << 3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, _p19); }
                            if (c.V1 == c.V0) {
                                // The 4 left in V0 on exit is what gets written to byte 5 after
                                // the loop.
                                c.V0 = 4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                break;
                            }
                            c.V0 = 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        }
                        c.V0 = em.ReadU32((c.S0 + 92));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 92, c.V0); }
                        uint _p20 = c.V0;
                        c.V0 = (uint)((int)c.V0 - 128);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-128, c.V0, _p20); }
                        em.WriteU32((c.S0 + 92), c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 92, c.V0); }
                    }
                    c.V1 = em.ReadU32((c.S0 + 148));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 148, c.V1); }
                    // After the loop, byte 5 gets 4, byte 3 gets 3, field 96 is cleared, and bit
                    // 16384 of field 148, loaded above, chooses between the two reset sets.
                    em.WriteU8((c.S0 + 5), (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 5, c.V0); }
                    c.V0 = 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    em.WriteU8((c.S0 + 3), (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3, c.V0); }
                    em.WriteU32((c.S0 + 96), 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 96, 0); }
                    uint _p21 = c.V1;
                    c.V1 = (uint)c.V1 & 16384;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)16384, c.V1, _p21); }
                    // If the bit is set, field 132 becomes 21 and fields 136 and 144 come from
                    // table bytes 42 and 43. Otherwise field 132 becomes 3 and the bytes come from
                    // 6 and 7. Both paths clear fields 100 and 140.
                    if (c.V1 != 0) {
                        em.WriteU32((c.S0 + 100), 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 100, 0); }
                        c.V0 = 21;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        em.WriteU32((c.S0 + 132), c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 132, c.V0); }
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        uint _p23 = c.V0;
                        c.V0 = (uint)((int)_p23 - 26372);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-26372, c.V0, _p23); }
                        c.V1 = em.ReadU8((c.V0 + 42));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        em.WriteU32((c.S0 + 140), 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 140, 0); }
                        em.WriteU32((c.S0 + 136), c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 136, c.V1); }
                        c.V0 = em.ReadU8((c.V0 + 43));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        em.WriteU32((c.S0 + 144), c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 144, c.V0); }
                    } else {
                        em.WriteU32((c.S0 + 100), 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 100, 0); }
                        c.V0 = 3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        em.WriteU32((c.S0 + 132), c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 132, c.V0); }
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        uint _p22 = c.V0;
                        c.V0 = (uint)((int)_p22 - 26372);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-26372, c.V0, _p22); }
                        c.V1 = em.ReadU8((c.V0 + 6));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        em.WriteU32((c.S0 + 140), 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 140, 0); }
                        em.WriteU32((c.S0 + 136), c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 136, c.V1); }
                        c.V0 = em.ReadU8((c.V0 + 7));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        em.WriteU32((c.S0 + 144), c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 144, c.V0); }
                    }
                    c.V0 = 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Restarting the countdown at 4 means the next three calls only decrement it
                    // and the fourth performs the expiry reset. Clearing S1 skips the advance step
                    // below.
                    em.WriteU16((c.S0 + 86), (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 86, c.V0); }
                    c.S1 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                }
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The advance step runs only while S1 is 1, which happens when field 92 was negative
            // or the first probe did not return 1.
            if (c.S1 == c.V0) {
                c.A0 = em.ReadU32((c.S0 + 100));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 100, c.A0); }
                c.V0 = em.ReadU32((c.S0 + 148));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 148, c.V0); }
                c.V1 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
                uint _p24 = c.V0;
                c.V0 = (uint)c.V0 & 16384;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)16384, c.V0, _p24); }
                if (c.V0 == 0) {
                    uint _p25 = c.A0;
                    // Field 100 grows by 8192 whatever the state of bit 16384.
                    c.A0 = c.A0 + 8192;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)8192, c.A0, _p25); }
                } else {
                    uint _p26 = c.A0;
                    c.A0 = c.A0 + 8192;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)8192, c.A0, _p26); }
                    uint _p27 = c.V1;
                    uint _p28 = c.A0;
                    // With bit 16384 of field 148 set, the XOR of the old and new values has its
                    // sign bit set when the addition changed the sign. For example, -4096 becomes
                    // 4096, and then field 132 becomes 20 and fields 136 and 144 come from table
                    // bytes 40 and 41.
                    c.V0 = _p27 ^ _p28;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 3, 4, c.V0, _p27, _p28); }
                    if ((int)c.V0 >= 0) {
                        c.V0 = 20;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    } else {
                        c.V0 = 20;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        em.WriteU32((c.S0 + 132), c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 132, c.V0); }
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        uint _p29 = c.V0;
                        c.V0 = (uint)((int)_p29 - 26372);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-26372, c.V0, _p29); }
                        c.V1 = em.ReadU8((c.V0 + 40));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        em.WriteU32((c.S0 + 140), 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 140, 0); }
                        em.WriteU32((c.S0 + 136), c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 136, c.V1); }
                        c.V0 = em.ReadU8((c.V0 + 41));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        em.WriteU32((c.S0 + 144), c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 144, c.V0); }
                    }
                }
                // The advanced value is written to field 100 after any update of fields 132 to
                // 144.
                em.WriteU32((c.S0 + 100), c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 100, c.A0); }
            }
        }
        // The saved registers are reloaded from their prologue slots before the frame is popped,
        // so SP returns to its entry value.
        c.RA = em.ReadU32((c.SP + 28));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28, c.RA); }
        c.S2 = em.ReadU32((c.SP + 24));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
        c.S1 = em.ReadU32((c.SP + 20));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = em.ReadU32((c.SP + 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        uint _p30 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, _p30); }
	}
}
