/*
 * Builds sprite records on the stack from packed 16-bit words and queues each one with
 * CastlevaniaChronicles_main.GsSortSprite, then restores saved registers and releases the stack
 * frame. Each word is split into several stack fields: two derived values, the low 9 bits, a 3-bit
 * field and a second 3-bit field. A record is filled at SP+40 and its address is passed in A0,
 * with S2 in A1 and 10 in A2. The first record uses the word at A3 and the current S0. If S0 is
 * still below 2 after it is incremented, control passes to func_801022E4. Otherwise two more
 * records are built from the halfword array at SP+16, and the function returns through the
 * 104-byte epilogue.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801022F0_stage2(CpuContext c, IMemory m) {
        // The explicit cast throws InvalidCastException if m is any other IMemory implementation,
        // so callers must pass a PSMemory.
        PSMemory psmem = (PSMemory)m;
        c.A2 = psmem.ReadU16(c.A3);
        // Each guarded Pgxp call repeats the preceding register or memory operation for PGXP
        // tracking, using MIPS register numbers (2 = V0, 6 = A2, 16 = S0, 29 = SP, 31 = RA). It
        // has no effect on the values computed here.
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A3, c.A2);
        c.V0 = 0xBA2E0000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint ab2 = c.V0;
        // The full 32-bit constant is needed for the multiply-high below.
        c.V0 = c.V0 | 35747u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)35747ul, c.V0, ab2);
        uint ab7 = c.A2;
        c.A2 = c.A2 >> 6;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 6, c.A2, ab7);
        uint ab12 = c.A2;
        uint ab13 = c.V0;
        // The unsigned 64-bit product is split into LO and HI the same way the MIPS MULT
        // instruction splits it. Only HI is read afterwards.
        ulong ab14 = (ulong)ab12 * (ulong)ab13;
        c.LO = (uint)ab14; c.HI = (uint)(ab14 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, ab12, ab13, false);
        uint ab30 = c.SP;
        c.A0 = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)40, c.A0, ab30);
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        uint ab35 = c.T0;
        // HI >> 3 yields the shifted word divided by 11, because steps below subtract 11 times
        // this quotient to get a remainder in 0..10.
        c.A1 = c.T0 >> 3;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 8, 3, c.A1, ab35);
        uint ab38 = c.A1;
        c.V1 = c.A1 & 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 5, (ushort)65535ul, c.V1, ab38);
        uint ab39 = c.V1;
        c.V1 = c.V1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, ab39);
        uint ab41 = c.V1;
        c.V1 = c.V1 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)4, c.V1, ab41);
        uint ab43 = c.A1;
        // V0 = ((A1 * 2 + A1) * 4) - A1, which equals 11 * A1, built from shifts and adds.
        c.V0 = c.A1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, ab43);
        uint ab46 = c.V0;
        uint ab47 = c.A1;
        c.V0 = ab46 + ab47;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, ab46, ab47);
        uint ab50 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, ab50);
        uint ab53 = c.V0;
        uint ab54 = c.A1;
        c.V0 = ab53 - ab54;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, ab53, ab54);
        uint ab57 = c.A2;
        uint ab58 = c.V0;
        // A2 becomes the remainder of (word >> 6) divided by 11.
        c.A2 = ab57 - ab58;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 2, c.A2, ab57, ab58);
        uint ab61 = c.V1;
        uint ab62 = c.A2;
        // V1 = quotient * 16 + 4 + remainder. For the word 0x1000: 4096 >> 6 = 64, which is 5 * 11
        // remainder 9, so the result is 80 + 4 + 9 = 93.
        c.V1 = ab61 + ab62;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, ab61, ab62);
        c.A1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
        // Only the low 16 bits are stored, at record offset 12 (SP+52).
        psmem.WriteU16(c.SP + 52u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 52u, c.V1);
        c.V0 = psmem.ReadU16(c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3, c.V0);
        // Third argument for GsSortSprite, set early and left untouched until the call.
        c.A2 = 10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        uint ab69 = c.V0;
        c.V0 = c.V0 >> 9;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 9, c.V0, ab69);
        uint ab70 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, ab70);
        uint ab72 = c.V0;
        // Record offset 16 gets (word >> 9) * 16 + 960. For 0x1000 that is 8 * 16 + 960 = 1088.
        c.V0 = c.V0 + 960u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)960, c.V0, ab72);
        psmem.WriteU16(c.SP + 56u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 56u, c.V0);
        c.V0 = psmem.ReadU16(c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3, c.V0);
        uint ab76 = 0u;
        uint ab77 = c.S0;
        c.V1 = ab76 - ab77;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 16, c.V1, ab76, ab77);
        uint ab80 = c.V0;
        c.V0 = c.V0 & 511u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)511ul, c.V0, ab80);
        // Record offset 18 keeps the low 9 bits of the word.
        psmem.WriteU16(c.SP + 58u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 58u, c.V0);
        c.V0 = psmem.ReadU16(c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3, c.V0);
        uint ab86 = c.S0;
        c.S0 = c.S0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, ab86);
        uint ab89 = c.V0;
        c.V0 = c.V0 & 7u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7ul, c.V0, ab89);
        uint ab90 = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, ab90);
        // The byte at offset 14 gets the low 3 bits moved to bits 5..7. For a word ending in 5
        // (binary 101), the byte is 0xA0.
        psmem.WriteU8(c.SP + 54u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 54u, c.V0);
        uint address1 = c.A3;
        c.A3 = psmem.ReadU16(address1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, address1, c.A3);
        c.V0 = psmem.ReadU16(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 80u, c.V0);
        uint ab103 = c.V1;
        // V1 = -S0 * 32 written as a halfword. S0 = 0 gives 0, and S0 = 1 gives 0xFFE0.
        c.V1 = c.V1 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, ab103);
        psmem.WriteU16(c.SP + 66u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 66u, c.V1);
        c.V1 = psmem.ReadU16(c.SP + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 84u, c.V1);
        uint ab108 = c.V0;
        c.V0 = c.V0 - 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-16, c.V0, ab108);
        uint ab111 = c.V1;
        c.V1 = c.V1 - 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-64, c.V1, ab111);
        psmem.WriteU16(c.SP + 44u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44u, c.V0);
        // Fixed values 31 at offset 8 and 32 at offset 10.
        c.V0 = 31u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        psmem.WriteU16(c.SP + 48u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 48u, c.V0);
        c.V0 = 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        uint ab119 = c.A3;
        c.A3 = c.A3 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 2, c.A3, ab119);
        uint ab120 = c.A3;
        // Bits 3..5 of the word are moved to bits 5..7 for the byte at offset 15. For 0x2C: 0x2C
        // << 2 = 0xB0, and 0xB0 & 0xE0 = 0xA0.
        c.A3 = c.A3 & 224u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, (ushort)224ul, c.A3, ab120);
        psmem.WriteU16(c.SP + 46u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 46u, c.V1);
        psmem.WriteU16(c.SP + 50u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 50u, c.V0);
        psmem.WriteU8(c.SP + 55u, (byte)c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 55u, c.A3);
        // RA is loaded with the address the MIPS call would return to, before the direct C# call.
        // A0 = SP+40, A1 = S2 and A2 = 10 are already set.
        c.RA = 0x801023BCu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); CastlevaniaChronicles_main.GsSortSprite(c, m);
        uint ab136 = c.S0;
        // A signed comparison on the already-incremented S0.
        c.V0 = (int)c.S0 < 2 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)2, c.V0, ab136);
        if (c.V0 != 0u) {
            uint ab140 = c.S1;
            uint ab141 = c.S0;
            c.V0 = ab140 + ab141;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 16, c.V0, ab140, ab141);
            // The hand-off to func_801022E4 happens with V0 = S1 + S0 and with this frame still
            // allocated, so this method restores no registers on that path.
            func_801022E4(c, m);
            return;
        }
        uint ab145 = c.S1;
        uint ab146 = c.S0;
        c.V0 = ab145 + ab146;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 16, c.V0, ab145, ab146);
        // S0 is forced to 2 whatever its value was, so the loop always builds exactly two records.
        c.S0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        uint ab152 = c.S1;
        uint ab153 = c.S0;
        c.V0 = ab152 + ab153;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 16, c.V0, ab152, ab153);
        while (true) {
            // Gives pending interrupts a chance to run before each record is built.
            Interrupts.Poll(c, m);
            uint ab158 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, ab158);
            uint ab162 = c.SP;
            c.A3 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)16, c.A3, ab162);
            uint ab163 = c.A3;
            uint ab164 = c.V0;
            // A3 = SP + 16 + 2 * (S1 + S0), which selects the halfword in the array at SP+16. All
            // four reads in the body use this address.
            c.A3 = ab163 + ab164;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, ab163, ab164);
            c.A2 = psmem.ReadU16(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A3, c.A2);
            // The same unpacking as the first record. Only offset 26, the y adjustment and the
            // counter handling differ.
            c.V0 = 0xBA2E0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint ab166 = c.V0;
            c.V0 = c.V0 | 35747u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)35747ul, c.V0, ab166);
            uint ab171 = c.A2;
            c.A2 = c.A2 >> 6;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(6, 6, 6, c.A2, ab171);
            uint ab176 = c.A2;
            uint ab177 = c.V0;
            ulong ab178 = (ulong)ab176 * (ulong)ab177;
            c.LO = (uint)ab178; c.HI = (uint)(ab178 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, ab176, ab177, false);
            uint ab194 = c.SP;
            c.A0 = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)40, c.A0, ab194);
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            uint ab199 = c.T0;
            c.A1 = c.T0 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 8, 3, c.A1, ab199);
            uint ab202 = c.A1;
            c.V1 = c.A1 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 5, (ushort)65535ul, c.V1, ab202);
            uint ab203 = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, ab203);
            uint ab205 = c.V1;
            c.V1 = c.V1 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)4, c.V1, ab205);
            uint ab207 = c.A1;
            c.V0 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, ab207);
            uint ab210 = c.V0;
            uint ab211 = c.A1;
            c.V0 = ab210 + ab211;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, ab210, ab211);
            uint ab214 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, ab214);
            uint ab217 = c.V0;
            uint ab218 = c.A1;
            c.V0 = ab217 - ab218;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, ab217, ab218);
            uint ab221 = c.A2;
            uint ab222 = c.V0;
            c.A2 = ab221 - ab222;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 2, c.A2, ab221, ab222);
            uint ab225 = c.V1;
            uint ab226 = c.A2;
            c.V1 = ab225 + ab226;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, ab225, ab226);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            psmem.WriteU16(c.SP + 52u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 52u, c.V1);
            c.V0 = psmem.ReadU16(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3, c.V0);
            c.A2 = 10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint ab233 = c.V0;
            c.V0 = c.V0 >> 9;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 9, c.V0, ab233);
            uint ab234 = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, ab234);
            uint ab236 = c.V0;
            c.V0 = c.V0 + 960u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)960, c.V0, ab236);
            psmem.WriteU16(c.SP + 56u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 56u, c.V0);
            c.V0 = psmem.ReadU16(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3, c.V0);
            uint ab240 = c.S0;
            c.V1 = c.S0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 5, c.V1, ab240);
            uint ab243 = c.V0;
            c.V0 = c.V0 & 511u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)511ul, c.V0, ab243);
            psmem.WriteU16(c.SP + 58u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 58u, c.V0);
            c.V0 = psmem.ReadU16(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3, c.V0);
            uint ab249 = c.S0;
            c.S0 = c.S0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, ab249);
            uint ab252 = c.V0;
            c.V0 = c.V0 & 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7ul, c.V0, ab252);
            uint ab253 = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, ab253);
            psmem.WriteU8(c.SP + 54u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 54u, c.V0);
            c.V0 = 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            uint address2 = c.A3;
            c.A3 = psmem.ReadU16(address2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, address2, c.A3);
            uint ab262 = c.V0;
            uint ab263 = c.V1;
            c.V0 = ab262 - ab263;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ab262, ab263);
            psmem.WriteU16(c.SP + 66u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 66u, c.V0);
            c.V0 = psmem.ReadU16(c.SP + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 80u, c.V0);
            c.V1 = psmem.ReadU16(c.SP + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 84u, c.V1);
            uint ab270 = c.V0;
            c.V0 = c.V0 - 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-16, c.V0, ab270);
            uint ab273 = c.V1;
            // Here the halfword at SP+84 is offset by +64, where the first record used -64.
            c.V1 = c.V1 + 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)64, c.V1, ab273);
            psmem.WriteU16(c.SP + 44u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44u, c.V0);
            c.V0 = 31u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psmem.WriteU16(c.SP + 48u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 48u, c.V0);
            c.V0 = 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            uint ab281 = c.A3;
            c.A3 = c.A3 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 2, c.A3, ab281);
            uint ab282 = c.A3;
            c.A3 = c.A3 & 224u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, (ushort)224ul, c.A3, ab282);
            psmem.WriteU16(c.SP + 46u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 46u, c.V1);
            psmem.WriteU16(c.SP + 50u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 50u, c.V0);
            psmem.WriteU8(c.SP + 55u, (byte)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 55u, c.A3);
            c.RA = 0x801024ACu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); CastlevaniaChronicles_main.GsSortSprite(c, m);
            uint ab293 = c.S0;
            // S0 is 3 after the first pass and 4 after the second, so the loop ends after two
            // GsSortSprite calls.
            c.V0 = (int)c.S0 < 4 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)4, c.V0, ab293);
            if (c.V0 == 0u) break;
            uint ab297 = c.S1;
            uint ab298 = c.S0;
            c.V0 = ab297 + ab298;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 16, c.V0, ab297, ab298);
        }
        uint ab302 = c.S1;
        uint ab303 = c.S0;
        // V0 is left holding S1 + 4 at return.
        c.V0 = ab302 + ab303;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 16, c.V0, ab302, ab303);
        // The saved RA, S2, S1 and S0 are read from the top of the frame before SP moves. They are
        // read in this order so the 104-byte release comes last.
        c.RA = psmem.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100u, c.RA);
        c.S2 = psmem.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 96u, c.S2);
        c.S1 = psmem.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 92u, c.S1);
        c.S0 = psmem.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 88u, c.S0);
        uint ab314 = c.SP;
        // Releasing 104 bytes must match the frame size that was allocated when the frame was set
        // up, or the caller's SP will be wrong.
        c.SP = c.SP + 104u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)104, c.SP, ab314);
    }
}
