/*
 * Draws a run of sprites along a line from a base point, in two loops (one bounded by S4, one by
 * the constant 5), and adds two frame epilogues and a routine that passes a four-halfword block to
 * func_800429F8. Each loop pass turns the signed halfword at S2+112 into an angle, (v+128)<<3, and
 * gets its rsin and rcos. It scales both by a distance, divides by 256 rounding toward zero, adds
 * them to the halfwords at SP+56 and SP+60, and queues a sprite with GsSortFastSprite at priority
 * 13. Each pass is split at a Dispatcher.Call into a *_stage2 method, which either calls back to
 * the start of the pass or restores the registers from the caller's 96-byte frame. The caller must
 * set S0, S2, S3, S4, S5 and that frame first, and when Pgxp.CpuTracking is on every step is
 * mirrored to PgxpCpu by MIPS register number.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled {
    using static CastlevaniaChronicles_main;
    public static partial class CastlevaniaChronicles_stage2 {
        /// <summary>
        /// Starts one pass of the first loop, which continues into func_8010ABBC_stage2; that
        /// method calls back here while the incremented S0 is below S4. Example: a halfword of 0 at
        /// S2+112 gives angle (0+128)&lt;&lt;3 = 1024 for both rsin and rcos.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010AB48(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
    // The halfword is sign-extended before the +128 and <<3, so -128 gives angle 0 and values
    // below -128 give negative angles.
    c.A0 = (uint)(short)ps.ReadU16(c.S2 + 112);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2 + 112, c.A0);
    {uint _pgxp_s0 = c.A0; c.A0 = c.A0 + 128; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)128), c.A0, _pgxp_s0); }}
    {uint _pgxp_s0 = c.A0; c.A0 = c.A0 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 3, c.A0, _pgxp_s0); }}
    // RA gets the return address the original call would leave, so the register file during rsin
    // matches the hardware call.
    c.RA = 0x8010AB5Cu;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    rsin(c, m);
    {uint _pgxp_s0 = c.S0; c.S1 = c.S0 - 3; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 16, unchecked((short)-3), c.S1, _pgxp_s0); }}
    {uint _pgxp_s0 = c.V0; uint _pgxp_s1 = c.S1;
        {
            // The full signed 64-bit product is split into LO and HI as MIPS mult does, but only
            // LO is used, so any high part is dropped.
            long _result = (long)(int)_pgxp_s0 * (long)(int)_pgxp_s1;
            c.LO = (uint)_result;
            c.HI = (uint)(_result >> 32);
        }
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 17, c.HI, c.LO, _pgxp_s0, _pgxp_s1, true); }}
    c.V1 = c.LO;
    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
    // Biasing a negative product by 255 makes the later arithmetic shift by 8 round toward zero,
    // like a division by 256. Example: -600 becomes -345, and -345 >> 8 is -2, where -600 >> 8
    // alone gives -3.
    if ((int)c.V1 < 0) {
    {uint _pgxp_s0 = c.V1; c.V1 = c.V1 + 255; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)255), c.V1, _pgxp_s0); }}
    }
    // The sine term is added to this base value and 8 is subtracted; the result goes to SP+20,
    // which is offset 4 (x) of the GsSPRITE record at SP+16.
    c.V0 = ps.ReadU16(c.SP + 56);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
    {uint _pgxp_s0 = c.V1; c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, _pgxp_s0); }}
    {uint _pgxp_s0 = c.V0; uint _pgxp_s1 = c.V1; c.V0 = _pgxp_s0 + _pgxp_s1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _pgxp_s0, _pgxp_s1); }}
    {uint _pgxp_s0 = c.V0; c.V0 = c.V0 - 8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, _pgxp_s0); }}
    ps.WriteU16(c.SP + 20, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
    // The angle is reloaded because A0 is caller-saved under the MIPS convention and rsin may
    // change it.
    c.A0 = (uint)(short)ps.ReadU16(c.S2 + 112);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2 + 112, c.A0);
    {uint _pgxp_s0 = c.A0; c.A0 = c.A0 + 128; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)128), c.A0, _pgxp_s0); }}
    {uint _pgxp_s0 = c.A0; c.A0 = c.A0 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 3, c.A0, _pgxp_s0); }}
    c.RA = 0x8010AB9Cu;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    // The cosine in V0 is scaled by the same distance, which survives in S1 because S1 is
    // callee-saved.
    rcos(c, m);
    {uint _pgxp_s0 = c.V0; uint _pgxp_s1 = c.S1;
        {
            long _result = (long)(int)_pgxp_s0 * (long)(int)_pgxp_s1;
            c.LO = (uint)_result;
            c.HI = (uint)(_result >> 32);
        }
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 17, c.HI, c.LO, _pgxp_s0, _pgxp_s1, true); }}
    c.V1 = c.LO;
    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
    // Both branches point A0 at the sprite record at SP+16, and only a negative product gets the
    // +255 bias. The shift by 8 happens in func_8010ABBC_stage2.
    if ((int)c.V1 >= 0) {
    {uint _pgxp_s0 = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, _pgxp_s0); }}
    } else {
    {uint _pgxp_s0 = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, _pgxp_s0); }}
    {uint _pgxp_s0 = c.V1; c.V1 = c.V1 + 255; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)255), c.V1, _pgxp_s0); }}
    }
    // GsSortFastSprite takes S5 as its ordering-table argument and 13 as the priority.
    c.A1 = c.S5;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
    c.A2 = 0x0000000Du;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
    {uint _pgxp_s0 = c.S0; c.S0 = c.S0 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, _pgxp_s0); }}
    // Control passes through the dispatcher to 0x8010ABBC. func_8010ABBC_stage2 carries that
    // address and relies on V1 (the biased, unshifted product), A0, A1, A2 and S0 as set here.
    Dispatcher.Call(c, m, 0x8010ABBCu);
        }
        /// <summary>
        /// Finishes a first-loop pass by filling the rest of the record and sorting it. The y field
        /// at SP+22 is the halfword at SP+60 plus the cosine term minus 4, and the width and height
        /// at SP+24 and SP+26 both come from S3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010ABBC_stage2(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
    c.V0 = ps.ReadU16(c.SP + 60);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60, c.V0);
    {uint _pgxp_s0 = c.V1; c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, _pgxp_s0); }}
    ps.WriteU16(c.SP + 24, (ushort)c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 24, c.S3);
    ps.WriteU16(c.SP + 26, (ushort)c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 26, c.S3);
    {uint _pgxp_s0 = c.V0; uint _pgxp_s1 = c.V1; c.V0 = _pgxp_s0 + _pgxp_s1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _pgxp_s0, _pgxp_s1); }}
    {uint _pgxp_s0 = c.V0; c.V0 = c.V0 - 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, _pgxp_s0); }}
    ps.WriteU16(c.SP + 22, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
    c.RA = 0x8010ABDCu;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    GsSortFastSprite(c, m);
    {uint _pgxp_s0 = c.S0; uint _pgxp_s1 = c.S4; c.V0 = (uint)((int)_pgxp_s0 < (int)_pgxp_s1 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 16, 20, c.V0, _pgxp_s0, _pgxp_s1); }}
    if (c.V0 != 0) {
        func_8010AB48(c, m);
        return;
    }
    // Restores RA and S0–S5 from SP+64..88 and releases the 96-byte frame; with no jump after it,
    // control returns back up the C# call chain.
    c.RA = ps.ReadU32(c.SP + 88);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88, c.RA);
    c.S5 = ps.ReadU32(c.SP + 84);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84, c.S5);
    c.S4 = ps.ReadU32(c.SP + 80);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80, c.S4);
    c.S3 = ps.ReadU32(c.SP + 76);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76, c.S3);
    c.S2 = ps.ReadU32(c.SP + 72);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
    c.S1 = ps.ReadU32(c.SP + 68);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
    c.S0 = ps.ReadU32(c.SP + 64);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
    {uint _pgxp_s0 = c.SP; c.SP = c.SP + 96; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)96), c.SP, _pgxp_s0); }}
        }
        /// <summary>
        /// Same pass as func_8010AB48 except the distance is S0-2 and the loop bound is the
        /// constant 5. The x field is stored here, before rcos and the dispatch to 0x8010AC4C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010ABF8(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
    c.A0 = (uint)(short)ps.ReadU16(c.S2 + 112);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2 + 112, c.A0);
    {uint _pgxp_s0 = c.A0; c.A0 = c.A0 + 128; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)128), c.A0, _pgxp_s0); }}
    {uint _pgxp_s0 = c.A0; c.A0 = c.A0 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 3, c.A0, _pgxp_s0); }}
    c.RA = 0x8010AC0Cu;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    rsin(c, m);
    {uint _pgxp_s0 = c.S0; c.S1 = c.S0 - 2; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 16, unchecked((short)-2), c.S1, _pgxp_s0); }}
    {uint _pgxp_s0 = c.V0; uint _pgxp_s1 = c.S1;
        {
            long _result = (long)(int)_pgxp_s0 * (long)(int)_pgxp_s1;
            c.LO = (uint)_result;
            c.HI = (uint)(_result >> 32);
        }
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 17, c.HI, c.LO, _pgxp_s0, _pgxp_s1, true); }}
    c.V1 = c.LO;
    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
    if ((int)c.V1 < 0) {
    {uint _pgxp_s0 = c.V1; c.V1 = c.V1 + 255; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)255), c.V1, _pgxp_s0); }}
    }
    c.V0 = ps.ReadU16(c.SP + 56);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
    {uint _pgxp_s0 = c.V1; c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, _pgxp_s0); }}
    {uint _pgxp_s0 = c.V0; uint _pgxp_s1 = c.V1; c.V0 = _pgxp_s0 + _pgxp_s1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _pgxp_s0, _pgxp_s1); }}
    {uint _pgxp_s0 = c.V0; c.V0 = c.V0 - 8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, _pgxp_s0); }}
    ps.WriteU16(c.SP + 20, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
    c.A0 = (uint)(short)ps.ReadU16(c.S2 + 112);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2 + 112, c.A0);
    {uint _pgxp_s0 = c.A0; c.A0 = c.A0 + 128; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)128), c.A0, _pgxp_s0); }}
    {uint _pgxp_s0 = c.A0; c.A0 = c.A0 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 3, c.A0, _pgxp_s0); }}
    c.RA = 0x8010AC4Cu;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    rcos(c, m);
    // The dispatch comes right after rcos, so V0 still holds the cosine that func_8010AC4C_stage2
    // multiplies by S1.
    Dispatcher.Call(c, m, 0x8010AC4Cu);
        }
        /// <summary>
        /// Completes a second-loop pass: it scales the cosine with rounding toward zero, sets the
        /// GsSortFastSprite arguments, y, width and height as in the first loop, sorts the sprite,
        /// then tests S0 &lt; 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010AC4C_stage2(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
    {uint _pgxp_s0 = c.V0; uint _pgxp_s1 = c.S1;
        {
            long _result = (long)(int)_pgxp_s0 * (long)(int)_pgxp_s1;
            c.LO = (uint)_result;
            c.HI = (uint)(_result >> 32);
        }
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 17, c.HI, c.LO, _pgxp_s0, _pgxp_s1, true); }}
    c.V1 = c.LO;
    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
    if ((int)c.V1 >= 0) {
    {uint _pgxp_s0 = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, _pgxp_s0); }}
    } else {
    {uint _pgxp_s0 = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, _pgxp_s0); }}
    {uint _pgxp_s0 = c.V1; c.V1 = c.V1 + 255; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)255), c.V1, _pgxp_s0); }}
    }
    c.A1 = c.S5;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
    c.A2 = 0x0000000Du;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
    {uint _pgxp_s0 = c.S0; c.S0 = c.S0 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, _pgxp_s0); }}
    c.V0 = ps.ReadU16(c.SP + 60);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60, c.V0);
    {uint _pgxp_s0 = c.V1; c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, _pgxp_s0); }}
    ps.WriteU16(c.SP + 24, (ushort)c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 24, c.S3);
    ps.WriteU16(c.SP + 26, (ushort)c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 26, c.S3);
    {uint _pgxp_s0 = c.V0; uint _pgxp_s1 = c.V1; c.V0 = _pgxp_s0 + _pgxp_s1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _pgxp_s0, _pgxp_s1); }}
    {uint _pgxp_s0 = c.V0; c.V0 = c.V0 - 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, _pgxp_s0); }}
    ps.WriteU16(c.SP + 22, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
    c.RA = 0x8010AC8Cu;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    GsSortFastSprite(c, m);
    {uint _pgxp_s0 = c.S0; c.V0 = (uint)((int)_pgxp_s0 < 5 ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, unchecked((short)5), c.V0, _pgxp_s0); }}
    if (c.V0 != 0) {
        func_8010ABF8(c, m);
        return;
    }
    // This is the same epilogue as the first loop, restoring RA and S0–S5 and releasing 96 bytes.
    c.RA = ps.ReadU32(c.SP + 88);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88, c.RA);
    c.S5 = ps.ReadU32(c.SP + 84);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84, c.S5);
    c.S4 = ps.ReadU32(c.SP + 80);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80, c.S4);
    c.S3 = ps.ReadU32(c.SP + 76);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76, c.S3);
    c.S2 = ps.ReadU32(c.SP + 72);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
    c.S1 = ps.ReadU32(c.SP + 68);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
    c.S0 = ps.ReadU32(c.SP + 64);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
    {uint _pgxp_s0 = c.SP; c.SP = c.SP + 96; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)96), c.SP, _pgxp_s0); }}
        }
        /// <summary>
        /// A shorter epilogue for the same 96-byte frame: it restores only S0–S3 from SP+64..76, so
        /// RA, S4 and S5 keep whatever they hold on entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010ACA4_stage2(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
    c.S3 = ps.ReadU32(c.SP + 76);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76, c.S3);
    c.S2 = ps.ReadU32(c.SP + 72);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
    c.S1 = ps.ReadU32(c.SP + 68);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
    c.S0 = ps.ReadU32(c.SP + 64);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
    {uint _pgxp_s0 = c.SP; c.SP = c.SP + 96; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)96), c.SP, _pgxp_s0); }}
        }
        /// <summary>
        /// Builds the halfwords 0x3C0, 10, 16 and 1 at SP+16..22 in its own 32-byte frame. It then
        /// calls func_800429F8 with A0 pointing at them and A1 set to 0x8011EB48.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010ACBC_stage2(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory)m;
    {uint _pgxp_s0 = c.SP; c.SP = c.SP - 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, _pgxp_s0); }}
    c.V0 = 0x000003C0u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    ps.WriteU16(c.SP + 16, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16, c.V0);
    c.V0 = 0x0000000Au;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    ps.WriteU16(c.SP + 18, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 18, c.V0);
    c.V0 = 0x00000010u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    ps.WriteU16(c.SP + 20, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
    c.V0 = 0x00000001u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    // A1 is a high half plus a signed offset: 0x80120000 - 5304 (0x14B8) gives 0x8011EB48.
    c.A1 = 0x80120000u;
    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
    {uint _pgxp_s0 = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, _pgxp_s0); }}
    {uint _pgxp_s0 = c.A1; c.A1 = c.A1 - 5304; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)-5304), c.A1, _pgxp_s0); }}
    // RA is saved because setting it for the call to func_800429F8 overwrites it, and it is
    // reloaded before the frame is released.
    ps.WriteU32(c.SP + 24, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
    // The fourth halfword is stored after the RA save, and all four are in place before the call.
    ps.WriteU16(c.SP + 22, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
    c.RA = 0x8010ACF4u;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    func_800429F8(c, m);
    c.RA = ps.ReadU32(c.SP + 24);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
    {uint _pgxp_s0 = c.SP; c.SP = c.SP + 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, _pgxp_s0); }}
        }
    }
}
