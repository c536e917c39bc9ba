/*
 * Fills fields in a run of fixed-stride records that starts at 0x80112800 and tears down a
 * 496-byte stack frame; a separate routine repeats a buffer-indexed call until a poll call reports
 * done. The first two methods share one body. A count byte and a flag byte, both read at fixed
 * offsets below 0x80060000, decide how many 16436-byte records are written and which halfword
 * values land at offsets 6 and 10. Neither method sets up the frame it releases, so each must be
 * entered with SP at a frame whose saved registers sit at SP+472..492, and the second also needs
 * V1 loaded. The third method builds and releases its own 32-byte frame. When Pgxp.CpuTracking is
 * on, each register or memory change is followed by a matching PgxpCpu call using MIPS register
 * numbers (2 = V0, 3 = V1, 16 = S0, 29 = SP, 31 = RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
#pragma warning disable CS0164, CS0169, CS0219, CS8981
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        // .text:0x80101AF8 - 0x80101B1C (0x00000024 bytes)
        /// Called from game for function: func_80101AF8
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101AF8_stage3(CpuContext c, IMemory m) {
c.A3 = 0xE5;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
{
uint __before = c.S0;
// S0 moves down by 3180, so the later stores at S0+4250, +4244, +4245 and +4246 land 1070, 1064,
// 1065 and 1066 bytes past the S0 this method was entered with.
c.S0 = c.S0 - 3180;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)-3180, c.S0, __before);
}
// Halfword 4 goes to S0+4250; then two zero bytes and halfword 0x3C fill S0+4244 through S0+4247.
c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
(m as PSMemory)!.WriteU16(c.S0 + 4250, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 4250, c.V0);
c.V0 = 0x3C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
(m as PSMemory)!.WriteU8(c.S0 + 4244, unchecked((byte)0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4244, 0);
(m as PSMemory)!.WriteU8(c.S0 + 4245, unchecked((byte)0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4245, 0);
(m as PSMemory)!.WriteU16(c.S0 + 4246, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 4246, c.V0);
c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
// The byte at 0x80060000 - 0x6D2F is the record count; zero skips the loop and leaves S3 at 0.
c.V0 = (m as PSMemory)!.ReadU8(c.V1 - 0x6D2F);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
if (c.V0 == 0) {
c.S3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
} else {
c.S3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
c.A1 = 0x80;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
c.A3 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
// A2 keeps the 0x80060000 base so the count can be re-read on each pass after V1 becomes the
// record pointer.
c.A2 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
{
uint __before = c.V0;
// The first record is at 0x80110000 + 10240 = 0x80112800.
c.V1 = c.V0 + 10240;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)10240, c.V1, __before);
}
// Each pass sets bytes 16, 17 and 18 of the current record to A1 = 0x80, then picks the offset-6
// and offset-10 halfwords from the flag byte at 0x80060000 - 0x6DB0, which is re-read on every
// pass.
while (true) {
Interrupts.Poll(c, m);
(m as PSMemory)!.WriteU8(c.V1 + 16, unchecked((byte)c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 16, c.A1);
(m as PSMemory)!.WriteU8(c.V1 + 17, unchecked((byte)c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 17, c.A1);
(m as PSMemory)!.WriteU8(c.V1 + 18, unchecked((byte)c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 18, c.A1);
c.A0 = (m as PSMemory)!.ReadU8(c.A3 - 0x6DB0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
// A nonzero flag gives 0x28 at offset 6; a zero flag gives 0x10.
if (c.A0 != 0) {
c.V0 = 0x28;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
} else {
c.V0 = 0x28;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
c.V0 = 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
}
(m as PSMemory)!.WriteU16(c.V1 + 6, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 6, c.V0);
// A nonzero flag gives 0xC0 at offset 10; a zero flag gives 0xE8.
if (c.A0 != 0) {
c.V0 = 0xC0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
} else {
c.V0 = 0xC0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
c.V0 = 0xE8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
}
(m as PSMemory)!.WriteU16(c.V1 + 10, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 10, c.V0);
// The count is read again after the record is written, so the loop bound follows the byte's
// current value rather than the one tested before the loop.
c.V0 = (m as PSMemory)!.ReadU8(c.A2 - 0x6D2F);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
{
uint __before = c.S3;
c.S3 = c.S3 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, __before);
}
{
var __a = c.S3; var __b = c.V0;
// This is a signed less-than, but the count is a zero-extended byte (0..255), so it acts as
// unsigned. With count 3, S3 becomes 1, 2, then 3, and the third pass breaks, so records 0, 1 and
// 2 are written.
c.V0 = (uint)((int)__a < (int)__b ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 2, c.V0, __a, __b);
}
if (c.V0 == 0) {
break;
}
{
uint __before = c.V1;
// Records are 16436 bytes apart.
c.V1 = c.V1 + 16436;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16436, c.V1, __before);
}
}
{
uint __before = c.V1;
// V1 steps once more after the exit, pointing one record past the last one written; V1 is reloaded
// just below, so this value does not outlive the method.
c.V1 = c.V1 + 16436;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16436, c.V1, __before);
}
}
// A0 stays 8 when the flag is nonzero; the flag-zero branch replaces it with 0xFFFFFFF0, which is
// stored as halfword 0xFFF0 (-16).
c.A0 = 8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V1 = (m as PSMemory)!.ReadU8(c.V1 - 0x6DB0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
// The halfword goes to 0x80112800 + 16442, which is offset 6 of the second record (16436 + 6).
// When the count is at least 2, it overwrites the value the loop put there.
if (c.V1 != 0) {
{
uint __before = c.V0;
c.V0 = c.V0 + 10240;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)10240, c.V0, __before);
}
} else {
{
uint __before = c.V0;
c.V0 = c.V0 + 10240;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)10240, c.V0, __before);
}
c.A0 = 0xFFFFFFF0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
}
(m as PSMemory)!.WriteU16(c.V0 + 16442, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 + 16442, c.A0);
// Restores RA and S0 to S4 from the 496-byte frame and pops it; SP must point at that frame on
// entry, since this method never pushed it.
c.RA = (m as PSMemory)!.ReadU32(c.SP + 492);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 492, c.RA);
c.S4 = (m as PSMemory)!.ReadU32(c.SP + 488);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 488, c.S4);
c.S3 = (m as PSMemory)!.ReadU32(c.SP + 484);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 484, c.S3);
c.S2 = (m as PSMemory)!.ReadU32(c.SP + 480);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 480, c.S2);
c.S1 = (m as PSMemory)!.ReadU32(c.SP + 476);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 476, c.S1);
c.S0 = (m as PSMemory)!.ReadU32(c.SP + 472);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 472, c.S0);
{
uint __before = c.SP;
c.SP = c.SP + 496;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)496, c.SP, __before);
}
        }

        // .text:0x80101B1C - 0x80101BCC (0x000000B0 bytes)
        /// Called from game for function: func_80101B1C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101B1C(CpuContext c, IMemory m) {
// This is the same code as func_80101AF8_stage3 from the count read onward, without the S0
// adjustment and its four stores. V1 must already hold 0x80060000 on entry because both count
// reads go through it.
c.V0 = (m as PSMemory)!.ReadU8(c.V1 - 0x6D2F);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
if (c.V0 == 0) {
c.S3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
} else {
c.S3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
c.A1 = 0x80;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
c.A3 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
c.A2 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
{
uint __before = c.V0;
c.V1 = c.V0 + 10240;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)10240, c.V1, __before);
}
while (true) {
Interrupts.Poll(c, m);
(m as PSMemory)!.WriteU8(c.V1 + 16, unchecked((byte)c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 16, c.A1);
(m as PSMemory)!.WriteU8(c.V1 + 17, unchecked((byte)c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 17, c.A1);
(m as PSMemory)!.WriteU8(c.V1 + 18, unchecked((byte)c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 18, c.A1);
c.A0 = (m as PSMemory)!.ReadU8(c.A3 - 0x6DB0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
if (c.A0 != 0) {
c.V0 = 0x28;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
} else {
c.V0 = 0x28;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
c.V0 = 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
}
(m as PSMemory)!.WriteU16(c.V1 + 6, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 6, c.V0);
if (c.A0 != 0) {
c.V0 = 0xC0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
} else {
c.V0 = 0xC0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
c.V0 = 0xE8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
}
(m as PSMemory)!.WriteU16(c.V1 + 10, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 10, c.V0);
c.V0 = (m as PSMemory)!.ReadU8(c.A2 - 0x6D2F);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
{
uint __before = c.S3;
c.S3 = c.S3 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, __before);
}
{
var __a = c.S3; var __b = c.V0;
c.V0 = (uint)((int)__a < (int)__b ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 2, c.V0, __a, __b);
}
if (c.V0 == 0) {
break;
}
{
uint __before = c.V1;
c.V1 = c.V1 + 16436;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16436, c.V1, __before);
}
}
{
uint __before = c.V1;
c.V1 = c.V1 + 16436;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16436, c.V1, __before);
}
}
// This is the same flag-dependent store of 8 or 0xFFF0 into offset 6 of the second record as in
// the method above.
c.A0 = 8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
c.V1 = (m as PSMemory)!.ReadU8(c.V1 - 0x6DB0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
if (c.V1 != 0) {
{
uint __before = c.V0;
c.V0 = c.V0 + 10240;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)10240, c.V0, __before);
}
} else {
{
uint __before = c.V0;
c.V0 = c.V0 + 10240;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)10240, c.V0, __before);
}
c.A0 = 0xFFFFFFF0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
}
(m as PSMemory)!.WriteU16(c.V0 + 16442, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 + 16442, c.A0);
// Restores RA and S0 to S4 from a 496-byte frame that the caller must have left at SP, then
// releases it.
c.RA = (m as PSMemory)!.ReadU32(c.SP + 492);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 492, c.RA);
c.S4 = (m as PSMemory)!.ReadU32(c.SP + 488);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 488, c.S4);
c.S3 = (m as PSMemory)!.ReadU32(c.SP + 484);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 484, c.S3);
c.S2 = (m as PSMemory)!.ReadU32(c.SP + 480);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 480, c.S2);
c.S1 = (m as PSMemory)!.ReadU32(c.SP + 476);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 476, c.S1);
c.S0 = (m as PSMemory)!.ReadU32(c.SP + 472);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 472, c.S0);
{
uint __before = c.SP;
c.SP = c.SP + 496;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)496, c.SP, __before);
}
        }

        // .text:0x80101BCC - 0x80101C4C (0x00000080 bytes)
        /// Called from game for function: func_80101BCC
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101BCC(CpuContext c, IMemory m) {
{
// Opens a 32-byte frame and saves S1, RA and S0 at SP+20, +24 and +16; the same slots are read
// back before return.
uint __before = c.SP;
c.SP = c.SP - 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, __before);
}
c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
(m as PSMemory)!.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
c.S1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
// func_800183E4 is called with A0 set to the byte at 0x80060000 - 0x6D3C and A1 set to 1.
c.A0 = (m as PSMemory)!.ReadU8(c.V0 - 0x6D3C);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
c.A1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
(m as PSMemory)!.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
(m as PSMemory)!.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // RA is loaded with the MIPS return address before each call, because callees may save
            // it to or restore it from the stack.
            c.RA = 0x80101BF0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_800183E4(c, m);
c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
{
            var __before = c.V0;
// S0 = 0x80060000 - 7128 is the base of a table of 20-byte entries indexed by the active buffer.
c.S0 = c.V0 - 7128;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)-7128, c.S0, __before);
}
// The body runs at least once and repeats until func_80019C18, called with A0 = 2, returns nonzero
// in V0.
do {
Interrupts.Poll(c, m);
            c.RA = 0x80101C00;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The V0 from GsGetActiveBuff is stored to 0x80060000 - 28112 through S1 before it is
            // used as an index.
            CastlevaniaChronicles_main.GsGetActiveBuff(c, m);
(m as PSMemory)!.WriteU32(c.S1 - 28112, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 - 28112, c.V0);
{
uint __before = c.V0; // v0
// A0 = ((V0 << 2) + V0) << 2 + S0 = V0 * 20 + S0, so V0 = 0 selects S0 and V0 = 1 selects S0 + 20.
c.A0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, __before);
}
{
var __a = c.A0; var __b = c.V0; // v0
c.A0 = __a + __b;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, __a, __b);
}
{
uint __before = c.A0;
c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, __before);
}
{
var __a = c.A0; var __b = c.S0; // s0
c.A0 = __a + __b;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, __a, __b);
}
            c.RA = 0x80101C18;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80101348 receives that table entry's address in A0.
            func_80101348(c, m);
            c.A0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x80101C20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80019C18(c, m);
} while (c.V0 == 0);
            c.RA = 0x80101C30;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // After the loop exits, func_80014B3C and then func_8001624C run once each, with no
            // arguments set here.
            CastlevaniaChronicles_main.func_80014B3C(c, m);
            c.RA = 0x80101C38;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001624C(c, m);
// Restores RA, S1 and S0 from the slots saved on entry and pops the 32-byte frame.
c.RA = (m as PSMemory)!.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
c.S1 = (m as PSMemory)!.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
c.S0 = (m as PSMemory)!.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
{
uint __before = c.SP;
c.SP = c.SP + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __before);
}
        }
    }
}
