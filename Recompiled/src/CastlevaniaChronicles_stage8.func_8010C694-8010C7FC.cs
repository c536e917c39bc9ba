using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8
    {

        /// <summary>
        /// Builds a flip-sprite request in a 0x50-byte frame and queues it. A0 is handed on to
        /// GsSortFlipSprite as the ordering-table argument. A1 points at an object whose position
        /// words are at +0x58/+0x5C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010C694(CpuContext c, IMemory m)
        {
            var ps = (PSMemory) m;
            uint _stack_3 = c.SP;
            c.SP -= 0x50;                 // addiu sp, sp, -$50
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-0x50)), c.SP, _stack_3);

            // S1 and S0 carry the incoming A0 and A1 across both calls, so their caller values are
            // saved here and restored before returning.
            ps.WriteU32((uint)(c.SP + 0x44), c.S1); // sw s1, +0x44(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 0x44), c.S1);
            c.S1 = c.A0;                  // mov s1, a0
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            ps.WriteU32((uint)(c.SP + 0x40), c.S0); // sw s0, +0x40(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 0x40), c.S0);
            c.S0 = c.A1;                  // mov s0, a1
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            uint _stack_50 = c.SP;
            c.A2 = c.SP + 0x38;           // addiu a2, sp, $38
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)(0x38)), c.A2, _stack_50);
            // Both calls overwrite RA, so the return address has to survive in the frame at +0x48.
            ps.WriteU32((uint)(c.SP + 0x48), c.RA); // sw ra, +0x48(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 0x48), c.RA);
			c.A0 = ps.ReadU32((uint)(c.S0 + 0x58)); // lw a0, +88(s0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S0 + 0x58), c.A0);
			c.A1 = ps.ReadU32((uint)(c.S0 + 0x5C)); // lw a1, +92(s0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.S0 + 0x5C), c.A1);
            uint _stack_58 = c.SP;
            c.A3 = c.SP + 0x3C;           // addiu a3, sp, $3C
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)(0x3C)), c.A3, _stack_58);
            c.RA = 0x8010C6C0;            // ra = return address
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			// A2 and A3 point at the frame slots +0x38 and +0x3C. Nothing here writes those slots,
			// so the halfwords read back from them after this call come from it.
			CastlevaniaChronicles_main.func_80028638(c, m); // jal func_80028638

            uint _stack_68 = c.SP;
            c.A0 = c.SP + 0x10;           // addiu a0, sp, $10
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(0x10)), c.A0, _stack_68);
            c.A1 = c.S1;                  // mov a1, s1
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = 0xC;                   // addiu a2, $0, $C (12)
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // Byte loads are not tracked by PGXP, so the register's tracked value is dropped
            // instead of mirrored.
            c.V1 = ps.ReadU8(0x6 + c.S0);             // lbu v1, +6(s0)
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.T0 = ps.ReadU16((uint)(c.SP + 0x38));   // lh t0, +56(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(8, (uint)(c.SP + 0x38), c.T0);
            c.V0 = 0x1B;                  // addiu v0, $0, $1B
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            // The request block starts at sp+0x10 and follows the GsSPRITE layout. That gives
            // attribute at +0x10, x/y at +0x14/+0x16, w/h at +0x18/+0x1A, tpage at +0x1C, u/v at
            // +0x1E/+0x1F, cx/cy at +0x20/+0x22 and mx/my at +0x28/+0x2A.
            ps.WriteU16((uint)(c.SP + 0x1C), (ushort)c.V0); // sh v0, +28(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x1C), c.V0);
            c.V0 = 0x3E0;                 // addiu v0, $0, $3E0
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            ps.WriteU16((uint)(c.SP + 0x20), (ushort)c.V0); // sh v0, +32(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x20), c.V0);
            c.V0 = 0x9;                   // addiu v0, $0, $9
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            ps.WriteU16((uint)(c.SP + 0x2A), (ushort)0); // sh zero, +42(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (uint)(c.SP + 0x2A), 0);
            ps.WriteU16((uint)(c.SP + 0x28), (ushort)0); // sh zero, +40(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (uint)(c.SP + 0x28), 0);
            ps.WriteU16((uint)(c.SP + 0x22), (ushort)c.V0); // sh v0, +34(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x22), c.V0);
            uint _v1_2 = c.V1;
            // The attribute word is the object byte at +6 shifted into bits 23..30, ORed with
            // 0x40. For example, a byte of 1 gives 0x00800040. A byte of 255 still fits in 32
            // bits, as 0x7F800040.
            c.V1 = c.V1 << 23;             // sll v1, v1, 23
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, unchecked((byte)(23)), c.V1, _v1_2);

            uint _v1_4 = c.V1;
            c.V1 = c.V1 | 0x40;            // ori v1, v1, $40
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)(0x40)), c.V1, _v1_4);

            ps.WriteU32((uint)(c.SP + 0x10), c.V1); // sw v1, +16(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.SP + 0x10), c.V1);
            c.A3 = ps.ReadU8(0x9 + c.S0);             // lbu a3, +9(s0)
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.V1 = ps.ReadU16((uint)(c.SP + 0x3C));   // lh v1, +60(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 0x3C), c.V1);
            c.V0 = 0xB0;                  // addiu v0, $0, $B0
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            ps.WriteU8((uint)(c.SP + 0x1F), (byte)c.V0); // sb v0, +31(sp)
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x1F), c.V0);
            c.V0 = 0x10;                  // addiu v0, $0, $10
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            ps.WriteU16((uint)(c.SP + 0x14), (ushort)c.T0); // sh t0, +20(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(8, (uint)(c.SP + 0x14), c.T0);
            ps.WriteU16((uint)(c.SP + 0x18), (ushort)c.V0); // sh v0, +24(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x18), c.V0);
            ps.WriteU16((uint)(c.SP + 0x1A), (ushort)c.V0); // sh v0, +26(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 0x1A), c.V0);
            uint _v1_22 = c.V1;
            // The y value read back from +0x3C is stored 8 lower. Only its low 16 bits reach the
            // request.
            c.V1 = c.V1 - 8;               // addiu v1, v1, -8
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-8)), c.V1, _v1_22);

            uint _a3_26 = c.A3;
            // The u byte is (object byte at +9) * 16 - 80, truncated to 8 bits. For example, 7
            // gives 32, 5 gives 0, and 4 gives -16, which is stored as 0xF0.
            c.A3 = c.A3 << 4;              // sll a3, a3, 4
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, unchecked((byte)(0x4)), c.A3, _a3_26);

            uint _a3_28 = c.A3;
            c.A3 = c.A3 - 80;              // addiu a3, a3, -80
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(-80)), c.A3, _a3_28);

            ps.WriteU16((uint)(c.SP + 0x16), (ushort)c.V1); // sh v1, +22(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 0x16), c.V1);
            ps.WriteU8((uint)(c.SP + 0x1E), (byte)c.A3); // sb a3, +30(sp)
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x1E), c.A3);
            c.RA = 0x8010C738;            // ra = return address
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			// Arguments: A0 is the request block, A1 is the incoming A0, and A2 is priority 12.
			// The block must be complete before this call.
			CastlevaniaChronicles_main.GsSortFlipSprite(c, m); // jal GsSortFlipSprite

            c.RA = ps.ReadU32((uint)(c.SP + 0x48)); // lw ra, +72(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 0x48), c.RA);
            c.S1 = ps.ReadU32((uint)(c.SP + 0x44)); // lw s1, +68(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 0x44), c.S1);
            c.S0 = ps.ReadU32((uint)(c.SP + 0x40)); // lw s0, +64(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 0x40), c.S0);
            uint _stack_80 = c.SP;
            c.SP += 0x50;                 // addiu sp, sp, $50
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x50)), c.SP, _stack_80);

        }

        /// <summary>
        /// Packs the scaled position of the object at A0 into a block at sp+0x10 and passes it to
        /// func_8002921C. A1's low byte is copied into the block at +0x1A.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010C74C(CpuContext c, IMemory m)
        {
            var ps = (PSMemory) m;
            uint _stack_ = c.SP;
            c.SP -= 0x28;                 // addiu sp, sp, -$28
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-0x28)), c.SP, _stack_);

            c.V0 = 0xA8;                  // addiu v0, $0, $A8
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32((uint)(c.SP + 0x14), c.V0); // sw v0, +20(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 0x14), c.V0);
            c.V0 = 0x5;                   // addiu v0, $0, $5
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32((uint)(c.SP + 0x20), c.RA); // sw ra, +32(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 0x20), c.RA);
            ps.WriteU8((uint)(c.SP + 0x19), (byte)c.V0); // sb v0, +25(sp)
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x19), c.V0);

			c.V0 = ps.ReadU32((uint)(c.A0 + 0x58)); // lw v0, +88(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 0x58), c.V0);
            // Adding 0xFF to negative values makes the following shift by 8 round toward zero
            // instead of down. For example, -1 gives 0 rather than -1, and -512 gives -2.
            // Non-negative values skip the bias.
            if ((int)c.V0 < 0) {          // bgez v0
                uint _v0_10 = c.V0;
                c.V0 = c.V0 + 0xFF;       // addiu v0, v0, $FF
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFF), c.V0, _v0_10);
            }
            uint _v0_12 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8); // sra v0, v0, 8
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, unchecked((byte)(0x8)), c.V0, _v0_12);
            ps.WriteU32((uint)(c.SP + 0x10), c.V0); // sw v0, +16(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 0x10), c.V0);

			c.V0 = ps.ReadU32((uint)(c.A0 + 0x5C)); // lw v0, +92(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 0x5C), c.V0);
            if ((int)c.V0 < 0) {          // bgez v0
                uint _v0_18 = c.V0;
                c.V0 = c.V0 + 0xFF;       // addiu v0, v0, $FF
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFF), c.V0, _v0_18);
            }
            uint _v0_20 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8); // sra v0, v0, 8
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, unchecked((byte)(0x8)), c.V0, _v0_20);
            uint _v0_22 = c.V0;
            c.V0 = c.V0 - 16;             // addiu v0, v0, -16
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-16)), c.V0, _v0_22);
            uint _v0_24 = c.V0;
            // Adding the sign bit before shifting right by 1 halves toward zero. For example, -3
            // becomes -1, not -2. Worked example: a word of 0x3000 gives 48, then 32 after the
            // subtraction, then 16, which is stored as the byte at +0x18.
            c.V1 = c.V0 >> 31;            // srl v1, v0, 31
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, unchecked((byte)(31)), c.V1, _v0_24);
            uint _v0_26 = c.V0;
            uint _v1_26 = c.V1;
            c.V0 = (uint)(c.V0 + c.V1);   // addu v0, v0, v1
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _v0_26, _v1_26);
            uint _v0_28 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1); // sra v0, v0, 1
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, unchecked((byte)(1)), c.V0, _v0_28);

            uint _stack_70 = c.SP;
            c.A0 = c.SP + 0x10;           // addiu a0, sp, $10
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(0x10)), c.A0, _stack_70);
            // The x result was stored as a full word at +0x10, but this y result is kept only as a
            // byte at +0x18. Values outside 0..255 wrap.
            ps.WriteU8((uint)(c.SP + 0x18), (byte)c.V0); // sb v0, +24(sp)
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x18), c.V0);
            ps.WriteU8((uint)(c.SP + 0x1A), (byte)c.A1); // sb a1, +26(sp)
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x1A), c.A1);
            c.RA = 0x8010C7B8;            // ra = return address
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
			CastlevaniaChronicles_main.func_8002921C(c, m); // jal func_8002921C

            c.RA = ps.ReadU32((uint)(c.SP + 0x20)); // lw ra, +32(sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 0x20), c.RA);
            uint _stack_C0 = c.SP;
            c.SP += 0x28;                 // addiu sp, sp, $28
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x28)), c.SP, _stack_C0);

        }

        /// <summary>
        /// Returns 0 if the byte at +8 is below 0x3F, else 1 if the word at +0x7C is &lt;= 0, else 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010C7C8(CpuContext c, IMemory m)
        {
            var ps = (PSMemory) m;
            // The byte is compared unsigned, so any value from 0 to 62 takes the early return with
            // 0.
            c.V0 = ps.ReadU8((uint)(c.A0 + 0x8));         // lbu v0, +8(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _v0_3 = c.V0;
            c.V0 = (uint)((uint)c.V0 < 63 ? 1 : 0);  // sltiu v0, v0, $3F
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)0x3F), c.V0, _v0_3);
            if (c.V0 != 0) {              // bnez v0
                c.V0 = (uint)0;            // addiu v0, $0, $0
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                return;
            } else {
                c.V0 = 0u;                 // addiu v0, $0, $0
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);

                // The +0x7C word is compared signed. Zero and negative values give 1, and positive
                // values give 2.
                c.V1 = ps.ReadU32((uint)(c.A0 + 0x7C));   // lw v1, +124(a0)
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(0x7C + c.A0), c.V1);
                if (((int)c.V1 <= 0)) {          // blez v1
                    c.V0 = 1;                    // addiu v0, $0, $1
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    return;                      // jr ra
                } else {
                    c.V0 = 1;                    // addiu v0, $0, $1
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    c.V0 = (uint)2;            // addiu v0, $0, $2
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    return;                      // jr ra
                }
            }
        }

        /// <summary>
        /// Returns 1 if v1 &lt;= 0, else 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010C7E4_stage8(CpuContext c, IMemory m)
        {
                if (((int)c.V1 <= 0)) {          // blez v1
                    c.V0 = 1;                    // addiu v0, $0, $1
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;                      // jr ra
                } else {
                    c.V0 = 1;                    // addiu v0, $0, $1
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    c.V0 = 2;                    // addiu v0, $0, $2
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    return;                      // jr ra
                }
        }

        /// <summary>
        /// Adds the velocity words at +0x60 and +0x64 (each divided by 256) to the position words at +0x58 and +0x5C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010C7FC(CpuContext c, IMemory m)
        {
            var ps = (PSMemory) m;
            c.V1 = ps.ReadU32((uint)(c.A0 + 0x60));     // lw v1, +96(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0 + 0x60), c.V1);
            if ((int)c.V1 < 0) {                        // bgez v1
                uint _v1_1 = c.V1;
                c.V1 = c.V1 + 0xFF;                     // addiu v1, v1, $FF
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0xFF), c.V1, _v1_1);
            }
            uint _v1_3 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);              // sra v1, v1, 8
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, unchecked((byte)(0x8)), c.V1, _v1_3);
            c.V0 = ps.ReadU32((uint)(c.A0 + 0x58));     // lw v0, +88(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 0x58), c.V0);
            c.A1 = ps.ReadU32((uint)(c.A0 + 0x64));     // lw a1, +100(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.A0 + 0x64), c.A1);
            uint _v0_11 = c.V0;
            uint _v1_11 = c.V1;
            c.V0 = (uint)(c.V0 + c.V1);  // addu v0, v0, v1
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _v0_11, _v1_11);
            // Both paths store the new +0x58 word before +0x5C is loaded. Only the negative path
            // biases A1 by 0xFF so that the shift rounds toward zero.
            if (((int)c.A1 >= 0)) {           // bgez a1
                ps.WriteU32((uint)(c.A0 + 0x58), c.V0); // sw v0, +88(a0)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 0x58), c.V0);
            } else {
                ps.WriteU32((uint)(c.A0 + 0x58), c.V0); // sw v0, +88(a0)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 0x58), c.V0);
                uint _a1_31 = c.A1;
                c.A1 = c.A1 + 0xFF;       // addiu a1, a1, $FF
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0xFF), c.A1, _a1_31);
            }
            c.V0 = ps.ReadU32((uint)(c.A0 + 0x5C));     // lw v0, +92(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 0x5C), c.V0);
            uint _a1_38 = c.A1;
            c.V1 = (uint)((int)c.A1 >> 8); // sra v1, a1, 8
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 5, unchecked((byte)(0x8)), c.V1, _a1_38);

            uint _v0_18 = c.V0;
            uint _v1_18 = c.V1;
            c.V0 = (uint)(c.V0 + c.V1);  // addu v0, v0, v1
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _v0_18, _v1_18);
            ps.WriteU32((uint)(c.A0 + 0x5C), c.V0); // sw v0, +92(a0)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 0x5C), c.V0);
        }
    }
}
