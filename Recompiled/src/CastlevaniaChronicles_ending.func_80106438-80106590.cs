/*
 * Sets up one 180-byte record in a fixed table and resets shared state beside it, and also holds
 * small helpers that advance a record and fill a shared control block. func_80106438 gets a slot
 * index from func_80029768, fills the record at base + 180 × index, and clears two 27-byte tables
 * and a halfword at offset 15100 of the block at 0x80110000; a negative index skips all of this.
 * func_801064EC and func_80106590 both bump a record's byte counter at +5 and zero its halfword at
 * +86, with the record pointer in A0. func_80106500, func_80106544 and func_80106590 write
 * halfwords at offsets 15100–15108 of that block and OR the caller's A1 mask into a word at 15116
 * or 15112.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_ending {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106438(CpuContext c, IMemory m) {
            // When Pgxp.CpuTracking is set, each register or memory step also reports the same
            // operation to PgxpCpu so its shadow state stays in step; the same pattern repeats in
            // every method here.
            PSMemory e = (PSMemory)m;
            { uint _rs = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, _rs); }
            { e.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
            // RA is loaded with the return address the callee expects; the caller's own RA was
            // saved at SP+16 just above and is restored before returning.
            c.RA = 2148557896u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80029768(c, m);
            { c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1); }
            // The index from func_80029768 is tested as signed, so a negative value skips the
            // whole setup and only the stack frame is unwound.
            if ((int)c.V1 >= 0) {
            { c.A0 = 14u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0); }
            { uint _rs = c.V1; c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _rs); }
            { uint _rs = c.V0; uint _rt = c.V1; c.V0 = _rs + _rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _rs, _rt); }
            { uint _rs = c.V0; c.V1 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, _rs); }
            { uint _rs = c.V1; uint _rt = c.V0; c.V1 = _rs - _rt; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _rs, _rt); }
            { uint _rs = c.V1; c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _rs); }
            // V1 becomes the record pointer, a fixed table base plus 180 × index; A1 = record + 56
            // is the moving pointer for the clear loop.
            c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint _rs = c.V0; c.V0 = c.V0 - 22456u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-22456, c.V0, _rs); }
            { uint _rs = c.V1; uint _rt = c.V0; c.V1 = _rs + _rt; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _rs, _rt); }
            { uint _rs = c.V1; c.A1 = c.V1 + 56u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, (short)56, c.A1, _rs); }
            // Starting field values: byte +4 = 1, byte +1 = 10, halfword +86 = 0 and counter byte
            // +5 = 0, which func_801064EC and func_80106590 later increment.
            c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            { e.WriteU8(c.V1 + 4u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 4u, c.V0); }
            c.V0 = 10u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            { e.WriteU8(c.V1 + 1u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1u, c.V0); }
            // The halfword at 15100 of the shared block is cleared here; func_80106500,
            // func_80106544 and func_80106590 later set it to a nonzero value.
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { e.WriteU16(c.V1 + 86u, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 86u, 0u); }
            { e.WriteU8(c.V1 + 5u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 5u, 0u); }
            { e.WriteU16(c.V0 + 15100u, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 15100u, 0u); }
            // Clears 15 words: each pass zeroes A1 + 116 and then steps A1 back by 4, so with A1
            // starting at record + 56 the stores go to offsets 172, 168, … 116, covering bytes
            // 116–175 of the record. The exit test comes after the store, so A0 = 14 gives 15
            // stores, not 14.
            do {
                // Each pass of the loop polls interrupts through the runtime before doing its
                // work.
                Interrupts.Poll(c, m);
            { e.WriteU32(c.A1 + 116u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 116u, 0u); }
            { uint _rs = c.A0; c.A0 = c.A0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-1, c.A0, _rs); }
            if ((int)c.A0 < 0) break;
            { uint _rs = c.A1; c.A1 = c.A1 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-4, c.A1, _rs); }
            } while (true);
            { uint _rs = c.A1; c.A1 = c.A1 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-4, c.A1, _rs); }
            // The second loop walks i = 0..26 over two byte tables at offsets 15040 and 15072 of
            // the shared block; each is 27 bytes long, so they end at 15066 and 15098, just short
            // of the halfword at 15100.
            c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint _rs = c.V0; c.A2 = c.V0 + 15072u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)15072, c.A2, _rs); }
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint _rs = c.V0; c.A1 = c.V0 + 15040u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)15040, c.A1, _rs); }
            do {
                Interrupts.Poll(c, m);
            { uint _rs = c.A0; uint _rt = c.A2; c.V0 = _rs + _rt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 6, c.V0, _rs, _rt); }
            { uint _rs = c.A0; uint _rt = c.A1; c.V1 = _rs + _rt; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 5, c.V1, _rs, _rt); }
            { uint _rs = c.A0; c.A0 = c.A0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, _rs); }
            { e.WriteU8(c.V0, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0u); }
            { uint _rs = c.A0; c.V0 = (uint)((int)c.A0 < 27 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)27, c.V0, _rs); }
            // The store into the 15040 table comes after this test, so on the last pass (i = 26,
            // A0 now 27) that store is made after the loop instead; both tables still get all 27
            // bytes cleared.
            if (c.V0 == 0) break;
            { e.WriteU8(c.V1, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, 0u); }
            } while (true);
            { e.WriteU8(c.V1, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, 0u); }
            }
            // The set-up path and the skipped path both reach here to restore RA and release the
            // 24-byte frame.
            c.RA = e.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            { uint _rs = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, _rs); }
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801064EC(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            // A0 points at a record laid out as in func_80106438. The counter at +5 is read,
            // incremented and stored back as a byte, so 255 wraps to 0; clearing the halfword at
            // +86 in between does not touch the counter.
            c.V0 = e.ReadU8(c.A0 + 5u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            { e.WriteU16(c.A0 + 86u, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 86u, 0u); }
            { uint _rs = c.V0; c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, _rs); }
            { e.WriteU8(c.A0 + 5u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5u, c.V0); }
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106500(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            c.V1 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The constant is stored as a halfword, so only its low 16 bits, 0x8002, reach offset
            // 15100.
            c.V0 = 4294934530u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            { e.WriteU16(c.V1 + 15100u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 15100u, c.V0); }
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Offsets 15104 and 15106 get 16 and 1; V0 is advanced to offset 15104 first so the
            // second store is at +2 from it.
            c.V1 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            { e.WriteU16(c.V0 + 15104u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 15104u, c.V1); }
            { uint _rs = c.V0; c.V0 = c.V0 + 15104u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)15104, c.V0, _rs); }
            c.V1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.A2 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            { e.WriteU16(c.V0 + 2u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 2u, c.V1); }
            // The word at 15116 is read, OR-ed with the caller's A1 and written back, so bits set
            // by earlier calls stay set and A1 = 0 leaves it unchanged.
            c.V0 = e.ReadU32(c.A0 + 15116u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 15116u, c.V0);
            // Offset 15108 gets the low half of this constant, 0xF800.
            c.V1 = 4294965248u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            { e.WriteU16(c.A2 + 15108u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A2 + 15108u, c.V1); }
            { uint _rs = c.V0; uint _rt = c.A1; c.V0 = _rs | _rt; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, _rs, _rt); }
            { e.WriteU32(c.A0 + 15116u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 15116u, c.V0); }
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106544(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            c.A2 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            // Fills the same fields as func_80106500, except that offset 15100 gets 0x8002 here
            // and then 0x8001 further down, so 0x8001 is the value it holds after the call.
            c.V0 = 4294934530u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            { e.WriteU16(c.A2 + 15100u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 15100u, c.V0); }
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            { e.WriteU16(c.V0 + 15104u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 15104u, c.V1); }
            { uint _rs = c.V0; c.V0 = c.V0 + 15104u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)15104, c.V0, _rs); }
            c.V1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            { e.WriteU16(c.V0 + 2u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 2u, c.V1); }
            c.V1 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 4294965248u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            { e.WriteU16(c.V1 + 15108u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 15108u, c.V0); }
            // As in func_80106500, the caller's A1 is OR-ed into the word at 15116.
            c.V0 = e.ReadU32(c.A0 + 15116u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 15116u, c.V0);
            c.V1 = 4294934529u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            { e.WriteU16(c.A2 + 15100u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A2 + 15100u, c.V1); }
            { uint _rs = c.V0; uint _rt = c.A1; c.V0 = _rs | _rt; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, _rs, _rt); }
            { e.WriteU32(c.A0 + 15116u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 15116u, c.V0); }
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106590(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            c.V1 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Offset 15100 gets 2 here rather than the 0x8002 or 0x8001 written by the other two
            // helpers; offsets 15104, 15106 and 15108 get the same 16, 1 and 0xF800.
            c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            { e.WriteU16(c.V1 + 15100u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 15100u, c.V0); }
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            { e.WriteU16(c.V0 + 15104u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 15104u, c.V1); }
            { uint _rs = c.V0; c.V0 = c.V0 + 15104u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)15104, c.V0, _rs); }
            c.V1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            { e.WriteU16(c.V0 + 2u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 2u, c.V1); }
            c.V1 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 4294965248u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            { e.WriteU16(c.V1 + 15108u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 15108u, c.V0); }
            // Like func_801064EC, this advances the record's counter at +5, wrapping at 256, and
            // clears its halfword at +86, with the record pointer in A0.
            c.V0 = e.ReadU8(c.A0 + 5u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            { uint _rs = c.V0; c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, _rs); }
            { e.WriteU8(c.A0 + 5u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5u, c.V0); }
            // The caller's A1 mask is OR-ed into the word at 15112, not the 15116 word that
            // func_80106500 and func_80106544 update.
            c.V0 = e.ReadU32(c.V1 + 15112u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 15112u, c.V0);
            e.WriteU16(c.A0 + 86u, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 86u, 0u);
            { uint _rs = c.V0; uint _rt = c.A1; c.V0 = _rs | _rt; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, _rs, _rt); }
            { e.WriteU32(c.V1 + 15112u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 15112u, c.V0); }
            return;
        }
    }
}
