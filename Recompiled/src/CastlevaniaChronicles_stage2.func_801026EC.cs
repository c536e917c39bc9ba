using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

using System;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using static System.Math;
using RecompOne.Runtime.Pgxp;

#pragma warning disable 164,219

/// <summary>Recompiled functions</summary>
[SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "Unused recompiled functions")]
[SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserve original function and variable names")]
public static unsafe partial class CastlevaniaChronicles_stage2 {
    /// <summary>
    /// Moves the object whose address is in A0 along a wave, unless func_80027134 returns -1 in V0.
    /// In that case only the stack frame is built and torn down. S0 and S1 are saved in the 32-byte
    /// frame because they carry the object pointer and the ease-in term across the rsin calls. RA
    /// is saved because every call overwrites it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801026EC(CpuContext c, IMemory m) {
        // The cast throws if m is not a PSMemory, and every load and store below goes through it.
        var em = (PSMemory)m;
        // 0x801026EC: addiu $sp, $sp, -0x20
        uint spBefore = c.SP; c.SP = unchecked(c.SP + (uint)-32); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, spBefore);
        // 0x801026F0: sw $s0, 0x10($sp)
        em.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // 0x801026F4: or $s0, $a0, $zero
        c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // 0x801026F8: sw $s1, 0x14($sp)
        em.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // 0x801026FC: sw $ra, 0x18($sp)
        em.WriteU32(c.SP + 24, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        // 0x80102700: or $s1, $zero, $zero
        c.S1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        // 0x80102704: jal 0x80027134
        c.RA = 0x80102708u;
        // RA is set before the call so the callee sees its return address, and tracking records
        // that address as a constant.
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80027134(c, m);
        // 0x80102708: addiu $v1, $zero, -1
        c.V1 = unchecked(0 + (uint)-1); if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // 0x8010270C: beq $v0, $v1
        if (c.V0 != c.V1) {
            // 0x80102710: lh $a0, 0x52($s0)
            c.A0 = (uint)(short)em.ReadU16(c.S0 + 82); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 82, c.A0);
            // The value before the instruction is kept because the tracker takes both the source
            // and the result. Capturing it after the assignment would pass the new value twice.
            var a0BeforeSlti = c.A0;
            // 0x80102714: slti $v0, $a0, 8
            c.V0 = unchecked((uint)((int)c.A0 < (int)8 ? 1 : 0)); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)8), c.V0, a0BeforeSlti);
            // 0x80102718: beq $v0, $zero
            if (c.V0 != 0) {
                // sll $a0, $a0, 8
                var a0BeforeStepShift = c.A0; c.A0 = unchecked(c.A0 << 8); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, a0BeforeStepShift);
                // 0x80102728: jal 0x800B0780
                c.RA = 0x80102730u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Ease-in runs only while the signed halfword at 0x52 is below 8. The rsin
                // argument is that counter times 256, so it steps through 0, 256 ... 1792. Once
                // the counter reaches 8, S1 stays 0.
                CastlevaniaChronicles_main.rsin(c, m);
                // 0x80102730: or $v1, $v0, $zero
                c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                // bgez $v1
                if (unchecked((int)c.V1) < 0) {
                    // addiu $v1, $v1, 7
                    var v1BeforeRound = c.V1; c.V1 = unchecked(c.V1 + (uint)7); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)7), c.V1, v1BeforeRound);
                }
                // lhu $v0, 0x52($s0)
                c.V0 = em.ReadU16(c.S0 + 82); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 82, c.V0);
                // Adding 7 to a negative value before the arithmetic shift makes the divide by 8
                // truncate toward zero. For example, -9 becomes -1, while a bare shift would give
                // -2.
                var v1BeforeSra = c.V1;
                // sra $s1, $v1, 3
                c.S1 = unchecked((uint)((int)c.V1 >> 3)); if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 3, 3, c.S1, v1BeforeSra);
                var v0BeforeStep = c.V0;
                // addiu $v0, $v0, 1
                c.V0 = unchecked(c.V0 + (uint)1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, v0BeforeStep);
                // sh $v0, 0x52($s0)
                em.WriteU16(c.S0 + 82, unchecked((ushort)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 82, c.V0);
            }
            // lhu $a0, 0x54($s0)
            c.A0 = em.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 84, c.A0);
            var a0BeforePhaseShift = c.A0;
            // sll $a0, $a0, 3
            c.A0 = unchecked(c.A0 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, a0BeforePhaseShift);
            // 0x80102754: jal 0x800B0780
            c.RA = 0x8010275Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Each of the three rsin calls takes the phase at 0x54 times 8, reread from memory
            // each time. A phase of 2048 gives 16384.
            CastlevaniaChronicles_main.rsin(c, m);
            // 0x8010275C: lui $v1, 2
            c.V1 = unchecked((uint)((short)2) << 16); if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // 0x20000 | 0xEC00 is 191488. The field at 0x5C becomes that plus the ease-in term, so
            // it is exactly 191488 once the counter passes 7.
            var v1BeforeOri = c.V1;
            // ori $v1, $v1, 0xEC00
            c.V1 = c.V1 | 60416; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)60416), c.V1, v1BeforeOri);
            var stepValue = c.S1;
            var baseValue = c.V1;
            // add $v1, $s1, $v1
            c.V1 = unchecked(stepValue + baseValue); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 3, c.V1, stepValue, baseValue);
            // sw $v1, 0x5C($s0)
            em.WriteU32(c.S0 + 92, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 92, c.V1);
            // sll $v1, $v0, 2
            var firstSin = c.V0; c.V1 = unchecked(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, firstSin);
            // sin*4 + sin multiplies by 5 without a multiply, so a sine of 100 gives 500.
            var firstSinTimes4 = c.V1;
            var firstSinTimes1 = c.V0;
            // add $v1, $v1, $v0
            c.V1 = unchecked(firstSinTimes4 + firstSinTimes1); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, firstSinTimes4, firstSinTimes1);
            // lhu $a0, 0x54($s0)
            c.A0 = em.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 84, c.A0);
            // lw $a1, 0x68($s0)
            c.A1 = em.ReadU32(c.S0 + 104); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 104, c.A1);
            var a0BeforeSecondShift = c.A0;
            // sll $a0, $a0, 3
            c.A0 = unchecked(c.A0 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, a0BeforeSecondShift);
            var firstOffset = c.V1;
            // 0x58 is a full 32-bit word: the wave offset added to the word at 0x68.
            var firstBase = c.A1;
            // add $v1, $v1, $a1
            c.V1 = unchecked(firstOffset + firstBase); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, firstOffset, firstBase);
            // sw $v1, 0x58($s0)
            em.WriteU32(c.S0 + 88, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 88, c.V1);
            // 0x80102784: jal 0x800B0780
            c.RA = 0x8010278Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rsin(c, m);
            var secondSin = c.V0;
            // 0x8010278C: sll $v1, $v0, 2
            c.V1 = unchecked(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, secondSin);
            var secondSinTimes4 = c.V1;
            var secondSinTimes1 = c.V0;
            // add $v1, $v1, $v0
            c.V1 = unchecked(secondSinTimes4 + secondSinTimes1); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, secondSinTimes4, secondSinTimes1);
            // lhu $a0, 0x54($s0)
            c.A0 = em.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 84, c.A0);
            // lhu $a1, 0x70($s0)
            c.A1 = em.ReadU16(c.S0 + 112); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 112, c.A1);
            var a0BeforeThirdShift = c.A0;
            // sll $a0, $a0, 3
            c.A0 = unchecked(c.A0 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, a0BeforeThirdShift);
            var secondOffset = c.V1;
            // 0x70 still holds the offset stored on the previous run, so 0x72 gets the change
            // since then, truncated to 16 bits. On the first run the result depends on whatever
            // 0x70 already held. This read must stay before the store to 0x70 below.
            var previousValue = c.A1;
            // sub $v1, $v1, $a1
            c.V1 = unchecked(secondOffset - previousValue); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, secondOffset, previousValue);
            // sh $v1, 0x72($s0)
            em.WriteU16(c.S0 + 114, unchecked((ushort)c.V1)); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 114, c.V1);
            // 0x801027A4: jal 0x800B0780
            c.RA = 0x801027ACu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rsin(c, m);
            var thirdSin = c.V0;
            // 0x801027AC: sll $a0, $v0, 2
            c.A0 = unchecked(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, thirdSin);
            // lhu $v1, 0x54($s0)
            c.V1 = em.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84, c.V1);
            var thirdSinTimes4 = c.A0;
            var thirdSinTimes1 = c.V0;
            // add $a0, $a0, $v0
            c.A0 = unchecked(thirdSinTimes4 + thirdSinTimes1); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, thirdSinTimes4, thirdSinTimes1);
            // sh $a0, 0x70($s0)
            em.WriteU16(c.S0 + 112, unchecked((ushort)c.A0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S0 + 112, c.A0);
            // The phase advances by one as an unsigned 16-bit value. After masking, any value of
            // 2049 or more is reset to 0, so the phase cycles through 0..2048.
            var phaseBefore = c.V1;
            // addiu $v1, $v1, 1
            c.V1 = unchecked(phaseBefore + (uint)1); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, phaseBefore);
            // sh $v1, 0x54($s0)
            em.WriteU16(c.S0 + 84, unchecked((ushort)c.V1)); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 84, c.V1);
            // andi $v1, $v1, 0xFFFF
            var phaseBeforeMask = c.V1; c.V1 = c.V1 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)65535), c.V1, phaseBeforeMask);
            var phaseMasked = c.V1;
            // sltiu $v1, $v1, 0x801
            c.V1 = unchecked((uint)(c.V1 < (uint)2049 ? 1 : 0)); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(3, 3, unchecked((ushort)2049), c.V1, phaseMasked);
            // bne $v1, $zero
            if (c.V1 == 0) {
                // sh $zero, 0x54($s0)
                em.WriteU16(c.S0 + 84, unchecked((ushort)0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84, 0);
            }
        }
        // lw $ra, 0x18($sp)
        c.RA = em.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        // lw $s1, 0x14($sp)
        c.S1 = em.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        // lw $s0, 0x10($sp)
        c.S0 = em.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        // jr $ra
        // addiu $sp, $sp, 0x20
        var spBeforeReturn = c.SP; c.SP = unchecked(c.SP + (uint)32); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, spBeforeReturn);
    }
}
