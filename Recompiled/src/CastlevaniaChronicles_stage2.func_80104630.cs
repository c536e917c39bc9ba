/*
 * Updates two values in the record at A0, at offsets 0xA4 and 0xAC, from a pair of globals at
 * 0x8005A808 and 0x8005A80C, keeps each inside limits read from other globals, and records how far
 * each one moved. All of these values carry 8 fractional bits, so whole units are value / 256. The
 * value at 0xA4 is set 0x8000 below the first global and then clamped. The value at 0xAC follows
 * the second global only when their offset leaves a window, and is then clamped. Each step is also
 * mirrored to PgxpCpu when Pgxp.CpuTracking is on, using MIPS register numbers (2 = V0, 3 = V1, 5
 * = A1, 6 = A2, 7 = A3).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80104630(CpuContext c, IMemory m)
{
    // The cast throws if m is not a PSMemory.
    var vm = (PSMemory)m;
    c.A2 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
    c.V0 = vm.ReadU32(c.A2 - 0x57F8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 - 0x57F8u, c.V0);
    c.V1 = 0xFFFF8000u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    { var tmp1 = c.V0; var tmp2 = c.V1; c.V0 = tmp1 + tmp2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp1, tmp2); }
    // Starting value is the first global minus 0x8000, which is 128 whole units below it. The two
    // clamps below may overwrite it.
    vm.WriteU32(c.A0 + 0xA4u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0xA4u, c.V0);
    c.V1 = vm.ReadU32(c.A2 - 0x57F8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 - 0x57F8u, c.V1);
    if(!(((int)c.V1)<0)) {
        c.A3 = c.A2 - 0x57F8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 6, -0x57F8, c.A3, c.A2);
    } else {
        c.A3 = c.A2 - 0x57F8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 6, -0x57F8, c.A3, c.A2);
        { var tmp3 = c.V1; c.V1 = c.V1 + 255u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, +255, c.V1, tmp3); }
    }
    c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.A1 = vm.ReadU32(c.V0 - 0x6D00u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 0x6D00u, c.A1);
    { var tmp4 = c.V1; c.V0 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, tmp4); }
    { var tmp5 = c.A1; c.V1 = c.A1 + 0x80u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, +0x80, c.V1, tmp5); }
    { var tmp6 = c.V0; var tmp7 = c.V1; c.V0 = ((int)tmp6 < (int)tmp7) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmp6, tmp7); }
    // Lower clamp against the word at 0x80059300 (L): if global/256 < L + 128, the unclamped value
    // would fall under L * 256, so L * 256 is stored. Example: L = 0x10 and global = 0x5000 gives
    // 80 < 144, so 0xA4 becomes 0x1000.
    if (c.V0 == 0u) {
        { var tmp8 = c.A1; c.V0 = c.A1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 8, c.V0, tmp8); }
    } else {
        { var tmp9 = c.A1; c.V0 = c.A1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 8, c.V0, tmp9); }
        vm.WriteU32(c.A0 + 0xA4u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0xA4u, c.V0);
    }
    c.V1 = vm.ReadU32(c.A2 - 0x57F8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 - 0x57F8u, c.V1);
    if(!(((int)c.V1)<0)) {
        c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    } else {
        c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        { var tmp10 = c.V1; c.V1 = c.V1 + 255u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, +255, c.V1, tmp10); }
    }
    // Upper clamp against the word at 0x80059308 (R): if global/256 > R - 128, then (R - 256) *
    // 256 is stored. This check runs after the lower clamp, so it wins when both apply.
    c.A1 = vm.ReadU32(c.V0 - 0x6CF8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 0x6CF8u, c.A1);
    { var tmp11 = c.V1; c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, tmp11); }
    { var tmp12 = c.A1; c.V0 = c.A1 - 0x80u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -0x80, c.V0, tmp12); }
    { var tmp13 = c.V0; var tmp14 = c.V1; c.V0 = ((int)tmp13 < (int)tmp14) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmp13, tmp14); }
    if (c.V0 == 0u) {
        { var tmp15 = c.A1; c.V0 = c.A1 - 0x100u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -0x100, c.V0, tmp15); }
    } else {
        { var tmp16 = c.A1; c.V0 = c.A1 - 0x100u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -0x100, c.V0, tmp16); }
        { var tmp17 = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, tmp17); }
        vm.WriteU32(c.A0 + 0xA4u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0xA4u, c.V0);
    }
    // The previous value (0xA8) minus the new one is shifted right by 3, which divides by 8
    // rounding toward negative infinity, and the result is stored at 0x78. The new value is then
    // saved in 0xA8 for the next call. Example: 0x1800 and 0x1000 give 0x100.
    c.V0 = vm.ReadU32(c.A0 + 0xA8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0xA8u, c.V0);
    c.V1 = vm.ReadU32(c.A0 + 0xA4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0xA4u, c.V1);
    { var tmp18 = c.V0; var tmp19 = c.V1; c.V0 = tmp18 - tmp19; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp18, tmp19); }
    { var tmp20 = c.V0; c.V0 = (uint)((int)c.V0 >> 3); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, tmp20); }
    vm.WriteU32(c.A0 + 0x78u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x78u, c.V0);
    vm.WriteU32(c.A0 + 0xA8u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0xA8u, c.V1);
    // The second global is read through A3 + 4. Both it and the current 0xAC are truncated to
    // whole units before they are compared.
    c.A1 = vm.ReadU32(c.A3 + 0x0004u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A3 + 0x0004u, c.A1);
    if(!(((int)c.A1)<0)) {
        c.V1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
    } else {
        c.V1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
        { var tmp21 = c.A1; c.V1 = c.A1 + 255u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, +255, c.V1, tmp21); }
    }
    c.V0 = vm.ReadU32(c.A0 + 0xACu); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0xACu, c.V0);
    if(!(((int)c.V0)<0)) {
        { var tmp22 = c.V1; c.A2 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 3, 8, c.A2, tmp22); }
    } else {
        { var tmp23 = c.V1; c.A2 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 3, 8, c.A2, tmp23); }
        { var tmp24 = c.V0; c.V0 = c.V0 + 255u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, +255, c.V0, tmp24); }
    }
    { var tmp25 = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp25); }
    // The offset is target/256 - current/256 plus the word at 0x800592E8.
    c.V1 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    { var addr1 = c.V1 - 0x6D18u; c.V1 = vm.ReadU32(addr1); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, addr1, c.V1); }
    { var tmp26 = c.A2; var tmp27 = c.V0; c.V0 = tmp26 - tmp27; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 6, 2, c.V0, tmp26, tmp27); }
    { var tmp28 = c.V0; var tmp29 = c.V1; c.V1 = tmp28 + tmp29; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, tmp28, tmp29); }
    { var tmp30 = c.V1; c.V0 = ((int)tmp30 < 0x60) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 0x60, c.V0, tmp30); }
    // An offset below 96 snaps 0xAC to the target minus 0x5000, which is 80 whole units below it.
    if (c.V0 != 0u) {
        { var tmp31 = c.A1; c.V0 = c.A1 - 0x5000u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -0x5000, c.V0, tmp31); }
        vm.WriteU32(c.A0 + 0xACu, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0xACu, c.V0);
    } else {
        { var tmp32 = c.A1; c.V0 = c.A1 - 0x5000u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -0x5000, c.V0, tmp32); }
        { var tmp33 = c.V1; c.V0 = ((int)tmp33 < 0xA1) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 0xA1, c.V0, tmp33); }
        // An offset of 161 or more snaps 0xAC to the target plus 0xFFFF7000, which equals the
        // target minus 0x9000 (144 units). For offsets from 96 to 160 inclusive, 0xAC keeps its
        // value.
        if (c.V0 == 0u) {
            c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = 0xFFFF0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { var tmp34 = c.V0; c.V0 = c.V0 | 0x7000u; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x7000, c.V0, tmp34); }
            { var tmp35 = c.A1; var tmp36 = c.V0; c.V0 = tmp35 + tmp36; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, tmp35, tmp36); }
            vm.WriteU32(c.A0 + 0xACu, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0xACu, c.V0);
        }
    }
    // 0xAC is clamped between (top + 32) * 256, with top read from 0x80059304, and (bottom - 224)
    // * 256, with bottom read from 0x8005930C. Example: top = 0 gives a lower bound of 0x2000.
    c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    { var addr2 = c.V0 - 0x6CFCu; c.V0 = vm.ReadU32(addr2); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, addr2, c.V0); }
    c.A1 = vm.ReadU32(c.A0 + 0xACu); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 0xACu, c.A1);
    { var tmp37 = c.V0; c.V0 = c.V0 + 0x20u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, +0x20, c.V0, tmp37); }
    { var tmp38 = c.V0; c.V1 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 8, c.V1, tmp38); }
    { var tmp39 = c.A1; var tmp40 = c.V1; c.V0 = ((int)tmp39 < (int)tmp40) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, tmp39, tmp40); }
    // The lower bound is tested first. The upper bound is only tested when the value is not below
    // the lower one, so the lower bound wins if the two limits cross.
    if (c.V0 != 0u) {
        c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        vm.WriteU32(c.A0 + 0xACu, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0xACu, c.V1);
    } else {
        c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        { var addr3 = c.V0 - 0x6CF4u; c.V0 = vm.ReadU32(addr3); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, addr3, c.V0); }
        { var tmp41 = c.V0; c.V0 = c.V0 - 0xE0u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -0xE0, c.V0, tmp41); }
        { var tmp42 = c.V0; c.V1 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 8, c.V1, tmp42); }
        { var tmp43 = c.V1; var tmp44 = c.A1; c.V0 = ((int)tmp43 < (int)tmp44) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, tmp43, tmp44); }
        if (c.V0 != 0u) {
            vm.WriteU32(c.A0 + 0xACu, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0xACu, c.V1);
        }
    }
    // Works like the 0xA4 delta, but the difference is shifted right by 2 (divided by 4) and
    // stored at 0x7C, and 0xB0 keeps the new value for the next call.
    c.V0 = vm.ReadU32(c.A0 + 0xB0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0xB0u, c.V0);
    c.V1 = vm.ReadU32(c.A0 + 0xACu); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0xACu, c.V1);
    { var tmp45 = c.V0; var tmp46 = c.V1; c.V0 = tmp45 - tmp46; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp45, tmp46); }
    { var tmp47 = c.V0; c.V0 = (uint)((int)c.V0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, tmp47); }
    vm.WriteU32(c.A0 + 0x7Cu, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x7Cu, c.V0);
    vm.WriteU32(c.A0 + 0xB0u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 0xB0u, c.V1);
}
}
