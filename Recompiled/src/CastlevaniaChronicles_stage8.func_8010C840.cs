/*
 * Initializes an object record at A0 according to the kind byte at offset 8 and finishes it as
 * active. Kinds 17 and 18 reset motion fields. Kinds 0 to 2 fill a full default state and request
 * two linked entries through func_8002921C. Every other kind only marks the record. Each emulated
 * register or memory step is followed by a PgxpCpu call that keeps the precision tracker's shadow
 * state in step. Every path ends by setting byte +4 to 1 and clearing halfword +84 before
 * restoring S0 to S2 and RA from the 48-byte frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
#pragma warning disable CS0164

namespace Recompiled
{
public static partial class CastlevaniaChronicles_stage8
{
/// <summary>
/// Expects A0 to point at the object record and returns nothing in V0. The frame keeps saved
/// registers at SP+32..SP+44 and builds a spawn request record at SP+16..SP+25 for the callee.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010C840(CpuContext c, IMemory m)
{
    // The cast to PSMemory assumes the caller always passes that implementation; any other IMemory
    // throws here.
    var mem = (PSMemory)m;
    uint prev = c.SP;
    c.SP = c.SP - 48;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, prev);
    // S0, S1, S2 and RA are saved before S0 takes the object pointer, because S0 to S2 must
    // survive the two nested calls and be restored at L_Finish.
    mem.WriteU32(c.SP + 32, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
    c.S0 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
    mem.WriteU32(c.SP + 44, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44, c.RA);
    mem.WriteU32(c.SP + 40, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
    mem.WriteU32(c.SP + 36, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
    // The kind is read with ReadU8, so V1 is in 0..255 and every signed comparison below behaves
    // like an unsigned one.
    c.V1 = (uint)(mem.ReadU8(c.S0 + 8));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.V0 = 17;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // Scratch copies of operands taken before a register is overwritten, so the tracker sees both
    // old and new values.
    uint prevV1, prevV0, prevA0, prevA1, prevSp, lhs, rhs;
    
    // Dispatch order is 17 first, then under 18, then exactly 18, and finally 19..255, which falls
    // through and only sets byte +4 to 1.
    if (c.V1 == c.V0) goto L_Kind17;
    prevV1 = c.V1;
    c.V0 = ((int)c.V1 < (int)18) ? 1U : 0;
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)18, c.V0, prevV1);
    if (c.V0 != 0) goto L_Below18;
    prevV1 = c.V1;
    c.V0 = ((int)c.V1 < (int)3) ? 1U : 0;
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)3, c.V0, prevV1);
    c.V0 = 18;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // The 3-compare result above is overwritten without use; only equality with 18 decides this
    // branch.
    if (c.V1 == c.V0) goto L_Kind18;
    c.V0 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU8(c.S0 + 4, (byte)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, c.V0);
    goto L_Finish;
L_Kind18:
    c.V0 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    goto L_ResetMotion;
L_Below18:
    prevV1 = c.V1;
    c.V0 = ((int)c.V1 < (int)3) ? 1U : 0;
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)3, c.V0, prevV1);
    // Kinds 3..16 take the fall-through and only store 1 at +4 via L_StoreActive.
    if (c.V0 != 0) goto L_Below3;
    c.V0 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    goto L_StoreActive;
L_Below3:
    c.V0 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // Kinds 0, 1 and 2 reach L_Setup here, since a byte-sized kind is never negative.
    if ((int)c.V1 >= 0) goto L_Setup;
    c.V0 = 4294967288;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    goto L_SetActive;
L_Setup:
    c.V0 = 4294967288;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // Four halfwords get fixed signed values: 0xFFF8 (-8) at +18, -16 at +20, 16 at +22 and 40 at
    // +24.
    mem.WriteU16(c.S0 + 18, (ushort)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18, c.V0);
    c.V0 = 4294967280;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU16(c.S0 + 20, (ushort)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20, c.V0);
    c.V0 = 16;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU16(c.S0 + 22, (ushort)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22, c.V0);
    c.V0 = 40;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU16(c.S0 + 24, (ushort)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24, c.V0);
    c.V0 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU8(c.S0 + 16, (byte)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16, c.V0);
    c.V0 = 4;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // T0 = 4 and A2 = 1 stay live for the per-kind stores below, and A2 doubles as the value
    // compared against the kind.
    c.T0 = 4;
    if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
    c.A2 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    mem.WriteU8(c.S0 + 2, (byte)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, c.V0);
    prevV0 = c.V0;
    c.V0 = (uint)(c.V0 & 255);
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, prevV0);
    // The kind is re-read into V1 and later copied to A1, which drives the kind 0/1/2 split.
    c.V1 = (uint)(mem.ReadU8(c.S0 + 8));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    // The word at +108 is held in A0 so each kind can copy it into +92 before A0 is reused.
    c.A0 = mem.ReadU32(c.S0 + 108);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 108, c.A0);
    c.A3 = 255;
    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    // Default block: +96, +100, +124, +128, +140 and +148..+164 and +172 are zeroed, with +132 =
    // 4, +136 = 1 and +144 = 255.
    mem.WriteU32(c.S0 + 124, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 124, 0);
    mem.WriteU32(c.S0 + 128, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 128, 0);
    mem.WriteU32(c.S0 + 96, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96, 0);
    mem.WriteU32(c.S0 + 100, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100, 0);
    mem.WriteU32(c.S0 + 132, c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S0 + 132, c.T0);
    mem.WriteU32(c.S0 + 136, c.A2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S0 + 136, c.A2);
    mem.WriteU32(c.S0 + 140, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 140, 0);
    mem.WriteU32(c.S0 + 144, c.A3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S0 + 144, c.A3);
    mem.WriteU32(c.S0 + 148, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 148, 0);
    mem.WriteU32(c.S0 + 152, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 152, 0);
    mem.WriteU32(c.S0 + 156, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 156, 0);
    mem.WriteU32(c.S0 + 160, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 160, 0);
    mem.WriteU32(c.S0 + 164, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 164, 0);
    mem.WriteU32(c.S0 + 172, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 172, 0);
    mem.WriteU8(c.S0 + 3, (byte)(0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
    mem.WriteU8(c.S0, (byte)(c.A2));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, c.A2);
    mem.WriteU8(c.S0 + 4, (byte)(c.A2));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, c.A2);
    // V0 still holds 4 (4 & 255), so +168 gets 4 while +176 records the kind itself.
    mem.WriteU32(c.S0 + 168, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 168, c.V0);
    c.A1 = c.V1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
    mem.WriteU32(c.S0 + 176, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 176, c.V1);
    // Kind 1 continues inline; kinds 0 and 2 branch to L_CheckKind.
    if (c.A1 != c.A2) goto L_CheckKind;
    mem.WriteU32(c.S0 + 92, c.A0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 92, c.A0);
    // V1 takes the word at +104 and reaches +88 at L_StoreCommon, so +88 = word +104 for kinds 1
    // and 2.
    c.V1 = mem.ReadU32(c.S0 + 104);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 104, c.V1);
    c.V0 = 13;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU32(c.S0 + 128, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 128, c.V0);
    // Kind 1 stores -896 at +96, while kind 2 stores +896; the two kinds otherwise write the same
    // values.
    c.V0 = 4294966400;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU32(c.S0 + 96, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
    c.V0 = 10;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU8(c.S0 + 5, (byte)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
    c.V0 = 65;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU32(c.S0 + 120, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120, c.V0);
    // V0 = 3 is the value L_StoreCommon writes to +148.
    c.V0 = 3;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU32(c.S0 + 132, c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S0 + 132, c.T0);
    mem.WriteU32(c.S0 + 136, c.A1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 136, c.A1);
    goto L_StoreCommon;
// +92 receives the word from +108 for kinds 0 and 2, as it did for kind 1.
L_CheckKind:
    mem.WriteU32(c.S0 + 92, c.A0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 92, c.A0);
    prevA1 = c.A1;
    c.V0 = ((int)c.A1 < (int)2) ? 1U : 0;
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)2, c.V0, prevA1);
    if (c.V0 != 0) goto L_KindLow;
    c.V0 = 2;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    if (c.A1 == c.V0) goto L_Kind2;
    c.S2 = 160;
    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
    mem.WriteU32(c.SP + 20, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
    goto L_Spawn;
L_KindLow:
    c.V0 = 2;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    if (c.A1 == 0) goto L_Kind0;
    c.S2 = 160;
    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
    mem.WriteU32(c.SP + 20, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
    goto L_Spawn;
// Kind 0 copies +104 straight to +88, clears +5 and skips L_StoreCommon, so +128 and +148 keep the
// zeros written above and +120 is left unchanged.
L_Kind0:
    c.S2 = 160;
    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
    c.V0 = mem.ReadU32(c.S0 + 104);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 104, c.V0);
    mem.WriteU8(c.S0 + 5, (byte)(0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, 0);
    mem.WriteU32(c.S0 + 88, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
    goto L_SaveS2;
// Kind 2 mirrors kind 1 but with the positive +896 at +96.
L_Kind2:
    c.S2 = 160;
    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
    c.V1 = mem.ReadU32(c.S0 + 104);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 104, c.V1);
    c.V0 = 13;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU32(c.S0 + 128, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 128, c.V0);
    c.V0 = 896;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU32(c.S0 + 96, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
    c.V0 = 10;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU8(c.S0 + 5, (byte)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
    c.V0 = 65;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU32(c.S0 + 120, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120, c.V0);
    c.V0 = 3;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU32(c.S0 + 132, c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S0 + 132, c.T0);
    mem.WriteU32(c.S0 + 136, c.A2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S0 + 136, c.A2);
// Shared tail for kinds 1 and 2; A3 still holds 255 and V1 the word from +104.
L_StoreCommon:
    mem.WriteU32(c.S0 + 140, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 140, 0);
    mem.WriteU32(c.S0 + 144, c.A3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S0 + 144, c.A3);
    mem.WriteU32(c.S0 + 124, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 124, 0);
    mem.WriteU32(c.S0 + 148, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148, c.V0);
    mem.WriteU32(c.S0 + 88, c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 88, c.V1);
// All setup paths put 160 in S2 and at SP+20 before the first spawn request.
L_SaveS2:
    c.S2 = 160;
    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
    mem.WriteU32(c.SP + 20, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
// Signed division by 256 rounding toward zero: a negative word gets 255 added before the
// arithmetic shift, e.g. -300 becomes -45 and then -1, where a bare shift would give -2.
L_Spawn:
    c.V0 = mem.ReadU32(c.S0 + 104);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 104, c.V0);
    if ((int)c.V0 >= 0) goto L_ShiftX1;
    prevV0 = c.V0;
    c.V0 = (uint)((int)c.V0 + 255);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, prevV0);
L_ShiftX1:
    prevV0 = c.V0;
    c.V0 = (uint)(((int)c.V0) >> 8);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prevV0);
    // The request record holds the scaled X as a word at SP+16, 160 at SP+20, the scaled Y as a
    // byte at SP+24 and a type byte at SP+25.
    mem.WriteU32(c.SP + 16, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
    c.V0 = mem.ReadU32(c.S0 + 108);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 108, c.V0);
    // A0 = SP+16 is set on both branches, so the callee always receives the request record
    // address.
    if ((int)c.V0 >= 0) goto L_PositiveY1;
    prevSp = c.SP;
    c.A0 = (uint)(((int)c.SP) + 16);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prevSp);
    prevV0 = c.V0;
    c.V0 = (uint)((int)c.V0 + 255);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, prevV0);
    goto L_ShiftY1;
L_PositiveY1:
    prevSp = c.SP;
    c.A0 = (uint)(((int)c.SP) + 16);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prevSp);
L_ShiftY1:
    prevV0 = c.V0;
    c.V0 = (uint)(((int)c.V0) >> 8);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prevV0);
    // Only the low 8 bits of the scaled Y are kept; e.g. a word of 51200 scales to 200 and fits,
    // while larger results wrap.
    mem.WriteU8(c.SP + 24, (byte)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, c.V0);
    c.V0 = 17;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // The first request carries 17 and the second carries 18 in the type byte.
    mem.WriteU8(c.SP + 25, (byte)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 25, c.V0);
    // RA is loaded with the return point the callee expects before the direct call.
    c.RA = 2148583984;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // func_8002921C reads the request record through A0 and returns an entry index in V0, or
    // 0xFFFFFFFF when it gives none.
    CastlevaniaChronicles_main.func_8002921C(c, m);
    c.A1 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
    // S1 keeps the -1 sentinel because it is callee-saved, so the second result can be compared
    // against it without reloading.
    c.S1 = 4294967295;
    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
    // On -1 the link step is skipped and byte +9 keeps its earlier value.
    if (c.A1 != c.S1) goto L_LinkFirst;
    c.A0 = 2147876864;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    goto L_SpawnSecond;
L_LinkFirst:
    c.A0 = 2147876864;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    prevA0 = c.A0;
    // The table base is the upper constant minus 22456, and entries are found by adding a byte
    // offset to it.
    c.A0 = (uint)((int)c.A0 - 22456);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22456, c.A0, prevA0);
    prevA1 = c.A1;
    // The offset is index * 180, built as ((3n << 4) - 3n) << 2; e.g. index 2 gives 6, 96 - 6 =
    // 90, 90 << 2 = 360.
    c.V0 = (uint)(((int)c.A1) << 1);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, prevA1);
    lhs = c.V0;
    rhs = c.A1;
    c.V0 = (uint)((int)lhs + (int)rhs);
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
    prevV0 = c.V0;
    c.V1 = (uint)(((int)c.V0) << 4);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, prevV0);
    lhs = c.V1;
    rhs = c.V0;
    c.V1 = (uint)((int)lhs - (int)rhs);
    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
    prevV1 = c.V1;
    c.V1 = (uint)(((int)c.V1) << 2);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prevV1);
    // The new entry inherits byte +6 and the words at +88 and +92 from this record, which the
    // setup paths filled from +104 and +108.
    c.V0 = (uint)(mem.ReadU8(c.S0 + 6));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    lhs = c.V1;
    rhs = c.A0;
    c.V1 = (uint)((int)lhs + (int)rhs);
    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
    mem.WriteU8(c.V1 + 6, (byte)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 6, c.V0);
    c.V0 = mem.ReadU32(c.S0 + 88);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
    mem.WriteU32(c.V1 + 88, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 88, c.V0);
    c.V0 = mem.ReadU32(c.S0 + 92);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
    mem.WriteU32(c.V1 + 92, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 92, c.V0);
    // The first entry's index is stored as a byte at +9, so indices above 255 would be truncated.
    mem.WriteU8(c.S0 + 9, (byte)(c.A1));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9, c.A1);
L_SpawnSecond:
    mem.WriteU32(c.SP + 20, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
    c.V0 = mem.ReadU32(c.S0 + 104);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 104, c.V0);
    if ((int)c.V0 >= 0) goto L_ShiftX2;
    prevV0 = c.V0;
    c.V0 = (uint)((int)c.V0 + 255);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, prevV0);
L_ShiftX2:
    prevV0 = c.V0;
    c.V0 = (uint)(((int)c.V0) >> 8);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prevV0);
    mem.WriteU32(c.SP + 16, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
    c.V0 = mem.ReadU32(c.S0 + 108);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 108, c.V0);
    if ((int)c.V0 >= 0) goto L_PositiveY2;
    prevSp = c.SP;
    c.A0 = (uint)(((int)c.SP) + 16);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prevSp);
    prevV0 = c.V0;
    c.V0 = (uint)((int)c.V0 + 255);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, prevV0);
    goto L_ShiftY2;
L_PositiveY2:
    prevSp = c.SP;
    c.A0 = (uint)(((int)c.SP) + 16);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prevSp);
L_ShiftY2:
    prevV0 = c.V0;
    c.V0 = (uint)(((int)c.V0) >> 8);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prevV0);
    mem.WriteU8(c.SP + 24, (byte)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, c.V0);
    c.V0 = 18;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU8(c.SP + 25, (byte)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 25, c.V0);
    c.RA = 2148584136;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_8002921C(c, m);
    c.A1 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
    // A second -1 result skips the link and leaves byte +10 untouched.
    if (c.A1 != c.S1) goto L_LinkSecond;
    c.A0 = 2147876864;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    goto L_SetActive;
L_LinkSecond:
    c.A0 = 2147876864;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    prevA0 = c.A0;
    c.A0 = (uint)((int)c.A0 - 22456);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22456, c.A0, prevA0);
    prevA1 = c.A1;
    c.V0 = (uint)(((int)c.A1) << 1);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, prevA1);
    lhs = c.V0;
    rhs = c.A1;
    c.V0 = (uint)((int)lhs + (int)rhs);
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
    prevV0 = c.V0;
    c.V1 = (uint)(((int)c.V0) << 4);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, prevV0);
    lhs = c.V1;
    rhs = c.V0;
    c.V1 = (uint)((int)lhs - (int)rhs);
    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
    prevV1 = c.V1;
    c.V1 = (uint)(((int)c.V1) << 2);
    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prevV1);
    c.V0 = (uint)(mem.ReadU8(c.S0 + 6));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    lhs = c.V1;
    rhs = c.A0;
    c.V1 = (uint)((int)lhs + (int)rhs);
    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, lhs, rhs);
    mem.WriteU8(c.V1 + 6, (byte)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 6, c.V0);
    c.V0 = mem.ReadU32(c.S0 + 88);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
    mem.WriteU32(c.V1 + 88, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 88, c.V0);
    c.V0 = mem.ReadU32(c.S0 + 92);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
    mem.WriteU32(c.V1 + 92, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 92, c.V0);
    // The second entry's index goes to byte +10, next to the first at +9.
    mem.WriteU8(c.S0 + 10, (byte)(c.A1));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.A1);
    goto L_SetActive;
// The 18-compare result is overwritten at once; kind 17 sets +2 to 20 and clears +5, +96, +100 and
// +116.
L_Kind17:
    prevV1 = c.V1;
    c.V0 = ((int)c.V1 < (int)18) ? 1U : 0;
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)18, c.V0, prevV1);
    c.V0 = 20;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU8(c.S0 + 2, (byte)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, c.V0);
    c.V0 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU8(c.S0 + 5, (byte)(0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, 0);
    mem.WriteU32(c.S0 + 96, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96, 0);
    mem.WriteU32(c.S0 + 100, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100, 0);
    // +116 is cleared only for kind 17; kind 18 joins at L_ResetMotion and leaves it as is.
    mem.WriteU32(c.S0 + 116, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116, 0);
    goto L_ClearPending;
// Kind 18 arrives with V0 = 1 and shares every store of kind 17 except +116.
L_ResetMotion:
    c.V0 = 20;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU8(c.S0 + 2, (byte)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, c.V0);
    c.V0 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU8(c.S0 + 5, (byte)(0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, 0);
    mem.WriteU32(c.S0 + 96, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96, 0);
    mem.WriteU32(c.S0 + 100, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100, 0);
// Clears byte +3 and stores V0, which is 1 here, at +4.
L_ClearPending:
    mem.WriteU8(c.S0 + 3, (byte)(0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
    mem.WriteU8(c.S0 + 4, (byte)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, c.V0);
// Any value left in V0 by an earlier path is replaced by 1 before the store.
L_SetActive:
    c.V0 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
L_StoreActive:
    mem.WriteU8(c.S0 + 4, (byte)(c.V0));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, c.V0);
// Every path reaches here, so halfword +84 is always zeroed on exit.
L_Finish:
    mem.WriteU16(c.S0 + 84, (ushort)(0));
    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84, 0);
    // Restores RA, S2, S1 and S0 from the same slots used in the prologue, then releases the
    // 48-byte frame.
    c.RA = mem.ReadU32(c.SP + 44);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44, c.RA);
    c.S2 = mem.ReadU32(c.SP + 40);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
    c.S1 = mem.ReadU32(c.SP + 36);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
    c.S0 = mem.ReadU32(c.SP + 32);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
    { uint d = c.SP; c.SP = c.SP + 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, d); }
}
}
}
