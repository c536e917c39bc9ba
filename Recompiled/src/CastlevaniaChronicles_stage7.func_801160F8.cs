/*
 * Draws up to two flipped sprites for the record whose address arrives in A1, into the ordering
 * table whose address arrives in A0, always at priority 13. It saves S0–S3 and RA in a 96-byte
 * stack frame, copies an 8-byte table to SP+56, and passes the record to func_80027134; a result
 * of -1 ends the call with nothing drawn. Otherwise func_80028638 gets the record's words at +88
 * and +92 plus the addresses SP+64 and SP+68, and those two stack words then serve as the base
 * position. One sprite record at SP+16 gets its shared fields once, and the byte at record+10 (k
 * below) picks the layout: k 0–5 draws two sprites, 6–8 and 9–12 draw one each, and 13 or more
 * draws none. While Pgxp.CpuTracking is set, most register and memory steps are also reported to
 * the Pgxp tracker.
 */
using RecompOne.Runtime.Context;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Arguments and results travel in c's registers as in the MIPS calling convention. A0
        /// holds the ordering table pointer and A1 the record pointer. Both are copied into S3 and
        /// S2, because A0–A3 are reloaded for every call below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801160F8(CpuContext c, IMemory m) { 
        // The cast has no check, so any other IMemory implementation throws InvalidCastException
        // here.
        var ms = (PSMemory)m;
        // Frame layout: SP+16 to SP+51 is the sprite record given to GsSortFlipSprite, SP+56 to
        // SP+63 the table copy, SP+64 and SP+68 the two base words, and SP+72 to SP+88 the saved
        // S0–S3 and RA.
        uint _p, _q; _p = c.SP; c.SP = c.SP - 96; if (Pgxp.Pgxp.CpuTracking) { Addi(29, 29, (short)(-96), c.SP, _p); }
        // Callee-saved registers are stored before use so that the epilogue can hand them back
        // unchanged to the caller.
        ms.WriteU32((uint)(c.SP + 84), c.S3); if (Pgxp.Pgxp.CpuTracking) { Sw(19, (uint)(c.SP + 84), c.S3); }
        c.S3 = c.A0; if (Pgxp.Pgxp.CpuTracking) { Move(19, 4, c.S3); }
        ms.WriteU32((uint)(c.SP + 80), c.S2); if (Pgxp.Pgxp.CpuTracking) { Sw(18, (uint)(c.SP + 80), c.S2); }
        c.S2 = c.A1; if (Pgxp.Pgxp.CpuTracking) { Move(18, 5, c.S2); }
        // This is only the upper half of the table address; adding 6104 below completes it in T4.
        c.V0 = 2148532224U; if (Pgxp.Pgxp.CpuTracking) { Lui(2, c.V0);};
        ms.WriteU32((uint)(c.SP + 88), c.RA); if (Pgxp.Pgxp.CpuTracking) { Sw(31, (uint)(c.SP + 88), c.RA); }
        ms.WriteU32((uint)(c.SP + 76), c.S1); if (Pgxp.Pgxp.CpuTracking) { Sw(17, (uint)(c.SP + 76), c.S1); }
        ms.WriteU32((uint)(c.SP + 72), c.S0); if (Pgxp.Pgxp.CpuTracking) { Sw(16, (uint)(c.SP + 72), c.S0); }
        _p = c.V0;
        c.T4 = (uint)(c.V0 + 6104); if (Pgxp.Pgxp.CpuTracking) { Addi(12, 2, (short)6104, c.T4, _p); }
        // Each Left/Right pair emulates an unaligned word load, so the 8 bytes are read correctly
        // whatever their alignment: T1 gets bytes 0–3 and T2 gets bytes 4–7. The tracker is only
        // told to invalidate the register, because no single traced value describes a merged load.
        c.T1 = ms.ReadWordLeft((uint)(c.T1), (uint)(c.T4 + 3)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(9); }
        c.T1 = ms.ReadWordRight((uint)(c.T1), (uint)(c.T4)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(9); }
        c.T2 = ms.ReadWordLeft((uint)(c.T2), (uint)(c.T4 + 7)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(10); }
        c.T2 = ms.ReadWordRight((uint)(c.T2), (uint)(c.T4 + 4)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(10); }
        // The unaligned stores place the same 8 bytes at SP+56. The k 9–12 layout later indexes
        // this copy as byte pairs at SP+56 + 2*(k-9).
        ms.WriteWordLeft((uint)(c.SP + 59), c.T1); if (Pgxp.Pgxp.CpuTracking) { InvalidateMem((uint)(c.SP + 59), c.T1); }
        ms.WriteWordRight((uint)(c.SP + 56), c.T1); if (Pgxp.Pgxp.CpuTracking) { InvalidateMem((uint)(c.SP + 56), c.T1); }
        ms.WriteWordLeft((uint)(c.SP + 63), c.T2); if (Pgxp.Pgxp.CpuTracking) { InvalidateMem((uint)(c.SP + 63), c.T2); }
        ms.WriteWordRight((uint)(c.SP + 60), c.T2); if (Pgxp.Pgxp.CpuTracking) { InvalidateMem((uint)(c.SP + 60), c.T2); }
        // func_80027134 receives the record pointer. Its V0 result is compared against -1
        // (4294967295) to decide whether anything is drawn.
        c.A0 = c.S2; if (Pgxp.Pgxp.CpuTracking) { Move(4, 18, c.A0); }
        c.RA = 2148622664U; if (Pgxp.Pgxp.CpuTracking) { Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80027134(c, m);
        c.V1 = 4294967295U; if (Pgxp.Pgxp.CpuTracking) { Const(3, c.V1); }
        if (c.V0 == c.V1)
        {
        // On -1 no sprite is built. Control goes straight to the register restore at the end.
        _p = c.SP;
        c.A2 = (uint)(c.SP + 64); if (Pgxp.Pgxp.CpuTracking) { Addi(6, 29, (short)64, c.A2, _p); }
        }
        else
        {
        _p = c.SP;
        c.A2 = (uint)(c.SP + 64); if (Pgxp.Pgxp.CpuTracking) { Addi(6, 29, (short)64, c.A2, _p); }
        // A0 and A1 are the record's words at +88 and +92. A2 and A3 point at SP+64 and SP+68, and
        // the words at those addresses are read back after the call as the base position.
        c.A0 = ms.ReadU32((uint)(c.S2 + 88)); if (Pgxp.Pgxp.CpuTracking) { Lw(4, (uint)(c.S2 + 88), c.A0); }
        c.A1 = ms.ReadU32((uint)(c.S2 + 92)); if (Pgxp.Pgxp.CpuTracking) { Lw(5, (uint)(c.S2 + 92), c.A1); }
        _p = c.SP;
        c.A3 = (uint)(c.SP + 68); if (Pgxp.Pgxp.CpuTracking) { Addi(7, 29, (short)68, c.A3, _p); }
        c.RA = 2148622692U; if (Pgxp.Pgxp.CpuTracking) { Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80028638(c, m);
        // The word at SP+68 is lowered by 8 before any layout reads it, so every vertical value
        // below is relative to base-8 (for example, 100 becomes 92).
        c.V0 = ms.ReadU32((uint)(c.SP + 68)); if (Pgxp.Pgxp.CpuTracking) { Lw(2, (uint)(c.SP + 68), c.V0); }
        _p = c.V0;
        c.V0 = (uint)(c.V0 - 8); if (Pgxp.Pgxp.CpuTracking) { Addi(2, 2, (short)(-8), c.V0, _p); }
        ms.WriteU32((uint)(c.SP + 68), c.V0); if (Pgxp.Pgxp.CpuTracking) { Sw(2, (uint)(c.SP + 68), c.V0); }
        c.V1 = ms.ReadU8((uint)(c.S2 + 6)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(3); }
        // These shared fields are set once: SP+28=25, SP+32=48, SP+34=489, SP+40 and SP+42 zero,
        // and SP+44 and SP+46 both 4096. Later code rewrites only SP+20, 22, 24, 26, 30 and 31, so
        // these values, and the word at SP+16, carry over to every sprite drawn in this call.
        c.V0 = 25U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        ms.WriteU16((uint)(c.SP + 28), (ushort)c.V0); if (Pgxp.Pgxp.CpuTracking) { Sh(2, (uint)(c.SP + 28), c.V0); }
        c.V0 = 48U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        ms.WriteU16((uint)(c.SP + 32), (ushort)c.V0); if (Pgxp.Pgxp.CpuTracking) { Sh(2, (uint)(c.SP + 32), c.V0); }
        c.V0 = 489U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        ms.WriteU16((uint)(c.SP + 34), (ushort)c.V0); if (Pgxp.Pgxp.CpuTracking) { Sh(2, (uint)(c.SP + 34), c.V0); }
        c.V0 = 4096U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        ms.WriteU16((uint)(c.SP + 42), (ushort)(0)); if (Pgxp.Pgxp.CpuTracking) { Sh(0, (uint)(c.SP + 42), 0); }
        ms.WriteU16((uint)(c.SP + 40), (ushort)(0)); if (Pgxp.Pgxp.CpuTracking) { Sh(0, (uint)(c.SP + 40), 0); }
        ms.WriteU16((uint)(c.SP + 46), (ushort)c.V0); if (Pgxp.Pgxp.CpuTracking) { Sh(2, (uint)(c.SP + 46), c.V0); }
        ms.WriteU16((uint)(c.SP + 44), (ushort)c.V0); if (Pgxp.Pgxp.CpuTracking) { Sh(2, (uint)(c.SP + 44), c.V0); }
        _p = c.V1;
        // The word at SP+16 is the byte at record+6 shifted into bit 23 and up, with bit 6 set.
        // For example, a byte of 1 gives 8388608|64 = 8388672.
        c.V1 = (uint)(c.V1 << 23); if (Pgxp.Pgxp.CpuTracking) { Sll(3, 3, 23, c.V1, _p); }
        _p = c.V1;
        c.V1 = (uint)(c.V1 | 64); if (Pgxp.Pgxp.CpuTracking) { Ori(3, 3, 64, c.V1, _p); }
        ms.WriteU32((uint)(c.SP + 16), c.V1); if (Pgxp.Pgxp.CpuTracking) { Sw(3, (uint)(c.SP + 16), c.V1); }
        // k is the byte at record+10. The unsigned compare sends k below 6 to the final else
        // branch, and everything else into the range checks here.
        c.V1 = ms.ReadU8((uint)(c.S2 + 10)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(3); }
        _p = c.V1;
        c.A0 = (uint)(c.V1 & 255); if (Pgxp.Pgxp.CpuTracking) { Andi(4, 3, 255, c.A0, _p); }
        c.V0 = (uint)(c.A0 < 6 ? 1 : 0); if (Pgxp.Pgxp.CpuTracking) { Sltiu(2, 4, (ushort)6, c.V0, (uint)c.A0); }
        if (c.V0 == 0) {
        _p = c.V1;
        // Subtracting 6 and masking to 8 bits, then testing below 3, selects k in 6–8. Subtracting
        // 9 and testing below 4 further down selects k in 9–12.
        c.V0 = (uint)(c.V1 - 6); if (Pgxp.Pgxp.CpuTracking) { Addi(2, 3, (short)(-6), c.V0, _p); }
        _p = c.V0;
        c.V0 = (uint)(c.V0 & 255); if (Pgxp.Pgxp.CpuTracking) { Andi(2, 2, (ushort)255, c.V0, _p); }
        _p = c.V0;
        c.V0 = (uint)(c.V0 < 3 ? 1 : 0); if (Pgxp.Pgxp.CpuTracking) { Sltiu(2, 2, (ushort)3, c.V0, _p); }
        if (c.V0 == 0) {
        c.V0 = 4294967184U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        _p = c.V1;
        c.V0 = (uint)(c.V1 - 9); if (Pgxp.Pgxp.CpuTracking) { Addi(2, 3, (short)(-9), c.V0, _p); }
        _p = c.V0;
        c.V0 = (uint)(c.V0 & 255); if (Pgxp.Pgxp.CpuTracking) { Andi(2, 2, (ushort)255, c.V0, _p); }
        _p = c.V0;
        c.V0 = (uint)(c.V0 < 4 ? 1 : 0); if (Pgxp.Pgxp.CpuTracking) { Sltiu(2, 2, (ushort)4, c.V0, _p); }
        if (c.V0 == 0) {
        // k of 13 or more reaches here, and nothing is drawn before the restore.
        c.V0 = 9U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        } else {
        c.V0 = 9U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        // Only k equal to 9 looks further at the byte at record+6.
        if (c.A0 != c.V0) {
        _p = c.SP;
        c.A0 = (uint)(c.SP + 16); if (Pgxp.Pgxp.CpuTracking) { Addi(4, 29, (short)16, c.A0, _p); }
        c.A1 = c.S3; if (Pgxp.Pgxp.CpuTracking) { Move(5, 19, c.A1); }
        } else {
        _p = c.SP;
        c.A0 = (uint)(c.SP + 16); if (Pgxp.Pgxp.CpuTracking) { Addi(4, 29, (short)16, c.A0, _p); }
        c.V1 = ms.ReadU8((uint)(c.S2 + 6)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(3); }
        c.V0 = 1U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        if (c.V1 != c.V0) {
        c.A1 = c.S3; if (Pgxp.Pgxp.CpuTracking) { Move(5, 19, c.A1); }
        } else {
        c.A1 = c.S3; if (Pgxp.Pgxp.CpuTracking) { Move(5, 19, c.A1); }
        // When k is 9 and the byte at record+6 is 1, the word at SP+64 is lowered by 8 before it
        // is copied into SP+20 (for example, 40 becomes 32).
        c.V0 = ms.ReadU32((uint)(c.SP + 64)); if (Pgxp.Pgxp.CpuTracking) { Lw(2, (uint)(c.SP + 64), c.V0); }
        _p = c.V0;
        c.V0 = (uint)(c.V0 - 8); if (Pgxp.Pgxp.CpuTracking) { Addi(2, 2, (short)(-8), c.V0, _p); }
        ms.WriteU32((uint)(c.SP + 64), c.V0); if (Pgxp.Pgxp.CpuTracking) { Sw(2, (uint)(c.SP + 64), c.V0); }
        _p = c.SP;
        c.A0 = (uint)(c.SP + 16); if (Pgxp.Pgxp.CpuTracking) { Addi(4, 29, (short)16, c.A0, _p); }
        c.A1 = c.S3; if (Pgxp.Pgxp.CpuTracking) { Move(5, 19, c.A1); }
        }
        }
        _p = c.SP;
        // A3 points at the table copy. The pair for k starts at SP+56 + 2*(k-9); for example, k=11
        // gives SP+60.
        c.A3 = (uint)(c.SP + 56); if (Pgxp.Pgxp.CpuTracking) { Addi(7, 29, (short)56, c.A3, _p); }
        c.V0 = ms.ReadU8((uint)(c.S2 + 10)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(2); }
        c.A2 = ms.ReadU16((uint)(c.SP + 64)); if (Pgxp.Pgxp.CpuTracking) { Lh(6, (uint)(c.SP + 64), c.A2); }
        c.V1 = ms.ReadU16((uint)(c.SP + 68)); if (Pgxp.Pgxp.CpuTracking) { Lh(3, (uint)(c.SP + 68), c.V1); }
        _p = c.V0;
        c.V0 = (uint)(c.V0 - 9); if (Pgxp.Pgxp.CpuTracking) { Addi(2, 2, (short)(-9), c.V0, _p); }
        _p = c.V0;
        c.V0 = (uint)(c.V0 << 1); if (Pgxp.Pgxp.CpuTracking) { Sll(2, 2, 1, c.V0, _p); }
        _p = c.A3;
        _q = c.V0;
        c.V0 = (uint)(_p + _q); if (Pgxp.Pgxp.CpuTracking) { Add(2, 7, 2, c.V0, _p, _q); }
        // The first byte of the pair goes to SP+30. SP+31 is fixed at 176, SP+20 takes the low
        // half of SP+64, and SP+22 takes the low half of SP+68 minus 16.
        c.T0 = ms.ReadU8((uint)(c.V0)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(8); }
        c.V0 = 176U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        _p = c.V1;
        c.V1 = (uint)(c.V1 - 16); if (Pgxp.Pgxp.CpuTracking) { Addi(3, 3, (short)(-16), c.V1, _p); }
        ms.WriteU8((uint)(c.SP + 31), (byte)(c.V0)); if (Pgxp.Pgxp.CpuTracking) { InvalidateMem((uint)(c.SP + 31), c.V0); }
        ms.WriteU16((uint)(c.SP + 20), (ushort)c.A2); if (Pgxp.Pgxp.CpuTracking) { Sh(6, (uint)(c.SP + 20), c.A2); }
        ms.WriteU16((uint)(c.SP + 22), (ushort)c.V1); if (Pgxp.Pgxp.CpuTracking) { Sh(3, (uint)(c.SP + 22), c.V1); }
        ms.WriteU8((uint)(c.SP + 30), (byte)(c.T0)); if (Pgxp.Pgxp.CpuTracking) { InvalidateMem((uint)(c.SP + 30), c.T0); }
        c.V0 = ms.ReadU8((uint)(c.S2 + 10)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(2); }
        c.A2 = 13U; if (Pgxp.Pgxp.CpuTracking) { Const(6, c.A2); }
        _p = c.V0;
        c.V0 = (uint)(c.V0 - 9); if (Pgxp.Pgxp.CpuTracking) { Addi(2, 2, (short)(-9), c.V0, _p); }
        _p = c.V0;
        c.V0 = (uint)(c.V0 << 1); if (Pgxp.Pgxp.CpuTracking) { Sll(2, 2, 1, c.V0, _p); }
        _p = c.A3;
        _q = c.V0;
        c.A3 = (uint)(_p + _q); if (Pgxp.Pgxp.CpuTracking) { Add(7, 7, 2, c.A3, _p, _q); }
        // The address is computed again from a fresh read of record+10, because V0 was reused in
        // between. The pair's second byte goes to SP+24, and SP+26 is fixed at 48.
        c.V1 = ms.ReadU8((uint)(c.A3 + 1)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(3); }
        c.V0 = 48U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        ms.WriteU16((uint)(c.SP + 26), (ushort)c.V0); if (Pgxp.Pgxp.CpuTracking) { Sh(2, (uint)(c.SP + 26), c.V0); }
        ms.WriteU16((uint)(c.SP + 24), (ushort)c.V1); if (Pgxp.Pgxp.CpuTracking) { Sh(3, (uint)(c.SP + 24), c.V1); }
        c.RA = 2148623456U; if (Pgxp.Pgxp.CpuTracking) { Const(31, c.RA); }
        // The call is GsSortFlipSprite(SP+16, ordering table from S3, 13).
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        }
        } else {
        // For k 6–8, SP+30 is the low byte of -112 - 32*(k-6). Traced: k=6 gives 144, k=7 gives
        // 112, k=8 gives 80.
        c.V0 = 4294967184U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        _p = c.SP;
        c.A0 = (uint)(c.SP + 16); if (Pgxp.Pgxp.CpuTracking) { Addi(4, 29, (short)16, c.A0, _p); }
        c.V1 = ms.ReadU8((uint)(c.S2 + 10)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(3); }
        c.A1 = c.S3; if (Pgxp.Pgxp.CpuTracking) { Move(5, 19, c.A1); }
        _p = c.V1;
        c.V1 = (uint)(c.V1 - 6); if (Pgxp.Pgxp.CpuTracking) { Addi(3, 3, (short)(-6), c.V1, _p); }
        _p = c.V1;
        c.V1 = (uint)(c.V1 << 5); if (Pgxp.Pgxp.CpuTracking) { Sll(3, 3, 5, c.V1, _p); }
        _p = c.V0;
        _q = c.V1;
        c.V0 = (uint)(_p - _q); if (Pgxp.Pgxp.CpuTracking) { Sub(2, 2, 3, c.V0, _p, _q); }
        ms.WriteU8((uint)(c.SP + 30), (byte)(c.V0)); if (Pgxp.Pgxp.CpuTracking) { InvalidateMem((uint)(c.SP + 30), c.V0); }
        c.V1 = ms.ReadU8((uint)(c.S2 + 10)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(3); }
        c.V0 = ms.ReadU16((uint)(c.SP + 64)); if (Pgxp.Pgxp.CpuTracking) { Lh(2, (uint)(c.SP + 64), c.V0); }
        _p = c.V1;
        c.V1 = (uint)(c.V1 - 6); if (Pgxp.Pgxp.CpuTracking) { Addi(3, 3, (short)(-6), c.V1, _p); }
        _p = c.V1;
        c.V1 = (uint)(c.V1 << 3); if (Pgxp.Pgxp.CpuTracking) { Sll(3, 3, 3, c.V1, _p); }
        ms.WriteU16((uint)(c.SP + 20), (ushort)c.V0); if (Pgxp.Pgxp.CpuTracking) { Sh(2, (uint)(c.SP + 20), c.V0); }
        // SP+31 is the low byte of -32 - 8*(k-6). Traced: k=6 gives 224, k=7 gives 216, k=8 gives
        // 208. SP+20 has just taken the SP+64 base unchanged.
        c.V0 = 4294967264U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        _p = c.V0;
        _q = c.V1;
        c.V0 = (uint)(_p - _q); if (Pgxp.Pgxp.CpuTracking) { Sub(2, 2, 3, c.V0, _p, _q); }
        ms.WriteU8((uint)(c.SP + 31), (byte)(c.V0)); if (Pgxp.Pgxp.CpuTracking) { InvalidateMem((uint)(c.SP + 31), c.V0); }
        c.V1 = ms.ReadU8((uint)(c.S2 + 10)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(3); }
        c.V0 = 24U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        ms.WriteU16((uint)(c.SP + 24), (ushort)c.V0); if (Pgxp.Pgxp.CpuTracking) { Sh(2, (uint)(c.SP + 24), c.V0); }
        // SP+22 is the SP+68 base minus (8k-56): k=6 gives base+8, k=7 gives base, k=8 gives
        // base-8. SP+24 is fixed at 24.
        c.V0 = ms.ReadU16((uint)(c.SP + 68)); if (Pgxp.Pgxp.CpuTracking) { Lh(2, (uint)(c.SP + 68), c.V0); }
        _p = c.V1;
        c.V1 = (uint)(c.V1 << 3); if (Pgxp.Pgxp.CpuTracking) { Sll(3, 3, 3, c.V1, _p); }
        _p = c.V1;
        c.V1 = (uint)(c.V1 - 56); if (Pgxp.Pgxp.CpuTracking) { Addi(3, 3, (short)(-56), c.V1, _p); }
        _p = c.V0;
        _q = c.V1;
        c.V0 = (uint)(_p - _q); if (Pgxp.Pgxp.CpuTracking) { Sub(2, 2, 3, c.V0, _p, _q); }
        ms.WriteU16((uint)(c.SP + 22), (ushort)c.V0); if (Pgxp.Pgxp.CpuTracking) { Sh(2, (uint)(c.SP + 22), c.V0); }
        c.V0 = ms.ReadU8((uint)(c.S2 + 10)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(2); }
        c.A2 = 13U; if (Pgxp.Pgxp.CpuTracking) { Const(6, c.A2); }
        _p = c.V0;
        // SP+26 is 8k-24 (24, 32 or 40). Combined with the values above, SP+22 plus SP+26 stays at
        // base+32, and SP+31 plus SP+26 stays at 248, for every k in 6–8.
        c.V0 = (uint)(c.V0 << 3); if (Pgxp.Pgxp.CpuTracking) { Sll(2, 2, 3, c.V0, _p); }
        _p = c.V0;
        c.V0 = (uint)(c.V0 - 24); if (Pgxp.Pgxp.CpuTracking) { Addi(2, 2, (short)(-24), c.V0, _p); }
        ms.WriteU16((uint)(c.SP + 26), (ushort)c.V0); if (Pgxp.Pgxp.CpuTracking) { Sh(2, (uint)(c.SP + 26), c.V0); }
        c.RA = 2148623456U; if (Pgxp.Pgxp.CpuTracking) { Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        }
        } else {
        _p = c.V1;
        c.V0 = (uint)(c.V1 - 6); if (Pgxp.Pgxp.CpuTracking) { Addi(2, 3, (short)(-6), c.V0, _p); }
        // For k 0–5, A0 becomes a horizontal offset. When the byte at record+6 is nonzero it is
        // 16-k (16 down to 11); when that byte is zero it is k-12 (-12 up to -7).
        c.V0 = ms.ReadU8((uint)(c.S2 + 6)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(2); }
        if (c.V0 != 0) {
        c.V0 = 16U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        c.V1 = ms.ReadU8((uint)(c.S2 + 10)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(3); }
        _p = c.V0;
        _q = c.V1;
        c.A0 = (uint)(_p - _q); if (Pgxp.Pgxp.CpuTracking) { Sub(4, 2, 3, c.A0, _p, _q); }
        }
        else
        {
        c.V0 = 16U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        _p = c.V1;
        c.V0 = (uint)(c.V1 & 255); if (Pgxp.Pgxp.CpuTracking) { Andi(2, 3, (ushort)255, c.V0, _p); }
        _p = c.V0;
        c.A0 = (uint)(c.V0 - 12); if (Pgxp.Pgxp.CpuTracking) { Addi(4, 2, (short)(-12), c.A0, _p); }
        }
        // The offset is adjusted only when the byte at record+5 is 1. On every path V0 ends as 64,
        // which is stored into SP+30.
        c.V1 = ms.ReadU8((uint)(c.S2 + 5)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(3); }
        c.V0 = 1U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        if (c.V1 != c.V0) {
        c.V0 = 64U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        } else {
        c.V0 = 64U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        c.V1 = ms.ReadU32((uint)(c.S2 + 172)); if (Pgxp.Pgxp.CpuTracking) { Lw(3, (uint)(c.S2 + 172), c.V1); }
        if ((int)c.V1 >= 0) {
        c.V0 = c.V1; if (Pgxp.Pgxp.CpuTracking) { Move(2, 3, c.V0); }
        } else {
        c.V0 = c.V1; if (Pgxp.Pgxp.CpuTracking) { Move(2, 3, c.V0); }
        _p = c.V1;
        // Adding 3 before the arithmetic shift makes negative words divide by 4 rounding toward
        // zero. For example, -5 gives -2>>2 = -1, where a plain shift would give -2.
        c.V0 = (uint)(c.V1 + 3); if (Pgxp.Pgxp.CpuTracking) { Addi(2, 3, (short)3, c.V0, _p); }
        }
        _p = c.V0;
        c.V0 = (uint)((int)c.V0 >> 2); if (Pgxp.Pgxp.CpuTracking) { Sra(2, 2, 2, c.V0, _p); }
        _p = c.V0;
        // The offset moves by 2 only when the quotient is even and the word at record+172 is
        // nonzero. Traced: 8 gives 2, so it moves; 4 gives 1, so it does not; 0 is excluded by the
        // nonzero test.
        c.V0 = (uint)(c.V0 & 1); if (Pgxp.Pgxp.CpuTracking) { Andi(2, 2, (ushort)1, c.V0, _p); }
        if (c.V0 != 0) {
        c.V0 = 64U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        } else {
        c.V0 = 64U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        if (c.V1 != 0) {
        c.V0 = ms.ReadU8((uint)(c.S2 + 6)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(2); }
        if (c.V0 == 0) {
        _p = c.A0;
        // The step is +2 when the byte at record+6 is zero and -2 otherwise, so the offset moves
        // toward zero on both sides.
        c.A0 = (uint)(c.A0 + 2); if (Pgxp.Pgxp.CpuTracking) { Addi(4, 4, (short)2, c.A0, _p); }
        } else {
        _p = c.A0;
        c.A0 = (uint)(c.A0 - 2); if (Pgxp.Pgxp.CpuTracking) { Addi(4, 4, (short)(-2), c.A0, _p); }
        }
        c.V0 = 64U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        }
        }
        }
        ms.WriteU8((uint)(c.SP + 30), (byte)(c.V0)); if (Pgxp.Pgxp.CpuTracking) { InvalidateMem((uint)(c.SP + 30), c.V0); }
        c.V1 = ms.ReadU8((uint)(c.S2 + 10)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(3); }
        // S0 becomes 2863267840|43691. Multiplying k by it unsigned and taking HI>>1 gives k/3
        // without a divide; for example, k=5 gives HI=3, and 3>>1 = 1.
        c.S0 = 2863267840U; if (Pgxp.Pgxp.CpuTracking) { Lui(16, c.S0);};
        _p = c.S0;
        c.S0 = (uint)(c.S0 | 43691); if (Pgxp.Pgxp.CpuTracking) { Ori(16, 16, 43691, c.S0, _p); }
        ulong m8 = (ulong)((uint)c.V1) * (ulong)((uint)c.S0);
        c.LO = (uint)m8;
        c.HI = (uint)(m8 >> 32);
        if (Pgxp.Pgxp.CpuTracking) { Mult(3, 16, c.HI, c.LO, (uint)c.V1, (uint)c.S0, false);}
        // SP+20 is the low half of SP+64 plus the signed offset in A0.
        c.V0 = ms.ReadU16((uint)(c.SP + 64)); if (Pgxp.Pgxp.CpuTracking) { Lh(2, (uint)(c.SP + 64), c.V0); }
        _p = c.V0;
        _q = c.A0;
        c.V0 = (uint)(_p + _q); if (Pgxp.Pgxp.CpuTracking) { Add(2, 2, 4, c.V0, _p, _q); }
        ms.WriteU16((uint)(c.SP + 20), (ushort)c.V0); if (Pgxp.Pgxp.CpuTracking) { Sh(2, (uint)(c.SP + 20), c.V0); }
        c.T1 = c.HI; if (Pgxp.Pgxp.CpuTracking) { Mfhi(9, c.T1, c.HI);}
        _p = c.T1;
        // The remainder k - 3*(k/3) is scaled by 16, then 48 is subtracted. SP+31 thus gets 208,
        // 224 or 240 for k mod 3 of 0, 1 or 2.
        c.A0 = (uint)(c.T1 >> 1); if (Pgxp.Pgxp.CpuTracking) { Srl(4, 9, 1, c.A0, _p); }
        _p = c.A0;
        c.V0 = (uint)(c.A0 << 1); if (Pgxp.Pgxp.CpuTracking) { Sll(2, 4, 1, c.V0, _p); }
        _p = c.V0;
        _q = c.A0;
        c.V0 = (uint)(_p + _q); if (Pgxp.Pgxp.CpuTracking) { Add(2, 2, 4, c.V0, _p, _q); }
        _p = c.V1;
        _q = c.V0;
        c.V1 = (uint)(_p - _q); if (Pgxp.Pgxp.CpuTracking) { Sub(3, 3, 2, c.V1, _p, _q); }
        _p = c.V1;
        c.V1 = (uint)(c.V1 & 255); if (Pgxp.Pgxp.CpuTracking) { Andi(3, 3, (ushort)255, c.V1, _p); }
        _p = c.V1;
        c.V1 = (uint)(c.V1 << 4); if (Pgxp.Pgxp.CpuTracking) { Sll(3, 3, 4, c.V1, _p); }
        _p = c.V1;
        c.V1 = (uint)(c.V1 - 48); if (Pgxp.Pgxp.CpuTracking) { Addi(3, 3, (short)(-48), c.V1, _p); }
        ms.WriteU8((uint)(c.SP + 31), (byte)(c.V1)); if (Pgxp.Pgxp.CpuTracking) { InvalidateMem((uint)(c.SP + 31), c.V1); }
        c.V0 = ms.ReadU8((uint)(c.S2 + 10)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(2); }
        // The same product is formed again because HI was read into T1 and the next steps need its
        // other scaling.
        ulong m170 = (ulong)((uint)c.V0) * (ulong)((uint)c.S0);
        c.LO = (uint)m170;
        c.HI = (uint)(m170 >> 32);
        if (Pgxp.Pgxp.CpuTracking) { Mult(2, 16, c.HI, c.LO, (uint)c.V0, (uint)c.S0, false);}
        c.A1 = c.S3; if (Pgxp.Pgxp.CpuTracking) { Move(5, 19, c.A1); }
        c.A2 = 13U; if (Pgxp.Pgxp.CpuTracking) { Const(6, c.A2); }
        // 16 is held in S1 because it is used again after the first GsSortFlipSprite call, for the
        // second sprite's SP+26. S1 was saved in the prologue, so its caller's value is restored
        // at the end.
        c.S1 = 16U; if (Pgxp.Pgxp.CpuTracking) { Const(17, c.S1); }
        c.V1 = ms.ReadU16((uint)(c.SP + 68)); if (Pgxp.Pgxp.CpuTracking) { Lh(3, (uint)(c.SP + 68), c.V1); }
        _p = c.SP;
        c.A0 = (uint)(c.SP + 16); if (Pgxp.Pgxp.CpuTracking) { Addi(4, 29, (short)16, c.A0, _p); }
        ms.WriteU16((uint)(c.SP + 24), (ushort)c.S1); if (Pgxp.Pgxp.CpuTracking) { Sh(17, (uint)(c.SP + 24), c.S1); }
        c.V0 = 15U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        ms.WriteU16((uint)(c.SP + 26), (ushort)c.V0); if (Pgxp.Pgxp.CpuTracking) { Sh(2, (uint)(c.SP + 26), c.V0); }
        c.T1 = c.HI; if (Pgxp.Pgxp.CpuTracking) { Mfhi(9, c.T1, c.HI);}
        _p = c.T1;
        // (HI<<2)&2040 equals 8*(k/3). For k 0–5, HI is 0,0,1,2,2,3, which gives 0,0,0,8,8,8.
        // SP+22 is then the SP+68 base plus 21 for k 0–2, or plus 13 for k 3–5.
        c.V0 = (uint)(c.T1 << 2); if (Pgxp.Pgxp.CpuTracking) { Sll(2, 9, 2, c.V0, _p); }
        _p = c.V0;
        c.V0 = (uint)(c.V0 & 2040); if (Pgxp.Pgxp.CpuTracking) { Andi(2, 2, (ushort)2040, c.V0, _p); }
        _p = c.V0;
        c.V0 = (uint)(c.V0 - 21); if (Pgxp.Pgxp.CpuTracking) { Addi(2, 2, (short)(-21), c.V0, _p); }
        _p = c.V1;
        _q = c.V0;
        c.V1 = (uint)(_p - _q); if (Pgxp.Pgxp.CpuTracking) { Sub(3, 3, 2, c.V1, _p, _q); }
        ms.WriteU16((uint)(c.SP + 22), (ushort)c.V1); if (Pgxp.Pgxp.CpuTracking) { Sh(3, (uint)(c.SP + 22), c.V1); }
        c.RA = 2148623068U; if (Pgxp.Pgxp.CpuTracking) { Const(31, c.RA); }
        // The first of two sprites uses SP+24=16 and SP+26=15.
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        _p = c.SP;
        // The second sprite reuses the same record, so any field not rewritten here keeps its
        // first-sprite value. SP+20 is the SP+64 base without the offset, and SP+22 is the SP+68
        // base plus 16.
        c.A0 = (uint)(c.SP + 16); if (Pgxp.Pgxp.CpuTracking) { Addi(4, 29, (short)16, c.A0, _p); }
        c.A1 = c.S3; if (Pgxp.Pgxp.CpuTracking) { Move(5, 19, c.A1); }
        c.V0 = ms.ReadU8((uint)(c.S2 + 10)); if (Pgxp.Pgxp.CpuTracking) { Invalidate(2); }
        c.A3 = ms.ReadU16((uint)(c.SP + 64)); if (Pgxp.Pgxp.CpuTracking) { Lh(7, (uint)(c.SP + 64), c.A3); }
        // The product is recomputed rather than relying on HI surviving the call.
        ulong m364 = (ulong)((uint)c.V0) * (ulong)((uint)c.S0);
        c.LO = (uint)m364;
        c.HI = (uint)(m364 >> 32);
        if (Pgxp.Pgxp.CpuTracking) { Mult(2, 16, c.HI, c.LO, (uint)c.V0, (uint)c.S0, false);}
        c.V1 = ms.ReadU16((uint)(c.SP + 68)); if (Pgxp.Pgxp.CpuTracking) { Lh(3, (uint)(c.SP + 68), c.V1); }
        c.A2 = 13U; if (Pgxp.Pgxp.CpuTracking) { Const(6, c.A2); }
        ms.WriteU16((uint)(c.SP + 26), (ushort)c.S1); if (Pgxp.Pgxp.CpuTracking) { Sh(17, (uint)(c.SP + 26), c.S1); }
        // SP+31 is fixed at 232, SP+24 at 24, and SP+26 at 16 (from S1).
        c.V0 = 232U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        ms.WriteU8((uint)(c.SP + 31), (byte)(c.V0)); if (Pgxp.Pgxp.CpuTracking) { InvalidateMem((uint)(c.SP + 31), c.V0); }
        c.V0 = 24U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        _p = c.V1;
        c.V1 = (uint)(c.V1 + 16); if (Pgxp.Pgxp.CpuTracking) { Addi(3, 3, (short)16, c.V1, _p); }
        ms.WriteU16((uint)(c.SP + 24), (ushort)c.V0); if (Pgxp.Pgxp.CpuTracking) { Sh(2, (uint)(c.SP + 24), c.V0); }
        c.V0 = 4294967248U; if (Pgxp.Pgxp.CpuTracking) { Const(2, c.V0); }
        ms.WriteU16((uint)(c.SP + 20), (ushort)c.A3); if (Pgxp.Pgxp.CpuTracking) { Sh(7, (uint)(c.SP + 20), c.A3); }
        ms.WriteU16((uint)(c.SP + 22), (ushort)c.V1); if (Pgxp.Pgxp.CpuTracking) { Sh(3, (uint)(c.SP + 22), c.V1); }
        c.T1 = c.HI; if (Pgxp.Pgxp.CpuTracking) { Mfhi(9, c.T1, c.HI);}
        _p = c.T1;
        // (HI<<4)&8160 equals 32*(k/3). SP+30 is therefore the low byte of -48 - 32*(k/3): 208 for
        // k 0–2 and 176 for k 3–5.
        c.V1 = (uint)(c.T1 << 4); if (Pgxp.Pgxp.CpuTracking) { Sll(3, 9, 4, c.V1, _p); }
        _p = c.V1;
        c.V1 = (uint)(c.V1 & 8160); if (Pgxp.Pgxp.CpuTracking) { Andi(3, 3, (ushort)8160, c.V1, _p); }
        _p = c.V0;
        _q = c.V1;
        c.V0 = (uint)(_p - _q); if (Pgxp.Pgxp.CpuTracking) { Sub(2, 2, 3, c.V0, _p, _q); }
        ms.WriteU8((uint)(c.SP + 30), (byte)(c.V0)); if (Pgxp.Pgxp.CpuTracking) { InvalidateMem((uint)(c.SP + 30), c.V0); }
        c.RA = 2148623456U; if (Pgxp.Pgxp.CpuTracking) { Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        }
        }
        // Every path, including the -1 early exit, ends here. RA and S0–S3 are reloaded from the
        // frame and the 96 bytes are released.
        c.RA = ms.ReadU32((uint)(c.SP + 88)); if (Pgxp.Pgxp.CpuTracking) { Lw(31, (uint)(c.SP + 88), c.RA); }
        c.S3 = ms.ReadU32((uint)(c.SP + 84)); if (Pgxp.Pgxp.CpuTracking) { Lw(19, (uint)(c.SP + 84), c.S3); }
        c.S2 = ms.ReadU32((uint)(c.SP + 80)); if (Pgxp.Pgxp.CpuTracking) { Lw(18, (uint)(c.SP + 80), c.S2); }
        c.S1 = ms.ReadU32((uint)(c.SP + 76)); if (Pgxp.Pgxp.CpuTracking) { Lw(17, (uint)(c.SP + 76), c.S1); }
        c.S0 = ms.ReadU32((uint)(c.SP + 72)); if (Pgxp.Pgxp.CpuTracking) { Lw(16, (uint)(c.SP + 72), c.S0); }
        uint _pca = c.SP; c.SP = c.SP + 96; if (Pgxp.Pgxp.CpuTracking) { Addi(29, 29, (short)96, c.SP, _pca); }
        }
    }
}
