/*
 * Builds two packed halfwords from a 6-bit phase value and passes them, with an 8-byte block, to
 * LoadImage. The low six bits of the word at 0x800592F8 are folded into a level that rises from 0
 * to 31 and falls back. That level is scaled by fixed fractions of 32 into 5-bit fields packed at
 * bits 10, 5 and 0, and the two results go to offsets 14 and 16 of the table at 0x80120ED8. Eight
 * bytes from 0x80100C30 are copied into the stack frame, and LoadImage is called with A0 pointing
 * at that copy and A1 at the table. When Pgxp.CpuTracking is set, each register or memory step is
 * mirrored into PgxpCpu using MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage2 {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010C5B8(CpuContext c, IMemory m) {
            var mem = (PSMemory) m;
            // _address_delta, _lo and _hi keep an instruction's source values from before its
            // destination register is overwritten, so the PgxpCpu calls receive the inputs rather
            // than the result.
            uint _address_delta;
            uint _lo;
            uint _hi;
            // Opens a 32-byte frame: RA is kept at SP+24 and the 8-byte copy at SP+16..SP+23. The
            // final add of 0x20 releases it, and the two amounts must match.
            _address_delta = c.SP; c.SP += 0xFFFFFFE0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)(-32), c.SP, _address_delta);
            }
            c.V0 = (0x8006u << 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // 0x80060000 - 27912 is 0x800592F8; only the low six bits of this word are used below.
            c.V1 = mem.ReadU32(c.V0 - 27912);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V0 - 27912, c.V1);
            }
            c.V0 = (0x8010u << 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 24, c.RA);
            }
            // T4 = 0x80100C30, the start of the 8 bytes copied into the frame.
            _address_delta = c.V0; c.T4 = c.V0 + 0x00000C30;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(12, 2, 0x00000C30, c.T4, _address_delta);
            }
            // Each left/right pair assembles one 32-bit word at any byte alignment. Both halves
            // are required, since each supplies only some bytes and passes the rest of the old
            // register value through. PGXP has no value to track for these loads, so the registers
            // are invalidated.
            c.T1 = mem.ReadWordLeft(c.T1, c.T4 + 3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(9);
            }
            c.T1 = mem.ReadWordRight(c.T1, c.T4 + 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(9);
            }
            c.T2 = mem.ReadWordLeft(c.T2, c.T4 + 7);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(10);
            }
            c.T2 = mem.ReadWordRight(c.T2, c.T4 + 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(10);
            }
            // The stores mirror the loads with the same pairing, placing the two words at SP+16
            // and SP+20, and memory tracking for those bytes is invalidated.
            mem.WriteWordLeft(c.SP + 19, c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 19, c.T1);
            }
            mem.WriteWordRight(c.SP + 16, c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 16, c.T1);
            }
            mem.WriteWordLeft(c.SP + 23, c.T2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 23, c.T2);
            }
            mem.WriteWordRight(c.SP + 20, c.T2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 20, c.T2);
            }
            // Folds the 6-bit phase into a triangle: 0..31 passes through, while 32..63 becomes 63
            // minus the value (40 gives 23, 63 gives 0). A3 therefore always ends in 0..31.
            _address_delta = c.V1; c.A3 = c.V1 & 0x3F;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(7, 3, 0x3F, c.A3, _address_delta);
            }
            _address_delta = c.A3; c.V0 = ((int) c.A3 < (int) 0x20) ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 7, 0x20, c.V0, _address_delta);
            }
            // T0 is set to SP+16 on both paths, so the paths differ only in whether A3 is
            // mirrored.
            if (c.V0 != 0) {
                _address_delta = c.SP; c.T0 = c.SP + 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(8, 29, 16, c.T0, _address_delta);
                }
            }
            else {
                _address_delta = c.SP; c.T0 = c.SP + 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(8, 29, 16, c.T0, _address_delta);
                }
                c.V0 = 0x0000003F;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                _lo = c.V0;
                _hi = c.A3; c.A3 = c.V0 - c.A3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(7, 2, 7, c.A3, _lo, _hi);
                }
            }
            // A1 = 0x80120ED8 stays live as LoadImage's second argument and as the base for the
            // two halfword stores.
            c.A1 = (0x8012u << 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            _address_delta = c.A1; c.A1 = c.A1 + 0x00000ED8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, 0x00000ED8, c.A1, _address_delta);
            }
            // First field: (5*A3)>>5 placed in bits 10..14, with 5a formed as 4a+a. The arithmetic
            // shifts act like plain division because A3 is at most 31.
            _address_delta = c.A3; c.A0 = c.A3 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(4, 7, 2, c.A0, _address_delta);
            }
            _lo = c.A0;
            _hi = c.A3; c.A0 = c.A0 + c.A3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(4, 4, 7, c.A0, _lo, _hi);
            }
            _address_delta = c.A0; c.A0 = (uint)(((int) c.A0) >> 5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(4, 4, 5, c.A0, _address_delta);
            }
            _address_delta = c.A0; c.A0 = c.A0 << 10;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(4, 4, 10, c.A0, _address_delta);
            }
            // Second field: 14*A3, formed as (8a-a)*2, is divided by 32 and moved to bits 5..9.
            // The right-then-left shift by 5 clears the low bits.
            _address_delta = c.A3; c.A2 = c.A3 << 3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(6, 7, 3, c.A2, _address_delta);
            }
            _lo = c.A2;
            _hi = c.A3; c.V0 = c.A2 - c.A3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 6, 7, c.V0, _lo, _hi);
            }
            _address_delta = c.V0; c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 1, c.V0, _address_delta);
            }
            _address_delta = c.V0; c.V0 = (uint)(((int) c.V0) >> 5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 5, c.V0, _address_delta);
            }
            _address_delta = c.V0; c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 5, c.V0, _address_delta);
            }
            _lo = c.A0;
            _hi = c.V0; c.A0 = c.A0 | c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(4, 4, 2, c.A0, _lo, _hi);
            }
            // Low field: V1 = 3a is also kept for the second halfword, and 25a = 3a*8 + a gives
            // (25a)>>5 in bits 0..4. For a = 20 the first halfword is 3<<10 | 8<<5 | 15 = 3343.
            _address_delta = c.A3; c.V1 = c.A3 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 7, 1, c.V1, _address_delta);
            }
            _lo = c.V1;
            _hi = c.A3; c.V1 = c.V1 + c.A3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 7, c.V1, _lo, _hi);
            }
            _address_delta = c.V1; c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 3, 3, c.V0, _address_delta);
            }
            _lo = c.V0;
            _hi = c.A3; c.V0 = c.V0 + c.A3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 7, c.V0, _lo, _hi);
            }
            _address_delta = c.V0; c.V0 = (uint)(((int) c.V0) >> 5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 5, c.V0, _address_delta);
            }
            _lo = c.A0;
            _hi = c.V0; c.A0 = c.A0 | c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(4, 4, 2, c.A0, _lo, _hi);
            }
            // Second halfword: (3a)>>5 goes into both bits 10..14 and bits 5..9, then (18a)>>5
            // into bits 0..4, with 18a built as (8a+a)*2. For a = 20 this is 1<<10 | 1<<5 | 11 =
            // 1067. At a = 31 every field stays below 32 (4, 13, 24 and 2, 2, 17).
            _address_delta = c.V1; c.V1 = (uint)(((int) c.V1) >> 5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3, 3, 5, c.V1, _address_delta);
            }
            _address_delta = c.V1; c.V0 = c.V1 << 10;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 3, 10, c.V0, _address_delta);
            }
            _address_delta = c.V1; c.V1 = c.V1 << 5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 3, 5, c.V1, _address_delta);
            }
            _lo = c.V0;
            _hi = c.V1; c.V0 = c.V0 | c.V1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(2, 2, 3, c.V0, _lo, _hi);
            }
            _lo = c.A2;
            _hi = c.A3; c.A2 = c.A2 + c.A3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(6, 6, 7, c.A2, _lo, _hi);
            }
            _address_delta = c.A2; c.A2 = c.A2 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(6, 6, 1, c.A2, _address_delta);
            }
            _address_delta = c.A2; c.A2 = (uint)(((int) c.A2) >> 5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(6, 6, 5, c.A2, _address_delta);
            }
            _lo = c.V0;
            _hi = c.A2; c.V0 = c.V0 | c.A2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(2, 2, 6, c.V0, _lo, _hi);
            }
            // The halfwords go to table offsets 14 and 16. A0 is reloaded with the stack copy's
            // address between the two stores, after its packed value has already been written.
            mem.WriteU16(c.A1 + 14, (ushort)(c.A0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(4, c.A1 + 14, c.A0);
            }
            c.A0 = c.T0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 8, c.A0);
            }
            mem.WriteU16(c.A1 + 16, (ushort)(c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.A1 + 16, c.V0);
            }
            // RA gets the guest return address the call would leave, so the callee sees consistent
            // register state.
            c.RA = 0x8010C680;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.LoadImage(c, m);
            // RA is reloaded from the frame because the call can leave it changed, and the frame
            // is released only after this load.
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 24, c.RA);
            }
            _address_delta = c.SP; c.SP += 0x00000020;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 0x00000020, c.SP, _address_delta);
            }
        }
    }
}
