/*
 * Updates a shared table of 18 records, 202 bytes each, at 0x8011ACF8 for the object whose address
 * arrives in A0, keeping S0–S2 and RA in a 32-byte stack frame. A zero byte at object+2 returns at
 * once, and a -1 from func_80027134 shuts the object down. Otherwise each call may fill one free
 * record in each half of the table, moves every active record, clears those out of range, logs
 * positions into a 32-entry ring per record and ages all ring entries. When Pgxp.CpuTracking is
 * on, each step is mirrored to PgxpCpu with MIPS register numbers (2 V0, 4 A0, 16–18 S0–S2, 29 SP,
 * 31 RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    // .func func_8010DB04
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010DB04(CpuContext c, IMemory m)
    {
        // size is the memory interface cast to PSMemory; every load and store below goes through
        // it, while m is passed on unchanged to each callee.
        PSMemory size = (PSMemory) m;
        uint previousSP = c.SP;
        // Reserve a 32-byte frame: S0 at +16, S1 at +20, S2 at +24 and RA at +28; the epilogue
        // reloads them from these same offsets, so the four slots must stay in step.
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, previousSP);

        size.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        // S2 holds the object pointer for the whole call, because A0 is reused as an argument and
        // result register across the calls below.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        // RA must be saved here because every call below loads RA with its own return address.
        size.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        size.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        size.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // A zero byte at object+2 skips all work and goes straight to the epilogue, so after the
        // shutdown path clears it, later calls do nothing.
        c.V0 = size.ReadU8(c.S2 + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0) /* Branch */
        {
            // RA is set to the address after the call site before each call, as a MIPS jal would
            // do; A0 still holds the object pointer for func_80027134.
            c.RA = 0x8010DB34;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80027134(c, m);
            // A result of -1 (0xFFFFFFFF) takes the final else branch, which shuts the object down
            // instead of touching the record table.
            c.V1 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            if (c.V0 != c.V1) /* Branch */
            {
                // 0x80110000 + 0x26E4 addresses the halfword at 0x801126E4, which holds 9 while
                // the object runs and is set to 0 on shutdown.
                c.A0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // The word at object+128 grows by 64 per call; its byte at +128 is later passed to
                // func_8001478C, so that argument steps by 64 modulo 256, e.g. 0, 64, 128, 192, 0.
                c.V0 = size.ReadU32(c.S2 + 128);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 128, c.V0);
                c.V1 = 0x00000009;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                size.WriteU16(c.A0 + 0x26E4, (ushort) c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 0x26E4, c.V1);
                uint previousV0 = c.V0;
                c.V0 = c.V0 + 64;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 64, c.V0, previousV0);
                size.WriteU32(c.S2 + 128, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 128, c.V0);
                c.RA = 0x8010DB6C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Only when the low two bits of func_80014754's result are zero, one of four
                // possible values, does a record spawn in the first half of the table.
                CastlevaniaChronicles_main.func_80014754(c, m);
                uint previousV01 = c.V0;
                c.V0 = c.V0 & 3;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, previousV01);
                if (c.V0 != 0) /* Branch */
                {
                    c.V1 = 0x00000009;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                }
                else /* Branch */
                {
                    c.V1 = 0x00000009;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    // object+120 is the next slot among records 0–8: it goes up by one and wraps
                    // when it reaches 9, so 8 becomes 0.
                    c.V0 = size.ReadU32(c.S2 + 120);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 120, c.V0);
                    uint previousV02 = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, previousV02);
                    if (c.V0 != c.V1) /* Branch */
                    {
                        size.WriteU32(c.S2 + 120, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 120, c.V0);
                    }
                    else /* Branch */
                    {
                        // The incremented value is stored and then overwritten with 0; only the
                        // zero remains.
                        size.WriteU32(c.S2 + 120, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 120, c.V0);
                        size.WriteU32(c.S2 + 120, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 120, 0);
                    }
                    // 0x80120000 - 21256 is 0x8011ACF8, the table start that the update loop below
                    // also uses as T0.
                    c.V0 = 0x80120000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A0 = size.ReadU32(c.S2 + 120);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 120, c.A0);
                    uint previousV03 = c.V0;
                    c.V0 = c.V0 - 21256;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -21256, c.V0, previousV03);
                    uint previousA0 = c.A0;
                    // The shifts and adds form index*202 without a multiply: 2i, 3i, 24i, 25i,
                    // 100i, 101i, 202i. Slot 3 gives 606, so S1 = 0x8011ACF8 + 606 = 0x8011AF56.
                    c.V1 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, previousA0);
                    uint t61 = c.V1;
                    uint t7 = c.A0;
                    c.V1 = t61 + t7;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t61, t7);
                    uint previousV1 = c.V1;
                    c.V1 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, previousV1);
                    uint t81 = c.V1;
                    uint t9 = c.A0;
                    c.V1 = t81 + t9;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t81, t9);
                    uint previousV12 = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, previousV12);
                    uint t101 = c.V1;
                    uint t11 = c.A0;
                    c.V1 = t101 + t11;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t101, t11);
                    uint previousV13 = c.V1;
                    c.V1 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, previousV13);
                    uint t121 = c.V1;
                    uint t13 = c.V0;
                    c.S1 = t121 + t13;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, t121, t13);
                    // A nonzero halfword at record+0 means the slot is taken, and nothing is
                    // written over it.
                    c.V0 = size.ReadU16(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
                    if (c.V0 != 0) /* Branch */
                    {
                        c.V0 = 0x00008000;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 32768, c.V0, 0); // Zero
                    }
                    else /* Branch */
                    {
                        // A fresh first-half record starts with +0 = 0x8000 and +2 = 0x7800.
                        c.V0 = 0x00008000;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 32768, c.V0, 0); // Zero
                        size.WriteU16(c.S1, (ushort) c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1, c.V0);
                        c.V0 = 0x00007800;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        size.WriteU16(c.S1 + 2, (ushort) c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 2, c.V0);
                        c.RA = 0x8010DBDC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        uint previousV04 = c.V0;
                        // (result & 31) - 16 gives -16..15 for record+4; 0 is replaced with 1
                        // because the update loop treats a zero +4 as an inactive record and would
                        // never move it.
                        c.V0 = c.V0 & 31;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 31, c.V0, previousV04);
                        uint previousV05 = c.V0;
                        c.S0 = c.V0 - 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -16, c.S0, previousV05);
                        if (c.S0 == 0) /* Branch */
                        {
                            c.S0 = 0x00000001;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        }
                        // Stored as a halfword, so a negative value keeps its low 16 bits, e.g.
                        // -16 becomes 0xFFF0.
                        size.WriteU16(c.S1 + 4, (ushort) c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.S1 + 4, c.S0);
                        // A0 takes only the byte at object+128, the part of the word that cycles
                        // with the +64 step.
                        c.A0 = size.ReadU8(c.S2 + 128);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        c.RA = 0x8010DC00;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001478C(c, m);
                        uint previousV06 = c.V0;
                        // Shifting left then arithmetically right by 16 sign-extends the result's
                        // low halfword; subtracting 16384 and shifting right by 7 then scales it,
                        // e.g. 0x6000 gives (24576 - 16384) >> 7 = 64 and 0x2000 gives -64.
                        c.V0 = c.V0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, previousV06);
                        uint t161 = c.V0;
                        c.V0 = (uint) ((int) c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, t161);
                        uint previousV07 = c.V0;
                        c.S0 = c.V0 - 16384;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -16384, c.S0, previousV07);
                        uint t171 = c.S0;
                        c.V0 = (uint) ((int) c.S0 >> 7);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 16, 7, c.V0, t171);
                        size.WriteU16(c.S1 + 6, (ushort) c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 6, c.V0);
                    }
                }
                // This second roll runs whether or not the first half spawned; zero low bits allow
                // a spawn in records 9–17.
                c.RA = 0x8010DC1C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                uint previousV08 = c.V0;
                c.V0 = c.V0 & 3;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, previousV08);
                if (c.V0 != 0) /* Branch */
                {
                    c.A0 = 0x80120000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
                else /* Branch */
                {
                    c.A0 = 0x80120000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // object+124 is the slot counter for the second half, cycling 0–8 the same way
                    // as object+120.
                    c.V0 = size.ReadU32(c.S2 + 124);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 124, c.V0);
                    c.V1 = 0x00000009;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    uint previousV09 = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, previousV09);
                    if (c.V0 != c.V1) /* Branch */
                    {
                        size.WriteU32(c.S2 + 124, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 124, c.V0);
                    }
                    else /* Branch */
                    {
                        size.WriteU32(c.S2 + 124, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 124, c.V0);
                        size.WriteU32(c.S2 + 124, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 124, 0);
                    }
                    c.V1 = 0x80120000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = size.ReadU32(c.S2 + 124);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 124, c.V0);
                    uint previousV13 = c.V1;
                    c.V1 = c.V1 - 21256;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -21256, c.V1, previousV13);
                    uint t141 = c.V0;
                    // Adding 9 before the *202 sequence maps this counter onto records 9–17, e.g.
                    // counter 0 gives offset 1818, address 0x8011B412.
                    c.A0 = c.V0 + 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 9, c.A0, t141);
                    uint previousA02 = c.A0;
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, previousA02);
                    uint t151 = c.V0;
                    uint t161 = c.A0;
                    c.V0 = t151 + t161;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t151, t161);
                    uint t171 = c.V0;
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t171);
                    uint t181 = c.V0;
                    uint t191 = c.A0;
                    c.V0 = t181 + t191;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t181, t191);
                    uint t201 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t201);
                    uint t211 = c.V0;
                    uint t221 = c.A0;
                    c.V0 = t211 + t221;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t211, t221);
                    uint t231 = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t231);
                    uint t241 = c.V0;
                    uint t251 = c.V1;
                    c.S1 = t241 + t251;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 3, c.S1, t241, t251);
                    // As in the first half, a nonzero +0 leaves the slot untouched.
                    c.V0 = size.ReadU16(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
                    if (c.V0 != 0) /* Branch */
                    {
                        c.A0 = 0x80120000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    }
                    else /* Branch */
                    {
                        c.A0 = 0x80120000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        // A fresh second-half record starts with +0 = 0x4A00 and +2 = 0x9800.
                        c.V0 = 0x00004A00;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        size.WriteU16(c.S1, (ushort) c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1, c.V0);
                        c.V0 = 0x00009800;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 38912, c.V0, 0); // Zero
                        size.WriteU16(c.S1 + 2, (ushort) c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 2, c.V0);
                        // Same scaling as the first half, but the scaled value stays in S0 because
                        // it feeds both +4 and +6 below.
                        c.A0 = size.ReadU8(c.S2 + 128);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        c.RA = 0x8010DC9C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001478C(c, m);
                        uint previousV010 = c.V0;
                        c.V0 = c.V0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, previousV010);
                        uint t261 = c.V0;
                        c.V0 = (uint) ((int) c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, t261);
                        uint previousV011 = c.V0;
                        c.S0 = c.V0 - 16384;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -16384, c.S0, previousV011);
                        uint t271 = c.S0;
                        c.S0 = (uint) ((int) c.S0 >> 7);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 7, c.S0, t271);
                        c.RA = 0x8010DCB0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        uint previousV012 = c.V0;
                        c.V0 = c.V0 & 31;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 31, c.V0, previousV012);
                        // +4 = (-((result & 31) + S0 - 16)) >> 1, arithmetic. Example: S0 = -64,
                        // result bits 0 gives -80, negated 80, halved 40; S0 = 64, bits 16 gives
                        // -32.
                        uint t281 = c.S0;
                        c.V1 = c.S0 - 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, -16, c.V1, t281);
                        uint t291 = c.V0;
                        uint t301 = c.V1;
                        c.A0 = t291 + t301;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 3, c.A0, t291, t301);
                        uint zero = 0;
                        uint t311 = c.A0;
                        c.V0 = zero - t311;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 4, c.V0, zero, t311);
                        uint t321 = c.V0;
                        c.A0 = (uint) ((int) c.V0 >> 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 1, c.A0, t321);
                        // Zero is again replaced with 1 so the new record counts as active in the
                        // update loop.
                        if (c.A0 == 0) /* Branch */
                        {
                            c.A0 = 0x00000001;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        }
                        size.WriteU16(c.S1 + 4, (ushort) c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S1 + 4, c.A0);
                        c.RA = 0x8010DCD8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        uint previousV013 = c.V0;
                        c.V0 = c.V0 & 31;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 31, c.V0, previousV013);
                        uint t331 = c.V0;
                        // +6 = S0 + (result & 31) - 16, the scaled value offset by -16..15.
                        c.A0 = c.V0 - 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -16, c.A0, t331);
                        uint t341 = c.A0;
                        uint t351 = c.S0;
                        c.V0 = t341 + t351;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 16, c.V0, t341, t351);
                        size.WriteU16(c.S1 + 6, (ushort) c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 6, c.V0);
                        c.RA = 0x8010DCEC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        uint previousV014 = c.V0;
                        // When the low bit is 0, the record is mirrored: +0 becomes 0xB600 and +4
                        // is negated, e.g. 40 becomes -40.
                        c.V0 = c.V0 & 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, previousV014);
                        if (c.V0 != 0) /* Branch */
                        {
                            c.A0 = 0x80120000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        }
                        else /* Branch */
                        {
                            c.A0 = 0x80120000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            c.V0 = (uint) (short) size.ReadU16(c.S1 + 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 4, c.V0);
                            uint zero2 = 0;
                            c.V1 = 0x0000B600;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, 46592, c.V1, zero2); // Zero
                            size.WriteU16(c.S1, (ushort) c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1, c.V1);
                            uint zero3 = 0;
                            uint t361 = c.V0;
                            c.V0 = zero3 - t361;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, zero3, t361);
                            size.WriteU16(c.S1 + 4, (ushort) c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 4, c.V0);
                        }
                    }
                }
                // A0 is 0x80120000 on every path reaching here, so this addresses the halfword at
                // 0x8011ACF0, just before the table; it counts 0–8 and wraps to 0 when it reaches
                // 9.
                c.V0 = size.ReadU16(c.A0 - 21264);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 - 21264, c.V0);
                c.V1 = 0x00000009;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                uint previousV023 = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, previousV023);
                size.WriteU16(c.A0 - 21264, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 - 21264, c.V0);
                uint t371 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t371);
                uint t381 = c.V0;
                // The sign-extended value is compared, so only an exact 9 resets the counter.
                c.V0 = (uint) ((int) c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, t381);
                if (c.V0 != c.V1) /* Branch */
                {
                    // A3 is the current record's byte offset from the table start (0, 202, 404,
                    // ...), kept equal to A2 - T0 throughout the loop.
                    c.A3 = 0x00000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                }
                else /* Branch */
                {
                    c.A3 = 0x00000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    size.WriteU16(c.A0 - 21264, (ushort) 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 - 21264, 0);
                }
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint previousV024 = c.V0;
                // T0 stays the table base for the whole loop while A2 walks the records.
                c.T0 = c.V0 - 21256;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, -21256, c.T0, previousV024);
                c.A2 = c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 8, c.A2);
                // Outer loop over 18 records: it ends once A2 reaches T0 + 3636 (18 * 202).
                // Interrupts.Poll runs each pass so pending interrupts are serviced during the
                // loop.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // A zero +4 marks an inactive record: its motion is skipped, but its trail
                    // entries are still aged by the inner loop.
                    c.V0 = (uint) (short) size.ReadU16(c.A2 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 4, c.V0);
                    if (c.V0 == 0) /* Branch */
                    {
                        c.A0 = 0x00000000;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    }
                    else /* Branch */
                    {
                        c.A0 = 0x00000000;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        // Motion step: +6 grows by 4, +0 adds the old +4 and +2 adds the new +6,
                        // all with 16-bit wraparound. Example: +2 = 0x7800, +6 = -64 gives +6 =
                        // -60 and +2 = 0x77C4.
                        c.V0 = size.ReadU16(c.A2 + 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 6, c.V0);
                        c.V1 = size.ReadU16(c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2, c.V1);
                        c.A0 = size.ReadU16(c.A2 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A2 + 4, c.A0);
                        uint previousV015 = c.V0;
                        c.V0 = c.V0 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, previousV015);
                        size.WriteU16(c.A2 + 6, (ushort) c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 6, c.V0);
                        c.V0 = size.ReadU16(c.A2 + 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 2, c.V0);
                        c.A1 = size.ReadU16(c.A2 + 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A2 + 6, c.A1);
                        uint t391 = c.V1;
                        uint t401 = c.A0;
                        c.V1 = t391 + t401;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t391, t401);
                        size.WriteU16(c.A2, (ushort) c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A2, c.V1);
                        uint t411 = c.V0;
                        uint t421 = c.A1;
                        c.V0 = t411 + t421;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, t411, t421);
                        uint t431 = c.V0;
                        // V1 is the new +2 as an unsigned 16-bit value for the range tests.
                        c.V1 = c.V0 & 65535;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 65535, c.V1, t431);
                        size.WriteU16(c.A2 + 2, (ushort) c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 2, c.V0);
                        // New +2 values up to 0xA7FF get a trail entry; 0xA800–0xC7FF move on
                        // without one; anything above 0xC7FF clears the record.
                        c.V0 = 0x0000A7FF;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 43007, c.V0, 0); // Zero
                        uint t441 = c.V0;
                        uint t451 = c.V1;
                        c.V0 = (uint) (t441 < t451 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, t441, t451);
                        if (c.V0 != 0) /* Branch */
                        {
                            c.V0 = 0x0000C7FF;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 51199, c.V0, 0); // Zero
                            uint t541 = c.V0;
                            uint t551 = c.V1;
                            c.V0 = (uint) (t541 < t551 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, t541, t551);
                            if (c.V0 == 0) /* Branch */
                            {
                                c.A0 = 0x00000000;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            }
                            else /* Branch */
                            {
                                c.A0 = 0x00000000;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                // Zeroing +0 frees the slot for spawning and zeroing +4 stops
                                // motion; +2 and +6 are cleared with them.
                                size.WriteU16(c.A2, (ushort) 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A2, 0);
                                size.WriteU16(c.A2 + 2, (ushort) 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A2 + 2, 0);
                                size.WriteU16(c.A2 + 4, (ushort) 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A2 + 4, 0);
                                size.WriteU16(c.A2 + 6, (ushort) 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A2 + 6, 0);
                                c.A0 = 0x00000000;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            }
                        }
                        else /* Branch */
                        {
                            c.V0 = 0x0000C7FF;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 51199, c.V0, 0); // Zero
                            // Byte +8 is this record's ring position, advanced before use and
                            // wrapped to 0–31, so 31 goes to 0.
                            c.V0 = size.ReadU8(c.A2 + 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.V1 = size.ReadU16(c.A2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2, c.V1);
                            uint previousV017 = c.V0;
                            c.V0 = c.V0 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, previousV017);
                            uint previousV018 = c.V0;
                            c.V0 = c.V0 & 31;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 31, c.V0, previousV018);
                            size.WriteU8(c.A2 + 8, (byte) c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 8, c.V0);
                            uint previousV019 = c.V0;
                            c.S0 = c.V0 & 255;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 2, 255, c.S0, previousV019);
                            uint t461 = c.S0;
                            // The entry address is T0 + A3 + 6 * position, the record start plus 6
                            // per entry. Each entry holds a copy of +0 at +10, a copy of +2 at +12
                            // and a lifetime byte at +14; 32 entries fill +10 to +201, which is
                            // why the stride is 202.
                            c.V0 = c.S0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, t461);
                            uint t471 = c.V0;
                            uint t481 = c.S0;
                            c.V0 = t471 + t481;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, t471, t481);
                            uint t491 = c.V0;
                            c.V0 = c.V0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t491);
                            uint t501 = c.V0;
                            uint t511 = c.A3;
                            c.V0 = t501 + t511;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, t501, t511);
                            uint t521 = c.V0;
                            uint t531 = c.T0;
                            c.V0 = t521 + t531;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, t521, t531);
                            size.WriteU16(c.V0 + 10, (ushort) c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 10, c.V1);
                            c.A0 = size.ReadU16(c.A2 + 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A2 + 2, c.A0);
                            // 28 is the lifetime; the inner loop decrements it in this same pass,
                            // so the entry is cleared on the 28th pass counting this one.
                            c.V1 = 0x0000001C;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            size.WriteU8(c.V0 + 14, (byte) c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 14, c.V1);
                            size.WriteU16(c.V0 + 12, (ushort) c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 + 12, c.A0);
                            c.A0 = 0x00000000;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        }
                    }
                    // Inner loop: A0 counts entries 0–31 (it is 0 on every path into here) and A1
                    // is the record offset plus 6 per entry, so V1 + 10 addresses entry A0.
                    c.A1 = c.A3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 7, c.A1);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        uint t561 = c.A1;
                        uint t571 = c.T0;
                        c.V1 = t561 + t571;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 5, 8, c.V1, t561, t571);
                        c.V0 = size.ReadU8(c.V1 + 14);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // A zero lifetime marks an unused entry and memory is left unchanged.
                        if (c.V0 == 0) /* Branch */
                        {
                            uint previousV020 = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, previousV020);
                        }
                        else /* Branch */
                        {
                            uint previousV021 = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, previousV021);
                            size.WriteU8(c.V1 + 14, (byte) c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 14, c.V0);
                            uint previousV022 = c.V0;
                            c.V0 = c.V0 & 255;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, previousV022);
                            // When the lifetime drops to zero, the entry's two coordinates are
                            // cleared as well.
                            if (c.V0 == 0) /* Branch */
                            {
                                size.WriteU16(c.V1 + 10, (ushort) 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 10, 0);
                                size.WriteU16(c.V1 + 12, (ushort) 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 12, 0);
                            }
                        }
                        uint previousA0 = c.A0;
                        c.A0 = c.A0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, previousA0);
                        uint t581 = c.A0;
                        c.V0 = (uint) ((int) c.A0 < 32 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 32, c.V0, t581);
                        // Leave after the 32nd entry, before A1 would step past the record.
                        if (c.V0 == 0) /* Branch */
                        {
                            break;
                        }
                        uint t591 = c.A1;
                        c.A1 = c.A1 + 6;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 6, c.A1, t591);
                    }
                    uint t601 = c.A1;
                    c.A1 = c.A1 + 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 6, c.A1, t601);
                    uint previousA2 = c.A2;
                    c.A2 = c.A2 + 202;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 202, c.A2, previousA2);
                    uint t611 = c.T0;
                    // T0 + 3636 is the first address past the 18th record, used as the outer
                    // loop's end.
                    c.V0 = c.T0 + 3636;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, 3636, c.V0, t611);
                    uint t621 = c.A2;
                    uint t631 = c.V0;
                    c.V0 = (uint) ((int) t621 < (int) t631 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, t621, t631);
                    if (c.V0 == 0) /* Branch */
                    {
                        break;
                    }
                    // A3 advances in step with A2 so that T0 + A3 keeps pointing at the current
                    // record for the trail code.
                    uint previousA3 = c.A3;
                    c.A3 = c.A3 + 202;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 202, c.A3, previousA3);
                }
                uint previousA32 = c.A3;
                c.A3 = c.A3 + 202;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 202, c.A3, previousA32);
            }
            else /* Branch */
            {
                // Shutdown path: clears the object's byte at +2, so later calls return at once,
                // its byte at +4 and the halfword at 0x801126E4.
                c.A0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                size.WriteU8(c.S2 + 2, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 2, 0);
                size.WriteU8(c.S2 + 4, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 4, 0);
                size.WriteU16(c.V0 + 0x26E4, (ushort) 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 0x26E4, 0);
            }
        }
        // Epilogue restores RA, S2, S1 and S0 from the frame and releases the 32 bytes; every
        // path, including the early return on a zero +2 byte, ends here.
        c.RA = size.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S2 = size.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = size.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = size.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint previousSP2 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, previousSP2);
        return;
    }
}
