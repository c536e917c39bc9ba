/*
 * Runs one routine over the MIPS-style registers in CpuContext and the emulated memory. It saves
 * the callee-saved registers in a 104-byte stack frame, copies a 12-byte table from a fixed
 * address onto the stack, and passes the record in A1 to func_80027134. When that call returns
 * anything but -1, func_80028638 fills two words at SP+72 and SP+76 from the record's words at
 * offsets 88 and 92. A nonzero byte at record offset 2 then builds a block at SP+16 from those
 * words, the table and record bytes, and passes it to GsSortFlipSprite along with the pointer from
 * A0. A zero byte instead calls func_800273D0 and clears three record fields if that call returns
 * -1; every path ends in the same register restore.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage3 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010EA6C(CpuContext c, IMemory m) {
        // All memory access here goes through the PSMemory cast, while the callees still receive
        // the original m.
        var mem = (PSMemory)m;
        uint __recompOrigSp = c.SP;
        // Frame layout: offsets 80 to 96 hold saved registers, 56 to 67 the copied table, 72 and
        // 76 the outputs of func_80028638, and 16 to 43 the block given to GsSortFlipSprite.
        c.SP = c.SP - 104u;
        // Each `if (Pgxp.CpuTracking)` line mirrors the step just above into PgxpCpu using
        // register numbers (29 is SP, 31 is RA, 16 to 19 are S0 to S3, as the paired moves show),
        // and it runs only while tracking is on.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-104)), c.SP, __recompOrigSp);
        // S0 to S3 and RA are stored here and reloaded from the same slots before return, so the
        // caller sees them unchanged.
        mem.WriteU32(c.SP + 92u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 92u, c.S3);
        // S3 keeps the first argument and S0 keeps the record pointer, because each call
        // overwrites A0 and A1.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        mem.WriteU32(c.SP + 80u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 80u, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 96u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 96u, c.RA);
        mem.WriteU32(c.SP + 88u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 88u, c.S2);
        mem.WriteU32(c.SP + 84u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 84u, c.S1);
        uint __recompOrigV0 = c.V0;
        // T3 is a fixed address built from the upper-half constant plus 2476, and it is the source
        // of the 12-byte table.
        c.T3 = unchecked(c.V0 + 2476u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, unchecked((short)2476), c.T3, __recompOrigV0);
        // Each left/right pair reads one 32-bit word without needing 4-byte alignment, so T0, T1
        // and T2 receive bytes 0-3, 4-7 and 8-11 of the table.
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = mem.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = mem.ReadWordLeft(c.T2, c.T3 + 11u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = mem.ReadWordRight(c.T2, c.T3 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // The same kind of unaligned pairs store the three words to SP+56..67, and later code
        // indexes this copy as six two-byte entries.
        mem.WriteWordLeft(c.SP + 59u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59u, c.T0);
        mem.WriteWordRight(c.SP + 56u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56u, c.T0);
        mem.WriteWordLeft(c.SP + 63u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 63u, c.T1);
        mem.WriteWordRight(c.SP + 60u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60u, c.T1);
        mem.WriteWordLeft(c.SP + 67u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67u, c.T2);
        mem.WriteWordRight(c.SP + 64u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64u, c.T2);
        // func_80027134 receives the record pointer, and its V0 result decides whether anything
        // else happens.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA =  unchecked((uint)(int)2148592332);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80027134(c, m);
        // S2 holds -1 for both failure tests, so it must stay untouched until func_800273D0's
        // result is compared.
        c.S2 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        // Both branches point S1 at the table copy, and the -1 branch goes straight to the
        // epilogue.
        if (c.V0 == c.S2) goto L_8010EB88; else goto L_8010EB78;
        L_8010EB78:
        __recompOrigV0 = c.SP;
        c.S1 = unchecked(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, unchecked((short)56), c.S1, __recompOrigV0);
        goto L_8010EB90;
        L_8010EB88:
        __recompOrigV0 = c.SP;
        c.S1 = unchecked(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, unchecked((short)56), c.S1, __recompOrigV0);
        goto L_8010EF0C;
        L_8010EB90:
        __recompOrigV0 = c.SP;
        // A2 and A3 point at SP+72 and SP+76 for func_80028638 to fill, and A0 and A1 are the
        // record's words at offsets 88 and 92.
        c.A2 = unchecked(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)72), c.A2, __recompOrigV0);
        c.A0 = mem.ReadU32(c.S0 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
        c.A1 = mem.ReadU32(c.S0 + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
        __recompOrigV0 = c.SP;
        c.A3 = unchecked(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)76), c.A3, __recompOrigV0);
        c.RA =  unchecked((uint)(int)2148592364);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        // A2 keeps the SP+76 word as it was returned, so the zero-byte path subtracts 16 from this
        // unadjusted value rather than from the stored one.
        c.A2 = mem.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 76u, c.A2);
        uint __recompClob_01993 = c.A2;
        // The stored word drops by 8 in place, so the drawing path's reads of SP+76 see the result
        // minus 8; for example, 120 is stored as 112 and finally written as 96.
        c.V0 = unchecked(c.A2 - 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, unchecked((short)(-8)), c.V0, __recompClob_01993);
        mem.WriteU32(c.SP + 76u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 76u, c.V0);
        // The byte at record offset 2 selects the path: zero goes to func_800273D0, and any other
        // value builds the block and draws.
        c.V0 = mem.ReadU8(c.S0 + 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0u) goto L_8010EC24; else goto L_8010EBD0;
        L_8010EC24:
        c.V0 = 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_8010EC2C;
        L_8010EBD0:
        c.V0 = 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // A0 is the byte at record offset 10, used as an entry index. V1 is the byte at offset 6,
        // which sets the block's first word and, when it equals 1, enables the special case below.
        c.A0 = mem.ReadU8(c.S0 + 10u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.V1 = mem.ReadU8(c.S0 + 6u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // The halfwords at SP+28, SP+32 and SP+34 get 20, 48 and 482 on every drawing path.
        mem.WriteU16(c.SP + 28u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
        c.V0 = 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 32u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
        c.V0 = 482u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 34u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        uint __recompClob_01990 = c.V1;
        // The first block word is (byte6 << 23) | 64, so byte6 = 1 gives 0x00800040 and byte6 = 0
        // gives 64.
        c.V1 = c.V1 << 23;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 23, c.V1, __recompClob_01990);
        uint __recompClob_01991 = c.V1;
        c.V1 = c.V1 | 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)64), c.V1, __recompClob_01991);
        uint __recompClob_01988 = c.A0;
        // Each entry is two bytes, so its address is SP+56 + 2 * A0; for example, A0 = 2 gives
        // SP+60. Only A0 from 0 to 5 stays inside the 12 copied bytes.
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, __recompClob_01988);
        uint __recompClob_01995 = c.S1;
        uint __recompClob_01997 = c.V0;
        c.V0 =  unchecked(__recompClob_01995 + __recompClob_01997);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, __recompClob_01995, __recompClob_01997);
        mem.WriteU32(c.SP + 16u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
        // The entry's first byte goes to SP+30 on both branches, and SP+31 is fixed at 96.
        c.V1 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.SP + 31u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Only index 3 can reach the special layout, and every other index uses the general path
        // at L_8010ED34.
        if (c.A0 != c.V0) goto L_8010ED9C; else goto L_8010EC88;
        L_8010ED9C:
        mem.WriteU8(c.SP + 30u, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);
        goto L_8010ED34;
        L_8010EC88:
        mem.WriteU8(c.SP + 30u, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);
        c.V1 = mem.ReadU8(c.S0 + 6u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // With index 3, record byte 6 equal to 1 selects the special layout, and any other value
        // uses the general path.
        if (c.V1 != c.V0) goto L_8010ED2C; else goto L_8010ECA0;
        L_8010ED2C:
        c.V1 = 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        goto L_8010ED34;
        L_8010ECA0:
        c.V1 = 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // The special layout reads entry 3's second byte directly at SP+63. It differs from the
        // general path only in taking 16 rather than 8 off the SP+72 halfword.
        c.V0 = mem.ReadU16(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 72u, c.V0);
        mem.WriteU16(c.SP + 26u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 26u, c.V1);
        c.V1 = mem.ReadU8(c.SP + 63u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint __recompClob_01986 = c.V0;
        // For example, 100 at SP+72 writes 84 to SP+20, where the general path would write 92.
        c.V0 = unchecked(c.V0 - 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-16)), c.V0, __recompClob_01986);
        mem.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        c.V0 = mem.ReadU16(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 76u, c.V0);
        mem.WriteU16(c.SP + 24u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 24u, c.V1);
        uint __recompClob_01998 = c.V0;
        // SP+22 gets the adjusted SP+76 halfword minus 16, the same value the general path
        // computes.
        c.V0 = unchecked(c.V0 - 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-16)), c.V0, __recompClob_01998);
        mem.WriteU16(c.SP + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
        goto L_8010EDFC;
        L_8010ED34:
        c.V0 = mem.ReadU16(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 72u, c.V0);
        c.V1 = mem.ReadU16(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 76u, c.V1);
        uint __recompClob_01994 = c.V0;
        c.V0 = unchecked(c.V0 - 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-8)), c.V0, __recompClob_01994);
        uint __recompClob_01989 = c.V1;
        c.V1 = unchecked(c.V1 - 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-16)), c.V1, __recompClob_01989);
        mem.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
        uint __recompClob_01984 = c.A0;
        c.V1 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, __recompClob_01984);
        mem.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        __recompOrigV0 = c.SP;
        c.V0 = unchecked(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)56), c.V0, __recompOrigV0);
        uint __recompClob_01992 = c.V0;
        uint __recompClob_01996 = c.V1;
        c.V0 =  unchecked(__recompClob_01992 + __recompClob_01996);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __recompClob_01992, __recompClob_01996);
        // Offset 1 picks the entry's second byte, because the first byte already went to SP+30.
        c.V1 = mem.ReadU8(c.V0 + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 26u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
        mem.WriteU16(c.SP + 24u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 24u, c.V1);
        L_8010EDFC:
        __recompOrigV0 = c.SP;
        // GsSortFlipSprite receives the block at SP+16, the first argument kept in S3, and the
        // constant 13.
        c.A0 = unchecked(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __recompOrigV0);
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        c.A2 = 13u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // The halfwords at SP+40 and SP+42 are zeroed on every drawing path just before the call.
        mem.WriteU16(c.SP + 42u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);
        mem.WriteU16(c.SP + 40u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40u, 0u);
        c.RA =  unchecked((uint)(int)2148592600);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // After drawing, control goes to the shared epilogue and skips the func_800273D0 branch.
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        goto L_8010EF0C;
        L_8010EC2C:
        c.A0 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        uint __recompClob_01987 = c.A2;
        c.A2 = unchecked(c.A2 - 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(-16)), c.A2, __recompClob_01987);
        c.A1 = mem.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 72u, c.A1);
        c.A3 = mem.ReadU16(c.S0 + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0 + 84u, c.A3);
        uint __recompClob_01999 = c.A1;
        c.A1 = unchecked(c.A1 - 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(-8)), c.A1, __recompClob_01999);
        uint __recompClob_02000 = c.A3;
        // The shift is logical on an unsigned read, so 200 gives 50 and 0xFFFF gives 16383.
        c.A3 = c.A3 >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 2, c.A3, __recompClob_02000);
        c.RA =  unchecked((uint)(int)2148592636);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_800273D0(c, m);
        // Only a -1 result changes the record, and any other value leaves it as it is.
        if (c.V0 == c.S2) goto L_8010EEF8; else goto L_8010EF08;
        L_8010EEF8:
        mem.WriteU8(c.S0 + 1u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1u, 0u);
        mem.WriteU16(c.S0 + 84u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84u, 0u);
        mem.WriteU8(c.S0 + 4u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4u, 0u);
        L_8010EF08:
        L_8010EF0C:
        c.RA = mem.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 96u, c.RA);
        c.S3 = mem.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 92u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 88u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 84u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80u, c.S0);
        __recompOrigSp = c.SP;
        c.SP = c.SP + 104u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)104), c.SP, __recompOrigSp);
        return;
    }
}
