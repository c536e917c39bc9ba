/*
 * Runs one step of a small state machine for one object, using emulated CPU registers and emulated
 * memory. The object's base address arrives in A0 and stays in S0, and its byte at +5 holds the
 * state. The step first derives the word at +128 from a global counter and returns at once while a
 * global halfword is nonzero. It then checks the object through func_80027134 and func_80028638.
 * Depending on the state, it probes cells through func_80028780, flips or rescales the rates at
 * +96 and +100, and switches state. Paths in states 1 and 2 that do not return early finish by
 * adding each rate, divided by 256, to the pair at +88 and +92.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// All inputs and outputs go through c (the registers) and m (the memory); the method
        /// returns nothing, so callers read results back from registers or from the object's
        /// memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801056B8(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is some other IMemory; the called func_*
            // methods still receive the original m.
            PSMemory e = (PSMemory)m;
            // src, lhs and rhs keep an operand's value before its register is overwritten, so each
            // tracker call can receive both the old and the new value; product holds the full
            // 64-bit signed result of the multiply.
            uint src;
            uint lhs;
            uint rhs;
            long product;
            // The incoming SP is kept so the tracker sees the value from before the frame was
            // allocated.
            uint oldSp = c.SP;
            // Reserves a 56-byte frame: SP+32 and SP+36 are slots whose addresses are passed to
            // func_80028638, and SP+40 to SP+52 hold S0, S1, S2 and RA.
            c.SP = (uint)(c.SP - 56u);
            // Each tracker call runs only while Pgxp.CpuTracking is set and takes register numbers
            // matching the fields used (29 SP, 31 RA, 16 to 18 S0 to S2, 2 to 7 V0 to A3, 8 T0),
            // followed by the new and old values.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-56), c.SP, oldSp); }
            // Callee-saved registers are stored before use; Exit reloads them from the same
            // offsets, so any change here must be mirrored there.
            e.WriteU32(c.SP + 40u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 40u, c.S0); }
            // S0 keeps the object pointer for the whole method because A0 is reused as the first
            // argument of every call below.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            // RA must be saved because every call below loads its own value into RA.
            e.WriteU32(c.SP + 52u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 52u, c.RA); }
            e.WriteU32(c.SP + 48u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 48u, c.S2); }
            e.WriteU32(c.SP + 44u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 44u, c.S1); }
            // Field +124 chooses how +128 is derived: 0 stores the remainder computed below, 1
            // stores 8 minus it, and any other value leaves +128 untouched.
            c.V1 = e.ReadU32(c.S0 + 124u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 124u, c.V1); }
            // V0 = 1 is loaded on both paths so the compare at L04 can test +124 against 1
            // whichever way this branch goes.
            if (c.V1 == 0u) goto L01;
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            goto L04;
        L01:
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // V0 gets a fixed upper half; the loads below add negative offsets to it to reach
            // global words.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // A1 is the global counter word, read fresh on each call.
            c.A1 = e.ReadU32(c.V0 - 27912u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 - 27912u, c.A1); }
            // A negative counter takes the +3 path so that the arithmetic shift by 2 truncates
            // toward zero like signed division by 4: -5 becomes -2 >> 2 = -1 rather than -5 >> 2 =
            // -2.
            if ((int)c.A1 < 0) goto L02;
            c.V0 = 954400768u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // A non-negative counter skips the +3 adjustment; V0 holds the same upper half on both
            // paths.
            goto L03;
        L02:
            c.V0 = 954400768u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            src = c.A1;
            c.A1 = (uint)(c.A1 + 3u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)3), c.A1, src); }
        L03:
            src = c.V0;
            // V0 becomes the multiplier 954400768 | 36409; the high word of the product, shifted
            // right by 1 and sign-corrected, gives the quotient by 9, as traced below.
            c.V0 = (uint)(c.V0 | 36409u);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)36409), c.V0, src); }
            src = c.A1;
            // A0 = counter / 4, truncated toward zero; a counter of 100 gives 25.
            c.A0 = (uint)((int)c.A1 >> 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 5, (int)2, c.A0, src); }
            lhs = c.A0;
            rhs = c.V0;
            // Signed 64-bit multiply split into HI and LO; only HI is used. For A0 = 25: 25 *
            // 954437177 = 23860929425, and its upper 32 bits are 5.
            product = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)product; c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 2, c.HI, c.LO, lhs, rhs,  true); }
            src = c.A1;
            // V0 is -1 for a negative counter and 0 otherwise; subtracting it below adds 1 to a
            // negative quotient so that the division truncates toward zero.
            c.V0 = (uint)((int)c.A1 >> 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 5, (int)31, c.V0, src); }
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
            src = c.T0;
            // HI >> 1 is the floor of A0 / 9: 5 >> 1 = 2 for A0 = 25.
            c.V1 = (uint)((int)c.T0 >> 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 8, (int)1, c.V1, src); }
            lhs = c.V1;
            rhs = c.V0;
            // For A0 = -25 the high word is -6, -6 >> 1 = -3, and -3 - (-1) = -2, which is -25 / 9
            // truncated.
            c.V1 = (uint)(lhs - rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs); }
            src = c.V1;
            // V1 * 8 + V1 = V1 * 9, built from a shift and an add; 2 gives 18.
            c.V0 = (uint)(c.V1 << 3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, (int)3, c.V0, src); }
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (uint)(lhs + rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
            lhs = c.A0;
            rhs = c.V0;
            // Remainder A0 - 9 * (A0 / 9): 25 - 18 = 7, so a counter of 100 yields 7. The result
            // lies in -8..8 and takes the counter's sign; -25 gives -7.
            c.A0 = (uint)(lhs - rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs); }
            // With +124 == 0, +128 receives the remainder directly.
            e.WriteU32(c.S0 + 128u, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 128u, c.A0); }
            // Skips the mirrored branch; L08 reloads the global upper half that L09 needs in V0.
            goto L08;
        L04:
            if (c.V1 == c.V0) goto L05;
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            goto L09;
        L05:
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // Same counter / 4, then remainder-by-9 sequence as the +124 == 0 branch, step for
            // step.
            c.A1 = e.ReadU32(c.V0 - 27912u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 - 27912u, c.A1); }
            if ((int)c.A1 < 0) goto L06;
            c.V0 = 954400768u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            goto L07;
        L06:
            c.V0 = 954400768u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            src = c.A1;
            c.A1 = (uint)(c.A1 + 3u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)3), c.A1, src); }
        L07:
            src = c.V0;
            c.V0 = (uint)(c.V0 | 36409u);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)36409), c.V0, src); }
            src = c.A1;
            c.A0 = (uint)((int)c.A1 >> 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 5, (int)2, c.A0, src); }
            lhs = c.A0;
            rhs = c.V0;
            product = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)product; c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 2, c.HI, c.LO, lhs, rhs,  true); }
            src = c.A1;
            c.V0 = (uint)((int)c.A1 >> 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 5, (int)31, c.V0, src); }
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(8, c.T0, c.HI); }
            src = c.T0;
            c.V1 = (uint)((int)c.T0 >> 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 8, (int)1, c.V1, src); }
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = (uint)(lhs - rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs); }
            src = c.V1;
            c.V0 = (uint)(c.V1 << 3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, (int)3, c.V0, src); }
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (uint)(lhs + rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
            lhs = c.A0;
            rhs = c.V0;
            c.A0 = (uint)(lhs - rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs); }
            c.V0 = 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            lhs = c.V0;
            rhs = c.A0;
            // 8 minus the remainder: a counter of 100 gives 8 - 7 = 1, so for the same counter the
            // two +124 values store numbers that sum to 8; a remainder of -7 would store 15.
            c.V0 = (uint)(lhs - rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs); }
            e.WriteU32(c.S0 + 128u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 128u, c.V0); }
        L08:
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        L09:
            uint address = c.V0 - 27876u;
            // The value is read unsigned although the tracker is told it was a signed halfword
            // load; only the zero test uses it, so the sign makes no difference.
            c.V0 = (ushort)e.ReadU16(address);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address, c.V0); }
            if (c.V0 == 0u) goto L10;
            src = c.SP;
            c.A2 = (uint)(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)32), c.A2, src); }
            goto Exit;
        L10:
            src = c.SP;
            // func_80028638 receives the pair +88/+92 in A0/A1 and the addresses of the stack
            // slots SP+32 and SP+36 in A2/A3; the word later read from SP+32 is whatever that slot
            // holds after the call.
            c.A2 = (uint)(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)32), c.A2, src); }
            c.A0 = e.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 88u, c.A0); }
            c.A1 = e.ReadU32(c.S0 + 92u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 92u, c.A1); }
            src = c.SP;
            c.A3 = (uint)(c.SP + 36u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, unchecked((short)36), c.A3, src); }
            // RA gets a fixed value for this call; the caller's RA is already saved at SP+52 and
            // comes back at Exit.
            c.RA = 2148554656u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80028638(c, m);
            // +176 == 1 adds a range test on the SP+32 slot after func_80027134; any other value
            // only checks that call's result.
            c.V1 = e.ReadU32(c.S0 + 176u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 176u, c.V1); }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 != c.V0) goto L12;
            // func_80027134 receives the object pointer in A0, and its result is tested in V0.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2148554680u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80027134(c, m);
            // A return of -1 (0xFFFFFFFF) is the value that stops further processing.
            c.V1 = 4294967295u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            // With +176 == 1, a -1 result clears bytes +4 and +1 and then returns.
            if (c.V0 == c.V1) goto L11;
            c.V0 = e.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 32u, c.V0); }
            src = c.V0;
            // Adding 32 and comparing unsigned against 321 tests -32 <= value <= 288 in one step:
            // -40 wraps to a huge unsigned number and 300 becomes 332, so both fail into L11,
            // while 0 becomes 32 and passes.
            c.V0 = (uint)(c.V0 + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)32), c.V0, src); }
            src = c.V0;
            c.V0 = (uint)((c.V0 < 321u) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)321), c.V0, src); }
            if (c.V0 != 0u) goto L13;
        L11:
            e.WriteU8(c.S0 + 4u, (byte)0);
            // For byte stores the tracker is told to invalidate the address rather than track a
            // register value.
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 4u, 0u); }
            e.WriteU8(c.S0 + 1u, (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 1u, 0u); }
            goto Exit;
        L12:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2148554736u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80027134(c, m);
            c.V1 = 4294967295u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            if (c.V0 == c.V1) goto Exit;
        L13:
            c.V0 = (byte)e.ReadU8(c.S0 + 2u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.V1 = 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            if (c.V0 == c.V1) goto L18;
            // Byte +12 is read signed: negative lowers +96 by 16384, positive raises it, and zero
            // leaves it unchanged.
            c.V0 = (uint)(sbyte)e.ReadU8(c.S0 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            if ((int)c.V0 >= 0) goto L14;
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
            src = c.V0;
            // For example, +96 = 0 with byte +12 = -1 becomes -16384.
            c.V0 = (uint)(c.V0 - 16384u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-16384), c.V0, src); }
            e.WriteU32(c.S0 + 96u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 96u, c.V0); }
            // Byte +12 is read again because V0 was overwritten by the +96 arithmetic; its value
            // is unchanged, so the positive test at L14 fails for a negative byte.
            c.V0 = (uint)(sbyte)e.ReadU8(c.S0 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        L14:
            if ((int)c.V0 <= 0) goto L15;
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
            src = c.V0;
            c.V0 = (uint)(c.V0 + 16384u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)16384), c.V0, src); }
            e.WriteU32(c.S0 + 96u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 96u, c.V0); }
        L15:
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
            if ((int)c.V0 >= 0) goto L16;
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU32(c.S0 + 124u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 124u, c.V0); }
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
        L16:
            if ((int)c.V0 <= 0) goto L17;
            e.WriteU32(c.S0 + 124u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 124u, 0u); }
        L17:
            c.A0 = 18u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.V0 = 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // V1 still holds 255 from the test at L13, so this marks the setup as done; byte +7
            // then receives 16 from V0.
            e.WriteU8(c.S0 + 2u, (byte)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 2u, c.V1); }
            e.WriteU8(c.S0 + 7u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 7u, c.V0); }
            c.RA = 2148554892u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The result in V0 is not used; control goes on to L18.
            CastlevaniaChronicles_main.func_80016348(c, m);
        L18:
            c.A2 = e.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S0 + 88u, c.A2); }
            if ((int)c.A2 < 0) goto L19;
            // A2 keeps the raw +88 value; state 2 uses it at L62 to offset the probe column.
            c.A0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 6, c.A0); }
            goto L20;
        L19:
            c.A0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 6, c.A0); }
            src = c.A2;
            c.A0 = (uint)(c.A2 + 2047u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 6, unchecked((short)2047), c.A0, src); }
        L20:
            c.A3 = e.ReadU32(c.S0 + 92u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S0 + 92u, c.A3); }
            src = c.A0;
            // S1 is the column index from +88, passed as A0 to func_80028780 throughout.
            c.S1 = (uint)((int)c.A0 >> 11);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 4, (int)11, c.S1, src); }
            if ((int)c.A3 < 0) goto L21;
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
            goto L22;
        L21:
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
            src = c.A3;
            c.V0 = (uint)(c.A3 + 2047u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, unchecked((short)2047), c.V0, src); }
        L22:
            c.V1 = (byte)e.ReadU8(c.S0 + 5u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            if (c.V1 == 0u) goto L23;
            src = c.V0;
            // S2, the row index from +92, is set on both paths before the jump.
            c.S2 = (uint)((int)c.V0 >> 11);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(18, 2, (int)11, c.S2, src); }
            goto L34;
        L23:
            src = c.V0;
            c.S2 = (uint)((int)c.V0 >> 11);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(18, 2, (int)11, c.S2, src); }
            // A1 keeps the global upper half so that base can be reloaded later without another
            // address computation.
            c.A1 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            src = c.A1;
            // V0 = base of a global pair of words; the word at base is compared with +88 and the
            // word at base+4 with +92.
            c.V0 = (uint)(c.A1 - 22520u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, unchecked((short)-22520), c.V0, src); }
            c.V1 = e.ReadU32(c.V0 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 4u, c.V1); }
            lhs = c.V1;
            rhs = c.A3;
            // If the word at base+4 is below +92 (signed), the method returns and the state stays
            // 0.
            c.V0 = (uint)(((int)lhs < (int)rhs) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 7, c.V0, lhs, rhs); }
            if (c.V0 != 0u) goto Exit;
            // +88 minus the word at base, divided by 256 toward zero and made absolute, must be at
            // most 48 (48 + 48 < 97). A difference of 12800 gives 50 and returns; 12288 gives 48
            // and passes.
            c.V0 = e.ReadU32(c.A1 - 22520u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 - 22520u, c.V0); }
            lhs = c.A2;
            rhs = c.V0;
            c.V0 = (uint)(lhs - rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 6, 2, c.V0, lhs, rhs); }
            if ((int)c.V0 >= 0) goto L24;
            src = c.V0;
            // Adding 255 before the shift by 8 makes negative values truncate toward zero, as the
            // 2047 adjustment does for the shift by 11.
            c.V0 = (uint)(c.V0 + 255u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, src); }
        L24:
            src = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, (int)8, c.V0, src); }
            if ((int)c.V0 >= 0) goto L25;
            lhs = 0u;
            rhs = c.V0;
            // Absolute value computed as 0 - v.
            c.V0 = (uint)(lhs - rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs); }
        L25:
            src = c.V0;
            c.V0 = (uint)(c.V0 + 48u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)48), c.V0, src); }
            src = c.V0;
            c.V0 = (uint)(((int)c.V0 < 97) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)97), c.V0, src); }
            if (c.V0 != 0u) goto L26;
            lhs = c.A3;
            rhs = c.V1;
            c.V0 = (uint)(lhs - rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 7, 3, c.V0, lhs, rhs); }
            goto Exit;
        L26:
            lhs = c.A3;
            rhs = c.V1;
            c.V0 = (uint)(lhs - rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 7, 3, c.V0, lhs, rhs); }
            if ((int)c.V0 >= 0) goto L27;
            src = c.V0;
            c.V0 = (uint)(c.V0 + 255u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, src); }
        L27:
            src = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, (int)8, c.V0, src); }
            if ((int)c.V0 >= 0) goto L28;
            lhs = 0u;
            rhs = c.V0;
            c.V0 = (uint)(lhs - rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs); }
        L28:
            src = c.V0;
            c.V0 = (uint)(((int)c.V0 < 81) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)81), c.V0, src); }
            if (c.V0 != 0u) goto L29;
            c.V1 = 4294836224u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            goto Exit;
        L29:
            c.V1 = 4294836224u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            src = c.V1;
            // V1 = 0xFFFE0000 | 0x8000 = -98304, the value +100 starts with in state 1.
            c.V1 = (uint)(c.V1 | 32768u);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, unchecked((ushort)32768), c.V1, src); }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The object enters state 1: byte +5 = 1 and byte +3 = 3; +124 and +116 are cleared
            // below.
            e.WriteU8(c.S0 + 5u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0); }
            c.V0 = 3u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU8(c.S0 + 3u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0); }
            // Byte +8 == 1 stores +100 and returns. Otherwise the branch below also sets byte +8
            // to 1 and chooses +96, so that choice is made only while +8 is not yet 1.
            c.V0 = (byte)e.ReadU8(c.S0 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.A0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            e.WriteU32(c.S0 + 124u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 124u, 0u); }
            e.WriteU32(c.S0 + 116u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 116u, 0u); }
            if (c.V0 != c.A0) goto L30;
            e.WriteU32(c.S0 + 100u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 100u, c.V1); }
            goto Exit;
        L30:
            e.WriteU32(c.S0 + 100u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 100u, c.V1); }
            c.V1 = e.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 88u, c.V1); }
            // Byte +8 is set to 1 using A0, which still holds 1.
            e.WriteU8(c.S0 + 8u, (byte)c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 8u, c.A0); }
            // Signed (+88 minus the word at base) / 256, truncated toward zero; adding 48 and
            // testing for < 48 is a sign test on that quotient.
            c.V0 = e.ReadU32(c.A1 - 22520u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A1 - 22520u, c.V0); }
            lhs = c.V1;
            rhs = c.V0;
            c.V0 = (uint)(lhs - rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, lhs, rhs); }
            if ((int)c.V0 >= 0) goto L31;
            src = c.V0;
            c.V0 = (uint)(c.V0 + 255u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, src); }
        L31:
            src = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, (int)8, c.V0, src); }
            src = c.V0;
            c.V0 = (uint)(c.V0 + 48u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)48), c.V0, src); }
            src = c.V0;
            c.V0 = (uint)(((int)c.V0 < 48) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)48), c.V0, src); }
            if (c.V0 != 0u) goto L32;
            src = 0u;
            // A quotient of zero or above gives +96 = 0xFFFF0000 | 0x4000 = -49152 and +124 = 1; a
            // negative quotient gives +96 = 49152. The sign is opposite to the difference, so the
            // additions at L115 on later calls move +88 toward the global word.
            c.V0 = 49152u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, unchecked((ushort)49152), c.V0, src); }
            c.V0 = 4294901760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            src = c.V0;
            c.V0 = (uint)(c.V0 | 16384u);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)16384), c.V0, src); }
            e.WriteU32(c.S0 + 96u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 96u, c.V0); }
            e.WriteU32(c.S0 + 124u, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 124u, c.A0); }
            goto L33;
        L32:
            src = 0u;
            c.V0 = 49152u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, unchecked((ushort)49152), c.V0, src); }
            e.WriteU32(c.S0 + 96u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 96u, c.V0); }
        L33:
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // +176 = 1 enables the range test after func_80027134 on later calls. State 0 returns
            // here without applying the movement at L115.
            e.WriteU32(c.S0 + 176u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 176u, c.V0); }
            goto Exit;
        L34:
            c.A0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            // Any state other than 1 goes to L61 with V0 = 2 loaded for the next compare.
            if (c.V1 == c.A0) goto L35;
            c.V0 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            goto L61;
        L35:
            c.V0 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // +92 / 256, truncated toward zero, is compared with two fixed values: 1432 or 760
            // skips every probe and goes straight to the movement.
            if ((int)c.A3 < 0) goto L36;
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
            goto L37;
        L36:
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
            src = c.A3;
            c.V0 = (uint)(c.A3 + 255u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, unchecked((short)255), c.V0, src); }
        L37:
            src = c.V0;
            c.V1 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, (int)8, c.V1, src); }
            c.V0 = 1432u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 != c.V0) goto L38;
            c.V0 = 760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            goto L115;
        L38:
            c.V0 = 760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 != c.V0) goto L39;
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            goto L115;
        L39:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            src = c.S2;
            // func_80028780 is called with column S1 and row S2 + 1. A zero result goes to L47
            // with A2 already set; a nonzero result goes to L40.
            c.A1 = (uint)(c.S2 + 1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 18, unchecked((short)1), c.A1, src); }
            c.RA = 2148555260u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80028780(c, m);
            if (c.V0 != 0u) goto L40;
            src = c.SP;
            c.A2 = (uint)(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)32), c.A2, src); }
            goto L47;
        L40:
            src = c.SP;
            c.A2 = (uint)(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)32), c.A2, src); }
            // After a nonzero probe, a negative +100 still goes on to L47; for +100 >= 0, its size
            // decides what happens.
            c.V1 = e.ReadU32(c.S0 + 100u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 100u, c.V1); }
            if ((int)c.V1 >= 0) goto L41;
            src = 0u;
            c.V0 = 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, unchecked((ushort)65535), c.V0, src); }
            goto L47;
        L41:
            src = 0u;
            c.V0 = 65535u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, unchecked((ushort)65535), c.V0, src); }
            lhs = c.V0;
            rhs = c.V1;
            // When +100 is in 0..65535, the object enters state 2 with halfword +84 = 64 as a
            // countdown and +100 = 0.
            c.V0 = (uint)(((int)lhs < (int)rhs) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
            if (c.V0 == 0u) goto L42;
            c.V0 = 131072u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            goto L43;
        L42:
            c.V0 = 131072u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU8(c.S0 + 5u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0); }
            c.V0 = 64u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU16(c.S0 + 84u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 84u, c.V0); }
            e.WriteU32(c.S0 + 100u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 100u, 0u); }
            goto L46;
        L43:
            src = c.V0;
            // V0 = 0x20000 | 0xFFFF = 196607. Above that value, func_80015C88 is first called with
            // A0 = 7. In both cases +100 becomes minus a quarter of itself: 100000 gives -25000.
            c.V0 = (uint)(c.V0 | 65535u);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)65535), c.V0, src); }
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (uint)(((int)lhs < (int)rhs) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
            if (c.V0 != 0u) goto L44;
            src = c.V1;
            c.V0 = (uint)((int)c.V1 >> 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, (int)2, c.V0, src); }
            goto L45;
        L44:
            src = c.V1;
            c.V0 = (uint)((int)c.V1 >> 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, (int)2, c.V0, src); }
            // func_80015C88 receives 7 in A0; its result is not used.
            c.A0 = 7u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 2148555344u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80015C88(c, m);
            // The quarter is recomputed from +100 after the call instead of reusing the V0
            // computed before it.
            c.V0 = e.ReadU32(c.S0 + 100u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 100u, c.V0); }
            src = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, (int)2, c.V0, src); }
        L45:
            lhs = 0u;
            rhs = c.V0;
            c.V0 = (uint)(lhs - rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs); }
            e.WriteU32(c.S0 + 100u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 100u, c.V0); }
        L46:
            src = c.S2;
            // +92 is snapped to the start of row S2 (S2 * 2048) and +116 is cleared before the
            // movement; S2 = 5 gives 10240.
            c.V0 = (uint)(c.S2 << 11);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, (int)11, c.V0, src); }
            e.WriteU32(c.S0 + 92u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 92u, c.V0); }
            e.WriteU32(c.S0 + 116u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 116u, 0u); }
            goto L115;
        L47:
            c.A0 = e.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 88u, c.A0); }
            c.A1 = e.ReadU32(c.S0 + 92u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 92u, c.A1); }
            src = c.SP;
            c.A3 = (uint)(c.SP + 36u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, unchecked((short)36), c.A3, src); }
            c.RA = 2148555396u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80028638(c, m);
            c.V1 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 96u, c.V1); }
            // +96 negative with a slot value below 17, or +96 positive with a slot value of 240 or
            // more, negates +96; any other case goes to L53.
            if ((int)c.V1 >= 0) goto L48;
            c.V0 = e.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 32u, c.V0); }
            src = c.V0;
            c.V0 = (uint)(((int)c.V0 < 17) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)17), c.V0, src); }
            if (c.V0 != 0u) goto L49;
        L48:
            if ((int)c.V1 <= 0) goto L53;
            c.V0 = e.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 32u, c.V0); }
            src = c.V0;
            c.V0 = (uint)(((int)c.V0 < 240) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)240), c.V0, src); }
            if (c.V0 != 0u) goto L53;
        L49:
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
            lhs = 0u;
            rhs = c.V0;
            c.V0 = (uint)(lhs - rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs); }
            if (c.V0 != 0u) goto L50;
            e.WriteU32(c.S0 + 96u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 96u, c.V0); }
            goto L53;
        L50:
            e.WriteU32(c.S0 + 96u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 96u, c.V0); }
            // After negation, +124 takes 1 for negative and 0 for positive, as at L15.
            if ((int)c.V0 < 0) goto L51;
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            goto L52;
        L51:
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU32(c.S0 + 124u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 124u, c.V0); }
        L52:
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
            if ((int)c.V0 <= 0) goto L53;
            e.WriteU32(c.S0 + 124u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 124u, 0u); }
        L53:
            c.V0 = e.ReadU32(c.S0 + 100u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 100u, c.V0); }
            c.V1 = e.ReadU32(c.S0 + 116u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 116u, c.V1); }
            src = c.V0;
            // +100 grows by 16384 on each state-1 call; starting from -98304 it reaches 0 after
            // six calls.
            c.V0 = (uint)(c.V0 + 16384u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)16384), c.V0, src); }
            // A nonzero +116 stores the new +100 and goes straight to the movement, skipping the
            // side probe.
            if (c.V1 == 0u) goto L54;
            e.WriteU32(c.S0 + 100u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 100u, c.V0); }
            goto L115;
        L54:
            e.WriteU32(c.S0 + 100u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 100u, c.V0); }
            c.V1 = 65536u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.A0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 96u, c.A0); }
            src = c.V1;
            // V1 = 0x10000 | 0x3FFF = 81919; a +96 magnitude above this skips the side probe.
            c.V1 = (uint)(c.V1 | 16383u);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, unchecked((ushort)16383), c.V1, src); }
            if ((int)c.A0 < 0) goto L55;
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
            goto L56;
        L55:
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
            lhs = 0u;
            rhs = c.V0;
            c.V0 = (uint)(lhs - rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs); }
        L56:
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = (uint)(((int)lhs < (int)rhs) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs); }
            if (c.V1 != 0u) goto L60;
            // Side probe: a negative +96 probes (S1 - 3, S2), a positive one probes (S1 + 3, S2),
            // and zero probes nothing.
            if ((int)c.A0 >= 0) goto L57;
            src = c.S1;
            c.A0 = (uint)(c.S1 - 3u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)-3), c.A0, src); }
            goto L59;
        L57:
            if ((int)c.A0 > 0) goto L58;
            src = c.S1;
            c.A0 = (uint)(c.S1 + 3u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)3), c.A0, src); }
            goto L60;
        L58:
            src = c.S1;
            c.A0 = (uint)(c.S1 + 3u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)3), c.A0, src); }
        L59:
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
            c.RA = 2148555600u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80028780(c, m);
            c.V1 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            // Only a return of exactly 1 negates +96; other nonzero results leave it unchanged.
            if (c.V0 != c.V1) goto L60;
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
            lhs = 0u;
            rhs = c.V0;
            c.V0 = (uint)(lhs - rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs); }
            e.WriteU32(c.S0 + 96u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 96u, c.V0); }
        // L112 then updates +124 from the sign of +96.
        L60:
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
            goto L112;
        L61:
            if (c.V1 != c.V0) goto L115;
            // In state 2 with +96 == 0, halfword +84 counts down. When it reaches 0, the state
            // returns to 1 with byte +3 = 3 and +100 = -98304; from 64 this takes 64 calls.
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
            if (c.V0 != 0u) goto L62;
            c.V0 = (ushort)e.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 84u, c.V0); }
            src = c.V0;
            c.V0 = (uint)(c.V0 - 1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, src); }
            e.WriteU16(c.S0 + 84u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 84u, c.V0); }
            src = c.V0;
            // Masking to 16 bits matches the halfword store, so a result of 0 is tested exactly; a
            // count of 0 before the decrement wraps to 65535 and does not trigger.
            c.V0 = (uint)(c.V0 & 65535u);
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)65535), c.V0, src); }
            if (c.V0 == 0u) goto L63;
            c.V1 = 4294836224u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            goto L115;
        L63:
            c.V1 = 4294836224u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            src = c.V1;
            c.V1 = (uint)(c.V1 | 32768u);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, unchecked((ushort)32768), c.V1, src); }
            c.V0 = 3u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // A0 still holds 1 from L34, so state 1 is written.
            e.WriteU8(c.S0 + 5u, (byte)c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 5u, c.A0); }
            e.WriteU8(c.S0 + 3u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0); }
            e.WriteU32(c.S0 + 100u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 100u, c.V1); }
            goto L115;
        L62:
            if ((int)c.V0 < 0) goto L64;
            src = c.A2;
            c.A0 = (uint)(c.A2 - 512u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 6, unchecked((short)-512), c.A0, src); }
            goto L66;
        L64:
            src = c.A2;
            c.A0 = (uint)(c.A2 - 512u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 6, unchecked((short)-512), c.A0, src); }
            if ((int)c.A0 < 0) goto L65;
            src = c.A0;
            c.S1 = (uint)((int)c.A0 >> 11);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 4, (int)11, c.S1, src); }
            goto L70;
        L65:
            src = c.A0;
            c.S1 = (uint)((int)c.A0 >> 11);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 4, (int)11, c.S1, src); }
            src = c.A2;
            // 1535 = -512 + 2047 and 2559 = 512 + 2047 fold the offset and the rounding adjustment
            // into one add when the offset sum is negative.
            c.A0 = (uint)(c.A2 + 1535u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 6, unchecked((short)1535), c.A0, src); }
            goto L69;
        L66:
            if ((int)c.V0 > 0) goto L67;
            src = c.A2;
            c.A0 = (uint)(c.A2 + 512u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 6, unchecked((short)512), c.A0, src); }
            goto L70;
        L67:
            src = c.A2;
            c.A0 = (uint)(c.A2 + 512u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 6, unchecked((short)512), c.A0, src); }
            if ((int)c.A0 < 0) goto L68;
            src = c.A0;
            c.S1 = (uint)((int)c.A0 >> 11);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 4, (int)11, c.S1, src); }
            goto L70;
        L68:
            src = c.A0;
            c.S1 = (uint)((int)c.A0 >> 11);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 4, (int)11, c.S1, src); }
            src = c.A2;
            c.A0 = (uint)(c.A2 + 2559u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 6, unchecked((short)2559), c.A0, src); }
        L69:
            src = c.A0;
            c.S1 = (uint)((int)c.A0 >> 11);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 4, (int)11, c.S1, src); }
        L70:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            src = c.S2;
            // Probes (S1, S2 + 1). A nonzero result goes to L91; a zero result reaches L90 with V0
            // = 1 on every path below, so the state becomes 1.
            c.A1 = (uint)(c.S2 + 1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 18, unchecked((short)1), c.A1, src); }
            c.RA = 2148555776u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80028780(c, m);
            if (c.V0 != 0u) goto L91;
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
            // With +96 nonzero, (S1, S2) is probed as well; a nonzero result goes to L76 to set
            // +100, and a zero result goes to L89.
            if ((int)c.V0 < 0) goto L71;
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            goto L73;
        L71:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
            c.RA = 2148555808u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80028780(c, m);
            if (c.V0 == 0u) goto L72;
            c.A0 = 4294836224u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            goto L76;
        L72:
            c.A0 = 4294836224u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
        L73:
            if ((int)c.V0 > 0) goto L74;
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            goto L89;
        L74:
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
            c.RA = 2148555840u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80028780(c, m);
            if (c.V0 != 0u) goto L75;
            c.A0 = 4294836224u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            goto L89;
        L75:
            c.A0 = 4294836224u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        L76:
            src = c.A0;
            // +100 becomes -98304, or 0xFFFE1C00 = -123904 when |+96| exceeds 81919.
            c.A0 = (uint)(c.A0 | 32768u);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, unchecked((ushort)32768), c.A0, src); }
            c.V1 = 65536u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
            src = c.V1;
            c.V1 = (uint)(c.V1 | 16383u);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, unchecked((ushort)16383), c.V1, src); }
            if ((int)c.V0 >= 0) goto L77;
            lhs = 0u;
            rhs = c.V0;
            c.V0 = (uint)(lhs - rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs); }
        L77:
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = (uint)(((int)lhs < (int)rhs) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs); }
            if (c.V1 != 0u) goto L78;
            e.WriteU32(c.S0 + 100u, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 100u, c.A0); }
            goto L79;
        L78:
            e.WriteU32(c.S0 + 100u, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 100u, c.A0); }
            c.V0 = 4294836224u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            src = c.V0;
            c.V0 = (uint)(c.V0 | 7168u);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)7168), c.V0, src); }
            e.WriteU32(c.S0 + 100u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 100u, c.V0); }
        L79:
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
            // Then (S1 - 3, S2 - 1) is probed for negative +96, or (S1 + 3, S2 - 1) for positive;
            // only a result of 1 continues to L85, and any other result goes to L90 with V0 = 1.
            if ((int)c.V0 < 0) goto L80;
            src = c.S1;
            c.A0 = (uint)(c.S1 - 3u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)-3), c.A0, src); }
            goto L82;
        L80:
            src = c.S1;
            c.A0 = (uint)(c.S1 - 3u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)-3), c.A0, src); }
            src = c.S2;
            c.A1 = (uint)(c.S2 - 1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 18, unchecked((short)-1), c.A1, src); }
            c.RA = 2148555924u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80028780(c, m);
            c.V1 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            if (c.V0 != c.V1) goto L81;
            c.V0 = 65536u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            goto L85;
        L81:
            c.V0 = 65536u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
        L82:
            if ((int)c.V0 > 0) goto L83;
            src = c.S1;
            c.A0 = (uint)(c.S1 + 3u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)3), c.A0, src); }
            goto L89;
        L83:
            src = c.S1;
            c.A0 = (uint)(c.S1 + 3u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)3), c.A0, src); }
            src = c.S2;
            c.A1 = (uint)(c.S2 - 1u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 18, unchecked((short)-1), c.A1, src); }
            c.RA = 2148555960u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80028780(c, m);
            c.V1 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            if (c.V0 == c.V1) goto L84;
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            goto L90;
        L84:
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.V0 = 65536u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        L85:
            c.V1 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 96u, c.V1); }
            src = c.V0;
            c.V0 = (uint)(c.V0 | 16383u);
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)16383), c.V0, src); }
            if ((int)c.V1 >= 0) goto L86;
            lhs = 0u;
            rhs = c.V1;
            c.V1 = (uint)(lhs - rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, lhs, rhs); }
        L86:
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (uint)(((int)lhs < (int)rhs) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs); }
            if (c.V0 == 0u) goto L87;
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            goto L90;
        L87:
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            src = c.V1;
            c.V0 = (uint)(((int)c.V1 < 16385) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)16385), c.V0, src); }
            if (c.V0 == 0u) goto L88;
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            goto L90;
        L88:
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.V0 = e.ReadU32(c.S0 + 100u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 100u, c.V0); }
            c.V1 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            // +116 = 1 makes later state-1 calls skip the side probe once +100 has been advanced.
            e.WriteU32(c.S0 + 116u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 116u, c.V1); }
            lhs = c.V1;
            rhs = c.V0;
            // Variable shift by lhs & 31; here lhs is 1, so +100 doubles.
            c.V0 = rhs << ((int)lhs & 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int)lhs & 31, c.V0, rhs); }
            e.WriteU32(c.S0 + 100u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 100u, c.V0); }
        L89:
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        L90:
            e.WriteU8(c.S0 + 5u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0); }
            goto L115;
        L91:
            c.A0 = e.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 88u, c.A0); }
            if ((int)c.A0 >= 0) goto L92;
            src = c.A0;
            c.A0 = (uint)(c.A0 + 2047u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)2047), c.A0, src); }
        L92:
            c.V1 = e.ReadU32(c.S0 + 92u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 92u, c.V1); }
            src = c.A0;
            c.S1 = (uint)((int)c.A0 >> 11);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 4, (int)11, c.S1, src); }
            if ((int)c.V1 < 0) goto L93;
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
            goto L94;
        L93:
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
            src = c.V1;
            c.V0 = (uint)(c.V1 + 2047u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)2047), c.V0, src); }
        L94:
            src = c.V0;
            c.S2 = (uint)((int)c.V0 >> 11);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(18, 2, (int)11, c.S2, src); }
            if ((int)c.V1 < 0) goto L95;
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
            goto L96;
        L95:
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, c.V0); }
            src = c.V1;
            c.V0 = (uint)(c.V1 + 255u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)255), c.V0, src); }
        L96:
            src = c.V0;
            // +92 / 256 is tested again: 1432 jumps to the movement, and any value other than 760
            // goes to the func_80028638 test at L109.
            c.A0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, (int)8, c.A0, src); }
            c.V0 = 1432u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.A0 != c.V0) goto L97;
            c.V0 = 760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            goto L115;
        L97:
            c.V0 = 760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.A0 == c.V0) goto L98;
            src = c.SP;
            c.A2 = (uint)(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)32), c.A2, src); }
            goto L109;
        L98:
            src = c.SP;
            c.A2 = (uint)(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)32), c.A2, src); }
            // For 760, a negative +96 probes (S1 - 2, S2 - 4) and a positive one probes (S1 + 2,
            // S2 - 4); a nonzero result negates +96 at L102, and a zero result goes to L106.
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
            if ((int)c.V0 < 0) goto L99;
            src = c.S1;
            c.A0 = (uint)(c.S1 - 2u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)-2), c.A0, src); }
            goto L100;
        L99:
            src = c.S1;
            c.A0 = (uint)(c.S1 - 2u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)-2), c.A0, src); }
            src = c.S2;
            c.A1 = (uint)(c.S2 - 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 18, unchecked((short)-4), c.A1, src); }
            c.RA = 2148556156u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80028780(c, m);
            if (c.V0 != 0u) goto L102;
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
        L100:
            if ((int)c.V0 > 0) goto L101;
            src = c.S1;
            c.A0 = (uint)(c.S1 + 2u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)2), c.A0, src); }
            goto L106;
        L101:
            src = c.S1;
            c.A0 = (uint)(c.S1 + 2u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)2), c.A0, src); }
            src = c.S2;
            c.A1 = (uint)(c.S2 - 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 18, unchecked((short)-4), c.A1, src); }
            c.RA = 2148556188u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80028780(c, m);
            if (c.V0 == 0u) goto L106;
        L102:
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
            lhs = 0u;
            rhs = c.V0;
            c.V0 = (uint)(lhs - rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs); }
            // After negation, +124 follows the new sign; a +96 that is now negative skips the
            // func_80028638 test at L107 and moves at once.
            if (c.V0 != 0u) goto L103;
            e.WriteU32(c.S0 + 96u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 96u, c.V0); }
            goto L108;
        L103:
            e.WriteU32(c.S0 + 96u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 96u, c.V0); }
            if ((int)c.V0 < 0) goto L104;
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            goto L105;
        L104:
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU32(c.S0 + 124u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 124u, c.V0); }
        L105:
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
            if ((int)c.V0 <= 0) goto L107;
            e.WriteU32(c.S0 + 124u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 124u, 0u); }
        L106:
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
        // Only a +96 of zero or above reaches the test at L109.
        L107:
            if ((int)c.V0 < 0) goto L115;
        L108:
            src = c.SP;
            c.A2 = (uint)(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)32), c.A2, src); }
        L109:
            c.A0 = e.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 88u, c.A0); }
            c.A1 = e.ReadU32(c.S0 + 92u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 92u, c.A1); }
            src = c.SP;
            c.A3 = (uint)(c.SP + 36u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, unchecked((short)36), c.A3, src); }
            c.RA = 2148556284u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Same reversal rule as after L47: a negative +96 with a slot value below 17, or a
            // positive one with 240 or more, flips the sign.
            CastlevaniaChronicles_main.func_80028638(c, m);
            c.V1 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 96u, c.V1); }
            if ((int)c.V1 >= 0) goto L110;
            c.V0 = e.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 32u, c.V0); }
            src = c.V0;
            c.V0 = (uint)(((int)c.V0 < 17) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)17), c.V0, src); }
            if (c.V0 != 0u) goto L111;
        L110:
            if ((int)c.V1 <= 0) goto L115;
            c.V0 = e.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 32u, c.V0); }
            src = c.V0;
            c.V0 = (uint)(((int)c.V0 < 240) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)240), c.V0, src); }
            if (c.V0 != 0u) goto L115;
        L111:
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
            lhs = 0u;
            rhs = c.V0;
            c.V0 = (uint)(lhs - rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, lhs, rhs); }
            e.WriteU32(c.S0 + 96u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 96u, c.V0); }
        L112:
            if (c.V0 == 0u) goto L115;
            if ((int)c.V0 < 0) goto L113;
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            goto L114;
        L113:
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU32(c.S0 + 124u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 124u, c.V0); }
        L114:
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0); }
            if ((int)c.V0 <= 0) goto L115;
            e.WriteU32(c.S0 + 124u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 124u, 0u); }
        L115:
            c.V1 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 96u, c.V1); }
            if ((int)c.V1 >= 0) goto L116;
            src = c.V1;
            c.V1 = (uint)(c.V1 + 255u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)255), c.V1, src); }
        L116:
            src = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, (int)8, c.V1, src); }
            c.V0 = e.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 88u, c.V0); }
            c.A0 = e.ReadU32(c.S0 + 100u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 100u, c.A0); }
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (uint)(lhs + rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
            // +88 is stored on both paths; only the +255 adjustment of +100 depends on the branch.
            if ((int)c.A0 < 0) goto L117;
            e.WriteU32(c.S0 + 88u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 88u, c.V0); }
            goto L118;
        L117:
            e.WriteU32(c.S0 + 88u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 88u, c.V0); }
            src = c.A0;
            c.A0 = (uint)(c.A0 + 255u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)255), c.A0, src); }
        L118:
            c.V0 = e.ReadU32(c.S0 + 92u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 92u, c.V0); }
            src = c.A0;
            // V1 = +100 / 256, truncated toward zero.
            c.V1 = (uint)((int)c.A0 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 4, (int)8, c.V1, src); }
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (uint)(lhs + rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs); }
            e.WriteU32(c.S0 + 92u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 92u, c.V0); }
        Exit:
            c.RA = e.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 52u, c.RA); }
            c.S2 = e.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 48u, c.S2); }
            c.S1 = e.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 44u, c.S1); }
            c.S0 = e.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 40u, c.S0); }
            src = c.SP;
            c.SP = (uint)(c.SP + 56u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)56), c.SP, src); }
        }
    }
}
