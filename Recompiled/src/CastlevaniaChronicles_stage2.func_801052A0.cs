/*
 * Queues three draw calls through GsSortFlipSprite. All three use one parameter block on the stack
 * at SP+0x58, and its fields are rewritten before each call. Positions come from the halfwords at
 * SP+0x80 and SP+0x84, plus signed byte offsets read from stack tables where S3 picks a 6-byte row
 * and S4 a column. The method then restores RA and S0–S5 and releases a 0xA8-byte frame it never
 * allocates, so it only works when entered with that frame already in place. When CpuTracking is
 * on, every step is mirrored to PGXP using MIPS register numbers (2 = V0, 29 = SP).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using PGXP = RecompOne.Runtime.Pgxp.PgxpCpu;
using PgxpState = RecompOne.Runtime.Pgxp.Pgxp;
namespace Recompiled; 
#pragma warning disable CS0219
public static partial class CastlevaniaChronicles_stage2 {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_801052A0_stage2(CpuContext c, IMemory m) {
// The cast requires the passed memory to be a PSMemory; any other IMemory implementation throws
// InvalidCastException here.
PSMemory memory = (PSMemory)m;
c.V0 = (UInt32)(0X5);
if (PgxpState.CpuTracking) PGXP.Const(2, c.V0);
 // The branch on S4 == 5 changes only the offset-6 adjustment. Both sides read the same byte,
 // since SP + 6*S3 + S4 + 0x28 equals SP + 6*S3 + 0x2D when S4 is 5.
 if (c.S4 != c.V0) {
// The low byte of V1, as it stood on entry, becomes block offset 0x0E (SP+0x66) for the first
// call.
memory.WriteU8(((UInt32)(c.SP + 0X66)), (Byte)(c.V1));
if (PgxpState.CpuTracking) PGXP.InvalidateMem(((UInt32)(c.SP + 0X66)), c.V1);
{
UInt32 __temp = c.S3;
// These three steps give V0 = 6*S3 (shift, add, shift); for S3 = 2 that is 4, then 6, then 12.
c.V0 = (UInt32)(c.S3) << 1;
if (PgxpState.CpuTracking) PGXP.Sll(2, 19, 1, c.V0, __temp);
}
{
UInt32 __lhs = c.V0;
UInt32 __rhs = c.S3;
c.V0 = (UInt32)(__lhs) + (UInt32)(__rhs);
if (PgxpState.CpuTracking) PGXP.Add(2, 2, 19, c.V0, __lhs, __rhs);
}
{
UInt32 __temp = c.V0;
c.V0 = (UInt32)(c.V0) << 1;
if (PgxpState.CpuTracking) PGXP.Sll(2, 2, 1, c.V0, __temp);
}
{
UInt32 __lhs = c.S4;
UInt32 __rhs = c.V0;
c.V0 = (UInt32)(__lhs) + (UInt32)(__rhs);
if (PgxpState.CpuTracking) PGXP.Add(2, 20, 2, c.V0, __lhs, __rhs);
}
{
// Adding SP turns the row-and-column index into a stack address inside the frame.
UInt32 __lhs = c.SP;
UInt32 __rhs = c.V0;
c.V0 = (UInt32)(__lhs) + (UInt32)(__rhs);
if (PgxpState.CpuTracking) PGXP.Add(2, 29, 2, c.V0, __lhs, __rhs);
}
// Table byte at SP + 6*S3 + S4 + 0x28; for S3 = 2 and S4 = 1 that is SP + 0x35.
c.A0 = ((UInt32)(memory.ReadU8(((UInt32)(c.V0 + 0X28)))));
if (PgxpState.CpuTracking) PGXP.Invalidate(4);
c.V0 = (UInt32)(0X1F);
if (PgxpState.CpuTracking) PGXP.Const(2, c.V0);
// Fixed halfwords 31 and 16 fill block offsets 8 and 10 for the first call.
memory.WriteU16(((UInt32)(c.SP + 0X60)), (UInt16)(c.V0));
if (PgxpState.CpuTracking) PGXP.Sh(2, ((UInt32)(c.SP + 0X60)), c.V0);
c.V0 = (UInt32)(0X10);
if (PgxpState.CpuTracking) PGXP.Const(2, c.V0);
memory.WriteU16(((UInt32)(c.SP + 0X62)), (UInt16)(c.V0));
if (PgxpState.CpuTracking) PGXP.Sh(2, ((UInt32)(c.SP + 0X62)), c.V0);
// For all three calls, the halfword at SP+0x80 is the base for offset 4 and the halfword at
// SP+0x84 the base for offset 6. Only the low 16 bits are stored back, so zero- versus
// sign-extension of these loads does not change the stored result.
c.V0 = ((UInt32)(memory.ReadU16(((UInt32)(c.SP + 0X80)))));
if (PgxpState.CpuTracking) PGXP.Lh(2, ((UInt32)(c.SP + 0X80)), c.V0);
c.V1 = ((UInt32)(memory.ReadU16(((UInt32)(c.SP + 0X84)))));
if (PgxpState.CpuTracking) PGXP.Lh(3, ((UInt32)(c.SP + 0X84)), c.V1);
{
UInt32 __temp = c.A0;
// Shifting left, then arithmetic right, by 24 sign-extends the byte, so 0xFE becomes -2 and 0x05
// stays 5 before it is added to the base.
c.A0 = (UInt32)(c.A0) << 24;
if (PgxpState.CpuTracking) PGXP.Sll(4, 4, 24, c.A0, __temp);
}
{
UInt32 __temp = c.A0;
c.A0 = (UInt32)((Int32)(c.A0) >> (Int32)((UInt32)((UInt32)((UInt32)0X18) & 0X1F)));
if (PgxpState.CpuTracking) PGXP.Sra(4, 4, 24, c.A0, __temp);
}
{
UInt32 __lhs = c.V0;
UInt32 __rhs = c.A0;
c.V0 = (UInt32)(__lhs) + (UInt32)(__rhs);
if (PgxpState.CpuTracking) PGXP.Add(2, 2, 4, c.V0, __lhs, __rhs);
}
{
UInt32 __temp = c.V1;
// The offset-6 value is the base minus 20; a base of 100 stores 80.
c.V1 = (UInt32)((Int32)(c.V1) - (Int32)((UInt32)((UInt32)((UInt32)0X14) & 0XFFFF)));
if (PgxpState.CpuTracking) PGXP.Addi(3, 3, (short)(-20), c.V1, __temp);
}
} else
{
// Same steps as the other branch, taken when S4 is 5; the table address uses the constant 0x2D in
// place of S4 + 0x28.
memory.WriteU8(((UInt32)(c.SP + 0X66)), (Byte)(c.V1));
if (PgxpState.CpuTracking) PGXP.InvalidateMem(((UInt32)(c.SP + 0X66)), c.V1);
{
UInt32 __temp = c.S3;
c.V0 = (UInt32)(c.S3) << 1;
if (PgxpState.CpuTracking) PGXP.Sll(2, 19, 1, c.V0, __temp);
}
{
UInt32 __lhs = c.V0;
UInt32 __rhs = c.S3;
c.V0 = (UInt32)(__lhs) + (UInt32)(__rhs);
if (PgxpState.CpuTracking) PGXP.Add(2, 2, 19, c.V0, __lhs, __rhs);
}
{
UInt32 __temp = c.V0;
c.V0 = (UInt32)(c.V0) << 1;
if (PgxpState.CpuTracking) PGXP.Sll(2, 2, 1, c.V0, __temp);
}
{
UInt32 __lhs = c.V0;
UInt32 __rhs = c.SP;
c.V0 = (UInt32)(__lhs) + (UInt32)(__rhs);
if (PgxpState.CpuTracking) PGXP.Add(2, 2, 29, c.V0, __lhs, __rhs);
}
c.A0 = ((UInt32)(memory.ReadU8(((UInt32)(c.V0 + 0X2D)))));
if (PgxpState.CpuTracking) PGXP.Invalidate(4);
c.V0 = (UInt32)(0X1F);
if (PgxpState.CpuTracking) PGXP.Const(2, c.V0);
memory.WriteU16(((UInt32)(c.SP + 0X60)), (UInt16)(c.V0));
if (PgxpState.CpuTracking) PGXP.Sh(2, ((UInt32)(c.SP + 0X60)), c.V0);
c.V0 = (UInt32)(0X10);
if (PgxpState.CpuTracking) PGXP.Const(2, c.V0);
memory.WriteU16(((UInt32)(c.SP + 0X62)), (UInt16)(c.V0));
if (PgxpState.CpuTracking) PGXP.Sh(2, ((UInt32)(c.SP + 0X62)), c.V0);
c.V0 = ((UInt32)(memory.ReadU16(((UInt32)(c.SP + 0X80)))));
if (PgxpState.CpuTracking) PGXP.Lh(2, ((UInt32)(c.SP + 0X80)), c.V0);
c.V1 = ((UInt32)(memory.ReadU16(((UInt32)(c.SP + 0X84)))));
if (PgxpState.CpuTracking) PGXP.Lh(3, ((UInt32)(c.SP + 0X84)), c.V1);
{
UInt32 __temp = c.A0;
c.A0 = (UInt32)(c.A0) << 24;
if (PgxpState.CpuTracking) PGXP.Sll(4, 4, 24, c.A0, __temp);
}
{
UInt32 __temp = c.A0;
c.A0 = (UInt32)((Int32)(c.A0) >> (Int32)((UInt32)((UInt32)((UInt32)0X18) & 0X1F)));
if (PgxpState.CpuTracking) PGXP.Sra(4, 4, 24, c.A0, __temp);
}
{
UInt32 __lhs = c.V0;
UInt32 __rhs = c.A0;
c.V0 = (UInt32)(__lhs) + (UInt32)(__rhs);
if (PgxpState.CpuTracking) PGXP.Add(2, 2, 4, c.V0, __lhs, __rhs);
}
{
UInt32 __temp = c.V1;
// The only change in result: 18 is subtracted instead of 20, so a base of 100 gives 82.
c.V1 = (UInt32)((Int32)(c.V1) - (Int32)((UInt32)((UInt32)((UInt32)0X12) & 0XFFFF)));
if (PgxpState.CpuTracking) PGXP.Addi(3, 3, (short)(-18), c.V1, __temp);
}
}
// Both branches leave V0 and V1 holding the first call's offset-4 and offset-6 values, stored
// here.
memory.WriteU16(((UInt32)(c.SP + 0X5C)), (UInt16)(c.V0));
if (PgxpState.CpuTracking) PGXP.Sh(2, ((UInt32)(c.SP + 0X5C)), c.V0);
memory.WriteU16(((UInt32)(c.SP + 0X5E)), (UInt16)(c.V1));
if (PgxpState.CpuTracking) PGXP.Sh(3, ((UInt32)(c.SP + 0X5E)), c.V1);
{
UInt32 __temp = c.SP;
// S1 = SP+0x58 is the block address. S1 is a saved register, so it stays valid across the calls,
// and A0 is reloaded from it before each one.
c.S1 = (UInt32)((Int32)(c.SP) + (Int32)((UInt32)((UInt32)((UInt32)0X58) & 0XFFFF)));
if (PgxpState.CpuTracking) PGXP.Addi(17, 29, (short)88, c.S1, __temp);
}
c.A0 = (UInt32)(c.S1);
if (PgxpState.CpuTracking) PGXP.Move(4, 17, c.A0);
c.A1 = (UInt32)(c.S5);
if (PgxpState.CpuTracking) PGXP.Move(5, 21, c.A1);
// A1 = S5 and A2 = 13 are set again before every call, because argument registers are not
// preserved across a call.
c.A2 = (UInt32)(0XD);
if (PgxpState.CpuTracking) PGXP.Const(6, c.A2);
// RA gets the fixed address that follows this call site, so register state matches what the call
// site leaves.
c.RA = (UInt32)(0X80105348);
if (PgxpState.CpuTracking) PGXP.Const(31, c.RA);
// After this returns, the same block is rewritten in place for the second call.
CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
c.A0 = (UInt32)(c.S1);
if (PgxpState.CpuTracking) PGXP.Move(4, 17, c.A0);
c.A1 = (UInt32)(c.S5);
if (PgxpState.CpuTracking) PGXP.Move(5, 21, c.A1);
c.A2 = (UInt32)(0XD);
if (PgxpState.CpuTracking) PGXP.Const(6, c.A2);
{
UInt32 __lhs = c.SP;
UInt32 __rhs = c.S4;
c.V0 = (UInt32)(__lhs) + (UInt32)(__rhs);
if (PgxpState.CpuTracking) PGXP.Add(2, 29, 20, c.V0, __lhs, __rhs);
}
// S2 = 0x90 fills offset 0x0F for the second and third calls; as a saved register it keeps that
// value across the second call.
c.S2 = (UInt32)((Int32)(0X0) + (Int32)((UInt32)((UInt32)((UInt32)0X90) & 0XFF)));
if (PgxpState.CpuTracking) PGXP.Const(18, c.S2);
{
UInt32 __temp = c.S3;
// S0 = 6*S3 + S4 is the row-and-column index reused for the tables at 0x38 and 0x48; for S3 = 2
// and S4 = 1 it is 13.
c.S0 = (UInt32)(c.S3) << 1;
if (PgxpState.CpuTracking) PGXP.Sll(16, 19, 1, c.S0, __temp);
}
{
UInt32 __lhs = c.S0;
UInt32 __rhs = c.S3;
c.S0 = (UInt32)(__lhs) + (UInt32)(__rhs);
if (PgxpState.CpuTracking) PGXP.Add(16, 16, 19, c.S0, __lhs, __rhs);
}
{
UInt32 __temp = c.S0;
c.S0 = (UInt32)(c.S0) << 1;
if (PgxpState.CpuTracking) PGXP.Sll(16, 16, 1, c.S0, __temp);
}
{
UInt32 __lhs = c.S4;
UInt32 __rhs = c.S0;
c.S0 = (UInt32)(__lhs) + (UInt32)(__rhs);
if (PgxpState.CpuTracking) PGXP.Add(16, 20, 16, c.S0, __lhs, __rhs);
}
// The offset-0x0E byte for the second call comes from SP + S4 + 0x18, indexed by S4 alone with no
// row term.
c.V0 = ((UInt32)(memory.ReadU8(((UInt32)(c.V0 + 0X18)))));
if (PgxpState.CpuTracking) PGXP.Invalidate(2);
{
UInt32 __lhs = c.SP;
UInt32 __rhs = c.S0;
c.V1 = (UInt32)(__lhs) + (UInt32)(__rhs);
if (PgxpState.CpuTracking) PGXP.Add(3, 29, 16, c.V1, __lhs, __rhs);
}
memory.WriteU8(((UInt32)(c.SP + 0X67)), (Byte)(c.S2));
if (PgxpState.CpuTracking) PGXP.InvalidateMem(((UInt32)(c.SP + 0X67)), c.S2);
memory.WriteU8(((UInt32)(c.SP + 0X66)), (Byte)(c.V0));
if (PgxpState.CpuTracking) PGXP.InvalidateMem(((UInt32)(c.SP + 0X66)), c.V0);
c.V0 = ((UInt32)(memory.ReadU16(((UInt32)(c.SP + 0X84)))));
if (PgxpState.CpuTracking) PGXP.Lh(2, ((UInt32)(c.SP + 0X84)), c.V0);
// The signed offset-4 adjustment for the second call comes from SP + S0 + 0x38 and is
// sign-extended below.
c.V1 = ((UInt32)(memory.ReadU8(((UInt32)(c.V1 + 0X38)))));
if (PgxpState.CpuTracking) PGXP.Invalidate(3);
{
UInt32 __temp = c.V0;
// The offset-6 value for the second call is the base minus 4; a base of 100 gives 96.
c.V0 = (UInt32)(c.V0) - (UInt32)((UInt32)((UInt32)((UInt32)0X4) & 0XFFFF));
if (PgxpState.CpuTracking) PGXP.Addi(2, 2, (short)(-4), c.V0, __temp);
}
{
UInt32 __temp = c.V1;
c.V1 = (UInt32)(c.V1) << 24;
if (PgxpState.CpuTracking) PGXP.Sll(3, 3, 24, c.V1, __temp);
}
memory.WriteU16(((UInt32)(c.SP + 0X5E)), (UInt16)(c.V0));
if (PgxpState.CpuTracking) PGXP.Sh(2, ((UInt32)(c.SP + 0X5E)), c.V0);
c.V0 = ((UInt32)(memory.ReadU16(((UInt32)(c.SP + 0X80)))));
if (PgxpState.CpuTracking) PGXP.Lh(2, ((UInt32)(c.SP + 0X80)), c.V0);
{
UInt32 __temp = c.V1;
c.V1 = (UInt32)((Int32)(c.V1) >> (Int32)((UInt32)((UInt32)((UInt32)0X18) & 0X1F)));
if (PgxpState.CpuTracking) PGXP.Sra(3, 3, 24, c.V1, __temp);
}
{
UInt32 __lhs = c.V0;
UInt32 __rhs = c.V1;
c.V0 = (UInt32)(__lhs) + (UInt32)(__rhs);
if (PgxpState.CpuTracking) PGXP.Add(2, 2, 3, c.V0, __lhs, __rhs);
}
memory.WriteU16(((UInt32)(c.SP + 0X5C)), (UInt16)(c.V0));
if (PgxpState.CpuTracking) PGXP.Sh(2, ((UInt32)(c.SP + 0X5C)), c.V0);
{
UInt32 __lhs = c.SP;
UInt32 __rhs = c.S4;
c.V0 = (UInt32)(__lhs) + (UInt32)(__rhs);
if (PgxpState.CpuTracking) PGXP.Add(2, 29, 20, c.V0, __lhs, __rhs);
}
// Offset 8 for the second call is the byte at SP + S4 + 0x20, and offset 10 is fixed at 32.
c.V1 = ((UInt32)(memory.ReadU8(((UInt32)(c.V0 + 0X20)))));
if (PgxpState.CpuTracking) PGXP.Invalidate(3);
c.V0 = (UInt32)((UInt32)((UInt32)0X20) & 0XFFFF);
if (PgxpState.CpuTracking) PGXP.Const(2, c.V0);
memory.WriteU16(((UInt32)(c.SP + 0X62)), (UInt16)(c.V0));
if (PgxpState.CpuTracking) PGXP.Sh(2, ((UInt32)(c.SP + 0X62)), c.V0);
memory.WriteU16(((UInt32)(c.SP + 0X60)), (UInt16)(c.V1));
if (PgxpState.CpuTracking) PGXP.Sh(3, ((UInt32)(c.SP + 0X60)), c.V1);
c.RA = (UInt32)(0X801053B8);
if (PgxpState.CpuTracking) PGXP.Const(31, c.RA);
CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
c.A0 = (UInt32)(c.S1);
if (PgxpState.CpuTracking) PGXP.Move(4, 17, c.A0);
c.A1 = (UInt32)(c.S5);
if (PgxpState.CpuTracking) PGXP.Move(5, 21, c.A1);
c.A2 = (UInt32)(0XD);
if (PgxpState.CpuTracking) PGXP.Const(6, c.A2);
c.V0 = (UInt32)((UInt32)((UInt32)0X40) & 0XFFFF);
if (PgxpState.CpuTracking) PGXP.Const(2, c.V0);
// The third call uses 0x40 at offset 0x0E and 16 at both offsets 8 and 10. Its offset 4 is the
// base plus the signed byte at SP + S0 + 0x48, and its offset 6 is the base minus 4.
memory.WriteU8(((UInt32)(c.SP + 0X66)), (Byte)(c.V0));
if (PgxpState.CpuTracking) PGXP.InvalidateMem(((UInt32)(c.SP + 0X66)), c.V0);
{
UInt32 __lhs = c.SP;
UInt32 __rhs = c.S0;
c.V0 = (UInt32)(__lhs) + (UInt32)(__rhs);
if (PgxpState.CpuTracking) PGXP.Add(2, 29, 16, c.V0, __lhs, __rhs);
}
memory.WriteU8(((UInt32)(c.SP + 0X67)), (Byte)(c.S2));
if (PgxpState.CpuTracking) PGXP.InvalidateMem(((UInt32)(c.SP + 0X67)), c.S2);
c.A3 = ((UInt32)(memory.ReadU8(((UInt32)(c.V0 + 0X48)))));
if (PgxpState.CpuTracking) PGXP.Invalidate(7);
c.V0 = (UInt32)((UInt32)((UInt32)0X10) & 0XFFFF);
if (PgxpState.CpuTracking) PGXP.Const(2, c.V0);
memory.WriteU16(((UInt32)(c.SP + 0X60)), (UInt16)(c.V0));
if (PgxpState.CpuTracking) PGXP.Sh(2, ((UInt32)(c.SP + 0X60)), c.V0);
memory.WriteU16(((UInt32)(c.SP + 0X62)), (UInt16)(c.V0));
if (PgxpState.CpuTracking) PGXP.Sh(2, ((UInt32)(c.SP + 0X62)), c.V0);
c.V0 = ((UInt32)(memory.ReadU16(((UInt32)(c.SP + 0X80)))));
if (PgxpState.CpuTracking) PGXP.Lh(2, ((UInt32)(c.SP + 0X80)), c.V0);
c.V1 = ((UInt32)(memory.ReadU16(((UInt32)(c.SP + 0X84)))));
if (PgxpState.CpuTracking) PGXP.Lh(3, ((UInt32)(c.SP + 0X84)), c.V1);
{
UInt32 __temp = c.A3;
c.A3 = (UInt32)(c.A3) << 24;
if (PgxpState.CpuTracking) PGXP.Sll(7, 7, 24, c.A3, __temp);
}
{
UInt32 __temp = c.A3;
c.A3 = (UInt32)((Int32)(c.A3) >> (Int32)((UInt32)((UInt32)((UInt32)0X18) & 0X1F)));
if (PgxpState.CpuTracking) PGXP.Sra(7, 7, 24, c.A3, __temp);
}
{
UInt32 __lhs = c.V0;
UInt32 __rhs = c.A3;
c.V0 = (UInt32)(__lhs) + (UInt32)(__rhs);
if (PgxpState.CpuTracking) PGXP.Add(2, 2, 7, c.V0, __lhs, __rhs);
}
{
UInt32 __temp = c.V1;
c.V1 = (UInt32)((Int32)(c.V1) - (Int32)((UInt32)((UInt32)((UInt32)0X4) & 0XFFFF)));
if (PgxpState.CpuTracking) PGXP.Addi(3, 3, (short)(-4), c.V1, __temp);
}
memory.WriteU16(((UInt32)(c.SP + 0X5C)), (UInt16)(c.V0));
if (PgxpState.CpuTracking) PGXP.Sh(2, ((UInt32)(c.SP + 0X5C)), c.V0);
memory.WriteU16(((UInt32)(c.SP + 0X5E)), (UInt16)(c.V1));
if (PgxpState.CpuTracking) PGXP.Sh(3, ((UInt32)(c.SP + 0X5E)), c.V1);
c.RA = (UInt32)(0X8010540C);
if (PgxpState.CpuTracking) PGXP.Const(31, c.RA);
CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
// The epilogue restores RA and S0–S5 from SP+0x88 through SP+0xA0; these slots are read here but
// never written.
c.RA = ((UInt32)(memory.ReadU32(((UInt32)(c.SP + 0XA0)))));
if (PgxpState.CpuTracking) PGXP.Lw(31, ((UInt32)(c.SP + 0XA0)), c.RA);
c.S5 = ((UInt32)(memory.ReadU32(((UInt32)(c.SP + 0X9C)))));
if (PgxpState.CpuTracking) PGXP.Lw(21, ((UInt32)(c.SP + 0X9C)), c.S5);
c.S4 = ((UInt32)(memory.ReadU32(((UInt32)(c.SP + 0X98)))));
if (PgxpState.CpuTracking) PGXP.Lw(20, ((UInt32)(c.SP + 0X98)), c.S4);
c.S3 = ((UInt32)(memory.ReadU32(((UInt32)(c.SP + 0X94)))));
if (PgxpState.CpuTracking) PGXP.Lw(19, ((UInt32)(c.SP + 0X94)), c.S3);
c.S2 = ((UInt32)(memory.ReadU32(((UInt32)(c.SP + 0X90)))));
if (PgxpState.CpuTracking) PGXP.Lw(18, ((UInt32)(c.SP + 0X90)), c.S2);
c.S1 = ((UInt32)(memory.ReadU32(((UInt32)(c.SP + 0X8C)))));
if (PgxpState.CpuTracking) PGXP.Lw(17, ((UInt32)(c.SP + 0X8C)), c.S1);
c.S0 = ((UInt32)(memory.ReadU32(((UInt32)(c.SP + 0X88)))));
if (PgxpState.CpuTracking) PGXP.Lw(16, ((UInt32)(c.SP + 0X88)), c.S0);
{
UInt32 __temp = c.SP;
// SP moves up by 168 bytes, so the parameter block and the tables are no longer inside the live
// frame.
c.SP = (UInt32)(c.SP) + (UInt32)((UInt32)((UInt32)((UInt32)0XA8) & 0XFF));
if (PgxpState.CpuTracking) PGXP.Addi(29, 29, (short)168, c.SP, __temp);
}
}
}
