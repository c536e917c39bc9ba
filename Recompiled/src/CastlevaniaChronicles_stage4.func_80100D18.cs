/*
 * Runs one routine against a CPU register context and emulated memory. It stores 256 or 512 as a
 * word depending on a halfword read through V1, then fills halfword fields of records at S0 from
 * two shared halfwords and a shared byte, and passes each record with S4 to helper routines in the
 * main class. A flag byte selects a two-call path or a three-call path; the three-call path adds
 * an offset to the second record and prepares a third record elsewhere. When Pgxp.CpuTracking is
 * on, each register step is followed by a matching PgxpCpu call given the register numbers and
 * values, which keeps the tracker in step with the context. The method ends by restoring RA and S0
 * through S4 from the frame at SP and popping 40 bytes, so it expects a frame already built by its
 * caller.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100D18_stage4(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is any other IMemory implementation.
        PSMemory psMemory = (PSMemory)m;
        // ReadU16 zero-extends, so the unsigned test below sees the field as 0 to 65535.
        c.V0 = psMemory.ReadU16(c.V1 + 22u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 22u, c.V0);
        uint oldV0 = c.V0;
        // Unsigned compare: 25 gives 1 and 26 gives 0.
        c.V0 = (c.V0 < 26u) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 26, c.V0, oldV0);
        // At 26 or more the stored word is 512, below 26 it is 256; both paths leave the same base
        // in V1 for the store address. The base is loaded twice here, and the second load changes
        // nothing.
        if (c.V0 == 0) {
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 256u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        // Writes 256 or 512 as a full 32-bit word at the base minus 27892.
        psMemory.WriteU32(c.V1 - 27892u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27892u, c.V0);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // A zero byte takes the two-call path; any nonzero value takes the three-call path.
        c.V0 = psMemory.ReadU8(c.V0 - 27952u);
        // Byte loads are not mirrored in the tracker, so the destination register's tracked value
        // is invalidated instead.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0) {
            // S0 points at the first record. S1 and S2 keep the base of the two shared halfwords
            // so they can be reread after the call.
            c.S0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint baseS0 = c.S0;
            c.S0 = c.S0 - 3936u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)-3936), c.S0, baseS0);
            // Arguments for the first helper call: A0 is the record, A1 is S4 as passed in, A2 is
            // 16 and A3 is 4.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            c.A2 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.S1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            c.S2 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A3 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            // Field 14 gets the halfword at base minus 28086 plus the byte at base minus 28078,
            // and field 12 gets the halfword at base minus 28088. For example, 100 and 8 give 108,
            // truncated to 16 bits on store.
            c.T0 = psMemory.ReadU8(c.V0 - 28078u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.V0 = psMemory.ReadU16(c.S2 - 28086u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 - 28086u, c.V0);
            c.V1 = psMemory.ReadU16(c.S1 - 28088u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 - 28088u, c.V1);
            uint addendV0 = c.V0;
            uint addendT0 = c.T0;
            c.V0 = addendV0 + addendT0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, addendV0, addendT0);
            psMemory.WriteU16(c.S0 + 12u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 12u, c.V1);
            psMemory.WriteU16(c.S0 + 14u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 14u, c.V0);
            // RA is set to a constant before each call, as a jump-and-link would, and the callee
            // receives it through the context.
            c.RA = 2148535700u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8004E8B8(c, m);
            // S0, S1, S2 and S4 are read again after the call, so the helper must leave them
            // unchanged.
            uint srcS0 = c.S0;
            // The second record sits 16436 bytes past the first. Its arguments, 17 and 4, are
            // consumed by the shared call after the branch.
            c.A0 = c.S0 + 16436u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)16436), c.A0, srcS0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            c.A2 = 17u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.V1 = psMemory.ReadU16(c.S2 - 28086u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 - 28086u, c.V1);
            c.V0 = psMemory.ReadU16(c.S1 - 28088u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 - 28088u, c.V0);
            // Shifting left 16 and then arithmetic right 16 sign-extends the halfword, which
            // ReadU16 had zero-extended.
            uint preShiftV1 = c.V1;
            c.V1 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, preShiftV1);
            psMemory.WriteU16(c.S0 + 16448u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 16448u, c.V0);
            uint shiftedV1 = c.V1;
            c.V0 = (uint)((int)c.V1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, shiftedV1);
            // Adding the sign bit before the arithmetic shift by one halves toward zero: -5
            // becomes -4 and then -2, while 7 stays 7 and becomes 3.
            uint signSrcV1 = c.V1;
            c.V1 = c.V1 >> 31;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 31, c.V1, signSrcV1);
            uint sumV0 = c.V0;
            uint signBit = c.V1;
            c.V0 = sumV0 + signBit;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, sumV0, signBit);
            uint preHalveV0 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, preHalveV0);
            // Field 16450 holds the halved value and field 16448 holds the raw halfword.
            psMemory.WriteU16(c.S0 + 16450u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 16450u, c.V0);
        } else {
            // Same first record and helper call as the other path. S3 also keeps the byte's base
            // so the byte can be reread later.
            c.S0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint baseS0 = c.S0;
            c.S0 = c.S0 - 3936u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)-3936), c.S0, baseS0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            c.A2 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.S1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            c.S2 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            c.S3 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
            c.A3 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.T0 = psMemory.ReadU8(c.S3 - 28078u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.V0 = psMemory.ReadU16(c.S2 - 28086u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 - 28086u, c.V0);
            c.V1 = psMemory.ReadU16(c.S1 - 28088u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 - 28088u, c.V1);
            uint addendV0 = c.V0;
            uint addendT0 = c.T0;
            c.V0 = addendV0 + addendT0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, addendV0, addendT0);
            psMemory.WriteU16(c.S0 + 12u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 12u, c.V1);
            psMemory.WriteU16(c.S0 + 14u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 14u, c.V0);
            c.RA = 2148535816u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8004E8B8(c, m);
            uint srcS0 = c.S0;
            c.A0 = c.S0 + 16436u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)16436), c.A0, srcS0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            c.A2 = 17u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // Here the second record's arguments are 17 and 23, and its field at 16450 gets an
            // extra offset.
            c.A3 = 23u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.V1 = psMemory.ReadU16(c.S2 - 28086u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 - 28086u, c.V1);
            c.V0 = psMemory.ReadU16(c.S1 - 28088u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 - 28088u, c.V0);
            uint preShiftV1 = c.V1;
            c.V1 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, preShiftV1);
            psMemory.WriteU16(c.S0 + 16448u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 16448u, c.V0);
            uint shiftedV1 = c.V1;
            c.V0 = (uint)((int)c.V1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, shiftedV1);
            uint signSrcV1 = c.V1;
            c.V1 = c.V1 >> 31;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 31, c.V1, signSrcV1);
            uint sumV0 = c.V0;
            uint signBit = c.V1;
            c.V0 = sumV0 + signBit;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, sumV0, signBit);
            // The byte at base minus 28078 is reread and 16 is added, then the result is summed
            // with the halved value. For example, a half of -2 and a byte of 8 give -2 + 24 = 22.
            c.V1 = psMemory.ReadU8(c.S3 - 28078u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint preHalveV0 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, preHalveV0);
            uint rawOffset = c.V1;
            c.V1 = c.V1 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, rawOffset);
            uint halfV0 = c.V0;
            uint offsetV1 = c.V1;
            c.V0 = halfV0 + offsetV1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, halfV0, offsetV1);
            psMemory.WriteU16(c.S0 + 16450u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 16450u, c.V0);
            // Unlike the other path, the second record goes to func_8004E480, and the shared call
            // after the branch then receives a third record.
            c.RA = 2148535884u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8004E480(c, m);
            // The third record lies at the upper base plus 28936, with arguments 18 and 26
            // consumed by the call below.
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint baseA0 = c.A0;
            c.A0 = c.A0 + 28936u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)28936), c.A0, baseA0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            c.A2 = 18u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 26u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        }
        // Shared final call: on the zero-flag path it handles the second record, and on the other
        // path the third.
        c.RA = 2148535912u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8004E8B8(c, m);
        // RA is restored only after the last call, since every call site overwrote it. S0 to S4
        // come back from the slots at SP+16 to SP+32, and then the 40-byte frame is released.
        c.RA = psMemory.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S4 = psMemory.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = psMemory.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = psMemory.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = psMemory.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = psMemory.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint oldSp = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, oldSp);
    }
}
