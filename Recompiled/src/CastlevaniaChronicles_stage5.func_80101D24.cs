/*
 * Queues a fixed series of nine `GsSortFastSprite` calls, each time rebuilding a record on the
 * stack at SP+16 and passing it in A0, with S6 in A1 and a small constant in A2. Positions come
 * from the halfwords at SP+72 and SP+76 minus fixed offsets. Sizes come from S0, S5, S2 and S1.
 * Three calls form a loop driven by S3 and S4, and two calls take byte values at SP+30 from
 * arithmetic on the word at S7+92. Each register or memory change is also reported to `PgxpCpu`
 * when `CpuTracking` is on. The method ends by restoring saved registers and releasing a 120-byte
 * stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Pgxp;
#pragma warning disable CS0414
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage5 {
        /// <summary>
        /// Preconditions: SP must already point at a 120-byte frame whose slots at SP+72 and SP+76
        /// hold the base halfwords and whose slots at SP+80..SP+112 hold the saved S0..S7 and RA.
        /// S3, S4, S5, S6, S7, V0, V1 and the argument registers used by the first call must hold
        /// the caller's values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80101D24_stage5(CpuContext c, IMemory m) {
    // Only the concrete `PSMemory` type is used for memory access; any other `IMemory` makes this
    // cast throw `InvalidCastException` before anything is written.
    PSMemory e = (PSMemory)m;
    // The first record gets the caller's S0 in both halfwords at SP+24 and SP+26, so the first two
    // calls use equal values in that pair.
    e.WriteU16(((uint)((int)(c.SP) + (24))), (ushort)(c.S0));
    // With tracking on, each step is mirrored to `PgxpCpu` using register indices (2 = V0, 3 = V1,
    // 4 = A0, 16 = S0, 29 = SP, 31 = RA), so its shadow state follows the real one step by step.
    if (CpuTracking) {
    PgxpCpu.Sh(16, c.SP + 24u, c.S0);
    }
    e.WriteU16(((uint)((int)(c.SP) + (26))), (ushort)(c.S0));
    if (CpuTracking) {
    PgxpCpu.Sh(16, c.SP + 26u, c.S0);
    }
    // Unlike every later call, this one offsets the V0 and V1 the caller left in place instead of
    // reloading them from SP+72 and SP+76. The halfword at SP+20 gets V0-48 and the one at SP+22
    // gets V1-756.
    uint __pgxp_tmp_0 = c.V0;
    c.V0 = ((uint)((int)(c.V0) + (((short)(-48)))));
    if (CpuTracking) {
    PgxpCpu.Addi(2, 2, -48, c.V0, __pgxp_tmp_0);
    }
    uint __pgxp_tmp_1 = c.V1;
    c.V1 = ((uint)((int)(c.V1) + (((short)(-756)))));
    if (CpuTracking) {
    PgxpCpu.Addi(3, 3, -756, c.V1, __pgxp_tmp_1);
    }
    e.WriteU16(((uint)((int)(c.SP) + (20))), (ushort)(c.V0));
    if (CpuTracking) {
    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
    }
    e.WriteU16(((uint)((int)(c.SP) + (22))), (ushort)(c.V1));
    if (CpuTracking) {
    PgxpCpu.Sh(3, c.SP + 22u, c.V1);
    }
    // RA is set to a fixed return address before each call, so the callee sees the same link
    // register it would on the CPU; tracking records it as a constant.
    c.RA = 0x80101D40u;
    if (CpuTracking) {
    PgxpCpu.Const(31, c.RA);
    }
    // No argument register is set before this first call, so it uses the A0, A1 and A2 the caller
    // left in place.
    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
    uint __pgxp_tmp_2 = c.SP;
    // From here on, every call receives A0 = SP+16 (the record's base), A1 = S6 and A2 = 16,
    // except the last call.
    c.A0 = ((uint)((int)(c.SP) + (((short)(16)))));
    if (CpuTracking) {
    PgxpCpu.Addi(4, 29, 16, c.A0, __pgxp_tmp_2);
    }
    c.A1 = c.S6;
    if (CpuTracking) {
    PgxpCpu.Move(5, 22, c.A1);
    }
    // V0 and V1 are reloaded from the stack because the call may have changed them. The second
    // record reuses the first pair of halfwords with offsets -24 and -756.
    c.V0 = e.ReadU16(((uint)((int)(c.SP) + (72))));
    if (CpuTracking) {
    PgxpCpu.Lh(2, c.SP + 72u, c.V0);
    }
    c.V1 = e.ReadU16(((uint)((int)(c.SP) + (76))));
    if (CpuTracking) {
    PgxpCpu.Lh(3, c.SP + 76u, c.V1);
    }
    c.A2 = 0x00000010u;
    if (CpuTracking) {
    PgxpCpu.Const(6, c.A2);
    }
    e.WriteU16(((uint)((int)(c.SP) + (24))), (ushort)(c.S0));
    if (CpuTracking) {
    PgxpCpu.Sh(16, c.SP + 24u, c.S0);
    }
    e.WriteU16(((uint)((int)(c.SP) + (26))), (ushort)(c.S0));
    if (CpuTracking) {
    PgxpCpu.Sh(16, c.SP + 26u, c.S0);
    }
    uint __pgxp_tmp_3 = c.V0;
    c.V0 = ((uint)((int)(c.V0) + (((short)(-24)))));
    if (CpuTracking) {
    PgxpCpu.Addi(2, 2, -24, c.V0, __pgxp_tmp_3);
    }
    uint __pgxp_tmp_4 = c.V1;
    c.V1 = ((uint)((int)(c.V1) + (((short)(-756)))));
    if (CpuTracking) {
    PgxpCpu.Addi(3, 3, -756, c.V1, __pgxp_tmp_4);
    }
    e.WriteU16(((uint)((int)(c.SP) + (20))), (ushort)(c.V0));
    if (CpuTracking) {
    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
    }
    e.WriteU16(((uint)((int)(c.SP) + (22))), (ushort)(c.V1));
    if (CpuTracking) {
    PgxpCpu.Sh(3, c.SP + 22u, c.V1);
    }
    c.RA = 0x80101D70u;
    if (CpuTracking) {
    PgxpCpu.Const(31, c.RA);
    }
    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
    // The loop queues one record per pass and stops once S3 reaches 3. For example, S3 entering at
    // 0 gives passes with S3 = 1, 2 and 3, so three calls. Any entry value of 2 or more gives
    // exactly one pass.
    while (true) {
        // `Poll` runs at the top of every pass, before the record for that pass is built.
        Poll(c, m);
    uint __pgxp_tmp_5 = c.SP;
    c.A0 = ((uint)((int)(c.SP) + (((short)(16)))));
    if (CpuTracking) {
    PgxpCpu.Addi(4, 29, 16, c.A0, __pgxp_tmp_5);
    }
    c.A1 = c.S6;
    if (CpuTracking) {
    PgxpCpu.Move(5, 22, c.A1);
    }
    c.A2 = 0x00000010u;
    if (CpuTracking) {
    PgxpCpu.Const(6, c.A2);
    }
    c.V0 = e.ReadU16(((uint)((int)(c.SP) + (72))));
    if (CpuTracking) {
    PgxpCpu.Lh(2, c.SP + 72u, c.V0);
    }
    c.V1 = e.ReadU16(((uint)((int)(c.SP) + (76))));
    if (CpuTracking) {
    PgxpCpu.Lh(3, c.SP + 76u, c.V1);
    }
    uint __pgxp_tmp_6 = c.S3;
    c.S3 = ((uint)((int)(c.S3) + (((short)(1)))));
    if (CpuTracking) {
    PgxpCpu.Addi(19, 19, 1, c.S3, __pgxp_tmp_6);
    }
    // Loop records use S5 for both halfwords at SP+24 and SP+26.
    e.WriteU16(((uint)((int)(c.SP) + (24))), (ushort)(c.S5));
    if (CpuTracking) {
    PgxpCpu.Sh(21, c.SP + 24u, c.S5);
    }
    e.WriteU16(((uint)((int)(c.SP) + (26))), (ushort)(c.S5));
    if (CpuTracking) {
    PgxpCpu.Sh(21, c.SP + 26u, c.S5);
    }
    uint __pgxp_tmp_7 = c.V0;
    uint __pgxp_tmp_8 = c.S4;
    // S4 shifts the first halfword per pass. With S4 entering at 0, the three passes use base72+0,
    // +16 and +32, while the second halfword stays at base76-756.
    c.V0 = ((uint)((int)(c.V0) + (int)(c.S4)));
    if (CpuTracking) {
    PgxpCpu.Add(2, 2, 20, c.V0, __pgxp_tmp_7, __pgxp_tmp_8);
    }
    uint __pgxp_tmp_9 = c.V1;
    c.V1 = ((uint)((int)(c.V1) + (((short)(-756)))));
    if (CpuTracking) {
    PgxpCpu.Addi(3, 3, -756, c.V1, __pgxp_tmp_9);
    }
    e.WriteU16(((uint)((int)(c.SP) + (20))), (ushort)(c.V0));
    if (CpuTracking) {
    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
    }
    e.WriteU16(((uint)((int)(c.SP) + (22))), (ushort)(c.V1));
    if (CpuTracking) {
    PgxpCpu.Sh(3, c.SP + 22u, c.V1);
    }
    c.RA = 0x80101DA4u;
    if (CpuTracking) {
    PgxpCpu.Const(31, c.RA);
    }
    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
    uint __pgxp_tmp_10 = c.S3;
    // The test uses the already incremented S3, so the call is made before the limit is checked.
    c.V0 = (uint)((((int)(c.S3) < (int)(((short)(3))))) ? 1 : 0);
    if (CpuTracking) {
    PgxpCpu.Slti(2, 19, 3, c.V0, __pgxp_tmp_10);
    }
    // The break bypasses the S4 step in the else branch; the step after the loop applies it
    // instead, so S4 grows by 16 on every pass, including the last.
    if (c.V0 == 0) {
        break;
    } else {
    uint __pgxp_tmp_11 = c.S4;
    c.S4 = ((uint)((int)(c.S4) + (((short)(16)))));
    if (CpuTracking) {
    PgxpCpu.Addi(20, 20, 16, c.S4, __pgxp_tmp_11);
    }
    }
    continue;
    }
    uint __pgxp_tmp_12 = c.S4;
    c.S4 = ((uint)((int)(c.S4) + (((short)(16)))));
    if (CpuTracking) {
    PgxpCpu.Addi(20, 20, 16, c.S4, __pgxp_tmp_12);
    }
    uint __pgxp_tmp_13 = c.SP;
    c.A0 = ((uint)((int)(c.SP) + (((short)(16)))));
    if (CpuTracking) {
    PgxpCpu.Addi(4, 29, 16, c.A0, __pgxp_tmp_13);
    }
    c.A1 = c.S6;
    if (CpuTracking) {
    PgxpCpu.Move(5, 22, c.A1);
    }
    c.A2 = 0x00000010u;
    if (CpuTracking) {
    PgxpCpu.Const(6, c.A2);
    }
    c.V0 = e.ReadU16(((uint)((int)(c.SP) + (72))));
    if (CpuTracking) {
    PgxpCpu.Lh(2, c.SP + 72u, c.V0);
    }
    c.V1 = e.ReadU16(((uint)((int)(c.SP) + (76))));
    if (CpuTracking) {
    PgxpCpu.Lh(3, c.SP + 76u, c.V1);
    }
    // S2 takes the 16 just loaded into A2 and keeps it across the following calls, because A2 may
    // be changed by each call.
    c.S2 = c.A2;
    if (CpuTracking) {
    PgxpCpu.Move(18, 6, c.S2);
    }
    e.WriteU16(((uint)((int)(c.SP) + (24))), (ushort)(c.S2));
    if (CpuTracking) {
    PgxpCpu.Sh(18, c.SP + 24u, c.S2);
    }
    e.WriteU16(((uint)((int)(c.SP) + (26))), (ushort)(c.S2));
    if (CpuTracking) {
    PgxpCpu.Sh(18, c.SP + 26u, c.S2);
    }
    uint __pgxp_tmp_14 = c.V0;
    // These two records share the second halfword offset -52 and differ only in the first, at -48
    // and -24.
    c.V0 = ((uint)((int)(c.V0) + (((short)(-48)))));
    if (CpuTracking) {
    PgxpCpu.Addi(2, 2, -48, c.V0, __pgxp_tmp_14);
    }
    uint __pgxp_tmp_15 = c.V1;
    c.V1 = ((uint)((int)(c.V1) + (((short)(-52)))));
    if (CpuTracking) {
    PgxpCpu.Addi(3, 3, -52, c.V1, __pgxp_tmp_15);
    }
    e.WriteU16(((uint)((int)(c.SP) + (20))), (ushort)(c.V0));
    if (CpuTracking) {
    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
    }
    e.WriteU16(((uint)((int)(c.SP) + (22))), (ushort)(c.V1));
    if (CpuTracking) {
    PgxpCpu.Sh(3, c.SP + 22u, c.V1);
    }
    c.RA = 0x80101DE4u;
    if (CpuTracking) {
    PgxpCpu.Const(31, c.RA);
    }
    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
    uint __pgxp_tmp_16 = c.SP;
    c.A0 = ((uint)((int)(c.SP) + (((short)(16)))));
    if (CpuTracking) {
    PgxpCpu.Addi(4, 29, 16, c.A0, __pgxp_tmp_16);
    }
    c.A1 = c.S6;
    if (CpuTracking) {
    PgxpCpu.Move(5, 22, c.A1);
    }
    c.V0 = e.ReadU16(((uint)((int)(c.SP) + (72))));
    if (CpuTracking) {
    PgxpCpu.Lh(2, c.SP + 72u, c.V0);
    }
    c.V1 = e.ReadU16(((uint)((int)(c.SP) + (76))));
    if (CpuTracking) {
    PgxpCpu.Lh(3, c.SP + 76u, c.V1);
    }
    c.A2 = 0x00000010u;
    if (CpuTracking) {
    PgxpCpu.Const(6, c.A2);
    }
    e.WriteU16(((uint)((int)(c.SP) + (24))), (ushort)(c.S2));
    if (CpuTracking) {
    PgxpCpu.Sh(18, c.SP + 24u, c.S2);
    }
    e.WriteU16(((uint)((int)(c.SP) + (26))), (ushort)(c.S2));
    if (CpuTracking) {
    PgxpCpu.Sh(18, c.SP + 26u, c.S2);
    }
    uint __pgxp_tmp_17 = c.V0;
    c.V0 = ((uint)((int)(c.V0) + (((short)(-24)))));
    if (CpuTracking) {
    PgxpCpu.Addi(2, 2, -24, c.V0, __pgxp_tmp_17);
    }
    uint __pgxp_tmp_18 = c.V1;
    c.V1 = ((uint)((int)(c.V1) + (((short)(-52)))));
    if (CpuTracking) {
    PgxpCpu.Addi(3, 3, -52, c.V1, __pgxp_tmp_18);
    }
    e.WriteU16(((uint)((int)(c.SP) + (20))), (ushort)(c.V0));
    if (CpuTracking) {
    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
    }
    e.WriteU16(((uint)((int)(c.SP) + (22))), (ushort)(c.V1));
    if (CpuTracking) {
    PgxpCpu.Sh(3, c.SP + 22u, c.V1);
    }
    c.RA = 0x80101E14u;
    if (CpuTracking) {
    PgxpCpu.Const(31, c.RA);
    }
    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
    // This constant is multiplied by the word at S7+92, and only the high 32 bits of the product
    // are used below.
    c.V0 = 0x66660000u;
    if (CpuTracking) {
    PgxpCpu.Lui(2, c.V0);
    }
    uint __pgxp_tmp_19 = c.V0;
    c.V0 = ((uint)((int)(c.V0) | (int)(((ushort)(0x6667)))));
    if (CpuTracking) {
    PgxpCpu.Ori(2, 2, 0x6667, c.V0, __pgxp_tmp_19);
    }
    uint __pgxp_tmp_20 = c.SP;
    c.A0 = ((uint)((int)(c.SP) + (((short)(16)))));
    if (CpuTracking) {
    PgxpCpu.Addi(4, 29, 16, c.A0, __pgxp_tmp_20);
    }
    // S0 is set to 0x40 and reused both as the full word at the record's base (SP+16) and as the
    // byte at SP+31.
    c.S0 = 0x00000040u;
    if (CpuTracking) {
    PgxpCpu.Const(16, c.S0);
    }
    c.A1 = c.S6;
    if (CpuTracking) {
    PgxpCpu.Move(5, 22, c.A1);
    }
    e.WriteU32(((uint)((int)(c.SP) + (16))), c.S0);
    if (CpuTracking) {
    PgxpCpu.Sw(16, c.SP + 16u, c.S0);
    }
    // S7 must point to readable memory; the word at S7+92 drives the byte values written to SP+30
    // for two of the calls.
    c.A3 = e.ReadU32(((uint)((int)(c.S7) + (92))));
    if (CpuTracking) {
    PgxpCpu.Lw(7, c.S7 + 92u, c.A3);
    }
    c.A2 = 0x00000010u;
    if (CpuTracking) {
    PgxpCpu.Const(6, c.A2);
    }
    // This is a signed 64-bit multiply split into LO and HI, as a 32-bit CPU multiply does. LO is
    // not read afterwards.
    uint __pgxp_tmp_21 = c.A3, __pgxp_tmp_22 = c.V0;
    {long ___mult_tmp = (long)(int)__pgxp_tmp_21 * (long)(int)__pgxp_tmp_22;
    c.LO = (uint)___mult_tmp;
    c.HI = (uint)(___mult_tmp >> 32);}
    if (CpuTracking) {
    PgxpCpu.Mult(7, 2, c.HI, c.LO, __pgxp_tmp_21, __pgxp_tmp_22, true);
    }
    c.V1 = e.ReadU16(((uint)((int)(c.SP) + (76))));
    if (CpuTracking) {
    PgxpCpu.Lh(3, c.SP + 76u, c.V1);
    }
    c.S1 = 0x00000020u;
    if (CpuTracking) {
    PgxpCpu.Const(17, c.S1);
    }
    e.WriteU8(((uint)((int)(c.SP) + (31))), (byte)(c.S0));
    if (CpuTracking) {
    PgxpCpu.InvalidateMem(c.SP + 31u, c.S0);
    }
    e.WriteU16(((uint)((int)(c.SP) + (24))), (ushort)(c.S2));
    if (CpuTracking) {
    PgxpCpu.Sh(18, c.SP + 24u, c.S2);
    }
    // The pair at SP+24 and SP+26 becomes 16 and 32 here, instead of the equal values used before.
    e.WriteU16(((uint)((int)(c.SP) + (26))), (ushort)(c.S1));
    if (CpuTracking) {
    PgxpCpu.Sh(17, c.SP + 26u, c.S1);
    }
    uint __pgxp_tmp_23 = c.V1;
    c.V1 = ((uint)((int)(c.V1) + (((short)(-768)))));
    if (CpuTracking) {
    PgxpCpu.Addi(3, 3, -768, c.V1, __pgxp_tmp_23);
    }
    c.V0 = e.ReadU16(((uint)((int)(c.SP) + (72))));
    if (CpuTracking) {
    PgxpCpu.Lh(2, c.SP + 72u, c.V0);
    }
    uint __pgxp_tmp_24 = c.A3;
    // A3 becomes -1 if the word at S7+92 was negative, otherwise 0. Subtracting it below adds 1
    // for negative inputs, so the quotient rounds toward zero.
    c.A3 = (uint)(((int)(c.A3) >> 31));
    if (CpuTracking) {
    PgxpCpu.Sra(7, 7, 31, c.A3, __pgxp_tmp_24);
    }
    e.WriteU16(((uint)((int)(c.SP) + (22))), (ushort)(c.V1));
    if (CpuTracking) {
    PgxpCpu.Sh(3, c.SP + 22u, c.V1);
    }
    uint __pgxp_tmp_25 = c.V0;
    c.V0 = ((uint)((int)(c.V0) + (((short)(-8)))));
    if (CpuTracking) {
    PgxpCpu.Addi(2, 2, -8, c.V0, __pgxp_tmp_25);
    }
    e.WriteU16(((uint)((int)(c.SP) + (20))), (ushort)(c.V0));
    if (CpuTracking) {
    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
    }
    // Worked numbers: a word of 100 gives HI = 40, then 40 >> 3 = 5, minus 0 is 5. A word of -100
    // gives HI = -41, then -41 >> 3 = -6, minus -1 is -5.
    c.T0 = c.HI;
    if (CpuTracking) {
    PgxpCpu.Mfhi(8, c.T0, c.HI);
    }
    uint __pgxp_tmp_26 = c.T0;
    c.V1 = (uint)(((int)(c.T0) >> 3));
    if (CpuTracking) {
    PgxpCpu.Sra(3, 8, 3, c.V1, __pgxp_tmp_26);
    }
    uint __pgxp_tmp_27 = c.V1, __pgxp_tmp_28 = c.A3;
    c.V1 = ((uint)((int)__pgxp_tmp_27 - (int)__pgxp_tmp_28));
    if (CpuTracking) {
    PgxpCpu.Sub(3, 3, 7, c.V1, __pgxp_tmp_27, __pgxp_tmp_28);
    }
    uint __pgxp_tmp_29 = c.V1;
    // These steps take the quotient q modulo 2 with the sign following q. For q = 5: 5+0 = 5, 5 >>
    // 1 = 2, 2 << 1 = 4, 5-4 = 1. For q = -5: -5+1 = -4, -4 >> 1 = -2, -2 << 1 = -4, -5-(-4) = -1.
    c.V0 = (__pgxp_tmp_29 >> 31);
    if (CpuTracking) {
    PgxpCpu.Srl(2, 3, 31, c.V0, __pgxp_tmp_29);
    }
    uint __pgxp_tmp_30 = c.V1, __pgxp_tmp_31 = c.V0;
    c.V0 = ((uint)((int)__pgxp_tmp_30 + (int)__pgxp_tmp_31));
    if (CpuTracking) {
    PgxpCpu.Add(2, 3, 2, c.V0, __pgxp_tmp_30, __pgxp_tmp_31);
    }
    uint __pgxp_tmp_32 = c.V0;
    c.V0 = (uint)(((int)(c.V0) >> 1));
    if (CpuTracking) {
    PgxpCpu.Sra(2, 2, 1, c.V0, __pgxp_tmp_32);
    }
    uint __pgxp_tmp_33 = c.V0;
    c.V0 = ((uint)((int)__pgxp_tmp_33 << (1 & 31)));
    if (CpuTracking) {
    PgxpCpu.Sll(2, 2, 1, c.V0, __pgxp_tmp_33);
    }
    uint __pgxp_tmp_34 = c.V1, __pgxp_tmp_35 = c.V0;
    c.V1 = ((uint)((int)__pgxp_tmp_34 - (int)__pgxp_tmp_35));
    if (CpuTracking) {
    PgxpCpu.Sub(3, 3, 2, c.V1, __pgxp_tmp_34, __pgxp_tmp_35);
    }
    uint __pgxp_tmp_36 = c.V1;
    // The remainder times 16, plus A2 (16), gives 16 for an even q, 32 for an odd positive q and 0
    // for an odd negative q. For the word 100 the byte is 32; for 40 (q = 2) it is 16.
    c.V1 = ((uint)((int)__pgxp_tmp_36 << (4 & 31)));
    if (CpuTracking) {
    PgxpCpu.Sll(3, 3, 4, c.V1, __pgxp_tmp_36);
    }
    uint __pgxp_tmp_37 = c.V1, __pgxp_tmp_38 = c.A2;
    c.V1 = ((uint)((int)__pgxp_tmp_37 + (int)__pgxp_tmp_38));
    if (CpuTracking) {
    PgxpCpu.Add(3, 3, 6, c.V1, __pgxp_tmp_37, __pgxp_tmp_38);
    }
    // Only the low byte is stored, so the value is truncated to 8 bits.
    e.WriteU8(((uint)((int)(c.SP) + (30))), (byte)(c.V1));
    if (CpuTracking) {
    PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);
    }
    c.RA = 0x80101E94u;
    if (CpuTracking) {
    PgxpCpu.Const(31, c.RA);
    }
    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
    uint __pgxp_tmp_39 = c.SP;
    c.A0 = ((uint)((int)(c.SP) + (((short)(16)))));
    if (CpuTracking) {
    PgxpCpu.Addi(4, 29, 16, c.A0, __pgxp_tmp_39);
    }
    c.A1 = c.S6;
    if (CpuTracking) {
    PgxpCpu.Move(5, 22, c.A1);
    }
    c.V0 = e.ReadU16(((uint)((int)(c.SP) + (72))));
    if (CpuTracking) {
    PgxpCpu.Lh(2, c.SP + 72u, c.V0);
    }
    c.V1 = e.ReadU16(((uint)((int)(c.SP) + (76))));
    if (CpuTracking) {
    PgxpCpu.Lh(3, c.SP + 76u, c.V1);
    }
    c.A2 = 0x00000010u;
    if (CpuTracking) {
    PgxpCpu.Const(6, c.A2);
    }
    e.WriteU16(((uint)((int)(c.SP) + (24))), (ushort)(c.S2));
    if (CpuTracking) {
    PgxpCpu.Sh(18, c.SP + 24u, c.S2);
    }
    e.WriteU16(((uint)((int)(c.SP) + (26))), (ushort)(c.S1));
    if (CpuTracking) {
    PgxpCpu.Sh(17, c.SP + 26u, c.S1);
    }
    uint __pgxp_tmp_40 = c.V0;
    c.V0 = ((uint)((int)(c.V0) + (((short)(-8)))));
    if (CpuTracking) {
    PgxpCpu.Addi(2, 2, -8, c.V0, __pgxp_tmp_40);
    }
    uint __pgxp_tmp_41 = c.V1;
    c.V1 = ((uint)((int)(c.V1) + (((short)(-64)))));
    if (CpuTracking) {
    PgxpCpu.Addi(3, 3, -64, c.V1, __pgxp_tmp_41);
    }
    e.WriteU16(((uint)((int)(c.SP) + (20))), (ushort)(c.V0));
    if (CpuTracking) {
    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
    }
    e.WriteU16(((uint)((int)(c.SP) + (22))), (ushort)(c.V1));
    if (CpuTracking) {
    PgxpCpu.Sh(3, c.SP + 22u, c.V1);
    }
    c.RA = 0x80101EC4u;
    if (CpuTracking) {
    PgxpCpu.Const(31, c.RA);
    }
    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
    // The halfwords at SP+32 and SP+34 are set only here, to 0x30 and 0x1E0. The word at SP+16 is
    // rewritten with S0 (0x40) because the calls may have changed the record.
    c.V0 = 0x00000030u;
    if (CpuTracking) {
    PgxpCpu.Const(2, c.V0);
    }
    e.WriteU16(((uint)((int)(c.SP) + (32))), (ushort)(c.V0));
    if (CpuTracking) {
    PgxpCpu.Sh(2, c.SP + 32u, c.V0);
    }
    c.V0 = 0x000001E0u;
    if (CpuTracking) {
    PgxpCpu.Const(2, c.V0);
    }
    e.WriteU32(((uint)((int)(c.SP) + (16))), c.S0);
    if (CpuTracking) {
    PgxpCpu.Sw(16, c.SP + 16u, c.S0);
    }
    e.WriteU16(((uint)((int)(c.SP) + (34))), (ushort)(c.V0));
    if (CpuTracking) {
    PgxpCpu.Sh(2, c.SP + 34u, c.V0);
    }
    // The word at S7+92 is read again. This time the code divides it by 512, rounding toward zero:
    // a negative value first gets 511 added, and the shift done just before that add is replaced
    // by the second one.
    c.V0 = e.ReadU32(((uint)((int)(c.S7) + (92))));
    if (CpuTracking) {
    PgxpCpu.Lw(2, c.S7 + 92u, c.V0);
    }
    if (((int)(c.V0)) >= 0) {
    uint __pgxp_tmp_42 = c.V0;
    c.V1 = (uint)(((int)(c.V0) >> 9));
    if (CpuTracking) {
    PgxpCpu.Sra(3, 2, 9, c.V1, __pgxp_tmp_42);
    }
    } else {
    uint __pgxp_tmp_54 = c.V0;
    c.V1 = (uint)(((int)(c.V0) >> 9));
    if (CpuTracking) {
    PgxpCpu.Sra(3, 2, 9, c.V1, __pgxp_tmp_54);
    }
    uint __pgxp_tmp_43 = c.V0;
    c.V0 = ((uint)((int)(c.V0) + (((short)(511)))));
    if (CpuTracking) {
    PgxpCpu.Addi(2, 2, 511, c.V0, __pgxp_tmp_43);
    }
    uint __pgxp_tmp_44 = c.V0;
    c.V1 = (uint)(((int)(c.V0) >> 9));
    if (CpuTracking) {
    PgxpCpu.Sra(3, 2, 9, c.V1, __pgxp_tmp_44);
    }
    }
    // These steps take the quotient modulo 8 with the sign following it: negative values get 7
    // added before the >> 3 << 3 rounding, and the rounded value is subtracted from the quotient.
    if (((int)(c.V1)) >= 0) {
    c.V0 = c.V1;
    if (CpuTracking) {
    PgxpCpu.Move(2, 3, c.V0);
    }
    } else {
    c.V0 = c.V1;
    if (CpuTracking) {
    PgxpCpu.Move(2, 3, c.V0);
    }
    uint __pgxp_tmp_55 = c.V1;
    c.V0 = ((uint)((int)(c.V1) + (((short)(7)))));
    if (CpuTracking) {
    PgxpCpu.Addi(2, 3, 7, c.V0, __pgxp_tmp_55);
    }
    }
    uint __pgxp_tmp_45 = c.SP;
    c.A0 = ((uint)((int)(c.SP) + (((short)(16)))));
    if (CpuTracking) {
    PgxpCpu.Addi(4, 29, 16, c.A0, __pgxp_tmp_45);
    }
    c.A1 = c.S6;
    if (CpuTracking) {
    PgxpCpu.Move(5, 22, c.A1);
    }
    uint __pgxp_tmp_46 = c.V0;
    // Worked example: a word of 1536 gives 1536 >> 9 = 3, then (3 >> 3) << 3 = 0, and 3-0 = 3. A
    // word of 5120 gives 10, then 8, leaving 2.
    c.V0 = (uint)(((int)(c.V0) >> 3));
    if (CpuTracking) {
    PgxpCpu.Sra(2, 2, 3, c.V0, __pgxp_tmp_46);
    }
    uint __pgxp_tmp_47 = c.V0;
    c.V0 = ((uint)((int)__pgxp_tmp_47 << (3 & 31)));
    if (CpuTracking) {
    PgxpCpu.Sll(2, 2, 3, c.V0, __pgxp_tmp_47);
    }
    uint __pgxp_tmp_48 = c.V1, __pgxp_tmp_49 = c.V0;
    c.V0 = ((uint)((int)__pgxp_tmp_48 - (int)__pgxp_tmp_49));
    if (CpuTracking) {
    PgxpCpu.Sub(2, 3, 2, c.V0, __pgxp_tmp_48, __pgxp_tmp_49);
    }
    uint __pgxp_tmp_50 = c.V0;
    c.V0 = ((uint)((int)__pgxp_tmp_50 << (4 & 31)));
    if (CpuTracking) {
    PgxpCpu.Sll(2, 2, 4, c.V0, __pgxp_tmp_50);
    }
    // The remainder times 16 is stored as a byte. For 1536 that is 48 and for 5120 it is 32;
    // nonnegative inputs give multiples of 16 from 0 to 112.
    e.WriteU8(((uint)((int)(c.SP) + (30))), (byte)(c.V0));
    if (CpuTracking) {
    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
    }
    c.V0 = 0x00000060u;
    if (CpuTracking) {
    PgxpCpu.Const(2, c.V0);
    }
    // The byte at SP+31 changes from 0x40 to 0x60 for the final record.
    e.WriteU8(((uint)((int)(c.SP) + (31))), (byte)(c.V0));
    if (CpuTracking) {
    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
    }
    c.V0 = e.ReadU16(((uint)((int)(c.SP) + (72))));
    if (CpuTracking) {
    PgxpCpu.Lh(2, c.SP + 72u, c.V0);
    }
    c.V1 = e.ReadU16(((uint)((int)(c.SP) + (76))));
    if (CpuTracking) {
    PgxpCpu.Lh(3, c.SP + 76u, c.V1);
    }
    // The final call alone passes 15 in A2 instead of 16, with both halfwords at SP+24 and SP+26
    // set to S2.
    c.A2 = 0x0000000Fu;
    if (CpuTracking) {
    PgxpCpu.Const(6, c.A2);
    }
    e.WriteU16(((uint)((int)(c.SP) + (24))), (ushort)(c.S2));
    if (CpuTracking) {
    PgxpCpu.Sh(18, c.SP + 24u, c.S2);
    }
    e.WriteU16(((uint)((int)(c.SP) + (26))), (ushort)(c.S2));
    if (CpuTracking) {
    PgxpCpu.Sh(18, c.SP + 26u, c.S2);
    }
    uint __pgxp_tmp_51 = c.V0;
    c.V0 = ((uint)((int)(c.V0) + (((short)(-8)))));
    if (CpuTracking) {
    PgxpCpu.Addi(2, 2, -8, c.V0, __pgxp_tmp_51);
    }
    uint __pgxp_tmp_52 = c.V1;
    c.V1 = ((uint)((int)(c.V1) + (((short)(-48)))));
    if (CpuTracking) {
    PgxpCpu.Addi(3, 3, -48, c.V1, __pgxp_tmp_52);
    }
    e.WriteU16(((uint)((int)(c.SP) + (20))), (ushort)(c.V0));
    if (CpuTracking) {
    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
    }
    e.WriteU16(((uint)((int)(c.SP) + (22))), (ushort)(c.V1));
    if (CpuTracking) {
    PgxpCpu.Sh(3, c.SP + 22u, c.V1);
    }
    c.RA = 0x80101F48u;
    if (CpuTracking) {
    PgxpCpu.Const(31, c.RA);
    }
    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
    // RA and S7 down to S0 are restored from SP+112 down to SP+80. This undoes the S0 to S4
    // changes made here, so the caller gets back its saved values.
    c.RA = e.ReadU32(((uint)((int)(c.SP) + (112))));
    if (CpuTracking) {
    PgxpCpu.Lw(31, c.SP + 112u, c.RA);
    }
    c.S7 = e.ReadU32(((uint)((int)(c.SP) + (108))));
    if (CpuTracking) {
    PgxpCpu.Lw(23, c.SP + 108u, c.S7);
    }
    c.S6 = e.ReadU32(((uint)((int)(c.SP) + (104))));
    if (CpuTracking) {
    PgxpCpu.Lw(22, c.SP + 104u, c.S6);
    }
    c.S5 = e.ReadU32(((uint)((int)(c.SP) + (100))));
    if (CpuTracking) {
    PgxpCpu.Lw(21, c.SP + 100u, c.S5);
    }
    c.S4 = e.ReadU32(((uint)((int)(c.SP) + (96))));
    if (CpuTracking) {
    PgxpCpu.Lw(20, c.SP + 96u, c.S4);
    }
    c.S3 = e.ReadU32(((uint)((int)(c.SP) + (92))));
    if (CpuTracking) {
    PgxpCpu.Lw(19, c.SP + 92u, c.S3);
    }
    c.S2 = e.ReadU32(((uint)((int)(c.SP) + (88))));
    if (CpuTracking) {
    PgxpCpu.Lw(18, c.SP + 88u, c.S2);
    }
    c.S1 = e.ReadU32(((uint)((int)(c.SP) + (84))));
    if (CpuTracking) {
    PgxpCpu.Lw(17, c.SP + 84u, c.S1);
    }
    c.S0 = e.ReadU32(((uint)((int)(c.SP) + (80))));
    if (CpuTracking) {
    PgxpCpu.Lw(16, c.SP + 80u, c.S0);
    }
    uint __pgxp_tmp_53 = c.SP;
    // Adding 120 releases the frame, which this method does not allocate itself; SP returns to its
    // value before the frame was set up.
    c.SP = ((uint)((int)(c.SP) + (((short)(120)))));
    if (CpuTracking) {
    PgxpCpu.Addi(29, 29, 120, c.SP, __pgxp_tmp_53);
    }
    return;
    }
}
