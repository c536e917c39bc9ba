/*
 * Three routines act on a MIPS-style register context (CpuContext) and on emulated memory,
 * treating the pointer in A0 as a record whose fields sit at fixed byte offsets. func_8010DAD4 and
 * func_8010DBC0 both write halfwords at offsets 18 through 24, byte flags at offsets 2 through 5,
 * and the 16-bit counter at offset 86. func_8010DB28 copies two words from a table entry into the
 * record's offsets 88 and 92 and advances that counter. func_8010DBC0 also writes several globals
 * and passes an 8-byte stack copy to a routine in the main module before calling DrawSync.
 * Register and memory writes are paired with a PgxpCpu call when CpuTracking is on, so precision
 * tracking stays in step with each value.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;


public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// Leaf routine with no stack frame that fills the record at A0 with constants. Values pass
    /// through V0 as 32-bit constants, but only the low 16 bits are stored. So 4294967282 lands as
    /// 0xFFF2, which reads back as -14 when signed; likewise 4294967293 becomes -3 and 4294967287
    /// becomes -9.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010DAD4(CpuContext c, IMemory m)
    {
        PSMemory PS = (PSMemory)m;
        c.V0 = 4294967282u;
        // Const marks register 2 (V0) as holding a known constant, and the Sh that follows tells
        // tracking which value went to memory.
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        PS.WriteU16(c.A0 + 18u, (ushort)c.V0);
        if (CpuTracking) PgxpCpu.Sh(2, c.A0 + 18u, c.V0);
        c.V0 = 4294967293u;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        PS.WriteU16(c.A0 + 20u, (ushort)c.V0);
        if (CpuTracking) PgxpCpu.Sh(2, c.A0 + 20u, c.V0);
        c.V0 = 16u;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        PS.WriteU16(c.A0 + 22u, (ushort)c.V0);
        if (CpuTracking) PgxpCpu.Sh(2, c.A0 + 22u, c.V0);
        // V0 still holds 16, so offset 24 gets the same value as offset 22 without a reload.
        PS.WriteU16(c.A0 + 24u, (ushort)c.V0);
        if (CpuTracking) PgxpCpu.Sh(2, c.A0 + 24u, c.V0);
        c.V0 = 5u;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        PS.WriteU16(c.A0 + 26u, (ushort)c.V0);
        if (CpuTracking) PgxpCpu.Sh(2, c.A0 + 26u, c.V0);
        c.V0 = 4294967287u;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        PS.WriteU16(c.A0 + 28u, (ushort)c.V0);
        if (CpuTracking) PgxpCpu.Sh(2, c.A0 + 28u, c.V0);
        c.V0 = 8u;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        PS.WriteU16(c.A0 + 30u, (ushort)c.V0);
        if (CpuTracking) PgxpCpu.Sh(2, c.A0 + 30u, c.V0);
        // Reuses the 8 just loaded, so offsets 30 and 32 match.
        PS.WriteU16(c.A0 + 32u, (ushort)c.V0);
        if (CpuTracking) PgxpCpu.Sh(2, c.A0 + 32u, c.V0);
        c.V0 = 1u;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        PS.WriteU8(c.A0 + 4u, (byte)c.V0);
        if (CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.V0);
        c.V0 = 2u;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        PS.WriteU8(c.A0 + 3u, (byte)c.V0);
        if (CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.V0);
        PS.WriteU8(c.A0 + 2u, (byte)0);
        if (CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2u, 0u);
        // Clears the counter at offset 86 that func_8010DB28 increments and compares against 56.
        PS.WriteU16(c.A0 + 86u, (ushort)0);
        if (CpuTracking) PgxpCpu.Sh(0, c.A0 + 86u, 0u);
    }
    /// <summary>
    /// Reads the index word at offset 116 of the record (held in A2) to pick a 180-byte entry in a
    /// table at 0x80060000 - 22456. The record's offset 88 is set to the entry's word at +88 minus
    /// 8192, and offset 92 to the entry's word at +92 plus 12288. The 16-bit counter at 86 is then
    /// bumped, and func_80029720 is called on the record when the counter reaches exactly 56.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010DB28(CpuContext c, IMemory m)
    {
        PSMemory PS = (PSMemory)m;
        // Opens a 24-byte frame and saves RA at SP+16, because the conditional call below
        // overwrites RA.
        uint ctx = c.SP;
        c.SP = c.SP - 24u;
        if (CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, ctx);
        // The record pointer is kept in A2 so A0 can hold the index and later be restored as the
        // callee's argument.
        c.A2 = c.A0;
        if (CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        c.A1 = 2147876864u;
        if (CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint ctx3 = c.A1;
        c.A1 = c.A1 - 22456u;
        if (CpuTracking) PgxpCpu.Addi(5, 5, -22456, c.A1, ctx3);
        PS.WriteU32(c.SP + 16u, c.RA);
        if (CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        c.V0 = PS.ReadU32(c.A2 + 116u);
        if (CpuTracking) PgxpCpu.Lw(2, c.A2 + 116u, c.V0);
        c.A0 = PS.ReadU32(c.A2 + 116u);
        if (CpuTracking) PgxpCpu.Lw(4, c.A2 + 116u, c.A0);
        // Multiplies the index by 180 using shifts and adds: 3*i, then (3*i<<4) - 3*i = 45*i, then
        // <<2 = 180*i. For i = 2 this gives 6, then 90, then 360 bytes past A1.
        uint ctx30 = c.V0;
        c.V1 = c.V0 << 1;
        if (CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, ctx30);
        uint ctx31 = c.V1;
        uint ctx32 = c.V0;
        c.V1 = ctx31 + ctx32;
        if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, ctx31, ctx32);
        uint ctx33 = c.V1;
        c.V0 = c.V1 << 4;
        if (CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, ctx33);
        uint ctx34 = c.V0;
        uint ctx35 = c.V1;
        c.V0 = ctx34 - ctx35;
        if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ctx34, ctx35);
        uint ctx36 = c.V0;
        c.V0 = c.V0 << 2;
        if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, ctx36);
        uint ctx37 = c.V0;
        uint ctx38 = c.A1;
        c.V0 = ctx37 + ctx38;
        if (CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, ctx37, ctx38);
        // The same offset is recomputed from A0 for the second table word, since V0 has been
        // consumed by the load.
        uint ctx39 = c.A0;
        c.V1 = c.A0 << 1;
        if (CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, ctx39);
        uint address1 = c.V0 + 88u;
        c.V0 = PS.ReadU32(address1);
        if (CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
        uint ctx40 = c.V1;
        uint ctx41 = c.A0;
        c.V1 = ctx40 + ctx41;
        if (CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, ctx40, ctx41);
        uint ctx42 = c.V0;
        // The result replaces the record's field rather than adding to it: a table value of 40000
        // stores 31808.
        c.V0 = c.V0 - 8192u;
        if (CpuTracking) PgxpCpu.Addi(2, 2, -8192, c.V0, ctx42);
        PS.WriteU32(c.A2 + 88u, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.A2 + 88u, c.V0);
        uint ctx43 = c.V1;
        c.V0 = c.V1 << 4;
        if (CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, ctx43);
        uint ctx44 = c.V0;
        uint ctx45 = c.V1;
        c.V0 = ctx44 - ctx45;
        if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ctx44, ctx45);
        uint ctx50 = c.V0;
        c.V0 = c.V0 << 2;
        if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, ctx50);
        uint ctx51 = c.V0;
        uint ctx52 = c.A1;
        c.V0 = ctx51 + ctx52;
        if (CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, ctx51, ctx52);
        // The halfword is zero-extended, incremented, stored back as 16 bits, then masked so V1
        // matches what was stored. For example, 65535 + 1 becomes 0 after the mask.
        c.V1 = PS.ReadU16(c.A2 + 86u);
        if (CpuTracking) PgxpCpu.Lh(3, c.A2 + 86u, c.V1);
        uint address2 = c.V0 + 92u;
        c.V0 = PS.ReadU32(address2);
        if (CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
        uint ctx53 = c.V1;
        c.V1 = c.V1 + 1u;
        if (CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, ctx53);
        uint ctx54 = c.V0;
        c.V0 = c.V0 + 12288u;
        if (CpuTracking) PgxpCpu.Addi(2, 2, (short)12288, c.V0, ctx54);
        PS.WriteU16(c.A2 + 86u, (ushort)c.V1);
        if (CpuTracking) PgxpCpu.Sh(3, c.A2 + 86u, c.V1);
        uint ctx55 = c.V1;
        c.V1 = c.V1 & 65535u;
        if (CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, ctx55);
        PS.WriteU32(c.A2 + 92u, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.A2 + 92u, c.V0);
        c.V0 = 56u;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        // The call fires only on the step that makes the counter exactly 56. A0 carries the record
        // pointer, and RA is set to a fixed return address before entering the callee.
        if (c.V1 == c.V0) {
            c.A0 = c.A2;
            if (CpuTracking) PgxpCpu.Move(4, 6, c.A0);
            c.RA = 2148588464u;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80029720(c, m);
        }
        // Restores RA and pops the frame on both paths.
        c.RA = PS.ReadU32(c.SP + 16u);
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        uint ctx46 = c.SP;
        c.SP = c.SP + 24u;
        if (CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, ctx46);
    }
    /// <summary>
    /// Initialises the record at A0 (kept in V1) with constants different from func_8010DAD4, and
    /// writes globals near 0x80120000. It copies 8 bytes from 0x80100000 + 3120 onto the stack and
    /// passes their address, plus a pointer to 0x80120000 + 3800, to func_800429F8. It then calls
    /// DrawSync(0).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010DBC0(CpuContext c, IMemory m)
    {
        PSMemory PS = (PSMemory)m;
        uint ctx = c.SP;
        c.SP = c.SP - 32u;
        if (CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, ctx);
        c.V1 = c.A0;
        if (CpuTracking) PgxpCpu.Move(3, 4, c.V1);
        uint ctx47 = c.SP;
        // A0 is set here and left untouched until func_800429F8 runs, so that routine receives
        // SP+16 as its first argument.
        c.A0 = c.SP + 16u;
        if (CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, ctx47);
        c.V0 = 2148532224u;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        PS.WriteU32(c.SP + 24u, c.RA);
        if (CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        uint ctx48 = c.V0;
        c.T1 = c.V0 + 3120u;
        if (CpuTracking) PgxpCpu.Addi(9, 2, (short)3120, c.T1, ctx48);
        // Each left/right pair loads a full 4-byte word even from an unaligned address, so the
        // earlier contents of A2 and A3 are fully replaced. The store pairs below write both words
        // to SP+16 through SP+23 the same way.
        c.A2 = PS.ReadWordLeft(c.A2, c.T1 + 3u);
        if (CpuTracking) PgxpCpu.Invalidate(6);
        c.A2 = PS.ReadWordRight(c.A2, c.T1 + 0u);
        if (CpuTracking) PgxpCpu.Invalidate(6);
        c.A3 = PS.ReadWordLeft(c.A3, c.T1 + 7u);
        if (CpuTracking) PgxpCpu.Invalidate(7);
        c.A3 = PS.ReadWordRight(c.A3, c.T1 + 4u);
        if (CpuTracking) PgxpCpu.Invalidate(7);
        PS.WriteWordLeft(c.SP + 19u, c.A2);
        if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19u, c.A2);
        PS.WriteWordRight(c.SP + 16u, c.A2);
        if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16u, c.A2);
        PS.WriteWordLeft(c.SP + 23u, c.A3);
        if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23u, c.A3);
        PS.WriteWordRight(c.SP + 20u, c.A3);
        if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20u, c.A3);
        // More halfword constants: 4294967272 is stored as -24 and 4294967280 as -16.
        c.V0 = 4294967272u;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        PS.WriteU16(c.V1 + 18u, (ushort)c.V0);
        if (CpuTracking) PgxpCpu.Sh(2, c.V1 + 18u, c.V0);
        c.V0 = 4294967280u;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        PS.WriteU16(c.V1 + 20u, (ushort)c.V0);
        if (CpuTracking) PgxpCpu.Sh(2, c.V1 + 20u, c.V0);
        c.V0 = 24u;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        PS.WriteU16(c.V1 + 22u, (ushort)c.V0);
        if (CpuTracking) PgxpCpu.Sh(2, c.V1 + 22u, c.V0);
        c.V0 = 40u;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        PS.WriteU16(c.V1 + 24u, (ushort)c.V0);
        if (CpuTracking) PgxpCpu.Sh(2, c.V1 + 24u, c.V0);
        c.V0 = 1u;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        PS.WriteU8(c.V1 + 4u, (byte)c.V0);
        if (CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 4u, c.V0);
        c.V0 = 32u;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        PS.WriteU8(c.V1 + 2u, (byte)c.V0);
        if (CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 2u, c.V0);
        c.V0 = 3u;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A1 = 2148663296u;
        if (CpuTracking) PgxpCpu.Lui(5, c.A1);
        PS.WriteU8(c.V1 + 5u, (byte)c.V0);
        if (CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 5u, c.V0);
        // V0 takes 256 before the offset-3 byte store, which writes zero directly, so the word
        // written to 0x80120000 + 3796 is 256.
        c.V0 = 256u;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        PS.WriteU8(c.V1 + 3u, (byte)0);
        if (CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 3u, 0u);
        PS.WriteU32(c.A1 + 3796u, c.V0);
        if (CpuTracking) PgxpCpu.Sw(2, c.A1 + 3796u, c.V0);
        c.V0 = 64u;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        // The counter at 86 starts at 64 here, not the 0 written by func_8010DAD4.
        PS.WriteU16(c.V1 + 86u, (ushort)c.V0);
        if (CpuTracking) PgxpCpu.Sh(2, c.V1 + 86u, c.V0);
        c.V0 = 2148663296u;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        PS.WriteU8(c.V0 + 3794u, (byte)0);
        if (CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 3794u, 0u);
        c.V0 = 2148663296u;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        PS.WriteU32(c.V0 + 3832u, 0u);
        if (CpuTracking) PgxpCpu.Sw(0, c.V0 + 3832u, 0u);
        c.V0 = 2148663296u;
        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
        // A1 becomes 0x80120000 + 3800, the second argument to func_800429F8.
        c.A1 = 2148663296u;
        if (CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint ctx49 = c.A1;
        c.A1 = c.A1 + 3800u;
        if (CpuTracking) PgxpCpu.Addi(5, 5, (short)3800, c.A1, ctx49);
        PS.WriteU16(c.V1 + 14u, (ushort)0);
        if (CpuTracking) PgxpCpu.Sh(0, c.V1 + 14u, 0u);
        PS.WriteU16(c.V0 + 3836u, (ushort)0);
        if (CpuTracking) PgxpCpu.Sh(0, c.V0 + 3836u, 0u);
        c.RA = 2148588656u;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_800429F8(c, m);
        c.A0 = 0u;
        if (CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 2148588664u;
        if (CpuTracking) PgxpCpu.Const(31, c.RA);
        // DrawSync in mode 0 waits for pending GPU drawing to finish before the frame is popped.
        CastlevaniaChronicles_main.DrawSync(c, m);
        // Restores RA and releases the 32-byte frame.
        c.RA = PS.ReadU32(c.SP + 24u);
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        uint ctx55 = c.SP;
        c.SP = c.SP + 32u;
        if (CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, ctx55);
    }
}
