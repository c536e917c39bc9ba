/*
 * Two routines work on one record whose address comes in through A1 or A0. They share its fields
 * at offsets +9, +16, +88 and +92. func_8010C4CC gets two values from func_80028638 through stack
 * slots, builds a parameter block on its 80-byte stack frame, writes fixed halfwords into the
 * record and passes the block to GsSortFastSprite. func_8010C5C8_stage8 calls two helpers; if
 * func_80027134 returns -1 it only calls func_80029720, otherwise it clamps the word at +92 and
 * then either makes two more calls and clears two flags or advances a counter that sets byte +9 to
 * 0–3. Every register or memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
    /// <summary>
    /// Takes the record in A1, which is kept in S0. A0 is kept in S1 and is passed unchanged as
    /// GsSortFastSprite's second argument. S0, S1 and RA are saved at SP+64, SP+68 and SP+72 and
    /// restored before the 80-byte frame is released, so the caller sees them unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010C4CC(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        uint p = c.SP;
        c.SP = c.SP - 80u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-80)), c.SP, p); }
        e.WriteU32(c.SP + 68u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 68u, c.S1); }
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        e.WriteU32(c.SP + 64u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 64u, c.S0); }
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
        uint vk = c.SP;
        // A2 and A3 give func_80028638 the addresses of the stack words at SP+56 and SP+60. Both
        // are read back after the call, so nothing may reuse those slots before then.
        c.A2 = c.SP + 56u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)56), c.A2, vk); }
        // RA must be stored before the calls below overwrite it, because it is reloaded from this
        // slot at the end.
        e.WriteU32(c.SP + 72u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 72u, c.RA); }
        c.A0 = e.ReadU32(c.S0 + 88u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 88u, c.A0); }
        c.A1 = e.ReadU32(c.S0 + 92u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 92u, c.A1); }
        uint wj = c.SP;
        c.A3 = c.SP + 60u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, unchecked((short)60), c.A3, wj); }
        c.RA = 2148582648u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80028638(c, m);
        // The parameter block starts at SP+16. It gets the word 64 here and the halfword 27 at
        // SP+28, and its other fields are filled in further down.
        c.V0 = 64u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
        c.V0 = 27u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 28u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 28u, c.V0); }
        // 4294967288 is -8 as a 32-bit value. Only its low halfword, 0xFFF8, reaches the record at
        // +20, where it reads back as -8 when treated as signed.
        c.V0 = 4294967288u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.S0 + 18u, ((ushort)(0u)));
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 18u, ((uint)0)); }
        e.WriteU16(c.S0 + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 20u, c.V0); }
        c.V0 = e.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 60u, c.V0); }
        c.V1 = 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        e.WriteU16(c.S0 + 22u, (ushort)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 22u, c.V1); }
        e.WriteU16(c.S0 + 24u, (ushort)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 24u, c.V1); }
        // The value returned at SP+60 is lowered by 8 in place, for example 100 becomes 92. Its
        // low halfword later goes to SP+22.
        uint pn = c.V0;
        c.V0 = unchecked(c.V0 - 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-8)), c.V0, pn); }
        e.WriteU32(c.SP + 60u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 60u, c.V0); }
        // Byte +9 of the record selects between the two layouts below. The record's byte +16 is
        // then set to 1, and func_8010C5C8_stage8 clears it again on its zero-byte path.
        c.V1 = e.ReadU8(c.S0 + 9u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.V0 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU8(c.S0 + 16u, ((byte)(c.V0)));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 16u, c.V0); }
        c.V0 = 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // For any value other than 4, SP+34 gets 14, SP+31 gets 176 and SP+30 is computed from the
        // record's byte +10. The value 4 takes fixed bytes instead.
        if (c.V1 != c.V0) {

        c.V0 = 992u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 32u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32u, c.V0); }
        c.V0 = 14u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 34u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34u, c.V0); }
        c.V0 = e.ReadU8(c.S0 + 10u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        c.V1 = 176u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        e.WriteU8(c.SP + 31u, ((byte)(c.V1)));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V1); }
        // SP+30 = byte+10 × 16 − 80, truncated to 8 bits. For example 7 gives 32, 5 gives 0, and 3
        // gives −32, which is stored as 224.
        uint gv = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, gv); }
        uint qv = c.V0;
        c.V0 = unchecked(c.V0 - 80u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-80)), c.V0, qv); }
        e.WriteU8(c.SP + 30u, ((byte)(c.V0)));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.V0); }
        } else {
        // Case 4 uses the constant pair 224 and 48 for SP+30 and SP+31, and 8 for SP+34.
        c.V0 = 992u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 32u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32u, c.V0); }
        c.V0 = 8u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 34u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34u, c.V0); }
        c.V0 = 224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU8(c.SP + 30u, ((byte)(c.V0)));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30u, c.V0); }
        c.V0 = 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU8(c.SP + 31u, ((byte)(c.V0)));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.V0); }
        }
        // The call receives the block at SP+16, the caller's A0 and 13. Before the call the
        // block's halfwords at +20 and +22 take the low halves of the SP+56 and SP+60 slots, and
        // +24 and +26 are both set to 16.
        uint ww = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, ww); }
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
        c.A2 = 13u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.V0 = e.ReadU16(c.SP + 56u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 56u, c.V0); }
        c.A3 = e.ReadU16(c.SP + 60u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.SP + 60u, c.A3); }
        c.V1 = 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        e.WriteU16(c.SP + 24u, (ushort)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 24u, c.V1); }
        e.WriteU16(c.SP + 26u, (ushort)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 26u, c.V1); }
        e.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20u, c.V0); }
        e.WriteU16(c.SP + 22u, (ushort)c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, c.SP + 22u, c.A3); }
        c.RA = 2148582836u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Registers are restored in reverse of their saves before SP returns to the caller's
        // value.
        c.RA = e.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 72u, c.RA); }
        c.S1 = e.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 68u, c.S1); }
        c.S0 = e.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 64u, c.S0); }
        uint kfp = c.SP;
        c.SP = c.SP + 80u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)80), c.SP, kfp); }
    }

    /// <summary>
    /// Takes the record in A0, which is kept in S0 because every helper call below needs it again
    /// after A0 may have changed. Only S0 and RA are saved, in a 24-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010C5C8_stage8(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        uint p = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, p); }
        e.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        e.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        c.RA = 2148582876u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // A0 still holds the record here, because copying it into S0 leaves A0 unchanged.
        CastlevaniaChronicles_stage8.func_8010C7FC(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.RA = 2148582884u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80027134(c, m);
        c.V1 = ~0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        // A result of -1 (all bits set) from func_80027134 leads only to func_80029720. The clamp
        // and the counter are skipped.
        if (c.V0 == c.V1) {

        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.RA = 2148582904u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80029720(c, m);
        } else {
        c.V0 = e.ReadU32(c.S0 + 92u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 92u, c.V0); }
        // Adding 255 before the arithmetic shift makes negative values round toward zero, as a
        // divide by 256 would. For example −1 becomes 254 and shifts to 0, and −256 becomes −1.
        if ((int)(c.V0) < 0) {
        uint gv = c.V0;
        c.V0 = unchecked(c.V0 + 255u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, gv); }
        }
        uint qv = c.V0;
        c.V0 = ((uint)(((int)(c.V0) >> 8)));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, qv); }
        uint hh = c.V0;
        // Only quotients of 226 or more change the record, which means raw values of 57856 (226 ×
        // 256) and above.
        c.V0 = ((uint)(((int)(c.V0) < 226) ? 1 : 0));
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)226), c.V0, hh); }
        if (c.V0 != 0u) {
        uint x = 0u;
        c.V1 = 57600u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 0, unchecked((ushort)57600), c.V1, x); }
        } else {
        // The word at +92 is clamped to 57600 (225 × 256), and the word at +100 is negated by
        // subtracting it from zero. For example, 58000 becomes 57600 and a +100 value of 3 becomes
        // −3.
        uint y = 0u;
        c.V1 = 57600u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 0, unchecked((ushort)57600), c.V1, y); }
        c.V0 = e.ReadU32(c.S0 + 100u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 100u, c.V0); }
        e.WriteU32(c.S0 + 92u, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 92u, c.V1); }
        uint ko = 0u;
        uint ry = c.V0;
        c.V0 = unchecked(ko - ry);
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, ko, ry); }
        e.WriteU32(c.S0 + 100u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 100u, c.V0); }
        }
        // When byte +2 is zero, the record's +88 and +92 words are passed with it to
        // func_80027EDC, then func_80029720 runs and bytes +3 and +16 are cleared. Any other value
        // advances the counter at +86 instead.
        c.V0 = e.ReadU8(c.S0 + 2u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        if (c.V0 == 0u) {

        c.A1 = e.ReadU32(c.S0 + 88u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 88u, c.A1); }
        c.A2 = e.ReadU32(c.S0 + 92u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S0 + 92u, c.A2); }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.RA = 2148582996u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80027EDC(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.RA = 2148583004u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80029720(c, m);
        e.WriteU8(c.S0 + 3u, ((byte)(0u)));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3u, ((uint)0)); }
        e.WriteU8(c.S0 + 16u, ((byte)(0u)));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 16u, ((uint)0)); }
        } else {
        // The counter at +86 is read unsigned, incremented and stored as 16 bits, so 65535 wraps
        // to 0. Byte +9 becomes (counter >> 2) & 3, for example 12 gives 3. It steps through 0 to
        // 3, changing every fourth call, so this path never writes the 4 that func_8010C4CC tests
        // for.
        c.V0 = e.ReadU16(c.S0 + 86u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 86u, c.V0); }
        uint ry = c.V0;
        c.V0 = unchecked(c.V0 + 1u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, ry); }
        e.WriteU16(c.S0 + 86u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 86u, c.V0); }
        uint jq = c.V0;
        c.V0 = ((uint)(c.V0) >> 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, jq); }
        uint pv = c.V0;
        c.V0 = c.V0 & 3u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)3), c.V0, pv); }
        e.WriteU8(c.S0 + 9u, ((byte)(c.V0)));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 9u, c.V0); }
        }
        }
        c.RA = e.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
        c.S0 = e.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        uint si = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, si); }
    }
}
