/*
 * Advances a per-object timed sequence for a guest MIPS routine; the object's address arrives in
 * A0 and stays in S1 for the whole call. When the byte at object offset 2 differs from the copy
 * cached at offset 116, it updates a global word and some object fields. It then either takes the
 * finishing path at once (byte is zero) or calls func_80015C88 with 2. A halfword countdown at
 * offset 86 is then decremented; when it drops below zero, the step byte at offset 9 advances and
 * the countdown is reloaded from a seven-byte table copied onto the stack. Reaching step 7 resets
 * the object and clears a 180-byte record chosen by the word at offset 176, while the finishing
 * path also builds a record on the stack for func_8002921C. Every exit runs through one epilogue
 * that restores S0, S1 and RA.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage8 {
    /// <summary>
    /// Takes the object address in A0; results go only to guest memory and registers, nothing is
    /// returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80105764(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is any other IMemory; the left/right word
        // helpers below are called on this typed view.
        PSMemory mem = (PSMemory)m;
        // Reserves a 56-byte frame: offsets 16..22 hold the copied table, 24..35 the record passed
        // to func_8002921C, and 40, 44, 48 the saved S0, S1 and RA.
        uint ___tmp = c.SP;
        c.SP -= 56;
        // Each guarded Pgxp call mirrors the preceding register or memory change into the PGXP
        // tracker, using MIPS register numbers (29 is SP, 17 is S1, 31 is RA); when CpuTracking is
        // off they are skipped.
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-56), c.SP, ___tmp);
        mem.WriteU32((c.SP + 44u), c.S1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(17, (c.SP + 44u), c.S1);
        // S1 is callee-saved, so the object pointer survives the calls below; the caller's S1 was
        // stored first so it can be restored at exit.
        c.S1 = c.A0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(17, 4, c.S1);
        // V0 is the upper half of the address of a seven-byte table; T1 below adds the low part.
        c.V0 = 2148532224u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
        mem.WriteU32((c.SP + 48u), c.RA);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, (c.SP + 48u), c.RA);
        mem.WriteU32((c.SP + 40u), c.S0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(16, (c.SP + 40u), c.S0);
        c.T1 = c.V0 + 1908u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(9, 2, unchecked((short)1908), c.T1, c.V0);
        // The LWL/LWR pair reads four bytes at T1 whatever their alignment; A2's old value is
        // passed in because each half replaces only some of its bytes.
        c.A2 = mem.ReadWordLeft(c.A2, c.T1 + 3u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(6);
        c.A2 = mem.ReadWordRight(c.A2, c.T1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(6);
        // Table bytes 4 and 5 are loaded sign-extended, but only their low byte is stored, so the
        // stack copy matches the source byte for byte.
        c.A3 = (uint)(sbyte)mem.ReadU8(c.T1 + 4u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(7);
        c.T0 = (uint)(sbyte)mem.ReadU8(c.T1 + 5u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(8);
        // The SWL/SWR pair stores the four bytes to SP+16..19 without needing alignment; with
        // bytes 20..22 this forms a local table indexed by the step byte at object offset 9.
        mem.WriteWordLeft((c.SP + 19u), c.A2);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem((c.SP + 19u), c.A2);
        mem.WriteWordRight((c.SP + 16u), c.A2);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem((c.SP + 16u), c.A2);
        mem.WriteU8((c.SP + 20u), (byte)c.A3);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem((c.SP + 20u), c.A3);
        mem.WriteU8((c.SP + 21u), (byte)c.T0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem((c.SP + 21u), c.T0);
        c.A2 = (uint)(sbyte)mem.ReadU8(c.T1 + 6u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(6);
        mem.WriteU8((c.SP + 22u), (byte)c.A2);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem((c.SP + 22u), c.A2);
        // The byte at offset 2 is compared with the word at offset 116, which caches the last
        // value handled; equal means nothing changed and the refresh block is skipped.
        c.V1 = mem.ReadU8(c.S1 + 2u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(3);
        c.V0 = mem.ReadU32(c.S1 + 116u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
        c.A1 = 2147876864u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(5, c.A1);
        if (c.V1 == c.V0) goto L_80105860;
        // The global word at A1-28032 gets the new byte divided by 4 plus 1: for example, 9 gives
        // 9>>2 = 2, stored as 3.
        c.V0 = c.V1 >> 2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Srl(2, 3, 2, c.V0, c.V1);
        ___tmp = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, ___tmp);
        mem.WriteU32((c.A1 - 28032u), c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, (c.A1 - 28032u), c.V0);
        c.V1 = mem.ReadU8(c.S1 + 2u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(3);
        // Offset 7 is set to 16 and halfword 82 to 240 whenever the byte changes, before the zero
        // test, so both branches get them.
        c.V0 = 16u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
        mem.WriteU8((c.S1 + 7u), (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem((c.S1 + 7u), c.V0);
        c.V0 = 240u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
        mem.WriteU16((c.S1 + 82u), (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2, (c.S1 + 82u), c.V0);
        c.A0 = c.V1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 3, c.A0);
        // A zero byte caches 0, zeroes the global word and goes straight to the finishing path,
        // skipping the countdown.
        if (c.A0 != 0u) goto L_80105830;
        mem.WriteU32((c.S1 + 116u), c.V1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, (c.S1 + 116u), c.V1);
        mem.WriteU32((c.A1 - 28032u), 0u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(0, (c.A1 - 28032u), 0u);
        goto L_80105938;
    L_80105830:
        mem.WriteU32((c.S1 + 116u), c.V1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(3, (c.S1 + 116u), c.V1);
        c.A0 = 2u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(4, c.A0);
        // RA is set to a guest return address before each call, so the callee and anything it
        // saves see the guest link value.
        c.RA = 2148554748u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80015C88(c, m);
    L_80105860:
        c.V0 = mem.ReadU16(c.S1 + 86u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(2, c.S1 + 86u, c.V0);
        ___tmp = c.V0;
        c.V0 = c.V0 - 1u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, ___tmp);
        mem.WriteU16((c.S1 + 86u), (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2, (c.S1 + 86u), c.V0);
        ___tmp = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, ___tmp);
        // V1 = 7 is the step that ends the sequence; the stack table holds entries for steps 0..6.
        c.V1 = 7u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(3, c.V1);
        if ((int)c.V0 >= 0) goto L_80105934;
        // The step byte at offset 9 is incremented and stored as a byte, so 255 wraps to 0, and
        // masking with 255 compares exactly that stored value.
        c.V0 = mem.ReadU8(c.S1 + 9u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(2);
        ___tmp = c.V0;
        c.V0 = c.V0 + 1u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, ___tmp);
        mem.WriteU8((c.S1 + 9u), (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem((c.S1 + 9u), c.V0);
        ___tmp = c.V0;
        c.V0 = c.V0 & 255u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)255), c.V0, ___tmp);
        if (c.V0 == c.V1) {
            // V0 = -1 is carried into L_80105930, where it becomes the cached value at offset 116.
            c.V0 = 4294967295u;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
            goto L_80105930;
        }
        c.V0 = 4294967295u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
        // Below step 7, the new step indexes the stack table and its byte becomes the next
        // countdown; for example, step 3 loads the byte at SP+19.
        c.V0 = mem.ReadU8(c.S1 + 9u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(2);
        c.V1 = mem.ReadU8(c.S1 + 9u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(3);
        ___tmp = c.V0;
        c.V0 = c.SP + c.V0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 29, 2, c.V0, c.SP, ___tmp);
        c.V0 = mem.ReadU8(c.V0 + 16u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(2);
        mem.WriteU16((c.S1 + 86u), (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2, (c.S1 + 86u), c.V0);
        // On reaching exactly step 3, func_8010AE6C is called with the object in A0 after the
        // countdown is reloaded; other steps return at once.
        c.V0 = 3u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) goto L_80105934;
        c.A0 = c.S1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148554848u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        func_8010AE6C(c, m);
        goto L_80105934;
    L_80105930:
        c.S0 = 2147876864u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(16, c.S0);
        c.V1 = mem.ReadU32(c.S1 + 176u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.S1 + 176u, c.V1);
        ___tmp = c.S0;
        c.S0 = c.S0 - 22456u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)-22456), c.S0, ___tmp);
        // The step, the countdown and byte 3 are zeroed, and offset 116 gets -1; a byte read from
        // offset 2 never equals 0xFFFFFFFF, so the next call always runs the refresh block.
        mem.WriteU8((c.S1 + 9u), (byte)0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem((c.S1 + 9u), 0u);
        mem.WriteU16((c.S1 + 86u), (ushort)0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(0, (c.S1 + 86u), 0u);
        mem.WriteU8((c.S1 + 3u), (byte)0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem((c.S1 + 3u), 0u);
        mem.WriteU32((c.S1 + 116u), c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, (c.S1 + 116u), c.V0);
        // Index times 180 is built from shifts: 3i, then 48i - 3i = 45i, then 4 × 45i; for index 2
        // this gives 6, 90, then 360 bytes past S0.
        c.V0 = c.V1 << 1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
        ___tmp = c.V0;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, ___tmp, c.V1);
        c.A0 = c.V0 << 4;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 2, 4, c.A0, c.V0);
        ___tmp = c.A0;
        c.A0 = c.A0 - c.V0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(4, 4, 2, c.A0, ___tmp, c.V0);
        ___tmp = c.A0;
        c.A0 = c.A0 << 2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 4, 2, c.A0, ___tmp);
        ___tmp = c.A0;
        c.A0 = c.A0 + c.S0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 4, 16, c.A0, ___tmp, c.S0);
        c.RA = 2148554912u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        // func_80029720 gets the record address in A0; afterwards the index is read from offset
        // 176 again and the address recomputed, because V0 and V1 are not callee-saved. Record
        // bytes 3 and 16 are then cleared.
        CastlevaniaChronicles_main.func_80029720(c, m);
        c.V0 = mem.ReadU32(c.S1 + 176u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S1 + 176u, c.V0);
        c.V1 = c.V0 << 1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
        ___tmp = c.V1;
        c.V1 = c.V1 + c.V0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, ___tmp, c.V0);
        c.V0 = c.V1 << 4;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
        ___tmp = c.V0;
        c.V0 = c.V0 - c.V1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, ___tmp, c.V1);
        ___tmp = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, ___tmp);
        ___tmp = c.V0;
        c.V0 = c.V0 + c.S0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 16, c.V0, ___tmp, c.S0);
        mem.WriteU8((c.V0 + 3u), (byte)0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem((c.V0 + 3u), 0u);
        // The address is recomputed again before the second store, reading offset 176 each time.
        c.V0 = mem.ReadU32(c.S1 + 176u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S1 + 176u, c.V0);
        c.V1 = c.V0 << 1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
        ___tmp = c.V1;
        c.V1 = c.V1 + c.V0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, ___tmp, c.V0);
        c.V0 = c.V1 << 4;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
        ___tmp = c.V0;
        c.V0 = c.V0 - c.V1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, ___tmp, c.V1);
        ___tmp = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, ___tmp);
        ___tmp = c.V0;
        c.V0 = c.V0 + c.S0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 16, c.V0, ___tmp, c.S0);
        mem.WriteU8((c.V0 + 16u), (byte)0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem((c.V0 + 16u), 0u);
        goto L_80105934;
    L_80105938:
        c.S0 = 2147876864u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(16, c.S0);
        c.V1 = mem.ReadU32(c.S1 + 176u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(3, c.S1 + 176u, c.V1);
        ___tmp = c.S0;
        c.S0 = c.S0 - 22456u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)-22456), c.S0, ___tmp);
        c.V0 = c.V1 << 1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
        ___tmp = c.V0;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, ___tmp, c.V1);
        c.A0 = c.V0 << 4;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 2, 4, c.A0, c.V0);
        ___tmp = c.A0;
        c.A0 = c.A0 - c.V0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(4, 4, 2, c.A0, ___tmp, c.V0);
        ___tmp = c.A0;
        c.A0 = c.A0 << 2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 4, 2, c.A0, ___tmp);
        ___tmp = c.A0;
        c.A0 = c.A0 + c.S0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 4, 16, c.A0, ___tmp, c.S0);
        c.RA = 2148555028u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80029720(c, m);
        c.V0 = mem.ReadU32(c.S1 + 176u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S1 + 176u, c.V0);
        c.V1 = c.V0 << 1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
        ___tmp = c.V1;
        c.V1 = c.V1 + c.V0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, ___tmp, c.V0);
        c.V0 = c.V1 << 4;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
        ___tmp = c.V0;
        c.V0 = c.V0 - c.V1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, ___tmp, c.V1);
        ___tmp = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, ___tmp);
        ___tmp = c.V0;
        c.V0 = c.V0 + c.S0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 16, c.V0, ___tmp, c.S0);
        mem.WriteU8((c.V0 + 3u), (byte)0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem((c.V0 + 3u), 0u);
        c.V0 = mem.ReadU32(c.S1 + 176u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S1 + 176u, c.V0);
        // A0 = 8 is loaded early and left untouched until the func_80015C88 call below.
        c.A0 = 8u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(4, c.A0);
        c.V1 = c.V0 << 1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
        ___tmp = c.V1;
        c.V1 = c.V1 + c.V0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, ___tmp, c.V0);
        c.V0 = c.V1 << 4;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
        ___tmp = c.V0;
        c.V0 = c.V0 - c.V1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, ___tmp, c.V1);
        ___tmp = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, ___tmp);
        ___tmp = c.V0;
        c.V0 = c.V0 + c.S0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 16, c.V0, ___tmp, c.S0);
        mem.WriteU8((c.V0 + 16u), (byte)0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem((c.V0 + 16u), 0u);
        // Object byte 5 gets 12, and the countdown and byte 3 are zeroed; the step byte at offset
        // 9 is kept and copied into the stack record below.
        c.V0 = 12u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
        mem.WriteU8((c.S1 + 5u), (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem((c.S1 + 5u), c.V0);
        mem.WriteU16((c.S1 + 86u), (ushort)0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(0, (c.S1 + 86u), 0u);
        mem.WriteU8((c.S1 + 3u), (byte)0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem((c.S1 + 3u), 0u);
        c.RA = 2148555120u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80015C88(c, m);
        // Builds a record at SP+24 with these fields: word 24 = offset 88 / 256, word 28 = 168,
        // byte 32 = offset 92 / 512, byte 33 = 6, byte 34 = step byte, byte 35 = object byte 6.
        c.V0 = 168u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
        mem.WriteU32((c.SP + 28u), c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, (c.SP + 28u), c.V0);
        c.V0 = 6u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(2, c.V0);
        mem.WriteU8((c.SP + 33u), (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem((c.SP + 33u), c.V0);
        c.V0 = mem.ReadU32(c.S1 + 88u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
        // Adding 255 to a negative value before the arithmetic shift makes the division round
        // toward zero: -300 gives -45 >> 8 = -1, where a plain shift would give -2.
        if ((int)c.V0 >= 0) goto L_80105B0C;
        ___tmp = c.V0;
        c.V0 = c.V0 + 255u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, ___tmp);
    L_80105B0C:
        ___tmp = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, ___tmp);
        mem.WriteU32((c.SP + 24u), c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(2, (c.SP + 24u), c.V0);
        c.V0 = mem.ReadU32(c.S1 + 92u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
        // Same rounding with 511 for division by 512; only the low byte of the quotient is stored.
        if ((int)c.V0 >= 0) goto L_80105B58;
        ___tmp = c.V0;
        c.V0 = c.V0 + 511u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)511), c.V0, ___tmp);
    L_80105B58:
        ___tmp = c.V0;
        c.V0 = (uint)((int)c.V0 >> 9);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(2, 2, 9, c.V0, ___tmp);
        mem.WriteU8((c.SP + 32u), (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem((c.SP + 32u), c.V0);
        c.V0 = mem.ReadU8(c.S1 + 6u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(2);
        mem.WriteU8((c.SP + 35u), (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem((c.SP + 35u), c.V0);
        c.V0 = mem.ReadU8(c.S1 + 9u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(2);
        // A0 points func_8002921C at the stack record; no new argument is set before func_80015984
        // is called next.
        c.A0 = c.SP + 24u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)24), c.A0, c.SP);
        mem.WriteU8((c.SP + 34u), (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem((c.SP + 34u), c.V0);
        c.RA = 2148555220u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8002921C(c, m);
        c.RA = 2148555228u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80015984(c, m);
    L_80105934:
        c.RA = mem.ReadU32(c.SP + 48u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, c.SP + 48u, c.RA);
        c.S1 = mem.ReadU32(c.SP + 44u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(17, c.SP + 44u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(16, c.SP + 40u, c.S0);
        ___tmp = c.SP;
        c.SP = c.SP + 56u;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)56), c.SP, ___tmp);
    }
}
