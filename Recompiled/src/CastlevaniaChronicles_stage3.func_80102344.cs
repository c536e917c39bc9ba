using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using System.Buffers.Binary;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;


namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage3 {
        /// <summary>
        /// Queues two rows of textured quads unless bit 0 of the global word read first is set. A0
        /// is the ordering table, kept in S3 and handed to GsSortPoly. A1 points to a block whose
        /// words at +0x58 and +0x5C go to func_80028638. Each row has 31 quads, 32 pixels wide,
        /// starting 80 pixels left of the base X. The 88-byte frame holds the argument home area at
        /// SP+0 to 15, the POLY_FT4 at SP+16 to 55, the base X and Y at SP+56 and SP+60, and the
        /// saved S0 to S3 and RA at SP+64 to 83.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102344(CpuContext c, IMemory m) {
var e = (PSMemory)m;
// lui       $v0, 0x8006                  
c.V0 = 2147876864 /* 8006 0000 */;if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
// lw        $v0, -0x6D08($v0)            
var address1 = c.V0 - 27912;
c.V0 = e.ReadU32(address1);
// Each Pgxp call mirrors the instruction above it, using MIPS register numbers: 2 V0, 3 V1, 4 to 7
// A0 to A3, 16 to 19 S0 to S3, 29 SP, 31 RA. Keep the numbers and operands in step when editing a
// line.
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address1, c.V0); }
// addiu     $sp, $sp, -0x58              
var dzd = c.SP;
c.SP = c.SP - 88;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-88, c.SP, dzd); }
// sw        $s3, 0x4C($sp)               
m.WriteU32(c.SP + 76, c.S3);if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 76, c.S3); }
// addu      $s3, $a0, $zero              
c.S3 = c.A0;if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
// sw        $ra, 0x50($sp)               
m.WriteU32(c.SP + 80, c.RA);if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 80, c.RA); }
// sw        $s2, 0x48($sp)               
m.WriteU32(c.SP + 72, c.S2);if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 72, c.S2); }
// sw        $s1, 0x44($sp)               
m.WriteU32(c.SP + 68, c.S1);if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 68, c.S1); }
// andi      $v0, $v0, 0x1                
var s = c.V0;
// Only bit 0 of the flag word matters. When it is set nothing is queued and control goes straight
// to the epilogue.
c.V0 = c.V0 & 1;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)1, c.V0, s); }
// bnez      $v0, epilogue              
if (c.V0 != 0) {
    // sw        $s0, 0x40($sp)               
    m.WriteU32(c.SP + 64, c.S0);
    // The S0 store above sits in the branch delay slot, so it also runs when drawing is skipped.
    // The epilogue always reloads S0 from SP+64, so both paths must write it there.
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 64, c.S0); }
} else {
// sw        $s0, 0x40($sp)               
m.WriteU32(c.SP + 64, c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 64, c.S0); }
// addiu     $a2, $sp, 0x38               
var u = c.SP;
// SP+56 and SP+60 are passed to func_80028638 as out pointers. Both loops read the halfwords there
// back as the base X and Y of every quad, so this call must come before the loops.
c.A2 = c.SP + 56;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)56, c.A2, u); }
// lw        $a0, 0x58($a1)               
c.A0 = e.ReadU32(c.A1 + 88);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1 + 88, c.A0); }
// lw        $a1, 0x5C($a1)               
var address2 = c.A1 + 92;
c.A1 = e.ReadU32(address2);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, address2, c.A1); }
// addiu     $a3, $sp, 0x3C               
var v = c.SP;
c.A3 = c.SP + 60;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)60, c.A3, v); }
// jal       func_80028638                   
c.RA = 0x80102384;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
CastlevaniaChronicles_main.func_80028638(c, m);
// addiu     $a0, $sp, 0x10               
var x = c.SP;
// SetPolyFT4 and the tint run once, on the primitive at SP+16. Each pass overwrites only vertex,
// UV, CLUT and tpage fields, so the header and the RGB carry over to every quad of both rows.
c.A0 = c.SP + 16;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, x); }
// jal       SetPolyFT4                   
c.RA = 0x8010238C;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
CastlevaniaChronicles_main.SetPolyFT4(c, m);
// lui       $v0, 0x8006                  
c.V0 = 2147876864 /* 8006 0000 */;if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
// lh        $v0, -0x6CE4($v0)            
var address3 = c.V0 - 27876;
c.V0 = e.ReadU16(address3);
// The halfword just read picks the tint. Zero gives 128,128,128, the neutral texture modulation,
// and any other value gives 151,103,64. The bytes land in r0, g0 and b0 of the primitive at SP+20
// to 22.
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address3, c.V0); }
// beqz      $v0, grey tint
// addiu     $v0, $zero, 0x97             
if (c.V0 == 0) {
    // The 151 is the branch delay slot value. It is replaced by 128 before any store on this path.
    c.V0 = 151;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    // addiu     $v0, $zero, 0x80             
    c.V0 = 128;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    // sb        $v0, 0x14($sp)               
    m.WriteU8(c.SP + 20, (byte)c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 20, c.V0); }
    // sb        $v0, 0x15($sp)               
    m.WriteU8(c.SP + 21, (byte)c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 21, c.V0); }
    // sb        $v0, 0x16($sp)               
    m.WriteU8(c.SP + 22, (byte)c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 22, c.V0); }
} else {
    c.V0 = 151;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    // sb        $v0, 0x14($sp)               
    m.WriteU8(c.SP + 20, (byte)c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 20, c.V0); }
    // addiu     $v0, $zero, 0x67             
    c.V0 = 103;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    // sb        $v0, 0x15($sp)               
    m.WriteU8(c.SP + 21, (byte)c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 21, c.V0); }
    // addiu     $v0, $zero, 0x40             
    c.V0 = 64;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    // sb        $v0, 0x16($sp)               
    m.WriteU8(c.SP + 22, (byte)c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 22, c.V0); }
}
// addu      $s1, $zero, $zero            
c.S1 = 0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
// lui       $v0, 0x8016                  
c.V0 = 2148597760 /* 8016 0000 */;if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
// lw        $v0, 0x27D8($v0)             
var address4 = c.V0 + 10200;
c.V0 = e.ReadU32(address4);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address4, c.V0); }
// addiu     $s2, $zero, -0x50            
c.S2 = 4294967216;
// S2 is -80 stored as 4294967216 and grows by 32 per tile. With base X 0 the tiles start at -80,
// -48, and so on up to 880, so the last right edge is 912. Coordinates are stored as 16-bit
// halfwords.
if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
// addiu     $s0, $v0, 0x100E             
var y = c.V0;
// The word at 0x801627D8 points to the level table. Upper-row entries start at +0x100E (4110) and
// lower-row entries at +0x126E (4718), 608 bytes apart. Only the first halfword of each 4-byte
// entry is read.
c.S0 = c.V0 + 4110;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, (short)4110, c.S0, y); }
while (true) {
Interrupts.Poll(c, m);
// lh        $v0, 0x38($sp)               
c.V0 = e.ReadU16(c.SP + 56);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 56, c.V0); }
// lh        $v1, 0x3C($sp)               
c.V1 = e.ReadU16(c.SP + 60);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 60, c.V1); }
// addu      $v0, $v0, $s2                
var @as = c.V0;
var by = c.S2;
c.V0 = @as + by;
if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 18, c.V0, @as, by); }
// addiu     $a0, $v1, 0x19               
var @do = c.V1;
c.A0 = c.V1 + 25;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 3, (short)25, c.A0, @do); }
// addiu     $a1, $v0, 0x20               
var id = c.V0;
c.A1 = c.V0 + 32;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, (short)32, c.A1, id); }
// addiu     $v1, $v1, 0x28               
var @if = c.V1;
c.V1 = c.V1 + 40;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)40, c.V1, @if); }
// sh        $v0, 0x18($sp)               
m.WriteU16(c.SP + 24, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); }
// sh        $a0, 0x1A($sp)               
m.WriteU16(c.SP + 26, (ushort)c.A0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.SP + 26, c.A0); }
// sh        $a1, 0x20($sp)               
m.WriteU16(c.SP + 32, (ushort)c.A1);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.SP + 32, c.A1); }
// sh        $a0, 0x22($sp)               
m.WriteU16(c.SP + 34, (ushort)c.A0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.SP + 34, c.A0); }
// sh        $v0, 0x28($sp)               
m.WriteU16(c.SP + 40, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 40, c.V0); }
// sh        $v1, 0x2A($sp)               
m.WriteU16(c.SP + 42, (ushort)c.V1);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 42, c.V1); }
// sh        $a1, 0x30($sp)               
m.WriteU16(c.SP + 48, (ushort)c.A1);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.SP + 48, c.A1); }
// sh        $v1, 0x32($sp)               
m.WriteU16(c.SP + 50, (ushort)c.V1);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 50, c.V1); }
// lhu       $v0, 0x0($s0)                
c.V0 = e.ReadU16(c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
// andi      $v0, $v0, 0x7                
var @in = c.V0;
// Bits 0 to 2 of the entry pick the U column: (h & 7) << 5 gives 0 to 224 in 32-texel steps. Bits
// 3 to 5 pick the V row, because (h << 2) & 0xE0 equals ((h >> 3) & 7) << 5. Example: h = 0x53
// gives U 96, V 64 and tpage 1 + 4 = 5.
c.V0 = c.V0 & 7;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)7, c.V0, @in); }
// sll       $v0, $v0, 5                  
var @is = c.V0;
c.V0 = c.V0 << 5;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, @is); }
// sb        $v0, 0x1C($sp)               
m.WriteU8(c.SP + 28, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 28, c.V0); }
// lhu       $v0, 0x0($s0)                
c.V0 = e.ReadU16(c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
// sll       $v0, $v0, 2                  
var on = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, on); }
// andi      $v0, $v0, 0xE0               
var @or = c.V0;
c.V0 = c.V0 & 224;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)224, c.V0, @or); }
// addiu     $v0, $v0, 0x10               
var @add = c.V0;
// The upper row samples only texels V+16 to V+31 of its 32-texel cell. That is 15 rows, matching
// the 15-pixel height of the quad (Y+25 to Y+40).
c.V0 = c.V0 + 16;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)16, c.V0, @add); }
// sb        $v0, 0x1D($sp)               
m.WriteU8(c.SP + 29, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 29, c.V0); }
// lhu       $v0, 0x0($s0)                
c.V0 = e.ReadU16(c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
// andi      $v0, $v0, 0x7                
var @and = c.V0;
c.V0 = c.V0 & 7;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)7, c.V0, @and); }
// sll       $v0, $v0, 5                  
var cpu = c.V0;
c.V0 = c.V0 << 5;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, cpu); }
// addiu     $v0, $v0, 0x1F               
var dzi = c.V0;
c.V0 = c.V0 + 31;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)31, c.V0, dzi); }
// sb        $v0, 0x24($sp)               
m.WriteU8(c.SP + 36, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 36, c.V0); }
// lhu       $v0, 0x0($s0)                
c.V0 = e.ReadU16(c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
// sll       $v0, $v0, 2                  
var dzj = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, dzj); }
// andi      $v0, $v0, 0xE0               
var dzk = c.V0;
c.V0 = c.V0 & 224;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)224, c.V0, dzk); }
// addiu     $v0, $v0, 0x10               
var dzl = c.V0;
c.V0 = c.V0 + 16;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)16, c.V0, dzl); }
// sb        $v0, 0x25($sp)               
m.WriteU8(c.SP + 37, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 37, c.V0); }
// lhu       $v0, 0x0($s0)                
c.V0 = e.ReadU16(c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
// andi      $v0, $v0, 0x7                
var dzm = c.V0;
c.V0 = c.V0 & 7;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)7, c.V0, dzm); }
// sll       $v0, $v0, 5                  
var dzn = c.V0;
c.V0 = c.V0 << 5;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, dzn); }
// sb        $v0, 0x2C($sp)               
m.WriteU8(c.SP + 44, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 44, c.V0); }
// lhu       $v0, 0x0($s0)                
c.V0 = e.ReadU16(c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
// sll       $v0, $v0, 2                  
var dzo = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, dzo); }
// andi      $v0, $v0, 0xE0               
var dzp = c.V0;
c.V0 = c.V0 & 224;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)224, c.V0, dzp); }
// addiu     $v0, $v0, 0x1F               
var dzq = c.V0;
c.V0 = c.V0 + 31;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)31, c.V0, dzq); }
// sb        $v0, 0x2D($sp)               
m.WriteU8(c.SP + 45, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 45, c.V0); }
// lhu       $v0, 0x0($s0)                
c.V0 = e.ReadU16(c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
// addiu     $s1, $s1, 0x1                
var dzr = c.S1;
// S1 is bumped here, before the limit test at the bottom, so the test sees 1 to 31 and the body
// runs 31 times, not 32.
c.S1 = c.S1 + 1;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, dzr); }
// andi      $v0, $v0, 0x7                
var dzs = c.V0;
c.V0 = c.V0 & 7;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)7, c.V0, dzs); }
// sll       $v0, $v0, 5                  
var dzt = c.V0;
c.V0 = c.V0 << 5;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, dzt); }
// addiu     $v0, $v0, 0x1F               
var dzu = c.V0;
c.V0 = c.V0 + 31;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)31, c.V0, dzu); }
// sb        $v0, 0x34($sp)               
m.WriteU8(c.SP + 52, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 52, c.V0); }
// lhu       $v0, 0x0($s0)                
c.V0 = e.ReadU16(c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
// addiu     $a0, $zero, 0x3C0            
c.A0 = 960;
if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
// sll       $v0, $v0, 2                  
var dzv = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, dzv); }
// andi      $v0, $v0, 0xE0               
var dzw = c.V0;
c.V0 = c.V0 & 224;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)224, c.V0, dzw); }
// addiu     $v0, $v0, 0x1F               
var dzx = c.V0;
c.V0 = c.V0 + 31;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)31, c.V0, dzx); }
// sb        $v0, 0x35($sp)               
m.WriteU8(c.SP + 53, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 53, c.V0); }
// lhu       $v0, 0x0($s0)                
c.V0 = e.ReadU16(c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
// addiu     $s2, $s2, 0x20               
var dzy = c.S2;
c.S2 = c.S2 + 32;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)32, c.S2, dzy); }
// srl       $v0, $v0, 6                  
var dzz = c.V0;
// The tpage is (h >> 6) + 4, so the bits from 6 up pick the page with an offset of 4.
c.V0 = c.V0 >> 6;
if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 6, c.V0, dzz); }
// addiu     $v0, $v0, 0x4                
var eaa = c.V0;
c.V0 = c.V0 + 4;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)4, c.V0, eaa); }
// sh        $v0, 0x26($sp)               
m.WriteU16(c.SP + 38, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 38, c.V0); }
// lhu       $a1, 0x0($s0)                
c.A1 = e.ReadU16(c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0, c.A1); }
// addiu     $s0, $s0, 0x4                
var eab = c.S0;
// S0 advances 4 bytes per tile, 124 bytes over the 31 tiles of a row.
c.S0 = c.S0 + 4;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)4, c.S0, eab); }
// jal       GetClut                   
c.RA = 0x801024E8;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
CastlevaniaChronicles_main.GetClut(c, m);
// addiu     $a0, $sp, 0x10               
var eac = c.SP;
c.A0 = c.SP + 16;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, eac); }
// addu      $a1, $s3, $zero              
c.A1 = c.S3;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
// addiu     $a2, $zero, 0x9              
c.A2 = 9;
if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
// sh        $v0, 0x1E($sp)               
m.WriteU16(c.SP + 30, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 30, c.V0); }
// jal       GsSortPoly                   
c.RA = 0x801024FC;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
CastlevaniaChronicles_main.GsSortPoly(c, m);
// slti      $v0, $s1, 0x1F                
var ead = c.S1;
c.V0 = (uint)((int)c.S1 < 31 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, (short)31, c.V0, ead); }
// bnez      $v0, loop head              
// lui       $v0, 0x8016                  
if (c.V0 == 0) {
    break;
}
// This lui is the delay slot of the backward branch, so it runs only when the loop repeats. The
// copy after the loop covers the exit path, so V0 holds 0x80160000 for the next table pointer read
// on both paths.
c.V0 = 2148597760 /* 8016 0000 */;if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
}
// lui       $v0, 0x8016                  
c.V0 = 2148597760 /* 8016 0000 */;if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
// addu      $s1, $zero, $zero            
c.S1 = 0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
// lw        $v0, 0x27D8($v0)             
var address5 = c.V0 + 10200;
c.V0 = e.ReadU32(address5);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address5, c.V0); }
// addiu     $s2, $zero, -0x50            
c.S2 = 4294967216;
if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
// addiu     $s0, $v0, 0x126E             
var eae = c.V0;
c.S0 = c.V0 + 4718;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, (short)4718, c.S0, eae); }
do {
Interrupts.Poll(c, m);
// lh        $v0, 0x38($sp)               
c.V0 = e.ReadU16(c.SP + 56);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 56, c.V0); }
// lh        $v1, 0x3C($sp)               
c.V1 = e.ReadU16(c.SP + 60);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 60, c.V1); }
// addu      $v0, $v0, $s2                
var eaf = c.V0;
var eag = c.S2;
c.V0 = eaf + eag;
if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 18, c.V0, eaf, eag); }
// addiu     $a0, $v1, 0x28               
var eah = c.V1;
// The lower row spans Y+40 to Y+72, 32 pixels, starting at the bottom edge of the upper row.
c.A0 = c.V1 + 40;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 3, (short)40, c.A0, eah); }
// addiu     $a1, $v0, 0x20               
var eai = c.V0;
c.A1 = c.V0 + 32;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, (short)32, c.A1, eai); }
// addiu     $v1, $v1, 0x48               
var eaj = c.V1;
c.V1 = c.V1 + 72;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)72, c.V1, eaj); }
// sh        $v0, 0x18($sp)               
m.WriteU16(c.SP + 24, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); }
// sh        $a0, 0x1A($sp)               
m.WriteU16(c.SP + 26, (ushort)c.A0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.SP + 26, c.A0); }
// sh        $a1, 0x20($sp)               
m.WriteU16(c.SP + 32, (ushort)c.A1);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.SP + 32, c.A1); }
// sh        $a0, 0x22($sp)               
m.WriteU16(c.SP + 34, (ushort)c.A0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.SP + 34, c.A0); }
// sh        $v0, 0x28($sp)               
m.WriteU16(c.SP + 40, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 40, c.V0); }
// sh        $v1, 0x2A($sp)               
m.WriteU16(c.SP + 42, (ushort)c.V1);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 42, c.V1); }
// sh        $a1, 0x30($sp)               
m.WriteU16(c.SP + 48, (ushort)c.A1);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.SP + 48, c.A1); }
// sh        $v1, 0x32($sp)               
m.WriteU16(c.SP + 50, (ushort)c.V1);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 50, c.V1); }
// lhu       $v0, 0x0($s0)                
c.V0 = e.ReadU16(c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
// andi      $v0, $v0, 0x7                
var eak = c.V0;
c.V0 = c.V0 & 7;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)7, c.V0, eak); }
// sll       $v0, $v0, 5                  
var eal = c.V0;
c.V0 = c.V0 << 5;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, eal); }
// sb        $v0, 0x1C($sp)               
m.WriteU8(c.SP + 28, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 28, c.V0); }
// lhu       $v0, 0x0($s0)                
c.V0 = e.ReadU16(c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
// sll       $v0, $v0, 2                  
var eam = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, eam); }
// andi      $v0, $v0, 0xE0               
var ean = c.V0;
// The lower row uses the whole cell, V to V+31, with no +16 offset.
c.V0 = c.V0 & 224;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)224, c.V0, ean); }
// sb        $v0, 0x1D($sp)               
m.WriteU8(c.SP + 29, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 29, c.V0); }
// lhu       $v0, 0x0($s0)                
c.V0 = e.ReadU16(c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
// andi      $v0, $v0, 0x7                
var eao = c.V0;
c.V0 = c.V0 & 7;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)7, c.V0, eao); }
// sll       $v0, $v0, 5                  
var eap = c.V0;
c.V0 = c.V0 << 5;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, eap); }
// addiu     $v0, $v0, 0x1F               
var eaq = c.V0;
c.V0 = c.V0 + 31;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)31, c.V0, eaq); }
// sb        $v0, 0x24($sp)               
m.WriteU8(c.SP + 36, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 36, c.V0); }
// lhu       $v0, 0x0($s0)                
c.V0 = e.ReadU16(c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
// sll       $v0, $v0, 2                  
var ear = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, ear); }
// andi      $v0, $v0, 0xE0               
var eas = c.V0;
c.V0 = c.V0 & 224;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)224, c.V0, eas); }
// sb        $v0, 0x25($sp)               
m.WriteU8(c.SP + 37, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 37, c.V0); }
// lhu       $v0, 0x0($s0)                
c.V0 = e.ReadU16(c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
// andi      $v0, $v0, 0x7                
var eat = c.V0;
c.V0 = c.V0 & 7;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)7, c.V0, eat); }
// sll       $v0, $v0, 5                  
var eau = c.V0;
c.V0 = c.V0 << 5;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, eau); }
// sb        $v0, 0x2C($sp)               
m.WriteU8(c.SP + 44, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 44, c.V0); }
// lhu       $v0, 0x0($s0)                
c.V0 = e.ReadU16(c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
// sll       $v0, $v0, 2                  
var eav = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, eav); }
// andi      $v0, $v0, 0xE0               
var eaw = c.V0;
c.V0 = c.V0 & 224;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)224, c.V0, eaw); }
// addiu     $v0, $v0, 0x1F               
var eax = c.V0;
c.V0 = c.V0 + 31;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)31, c.V0, eax); }
// sb        $v0, 0x2D($sp)               
m.WriteU8(c.SP + 45, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 45, c.V0); }
// lhu       $v0, 0x0($s0)                
c.V0 = e.ReadU16(c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
// addiu     $s1, $s1, 0x1                
var eay = c.S1;
c.S1 = c.S1 + 1;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, eay); }
// andi      $v0, $v0, 0x7                
var eaz = c.V0;
c.V0 = c.V0 & 7;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)7, c.V0, eaz); }
// sll       $v0, $v0, 5                  
var eba = c.V0;
c.V0 = c.V0 << 5;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, eba); }
// addiu     $v0, $v0, 0x1F               
var ebb = c.V0;
c.V0 = c.V0 + 31;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)31, c.V0, ebb); }
// sb        $v0, 0x34($sp)               
m.WriteU8(c.SP + 52, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 52, c.V0); }
// lhu       $v0, 0x0($s0)                
c.V0 = e.ReadU16(c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
// addiu     $a0, $zero, 0x3C0            
c.A0 = 960;
if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
// sll       $v0, $v0, 2                  
var ebc = c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, ebc); }
// andi      $v0, $v0, 0xE0               
var ebd = c.V0;
c.V0 = c.V0 & 224;
if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)224, c.V0, ebd); }
// addiu     $v0, $v0, 0x1F               
var ebe = c.V0;
c.V0 = c.V0 + 31;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)31, c.V0, ebe); }
// sb        $v0, 0x35($sp)               
m.WriteU8(c.SP + 53, (byte)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 53, c.V0); }
// lhu       $v0, 0x0($s0)                
c.V0 = e.ReadU16(c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0, c.V0); }
// addiu     $s2, $s2, 0x20               
var ebf = c.S2;
c.S2 = c.S2 + 32;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)32, c.S2, ebf); }
// srl       $v0, $v0, 6                  
var ebg = c.V0;
c.V0 = c.V0 >> 6;
if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 6, c.V0, ebg); }
// addiu     $v0, $v0, 0x4                
var ebh = c.V0;
c.V0 = c.V0 + 4;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)4, c.V0, ebh); }
// sh        $v0, 0x26($sp)               
m.WriteU16(c.SP + 38, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 38, c.V0); }
// lhu       $a1, 0x0($s0)                
c.A1 = e.ReadU16(c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0, c.A1); }
// addiu     $s0, $s0, 0x4                
var ebi = c.S0;
c.S0 = c.S0 + 4;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)4, c.S0, ebi); }
// jal       GetClut                   
c.RA = 0x80102620;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
CastlevaniaChronicles_main.GetClut(c, m);
// addiu     $a0, $sp, 0x10               
var ebj = c.SP;
c.A0 = c.SP + 16;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, ebj); }
// addu      $a1, $s3, $zero              
c.A1 = c.S3;
if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
// addiu     $a2, $zero, 0x9              
c.A2 = 9;
if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
// sh        $v0, 0x1E($sp)               
m.WriteU16(c.SP + 30, (ushort)c.V0);
if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 30, c.V0); }
// jal       GsSortPoly                   
c.RA = 0x80102634;
if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
CastlevaniaChronicles_main.GsSortPoly(c, m);
// slti      $v0, $s1, 0x1F                
var ebk = c.S1;
c.V0 = (uint)((int)c.S1 < 31 ? 1 : 0);
if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, (short)31, c.V0, ebk); }
// bnez      $v0, loop head              
} while (c.V0 != 0);
}
// lw        $ra, 0x50($sp)               
c.RA = e.ReadU32(c.SP + 80);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 80, c.RA); }
// lw        $s3, 0x4C($sp)               
c.S3 = e.ReadU32(c.SP + 76);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 76, c.S3); }
// lw        $s2, 0x48($sp)               
c.S2 = e.ReadU32(c.SP + 72);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 72, c.S2); }
// lw        $s1, 0x44($sp)               
c.S1 = e.ReadU32(c.SP + 68);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 68, c.S1); }
// lw        $s0, 0x40($sp)               
c.S0 = e.ReadU32(c.SP + 64);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 64, c.S0); }
// jr        $ra                          
// addiu     $sp, $sp, 0x58               
var ebl = c.SP;
// SP is released last, in the jr delay slot, after every load from the frame.
c.SP = c.SP + 88;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)88, c.SP, ebl); }
        }

    }
}
