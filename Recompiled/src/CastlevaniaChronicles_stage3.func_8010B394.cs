using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {

    /// <summary>func_8010B394</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B394_stage3(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if the memory passed in is any IMemory other than
        // PSMemory.
        PSMemory e = (PSMemory)m;
        // 0x8010B394: subu     $v1, $v1, $v0
        { var __t = c.V1; c.V1 = c.V1 - c.V0; if (CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __t, c.V0); }
        // 0x8010B3A0: sll      $v1, $v1, 2
        { var __t = c.V1; c.V1 = c.V1 << 2; if (CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, __t); }
        // 0x8010B3A4: lui      $v0, %hi(D_80027908)
        c.V0 = 2147876864u; if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x8010B3A8: addiu    $v0, $v0, %lo(D_80027908)
        { var __t = c.V0; c.V0 = c.V0 - 22456u; if (CpuTracking) PgxpCpu.Addi(2, 2, (short)(-22456), c.V0, __t); }
        // 0x8010B3AC: addu     $s0, $v1, $v0
        { var __t = c.V1; c.S0 = c.V1 + c.V0; if (CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, __t, c.V0); }
        // 0x8010B3C4: lw       $v0, 0xA4($s0)
        { c.V0 = e.ReadU32(c.S0 + 164u); if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 164u, c.V0); }
        // 0x8010B3C8: sw       $v0, 0x88($s2)
        e.WriteU32(c.S2 + 136u, c.V0);
        // The source address is the table base plus (V1 - V0) * 4, using the V1 and V0 the caller
        // left. The subtraction is unsigned 32-bit, so V0 > V1 wraps to an address below the base.
        // This address does not use the 180-byte record stride.
        if (CpuTracking) PgxpCpu.Sw(2, c.S2 + 136u, c.V0);
        // 0x8010B3CC: move     $a2, $zero
        { c.A2 = 0u; if (CpuTracking) PgxpCpu.Move(6, 0, c.A2); }
        // 0x8010B3D0: lui      $v0, %hi(D_80027908)
        c.V0 = 2147876864u; if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x8010B3D4: addiu    $v0, $v0, %lo(D_80027908)
        { var __t = c.V0; c.V0 = c.V0 - 22456u; if (CpuTracking) PgxpCpu.Addi(2, 2, (short)(-22456), c.V0, __t); }
        // 0x8010B3D8: move     $t0, $v0
        { c.T0 = c.V0; if (CpuTracking) PgxpCpu.Move(8, 2, c.T0); }
        // 0x8010B3DC: lw       $a0, 0x7C($s2)
        { c.A0 = e.ReadU32(c.S2 + 124u); if (CpuTracking) PgxpCpu.Lw(4, c.S2 + 124u, c.A0); }
        // 0x8010B3E0: move     $a1, $s2
        { c.A1 = c.S2; if (CpuTracking) PgxpCpu.Move(5, 18, c.A1); }
        // 0x8010B3E4: sll      $v1, $a0, 1
        { var __t = c.A0; c.V1 = c.A0 << 1; if (CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, __t); }
        // 0x8010B3E8: addu     $v1, $v1, $a0
        { var __t = c.V1; c.V1 = c.V1 + c.A0; if (CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __t, c.A0); }
        // 0x8010B3EC: sll      $v0, $v1, 4
        { var __t = c.V1; c.V0 = c.V1 << 4; if (CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, __t); }
        // 0x8010B3F0: subu     $v0, $v0, $v1
        { var __t = c.V0; c.V0 = c.V0 - c.V1; if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __t, c.V1); }
        // 0x8010B3F4: sll      $v0, $v0, 2
        { var __t = c.V0; c.V0 = c.V0 << 2; if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __t); }
        // 0x8010B3F8: addu     $v1, $v0, $t0
        { var __t = c.V0; c.V1 = c.V0 + c.T0; if (CpuTracking) PgxpCpu.Add(3, 2, 8, c.V1, __t, c.T0); }
        // 0x8010B3FC: lw       $a3, 0xA0($v1)
        { c.A3 = e.ReadU32(c.V1 + 160u); if (CpuTracking) PgxpCpu.Lw(7, c.V1 + 160u, c.A3); }

        // Loop one, four passes. A1 walks the slot words at S2+0x74, 0x78, 0x7C and 0x80. Each
        // word is a record index, scaled by 180 (n*3, *16, -n*3, *4 gives n*180; index 2 gives
        // byte 360). The step in A3 was read from offset 0xA0 of the record named by S2+0x7C, the
        // third slot, so all four slots get that one slot's step.
        while (true) {
            // Runs once per pass, so each loop polls interrupts four times.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // Recovered 'while' loop
            // 0x8010B400: lw       $a0, 0x74($a1)
            { c.A0 = e.ReadU32(c.A1 + 116u); if (CpuTracking) PgxpCpu.Lw(4, c.A1 + 116u, c.A0); }
            // 0x8010B404: sll      $v0, $a0, 1
            { var __t = c.A0; c.V0 = c.A0 << 1; if (CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, __t); }
            // 0x8010B408: addu     $v0, $v0, $a0
            { var __t = c.V0; c.V0 = c.V0 + c.A0; if (CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __t, c.A0); }
            // 0x8010B40C: sll      $v1, $v0, 4
            { var __t = c.V0; c.V1 = c.V0 << 4; if (CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, __t); }
            // 0x8010B410: subu     $v1, $v1, $v0
            { var __t = c.V1; c.V1 = c.V1 - c.V0; if (CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __t, c.V0); }
            // 0x8010B414: sll      $v1, $v1, 2
            { var __t = c.V1; c.V1 = c.V1 << 2; if (CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, __t); }
            // 0x8010B418: addu     $v1, $v1, $t0
            { var __t = c.V1; c.V1 = c.V1 + c.T0; if (CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, __t, c.T0); }
            // 0x8010B41C: lw       $v0, 0x90($v1)
            { c.V0 = e.ReadU32(c.V1 + 144u); if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 144u, c.V0); }
            // 0x8010B420: andi     $v0, $v0, 0x20
            { var __t = c.V0; c.V0 = c.V0 & 32u; if (CpuTracking) PgxpCpu.Andi(2, 2, (ushort)32, c.V0, __t); }

            // When bit 0x20 of the flags word at 0x90 is set, the record is skipped. Otherwise the
            // step is added to the word at 0x98 with 32-bit wraparound.
            if (c.V0 == 0u) {
                // 0x8010B424: lw       $v0, 0x98($v1)
                { c.V0 = e.ReadU32(c.V1 + 152u); if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 152u, c.V0); }
                // 0x8010B428: addu     $v0, $v0, $a3
                { var __t = c.V0; c.V0 = c.V0 + c.A3; if (CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, __t, c.A3); }
                // 0x8010B42C: sw       $v0, 0x98($v1)
                e.WriteU32(c.V1 + 152u, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.V1 + 152u, c.V0);
            }

            // 0x8010B430: addiu    $a2, $a2, 1
            { var __t = c.A2; c.A2 = c.A2 + 1u; if (CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, __t); }
            // 0x8010B434: slti     $v0, $a2, 4
            { var __t = c.A2; c.V0 = (uint)((int)c.A2 < 4 ? 1 : 0); if (CpuTracking) PgxpCpu.Slti(2, 6, (short)4, c.V0, __t); }

            // The counter starts at 0 and slti compares signed, so the body runs exactly four
            // times. After the break, A1 is stepped once more to S2+16, and it is reassigned
            // before its next use.
            if (c.V0 == 0u) {
                break;
            }

            // 0x8010B438: addiu    $a1, $a1, 4
            { var __t = c.A1; c.A1 = c.A1 + 4u; if (CpuTracking) PgxpCpu.Addi(5, 5, (short)4, c.A1, __t); }
        }
        // 0x8010B43C: addiu    $a1, $a1, 4
        { var __t = c.A1; c.A1 = c.A1 + 4u; if (CpuTracking) PgxpCpu.Addi(5, 5, (short)4, c.A1, __t); }
        // 0x8010B440: addiu    $s3, $zero, 0
        { c.S3 = 0u; if (CpuTracking) PgxpCpu.Move(19, 0, c.S3); }
        // 0x8010B444: lui      $v0, %hi(D_80027908)
        c.V0 = 2147876864u; if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x8010B448: addiu    $s4, $v0, %lo(D_80027908)
        { var __t = c.V0; c.S4 = c.V0 - 22456u; if (CpuTracking) PgxpCpu.Addi(20, 2, (short)(-22456), c.S4, __t); }
        // 0x8010B44C: move     $s1, $s2
        { c.S1 = c.S2; if (CpuTracking) PgxpCpu.Move(17, 18, c.S1); }

        // Loop two, four passes over the same slot words through S1. It writes a signed 16-bit
        // result to offset 0x94 of each record whose bit 0x20 is clear.
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // Recovered 'while' loop
            // 0x8010B450: lw       $v0, 0x74($s1)
            { c.V0 = e.ReadU32(c.S1 + 116u); if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0); }
            // 0x8010B454: sll      $v1, $v0, 1
            { var __t = c.V0; c.V1 = c.V0 << 1; if (CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, __t); }
            // 0x8010B458: addu     $v1, $v1, $v0
            { var __t = c.V1; c.V1 = c.V1 + c.V0; if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __t, c.V0); }
            // 0x8010B45C: sll      $v0, $v1, 4
            { var __t = c.V1; c.V0 = c.V1 << 4; if (CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, __t); }
            // 0x8010B460: subu     $v0, $v0, $v1
            { var __t = c.V0; c.V0 = c.V0 - c.V1; if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __t, c.V1); }
            // 0x8010B464: sll      $v0, $v0, 2
            { var __t = c.V0; c.V0 = c.V0 << 2; if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __t); }
            // 0x8010B468: addu     $s0, $v0, $s4
            { var __t = c.V0; c.S0 = c.V0 + c.S4; if (CpuTracking) PgxpCpu.Add(16, 2, 20, c.S0, __t, c.S4); }
            // 0x8010B46C: lw       $v0, 0x90($s0)
            { c.V0 = e.ReadU32(c.S0 + 144u); if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 144u, c.V0); }
            // 0x8010B470: andi     $v0, $v0, 0x20
            { var __t = c.V0; c.V0 = c.V0 & 32u; if (CpuTracking) PgxpCpu.Andi(2, 2, (ushort)32, c.V0, __t); }

            // A flagged record only sets A1. Its word at 0x94 keeps whatever it held, so stale
            // values survive into loop three.
            if (c.V0 != 0u) {
                // 0x8010B478: addiu    $a1, $sp, 0x20
                { var __t = c.SP; c.A1 = c.SP + 32u; if (CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, __t); }
            } else {
                // 0x8010B478: addiu    $a1, $sp, 0x20
                { var __t = c.SP; c.A1 = c.SP + 32u; if (CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, __t); }
                // 0x8010B47C: lw       $a0, 0x98($s0)
                { c.A0 = e.ReadU32(c.S0 + 152u); if (CpuTracking) PgxpCpu.Lw(4, c.S0 + 152u, c.A0); }
                // 0x8010B480: addiu    $a2, $sp, 0x22
                { var __t = c.SP; c.A2 = c.SP + 34u; if (CpuTracking) PgxpCpu.Addi(6, 29, (short)34, c.A2, __t); }
                // 0x8010B484: sra      $a0, $a0, 8
                { var __t = c.A0; c.A0 = (uint)((int)c.A0 >> 8); if (CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, __t); }
                // 0x8010B488: jal      0x8001468C
                {
                    // A0 is the word at 0x98 shifted right arithmetically by 8, so 0x1280 becomes
                    // 0x12 and -0x100 becomes -1. A1 and A2 point at the halfwords at sp+0x20 and
                    // sp+0x22 in this frame. S0 is read again after the call as the record
                    // address.
                    c.RA = 0x8010B490u;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_8001468C(c, m);
                }
                // 0x8010B4A8: lw       $v0, 0x90($s0)
                { c.V0 = e.ReadU32(c.S0 + 144u); if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 144u, c.V0); }
                // 0x8010B4AC: andi     $v0, $v0, 0x10
                { var __t = c.V0; c.V0 = c.V0 & 16u; if (CpuTracking) PgxpCpu.Andi(2, 2, (ushort)16, c.V0, __t); }

                // With bit 0x10 clear, the halfword at sp+0x20 is stored back as its absolute
                // value. -32768 negates to 0x8000 and reads back as -32768, so that value stays
                // negative.
                if (c.V0 == 0u) {
                    // 0x8010B4B0: lh       $v0, 0x20($sp)
                    { c.V0 = (uint)(short)e.ReadU16(c.SP + 32u); if (CpuTracking) PgxpCpu.Lh(2, c.SP + 32u, c.V0); }
                    // 0x8010B4B4: bgez     $v0, L_8010B4D8
                    if ((int)c.V0 < 0) {
                        // 0x8010B4B8: subu     $v0, $zero, $v0
                        { var __t = c.V0; c.V0 = 0u - c.V0; if (CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, __t); }
                    }
                    // 0x8010B4D8: sh       $v0, 0x20($sp)
                    e.WriteU16(c.SP + 32u, (ushort)c.V0);
                    if (CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                } else {
                    // 0x8010B4B0: lh       $v0, 0x20($sp)
                    { c.V0 = (uint)(short)e.ReadU16(c.SP + 32u); if (CpuTracking) PgxpCpu.Lh(2, c.SP + 32u, c.V0); }
                    // 0x8010B4C8: blez     $v0, L_8010B4D8
                    if ((int)c.V0 <= 0) {
                        // 0x8010B4CC: subu     $v0, $zero, $v0
                        { var __t = c.V0; c.V0 = 0u - c.V0; if (CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, __t); }
                    } else {
                        // 0x8010B4CC: subu     $v0, $zero, $v0
                        { var __t = c.V0; c.V0 = 0u - c.V0; if (CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, __t); }
                        // 0x8010B4D0: sh       $v0, 0x20($sp)
                        e.WriteU16(c.SP + 32u, (ushort)c.V0);
                        // With bit 0x10 set, a positive value is negated and stored. A zero or
                        // negative value is negated only in the register and memory keeps the
                        // original. Either way the halfword ends up as -|v|: 5 becomes -5 and -5
                        // stays -5.
                        if (CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                    }
                }

                // 0x8010B4D8: lh       $v0, 0x20($sp)
                { c.V0 = (uint)(short)e.ReadU16(c.SP + 32u); if (CpuTracking) PgxpCpu.Lh(2, c.SP + 32u, c.V0); }
                // 0x8010B4DC: sw       $v0, 0x94($s0)
                e.WriteU32(c.S0 + 148u, c.V0);
                // The halfword is sign-extended before the word store, so 0xFFF0 lands at 0x94 as
                // -16.
                if (CpuTracking) PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
            }
            // 0x8010B4E0: addiu    $s3, $s3, 1
            { var __t = c.S3; c.S3 = c.S3 + 1u; if (CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, __t); }
            // 0x8010B4E4: slti     $v0, $s3, 4
            { var __t = c.S3; c.V0 = (uint)((int)c.S3 < 4 ? 1 : 0); if (CpuTracking) PgxpCpu.Slti(2, 19, (short)4, c.V0, __t); }

            if (c.V0 == 0u) {
                break;
            }

            // 0x8010B4E8: addiu    $s1, $s1, 4
            { var __t = c.S1; c.S1 = c.S1 + 4u; if (CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, __t); }
        }
        // 0x8010B4EC: addiu    $s1, $s1, 4
        { var __t = c.S1; c.S1 = c.S1 + 4u; if (CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, __t); }
        // 0x8010B4F0: move     $a0, $s2
        { c.A0 = c.S2; if (CpuTracking) PgxpCpu.Move(4, 18, c.A0); }
        // 0x8010B4F4: jal      0x8010A1B8
        {
            // Runs after every unflagged slot has its new 0x98 and 0x94, and before loop three
            // reads 0x94 to build 0x60. A0 carries S2.
            c.RA = 0x8010B4F8u;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010A1B8(c, m);
        }
        // 0x8010B4FC: addiu    $a2, $zero, 0
        { c.A2 = 0u; if (CpuTracking) PgxpCpu.Move(6, 0, c.A2); }
        // 0x8010B500: lui      $v0, %hi(D_80027908)
        c.V0 = 2147876864u; if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x8010B504: addiu    $t0, $v0, %lo(D_80027908)
        { var __t = c.V0; c.T0 = c.V0 - 22456u; if (CpuTracking) PgxpCpu.Addi(8, 2, (short)(-22456), c.T0, __t); }
        // 0x8010B508: addiu    $a3, $zero, 1
        { c.A3 = 1u; if (CpuTracking) PgxpCpu.Const(7, c.A3); }
        // 0x8010B50C: move     $a1, $s2
        { c.A1 = c.S2; if (CpuTracking) PgxpCpu.Move(5, 18, c.A1); }

        // Loop three, four passes. It derives the word at 0x60 of each record from the word at
        // 0x94. Unlike the earlier loops, bit 0x20 does not skip a record here.
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // Recovered 'while' loop
            // 0x8010B510: lw       $a0, 0x74($a1)
            { c.A0 = e.ReadU32(c.A1 + 116u); if (CpuTracking) PgxpCpu.Lw(4, c.A1 + 116u, c.A0); }
            // 0x8010B514: sll      $v0, $a0, 1
            { var __t = c.A0; c.V0 = c.A0 << 1; if (CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, __t); }
            // 0x8010B518: addu     $v0, $v0, $a0
            { var __t = c.V0; c.V0 = c.V0 + c.A0; if (CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __t, c.A0); }
            // 0x8010B51C: sll      $v1, $v0, 4
            { var __t = c.V0; c.V1 = c.V0 << 4; if (CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, __t); }
            // 0x8010B520: subu     $v1, $v1, $v0
            { var __t = c.V1; c.V1 = c.V1 - c.V0; if (CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __t, c.V0); }
            // 0x8010B524: sll      $v1, $v1, 2
            { var __t = c.V1; c.V1 = c.V1 << 2; if (CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, __t); }
            // 0x8010B528: addu     $v1, $v1, $t0
            { var __t = c.V1; c.V1 = c.V1 + c.T0; if (CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, __t, c.T0); }
            // 0x8010B52C: lbu      $v0, 5($s2)
            { c.V0 = e.ReadU8(c.S2 + 5u); if (CpuTracking) PgxpCpu.Invalidate(2); }
            // 0x8010B530: lw       $a0, 0x94($v1)
            { c.A0 = e.ReadU32(c.V1 + 148u); if (CpuTracking) PgxpCpu.Lw(4, c.V1 + 148u, c.A0); }

            // The byte at S2+5 is reloaded every pass but is the same for all four slots. When it
            // equals 1, 0x60 is just 0x94 shifted right arithmetically by 4, so 32 becomes 2.
            if (c.V0 == c.A3) {
                // 0x8010B534: sra      $v0, $a0, 4
                { var __t = c.A0; c.V0 = (uint)((int)c.A0 >> 4); if (CpuTracking) PgxpCpu.Sra(2, 4, 4, c.V0, __t); }
            } else {
                // 0x8010B534: sra      $v0, $a0, 4
                { var __t = c.A0; c.V0 = (uint)((int)c.A0 >> 4); if (CpuTracking) PgxpCpu.Sra(2, 4, 4, c.V0, __t); }
                // 0x8010B538: lw       $v0, 0x90($v1)
                { c.V0 = e.ReadU32(c.V1 + 144u); if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 144u, c.V0); }
                // 0x8010B53C: andi     $v0, $v0, 0x10
                { var __t = c.V0; c.V0 = c.V0 & 16u; if (CpuTracking) PgxpCpu.Andi(2, 2, (ushort)16, c.V0, __t); }

                // Otherwise 0x3FFF is added when bit 0x10 is clear and subtracted when it is set,
                // then the arithmetic shift by 4 floors. For 32 this gives (32+16383)>>4 = 1025,
                // or (32-16383)>>4 = -16351>>4 = -1022.
                if (c.V0 == 0u) {
                    // 0x8010B540: addiu    $a0, $a0, 0x3fff
                    { var __t = c.A0; c.A0 = c.A0 + 16383u; if (CpuTracking) PgxpCpu.Addi(4, 4, (short)16383, c.A0, __t); }
                } else {
                    // 0x8010B544: addiu    $a0, $a0, -0x3fff
                    { var __t = c.A0; c.A0 = c.A0 - 16383u; if (CpuTracking) PgxpCpu.Addi(4, 4, (short)(-16383), c.A0, __t); }
                }
                // 0x8010B548: sra      $v0, $a0, 4
                { var __t = c.A0; c.V0 = (uint)((int)c.A0 >> 4); if (CpuTracking) PgxpCpu.Sra(2, 4, 4, c.V0, __t); }
            }
            // 0x8010B54C: sw       $v0, 0x60($v1)
            e.WriteU32(c.V1 + 96u, c.V0);
            // Each of the four records gets 0x60 written on every pass.
            if (CpuTracking) PgxpCpu.Sw(2, c.V1 + 96u, c.V0);
            // 0x8010B550: addiu    $a2, $a2, 1
            { var __t = c.A2; c.A2 = c.A2 + 1u; if (CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, __t); }
            // 0x8010B554: slti     $v0, $a2, 4
            { var __t = c.A2; c.V0 = (uint)((int)c.A2 < 4 ? 1 : 0); if (CpuTracking) PgxpCpu.Slti(2, 6, (short)4, c.V0, __t); }

            if (c.V0 == 0u) {
                break;
            }

            // 0x8010B558: addiu    $a1, $a1, 4
            { var __t = c.A1; c.A1 = c.A1 + 4u; if (CpuTracking) PgxpCpu.Addi(5, 5, (short)4, c.A1, __t); }
        }
        // 0x8010B55C: addiu    $a1, $a1, 4
        { var __t = c.A1; c.A1 = c.A1 + 4u; if (CpuTracking) PgxpCpu.Addi(5, 5, (short)4, c.A1, __t); }
        // 0x8010B560: move     $a0, $s2
        { c.A0 = c.S2; if (CpuTracking) PgxpCpu.Move(4, 18, c.A0); }
        // 0x8010B564: jal      0x8010A300
        {
            // The three calls run in this fixed order, after loop three has written 0x60 for all
            // slots. Each call gets S2 in A0 and nothing else set here.
            c.RA = 0x8010B57Cu;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010A300(c, m);
        }
        // 0x8010B56C: move     $a0, $s2
        { c.A0 = c.S2; if (CpuTracking) PgxpCpu.Move(4, 18, c.A0); }
        // 0x8010B570: jal      0x8010A4BC
        {
            c.RA = 0x8010B584u;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010A4BC(c, m);
        }
        // 0x8010B578: move     $a0, $s2
        { c.A0 = c.S2; if (CpuTracking) PgxpCpu.Move(4, 18, c.A0); }
        // 0x8010B57C: jal      0x8010A774
        {
            c.RA = 0x8010B58Cu;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010A774(c, m);
        }
        // 0x8010B584: move     $a1, $zero
        { c.A1 = 0u; if (CpuTracking) PgxpCpu.Move(5, 0, c.A1); }
        // 0x8010B588: lui      $v0, %hi(D_80027908)
        c.V0 = 2147876864u; if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x8010B58C: addiu    $a3, $v0, %lo(D_80027908)
        { var __t = c.V0; c.A3 = c.V0 - 22456u; if (CpuTracking) PgxpCpu.Addi(7, 2, (short)(-22456), c.A3, __t); }
        // 0x8010B590: addiu    $a2, $zero, 0xff
        { c.A2 = 255u; if (CpuTracking) PgxpCpu.Const(6, c.A2); }
        // 0x8010B594: move     $a0, $s2
        { c.A0 = c.S2; if (CpuTracking) PgxpCpu.Move(4, 18, c.A0); }

        // Loop four sets the byte at offset 2 of each slot's record to 0xFF. It runs last, after
        // all three calls. A1 is incremented before the slti test, so it still makes exactly four
        // passes.
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // Recovered 'while' loop
            // 0x8010B598: lw       $v0, 0x74($a0)
            { c.V0 = e.ReadU32(c.A0 + 116u); if (CpuTracking) PgxpCpu.Lw(2, c.A0 + 116u, c.V0); }
            // 0x8010B59C: addiu    $a1, $a1, 1
            { var __t = c.A1; c.A1 = c.A1 + 1u; if (CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, __t); }
            // 0x8010B5A0: sll      $v1, $v0, 1
            { var __t = c.V0; c.V1 = c.V0 << 1; if (CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, __t); }
            // 0x8010B5A4: addu     $v1, $v1, $v0
            { var __t = c.V1; c.V1 = c.V1 + c.V0; if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __t, c.V0); }
            // 0x8010B5A8: sll      $v0, $v1, 4
            { var __t = c.V1; c.V0 = c.V1 << 4; if (CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, __t); }
            // 0x8010B5AC: subu     $v0, $v0, $v1
            { var __t = c.V0; c.V0 = c.V0 - c.V1; if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __t, c.V1); }
            // 0x8010B5B0: sll      $v0, $v0, 2
            { var __t = c.V0; c.V0 = c.V0 << 2; if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __t); }
            // 0x8010B5B4: addu     $v0, $v0, $a3
            { var __t = c.V0; c.V0 = c.V0 + c.A3; if (CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, __t, c.A3); }
            // 0x8010B5B8: sb       $a2, 2($v0)
            e.WriteU8(c.V0 + 2u, (byte)c.A2);
            // Byte stores only invalidate tracking for that address rather than recording the
            // value, matching the byte load at S2+5 in loop three.
            if (CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 2u, c.A2);
            // 0x8010B5BC: slti     $v0, $a1, 4
            { var __t = c.A1; c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0); if (CpuTracking) PgxpCpu.Slti(2, 5, (short)4, c.V0, __t); }

            if (c.V0 == 0u) {
                break;
            }

            // 0x8010B5C0: addiu    $a0, $a0, 4
            { var __t = c.A0; c.A0 = c.A0 + 4u; if (CpuTracking) PgxpCpu.Addi(4, 4, (short)4, c.A0, __t); }
        }
        // 0x8010B5C4: addiu    $a0, $a0, 4
        { var __t = c.A0; c.A0 = c.A0 + 4u; if (CpuTracking) PgxpCpu.Addi(4, 4, (short)4, c.A0, __t); }
        // 0x8010B5C8: lw       $ra, 0x3C($sp)
        { c.RA = e.ReadU32(c.SP + 60u); if (CpuTracking) PgxpCpu.Lw(31, c.SP + 60u, c.RA); }
        // 0x8010B5CC: lw       $s4, 0x38($sp)
        { c.S4 = e.ReadU32(c.SP + 56u); if (CpuTracking) PgxpCpu.Lw(20, c.SP + 56u, c.S4); }
        // 0x8010B5D0: lw       $s3, 0x34($sp)
        { c.S3 = e.ReadU32(c.SP + 52u); if (CpuTracking) PgxpCpu.Lw(19, c.SP + 52u, c.S3); }
        // 0x8010B5D4: lw       $s2, 0x30($sp)
        { c.S2 = e.ReadU32(c.SP + 48u); if (CpuTracking) PgxpCpu.Lw(18, c.SP + 48u, c.S2); }
        // 0x8010B5D8: lw       $s1, 0x2C($sp)
        { c.S1 = e.ReadU32(c.SP + 44u); if (CpuTracking) PgxpCpu.Lw(17, c.SP + 44u, c.S1); }
        // 0x8010B5DC: lw       $s0, 0x28($sp)
        { c.S0 = e.ReadU32(c.SP + 40u); if (CpuTracking) PgxpCpu.Lw(16, c.SP + 40u, c.S0); }
        // 0x8010B5E0: jr       $ra
        // 0x8010B5E4: addiu    $sp, $sp, 0x40
        { var __t = c.SP; c.SP = c.SP + 64u; if (CpuTracking) PgxpCpu.Addi(29, 29, (short)64, c.SP, __t); }
        // Before this, S0 through S4 and RA are reloaded from sp+0x28 through sp+0x3C and the
        // 0x40-byte frame is released. The scratch halfwords at sp+0x20 and sp+0x22 lie inside
        // that frame and must not be relied on after return.
        return;
    }
}
