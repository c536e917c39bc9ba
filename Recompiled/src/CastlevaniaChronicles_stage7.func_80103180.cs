/*
 * Draws up to four 16×16 sprites for the record whose pointer arrives in A1, queuing each with
 * libgs GsSortFastSprite into the table passed in A0. It first calls func_80028638 with the words
 * at record offsets 88 and 92 and the addresses of two stack slots. It then reads the halfwords X
 * at sp+56 and Y at sp+60 as the anchor point. If the byte at record offset 2 is zero and the
 * halfword t at offset 84 is below 128, one sprite block at sp+16 is reused for four sorts. Its x
 * and y are rewritten each time from X, Y and t, so the pieces start stacked and spread apart as t
 * grows. The callee-saved S0–S2 and RA are kept in an 80-byte frame and restored before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Takes the emulated registers in c and memory in m. Arguments arrive in A0 and A1, and every
    /// effect is a register or memory write; nothing is returned through C#.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103180(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is some other IMemory. mem is used for direct
        // reads and writes, while m itself is passed on to every callee.
        var mem = (PSMemory)m;
        // Reserves an 80-byte frame: sp+16..35 is the sprite block, sp+56 and sp+60 are the anchor
        // slots, and sp+64..79 hold saved registers. Each PgxpCpu call in this method runs only
        // while Pgxp.CpuTracking is set, and repeats the operation with register numbers and
        // before/after values so the tracker follows the same data flow.
        var _t = 0u; _t = c.SP; c.SP = c.SP - 80u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 29, 29, unchecked((short)(-80)), c.SP, _t); }
        // S2, S0, S1 and RA are stored before this method overwrites them, so the caller gets its
        // values back from the matching loads at the end.
        mem.WriteU32(/*sp + 72*/ c.SP + 72u, c.S2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(/* R3000 */ 18, c.SP + 72u, c.S2); }
        // S2 keeps the first argument for all four GsSortFastSprite calls, because A0 is reused
        // for other call arguments.
        c.S2 = c.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(/* R3000 */ 18, 4, c.S2); }
        mem.WriteU32(/*sp + 64*/ c.SP + 64u, c.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(/* R3000 */ 16, c.SP + 64u, c.S0); }
        // S0 keeps the record pointer. Every later field read (offsets 2, 84, 88 and 92) goes
        // through it, and it lasts across calls because S registers are callee-saved by MIPS
        // convention.
        c.S0 = c.A1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(/* R3000 */ 16, 5, c.S0); }
        // A2 and A3 point at sp+56 and sp+60. This method never writes those slots itself, so the
        // X and Y read from them later depend on the call filling them.
        var _t0 = 0u; _t0 = c.SP; c.A2 = c.SP + 56u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 6, 29, unchecked((short)56), c.A2, _t0); }
        mem.WriteU32(/*sp + 76*/ c.SP + 76u, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(/* R3000 */ 31, c.SP + 76u, c.RA); }
        mem.WriteU32(/*sp + 68*/ c.SP + 68u, c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(/* R3000 */ 17, c.SP + 68u, c.S1); }
        // The first two call arguments are the 32-bit words at record offsets 88 and 92.
        c.A0 = mem.ReadU32(/*s0 + 88*/ c.S0 + 88u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(/* R3000 */ 4, c.S0 + 88u, c.A0); }
        c.A1 = mem.ReadU32(/*s0 + 92*/ c.S0 + 92u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(/* R3000 */ 5, c.S0 + 92u, c.A1); }
        var _t1 = 0u; _t1 = c.SP; c.A3 = c.SP + 60u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 7, 29, unchecked((short)60), c.A3, _t1); }
        // RA is loaded before each call the way a MIPS jal sets it. The caller's RA saved at sp+76
        // is what is restored at the end.
        c.RA = 2148544944u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        // After this call the method takes its anchor from sp+56 and sp+60 and keeps using S0 and
        // S2.
        CastlevaniaChronicles_main.func_80028638(c, m);
        // A nonzero byte at record offset 2 skips all drawing; only zero goes on to build and sort
        // sprites.
        c.V0 = mem.ReadU8(/*s0 + 2*/ c.S0 + 2u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(/* R3000 */ 2); }
        if (c.V0 != 0u)
        {
            // Skip path: no sprite block is written and no GsSortFastSprite call is made, and V0
            // is left at 64.
            c.V0 = 64u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        }
        else
        {
            // The stores that follow fill the shared block at sp+16 with GsSPRITE offsets:
            // attribute word at +0, tpage at +12, u at +14, v at +15, cx at +16 and cy at +18. x,
            // y, w and h (+4..+10) are set per sprite below, and fields past cy are not written by
            // this method.
            c.V0 = 64u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            mem.WriteU32(/*sp + 16*/ c.SP + 16u, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(/* R3000 */ 2, c.SP + 16u, c.V0); }
            c.V0 = 30u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            // S1 holds 16 for the rest of the method. It is stored as cx here and as w and h
            // before each sort.
            c.S1 = 16u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1); }
            mem.WriteU16(/*sp + 28*/ c.SP + 28u, (ushort)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(/* R3000 */ 2, c.SP + 28u, c.V0); }
            c.V0 = 482u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            mem.WriteU16(/*sp + 34*/ c.SP + 34u, (ushort)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(/* R3000 */ 2, c.SP + 34u, c.V0); }
            c.V0 = 208u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            mem.WriteU16(/*sp + 32*/ c.SP + 32u, (ushort)c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(/* R3000 */ 17, c.SP + 32u, c.S1); }
            mem.WriteU8(/*sp + 30*/ c.SP + 30u, (byte)0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(/* R3000 */ c.SP + 30u, 0u); }
            mem.WriteU8(/*sp + 31*/ c.SP + 31u, (byte)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(/* R3000 */ c.SP + 31u, c.V0); }
            // t is read with ReadU16, so it is zero-extended to 0..65535. It is read again from
            // record offset 84 before each use below rather than kept in a register.
            c.V0 = mem.ReadU16(/*s0 + 84*/ c.S0 + 84u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(/* R3000 */ 2, c.S0 + 84u, c.V0); }
            // This is an unsigned compare: t = 127 gives 1 and draws, while t = 128 or more gives
            // 0 and returns with nothing sorted.
            var _t2 = c.V0; c.V0 = c.V0 < 128u ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(/* R3000 */ 2, 2, unchecked((ushort)128), c.V0, _t2); }
            if (c.V0 != 0u)
            {
                // Sprite 1 x = X − (t/8 + 6), where X is the halfword at sp+56; for example, t =
                // 32 gives X − 10.
                c.V0 = mem.ReadU16(/*s0 + 84*/ c.S0 + 84u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(/* R3000 */ 2, c.S0 + 84u, c.V0); }
                c.V1 = mem.ReadU16(/*sp + 56*/ c.SP + 56u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(/* R3000 */ 3, c.SP + 56u, c.V1); }
                // A logical shift by 3 is t/8; t is nonnegative here, so it matches a division.
                var _t3 = c.V0; c.V0 = c.V0 >> 3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(/* R3000 */ 2, 2, 3, c.V0, _t3); }
                var _t4 = c.V0; c.V0 = c.V0 + 6u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 2, 2, unchecked((short)6), c.V0, _t4); }
                // The subtraction wraps in uint and only the low 16 bits are stored, so the result
                // equals the signed 16-bit difference. For example, X = 5 and t = 32 store 0xFFFB,
                // which reads as −5.
                var _t25 = c.V1; var _t26 = c.V0; c.V1 = _t25 - _t26; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(/* R3000 */ 3, 3, 2, c.V1, _t25, _t26); }
                mem.WriteU16(/*sp + 20*/ c.SP + 20u, (ushort)c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(/* R3000 */ 3, c.SP + 20u, c.V1); }
                c.V0 = mem.ReadU16(/*s0 + 84*/ c.S0 + 84u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(/* R3000 */ 2, c.S0 + 84u, c.V0); }
                // The vertical term is (t − 16)². For t below 16 the uint difference wraps, and
                // the (int) casts in the multiply turn it back into a negative, so t = 0 squares
                // −16 to 256.
                var _t5 = c.V0; c.V0 = c.V0 - 16u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 2, 2, unchecked((short)(-16)), c.V0, _t5); }
                // Signed 64-bit product split into LO and HI as the R3000 mult does; only LO is
                // used afterwards.
                var _t53 = c.V0; var _t58 = c.V0; var _t54 = (long)(int)_t53 * (long)(int)_t58; c.LO = (uint)_t54; c.HI = (uint)(_t54 >> 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(/* R3000 */ 2, 2, c.HI, c.LO, _t53, _t58, true); }
                c.V0 = c.LO; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO); }
                // In the negative branch, +15 makes the arithmetic shift by 4 round toward zero,
                // giving signed division by 16. Nonnegative values are shifted directly.
                if ((int)c.V0 >= 0)
                {
                    // A0 points at the sprite block and is set in both branches, so the branches
                    // differ only in the rounding step.
                    var _t30 = 0u; _t30 = c.SP; c.A0 = c.SP + 16u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 4, 29, unchecked((short)16), c.A0, _t30); }
                }
                else
                {
                    var _t6 = 0u; _t6 = c.SP; c.A0 = c.SP + 16u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 4, 29, unchecked((short)16), c.A0, _t6); }
                    var _t31 = 0u; _t31 = c.V0; c.V0 = c.V0 + 15u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 2, 2, unchecked((short)15), c.V0, _t31); }
                }
                // GsSortFastSprite arguments: sprite block in A0, the table kept in S2 in A1, and
                // priority 16 in A2.
                c.A1 = c.S2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(/* R3000 */ 5, 18, c.S2); }
                c.A2 = 16u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
                var _t32 = c.V0; c.V0 = (uint)((int)c.V0 >> 4); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(/* R3000 */ 2, 2, 4, c.V0, _t32); }
                c.V1 = mem.ReadU16(/*sp + 60*/ c.SP + 60u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(/* R3000 */ 3, c.SP + 60u, c.V1); }
                // Sprite 1 y = Y + (t − 16)²/16 − 24, where Y is the halfword at sp+60; t = 32
                // gives Y + 16 − 24 = Y − 8.
                var _t7 = c.V0; c.V0 = c.V0 - 24u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 2, 2, unchecked((short)(-24)), c.V0, _t7); }
                // w and h are set to 16 just before every sort; this is the first place they are
                // written.
                mem.WriteU16(/*sp + 24*/ c.SP + 24u, (ushort)c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(/* R3000 */ 17, c.SP + 24u, c.S1); }
                mem.WriteU16(/*sp + 26*/ c.SP + 26u, (ushort)c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(/* R3000 */ 17, c.SP + 26u, c.S1); }
                var _t27 = c.V1; var _t28 = c.V0; c.V1 = _t27 + _t28; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(/* R3000 */ 3, 3, 2, c.V1, _t27, _t28); }
                mem.WriteU16(/*sp + 22*/ c.SP + 22u, (ushort)c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(/* R3000 */ 3, c.SP + 22u, c.V1); }
                c.RA = 2148545116u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                // First of four sorts of the same block. Only x, y, w and h change between calls,
                // so the fields set above are shared by all four sprites.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // Sprite 2 is the right-hand mirror: x = X + t/8 − 6, so t = 32 gives X − 2 while
                // sprite 1 sits at X − 10.
                c.V0 = mem.ReadU16(/*s0 + 84*/ c.S0 + 84u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(/* R3000 */ 2, c.S0 + 84u, c.V0); }
                c.V1 = mem.ReadU16(/*sp + 56*/ c.SP + 56u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(/* R3000 */ 3, c.SP + 56u, c.V1); }
                var _t24 = c.V0; c.V0 = c.V0 >> 3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(/* R3000 */ 2, 2, 3, c.V0, _t24); }
                // The sign flip from sprite 1 (t/8 added, 6 subtracted) makes the pair separate
                // horizontally by 2·(t/8).
                var _t29 = c.V0; c.V0 = c.V0 - 6u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 2, 2, unchecked((short)(-6)), c.V0, _t29); }
                var _t33 = c.V1; var _t34 = c.V0; c.V1 = _t33 + _t34; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(/* R3000 */ 3, 3, 2, c.V1, _t33, _t34); }
                mem.WriteU16(/*sp + 20*/ c.SP + 20u, (ushort)c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(/* R3000 */ 3, c.SP + 20u, c.V1); }
                // V1 keeps t for the extra t/8 added to y below, while V0 takes t − 16 for the
                // square.
                c.V1 = mem.ReadU16(/*s0 + 84*/ c.S0 + 84u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(/* R3000 */ 3, c.S0 + 84u, c.V1); }
                var _t35 = c.V1; c.V0 = c.V1 - 16u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 2, 3, unchecked((short)(-16)), c.V0, _t35); }
                var _t36 = c.V0; var _t59 = c.V0; var _t37 = (long)(int)_t36 * (long)(int)_t59; c.LO = (uint)_t37; c.HI = (uint)(_t37 >> 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(/* R3000 */ 2, 2, c.HI, c.LO, _t36, _t59, true); }
                // Y is loaded into V0 only after the product is in LO, and A3 takes the product so
                // V0 can be reused.
                c.V0 = mem.ReadU16(/*sp + 60*/ c.SP + 60u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(/* R3000 */ 2, c.SP + 60u, c.V0); }
                c.A3 = c.LO; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(7, c.A3, c.LO); }
                // Same round-toward-zero division by 16 as above, done on A3; T0 = Y − 24 is
                // computed in both branches.
                if ((int)c.A3 >= 0)
                {
                    var _t38 = 0u; _t38 = c.V0; c.T0 = c.V0 - 24u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 8, 2, unchecked((short)(-24)), c.T0, _t38); }
                }
                else
                {
                    var _t8 = 0u; _t8 = c.V0; c.T0 = c.V0 - 24u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 8, 2, unchecked((short)(-24)), c.T0, _t8); }
                    var _t39 = 0u; _t39 = c.A3; c.A3 = c.A3 + 15u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 7, 7, unchecked((short)15), c.A3, _t39); }
                }
                var _t40 = 0u; _t40 = c.SP; c.A0 = c.SP + 16u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 4, 29, unchecked((short)16), c.A0, _t40); }
                c.A1 = c.S2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(/* R3000 */ 5, 18, c.S2); }
                c.A2 = 16u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
                var _t41 = c.A3; c.V0 = (uint)((int)c.A3 >> 4); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(/* R3000 */ 2, 7, 4, c.V0, _t41); }
                // Sprite 2 y = Y − 24 + (t − 16)²/16 + t/8. With t = 32 this is Y − 24 + 16 + 4 =
                // Y − 4, lower than sprite 1 by t/8.
                var _t42 = c.T0; var _t43 = c.V0; c.V0 = _t42 + _t43; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(/* R3000 */ 2, 8, 2, c.V0, _t42, _t43); }
                // V1 still holds t from the read before the multiply, so no new memory read is
                // needed for t/8.
                var _t44 = c.V1; c.V1 = c.V1 >> 3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(/* R3000 */ 3, 3, 3, c.V1, _t44); }
                var _t45 = c.V0; var _t46 = c.V1; c.V0 = _t45 + _t46; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(/* R3000 */ 2, 2, 3, c.V0, _t45, _t46); }
                mem.WriteU16(/*sp + 22*/ c.SP + 22u, (ushort)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(/* R3000 */ 2, c.SP + 22u, c.V0); }
                mem.WriteU16(/*sp + 24*/ c.SP + 24u, (ushort)c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(/* R3000 */ 17, c.SP + 24u, c.S1); }
                mem.WriteU16(/*sp + 26*/ c.SP + 26u, (ushort)c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(/* R3000 */ 17, c.SP + 26u, c.S1); }
                c.RA = 2148545220u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                // Second sort. The block keeps sprite 2's coordinates until they are overwritten
                // for sprite 3.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // Sprites 3 and 4 repeat the first pair's x formulas, but use t² instead of (t −
                // 16)² and an offset of −8 instead of −24.
                c.V0 = mem.ReadU16(/*s0 + 84*/ c.S0 + 84u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(/* R3000 */ 2, c.S0 + 84u, c.V0); }
                c.V1 = mem.ReadU16(/*sp + 56*/ c.SP + 56u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(/* R3000 */ 3, c.SP + 56u, c.V1); }
                var _t60 = c.V0; c.V0 = c.V0 >> 3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(/* R3000 */ 2, 2, 3, c.V0, _t60); }
                var _t61 = c.V0; c.V0 = c.V0 + 6u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 2, 2, unchecked((short)6), c.V0, _t61); }
                var _t62 = c.V1; var _t63 = c.V0; c.V1 = _t62 - _t63; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(/* R3000 */ 3, 3, 2, c.V1, _t62, _t63); }
                mem.WriteU16(/*sp + 20*/ c.SP + 20u, (ushort)c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(/* R3000 */ 3, c.SP + 20u, c.V1); }
                c.V0 = mem.ReadU16(/*s0 + 84*/ c.S0 + 84u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(/* R3000 */ 2, c.S0 + 84u, c.V0); }
                // t² for sprite 3; at t = 32 this is 1024, so t²/16 = 64.
                var _t64 = c.V0; var _t65 = c.V0; var _t66 = (long)(int)_t64 * (long)(int)_t65; c.LO = (uint)_t66; c.HI = (uint)(_t66 >> 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(/* R3000 */ 2, 2, c.HI, c.LO, _t64, _t65, true); }
                c.V0 = c.LO; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO); }
                if ((int)c.V0 >= 0)
                {
                    var _t67 = 0u; _t67 = c.SP; c.A0 = c.SP + 16u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 4, 29, unchecked((short)16), c.A0, _t67); }
                }
                else
                {
                    var _t68 = 0u; _t68 = c.SP; c.A0 = c.SP + 16u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 4, 29, unchecked((short)16), c.A0, _t68); }
                    var _t69 = 0u; _t69 = c.V0; c.V0 = c.V0 + 15u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 2, 2, unchecked((short)15), c.V0, _t69); }
                }
                c.A1 = c.S2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(/* R3000 */ 5, 18, c.S2); }
                c.A2 = 16u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
                var _t70 = c.V0; c.V0 = (uint)((int)c.V0 >> 4); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(/* R3000 */ 2, 2, 4, c.V0, _t70); }
                c.V1 = mem.ReadU16(/*sp + 60*/ c.SP + 60u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(/* R3000 */ 3, c.SP + 60u, c.V1); }
                // Sprite 3 y = Y + t²/16 − 8, so t = 32 gives Y + 56. At t = 0 all four sprites
                // land on (X − 6, Y − 8), so they start stacked and separate as t rises.
                var _t71 = c.V0; c.V0 = c.V0 - 8u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 2, 2, unchecked((short)(-8)), c.V0, _t71); }
                mem.WriteU16(/*sp + 24*/ c.SP + 24u, (ushort)c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(/* R3000 */ 17, c.SP + 24u, c.S1); }
                mem.WriteU16(/*sp + 26*/ c.SP + 26u, (ushort)c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(/* R3000 */ 17, c.SP + 26u, c.S1); }
                var _t72 = c.V1; var _t73 = c.V0; c.V1 = _t72 + _t73; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(/* R3000 */ 3, 3, 2, c.V1, _t72, _t73); }
                mem.WriteU16(/*sp + 22*/ c.SP + 22u, (ushort)c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(/* R3000 */ 3, c.SP + 22u, c.V1); }
                c.RA = 2148545312u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // Sprite 4 x = X + t/8 − 6, the right-hand mirror of sprite 3.
                c.V0 = mem.ReadU16(/*s0 + 84*/ c.S0 + 84u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(/* R3000 */ 2, c.S0 + 84u, c.V0); }
                c.V1 = mem.ReadU16(/*sp + 56*/ c.SP + 56u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(/* R3000 */ 3, c.SP + 56u, c.V1); }
                // As with sprite 2, t/8 is added here instead of subtracted.
                var _t74 = c.V0; c.V0 = c.V0 >> 3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(/* R3000 */ 2, 2, 3, c.V0, _t74); }
                var _t75 = c.V0; c.V0 = c.V0 - 6u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 2, 2, unchecked((short)(-6)), c.V0, _t75); }
                var _t47 = c.V1; var _t48 = c.V0; c.V1 = _t47 + _t48; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(/* R3000 */ 3, 3, 2, c.V1, _t47, _t48); }
                mem.WriteU16(/*sp + 20*/ c.SP + 20u, (ushort)c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(/* R3000 */ 3, c.SP + 20u, c.V1); }
                // V1 = t is squared directly and also kept for the t/8 added to y. For t up to 127
                // the largest square is 16129, so HI stays 0.
                c.V1 = mem.ReadU16(/*s0 + 84*/ c.S0 + 84u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(/* R3000 */ 3, c.S0 + 84u, c.V1); }
                var _t76 = c.V1; var _t77 = c.V1; var _t49 = (long)(int)_t76 * (long)(int)_t77; c.LO = (uint)_t49; c.HI = (uint)(_t49 >> 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(/* R3000 */ 3, 3, c.HI, c.LO, _t76, _t77, true); }
                c.V0 = mem.ReadU16(/*sp + 60*/ c.SP + 60u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(/* R3000 */ 2, c.SP + 60u, c.V0); }
                c.A3 = c.LO; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(7, c.A3, c.LO); }
                if ((int)c.A3 >= 0)
                {
                    var _t9 = 0u; _t9 = c.V0; c.T0 = c.V0 - 8u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 8, 2, unchecked((short)(-8)), c.T0, _t9); }
                }
                else
                {
                    var _t10 = 0u; _t10 = c.V0; c.T0 = c.V0 - 8u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 8, 2, unchecked((short)(-8)), c.T0, _t10); }
                    var _t50 = 0u; _t50 = c.A3; c.A3 = c.A3 + 15u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 7, 7, unchecked((short)15), c.A3, _t50); }
                }
                var _t11 = 0u; _t11 = c.SP; c.A0 = c.SP + 16u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 4, 29, unchecked((short)16), c.A0, _t11); }
                c.A1 = c.S2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(/* R3000 */ 5, 18, c.S2); }
                c.A2 = 16u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
                var _t51 = c.A3; c.V0 = (uint)((int)c.A3 >> 4); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(/* R3000 */ 2, 7, 4, c.V0, _t51); }
                // Sprite 4 y = Y − 8 + t²/16 + t/8; t = 32 gives Y − 8 + 64 + 4 = Y + 60.
                var _t52 = c.T0; var _t78 = c.V0; c.V0 = _t52 + _t78; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(/* R3000 */ 2, 8, 2, c.V0, _t52, _t78); }
                var _t79 = c.V1; c.V1 = c.V1 >> 3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(/* R3000 */ 3, 3, 3, c.V1, _t79); }
                var _t55 = c.V0; var _t56 = c.V1; c.V0 = _t55 + _t56; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(/* R3000 */ 2, 2, 3, c.V0, _t55, _t56); }
                mem.WriteU16(/*sp + 22*/ c.SP + 22u, (ushort)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(/* R3000 */ 2, c.SP + 22u, c.V0); }
                mem.WriteU16(/*sp + 24*/ c.SP + 24u, (ushort)c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(/* R3000 */ 17, c.SP + 24u, c.S1); }
                mem.WriteU16(/*sp + 26*/ c.SP + 26u, (ushort)c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(/* R3000 */ 17, c.SP + 26u, c.S1); }
                c.RA = 2148545412u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                // Last sort. After it, the drawing path and both skip paths reach the same
                // epilogue.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
        }
        // Restores RA, S2, S1 and S0 from the slots written at entry. SP is released last because
        // these loads address the frame through it.
        c.RA = mem.ReadU32(/*sp + 76*/ c.SP + 76u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(/* R3000 */ 31, c.SP + 76u, c.RA); }
        c.S2 = mem.ReadU32(/*sp + 72*/ c.SP + 72u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(/* R3000 */ 18, c.SP + 72u, c.S2); }
        c.S1 = mem.ReadU32(/*sp + 68*/ c.SP + 68u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(/* R3000 */ 17, c.SP + 68u, c.S1); }
        c.S0 = mem.ReadU32(/*sp + 64*/ c.SP + 64u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(/* R3000 */ 16, c.SP + 64u, c.S0); }
        var _t57 = 0u; _t57 = c.SP; c.SP = c.SP + 80u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(/* R3000 */ 29, 29, unchecked((short)80), c.SP, _t57); }
    }
}
