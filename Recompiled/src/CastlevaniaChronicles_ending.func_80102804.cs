/*
 * Queues sprites for drawing through GsSortFastSprite. It builds one sprite record in its own
 * 96-byte stack frame and reuses that record for every draw. Three sprites are always queued, at
 * positions derived from two global words divided by 16. Further 8-to-32-pixel sprites are placed
 * around an anchor point read from the structure in A1, gated by the word at offset 140 and by a
 * selector byte at offset 2 that is tested against a fixed sequence of values. The caller's A0 is
 * passed unchanged as the second argument of every draw, and the callee-saved registers are saved
 * on entry and restored before the frame is popped.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public unsafe static partial class CastlevaniaChronicles_ending {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102804(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException when m is any other IMemory implementation, so
            // this method only runs against PSMemory. The untyped m is still what gets forwarded
            // to every callee.
            PSMemory e = (PSMemory) m;
            // p keeps the stack pointer from before the frame is allocated, because the PGXP
            // record of the adjustment needs both the old value and the new one.
            uint p = c.SP;
            // Frame layout: bytes 0 to 15 are the MIPS o32 argument home area. The sprite record
            // starts at SP+16. The ten saved registers occupy SP+56 to SP+95. Every store and load
            // below uses these offsets, and the epilogue adds the same 96 back, so the size must
            // change in both places together.
            c.SP = c.SP - 96u;
            // Each Pgxp block mirrors the operation just before it into the precision tracker,
            // using MIPS register numbers (29 is SP, 21 is S5, 31 is RA and so on). The blocks
            // only run when CpuTracking is on and never change the emulated result, but each must
            // stay next to the operation it describes and carry the same operands.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short) (-96), c.SP, p);
            }
            // S5 is stored before it is overwritten with A0, so the caller's value can be reloaded
            // in the epilogue.
            e.WriteU32(c.SP + 76u, c.S5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(21, c.SP + 76u, c.S5);
            }
            // A0 is needed for every draw, but A0 is rewritten with the record address before each
            // call. S5 keeps the caller's value for the whole body, and each call site copies it
            // back into A1.
            c.S5 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(21, 4, c.S5);
            }
            // S4 is saved here and then takes the structure base from A1. It has to sit in a
            // callee-saved register because the field at offset 2 is reread after calls.
            e.WriteU32(c.SP + 72u, c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(20, c.SP + 72u, c.S4);
            }
            c.S4 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(20, 5, c.S4);
            }
            // RA is saved because the body writes c.RA before each call. Without this store the
            // restore at the end would hand back the last call site's return address instead of
            // the caller's.
            e.WriteU32(c.SP + 92u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 92u, c.RA);
            }
            // FP is saved because the body uses it first as a second base register for a global
            // word and later as the constant 32.
            e.WriteU32(c.SP + 88u, c.FP);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(30, c.SP + 88u, c.FP);
            }
            e.WriteU32(c.SP + 84u, c.S7);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(23, c.SP + 84u, c.S7);
            }
            e.WriteU32(c.SP + 80u, c.S6);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(22, c.SP + 80u, c.S6);
            }
            e.WriteU32(c.SP + 68u, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 68u, c.S3);
            }
            e.WriteU32(c.SP + 64u, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 64u, c.S2);
            }
            e.WriteU32(c.SP + 60u, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 60u, c.S1);
            }
            e.WriteU32(c.SP + 56u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 56u, c.S0);
            }
            // The two words at offsets 88 and 92 become the anchor X (S2) and anchor Y (S3). Most
            // optional sprites are placed relative to this anchor.
            c.V0 = e.ReadU32(c.S4 + 88u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S4 + 88u, c.V0);
            }
            c.V1 = e.ReadU32(c.S4 + 92u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S4 + 92u, c.V1);
            }
            uint u = c.V0;
            // The arithmetic shift drops the low 8 bits and keeps the sign. For example, 74624
            // (0x12380) becomes 291 (0x123), and -512 becomes -2.
            c.S2 = (uint) (((int) c.V0) >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(18, 2, 8, c.S2, u);
            }
            // The flag word at offset 172 is loaded now and tested below. Its load was issued
            // before S3 was computed, so both values are ready when the test runs.
            c.V0 = e.ReadU32(c.S4 + 172u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S4 + 172u, c.V0);
            }
            uint v = c.V1;
            c.S3 = (uint) (((int) c.V1) >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(19, 3, 8, c.S3, v);
            }
            uint w = c.V0;
            // Only bit 7 is kept. The masked value decides the branch, and it is also the value
            // written back to offset 172.
            c.V0 = c.V0 & 128u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, (ushort) 128, c.V0, w);
            }
            // Both arms store the masked value, so after either path offset 172 holds 0 or 128 and
            // every other bit of that word is cleared. For example, 0xC5 is written back as 0x80.
            if (c.V0 == 0) {
                e.WriteU32(c.S4 + 172u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S4 + 172u, c.V0);
                }
            } else {
                e.WriteU32(c.S4 + 172u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S4 + 172u, c.V0);
                }
                // Before every call, RA is set to a fixed return address for that call site, as a
                // jal instruction would. The callee sees a consistent RA, and the saved RA on the
                // stack is not touched.
                c.RA = 2148542560u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // This runs only when bit 7 of offset 172 was set. A1 still holds the structure
                // base and A0 still holds the caller's first argument at this point, because
                // neither has been reassigned yet.
                CastlevaniaChronicles_main.func_80014754(c, m);
                uint x = c.V0;
                // Only bit 0 of the callee's result is used, so the anchor X grows by 0 or 1. For
                // example, S2 = 100 becomes 100 or 101. This shifts every anchored sprite below,
                // but not the first three, which use the global words instead.
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 2, (ushort) 1, c.V0, x);
                }
                uint y = c.S2;
                uint aa = c.V0;
                c.S2 = y + aa;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(18, 18, 2, c.S2, y, aa);
                }
            }
            // T0 holds the upper half of a global address. The words at +11168 and +11172 from it
            // feed the X and Y of the three unconditional sprites.
            c.T0 = 2148597760u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(8, c.T0);
            }
            // 64 goes into the record's first word. Offset 16 is never written again, so every
            // draw in this method shares this value.
            c.V0 = 64u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            }
            // 7 is the halfword at record offset 12 (SP+28). Like the first word, it is written
            // once and reused by every later draw.
            c.V0 = 7u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            c.A0 = e.ReadU32(c.T0 + 11168u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.T0 + 11168u, c.A0);
            }
            // 976 is the halfword at SP+32 and 1 (set in V0 just below) goes to SP+34. These two
            // fields are rewritten only twice more: to 976/2 for the third sprite, and back to
            // 976/1 once the selector chain begins.
            c.T0 = 976u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(8, c.T0);
            }
            e.WriteU16(c.SP + 28u, (ushort) c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 28u, c.V0);
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16(c.SP + 32u, (ushort) c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(8, c.SP + 32u, c.T0);
            }
            // A negative value gets 15 added before the shift by 4, so the shift divides by 16
            // rounding toward zero. For example, -20 gives (-20+15)>>4 = -1, matching -20/16
            // truncated, whereas a plain shift would give -2. Both arms make the same store, so
            // only the bias differs.
            if (((int) c.A0) >= 0) {
                e.WriteU16(c.SP + 34u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                }
            } else {
                e.WriteU16(c.SP + 34u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                }
                uint by = c.A0;
                c.A0 = c.A0 + 15u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, (short) 15, c.A0, by);
                }
            }
            // FP is loaded with the same upper address as T0. T0 is not preserved across calls
            // under the MIPS calling convention, but FP is, so the second global word at +11172
            // can be reread after a draw without rebuilding the base.
            c.FP = 2148597760u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(30, c.FP);
            }
            uint bz = c.A0;
            // X of the first sprites is 152 minus the first global word divided by 16. For
            // example, a word of 320 gives 152 - 20 = 132, and -20 gives 152 - (-1) = 153.
            c.V0 = (uint) (((int) c.A0) >> 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 4, 4, c.V0, bz);
            }
            c.T0 = 152u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(8, c.T0);
            }
            c.V1 = e.ReadU32(c.FP + 11172u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.FP + 11172u, c.V1);
            }
            uint ca = c.T0;
            uint cb = c.V0;
            c.V0 = ca - cb;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 8, 2, c.V0, ca, cb);
            }
            // The second global word gets the same round-toward-zero bias as the first before its
            // shift by 4.
            if (((int) c.V1) >= 0) {
                e.WriteU16(c.SP + 20u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
            } else {
                e.WriteU16(c.SP + 20u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint cc = c.V1;
                c.V1 = c.V1 + 15u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, (short) 15, c.V1, cc);
                }
            }
            uint cd = c.SP;
            // Every draw uses this argument pattern: A0 points at the stack record, A1 carries the
            // caller's value from S5, and A2 is a priority value (11 for the first three sprites).
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, (short) 16, c.A0, cd);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.A2 = 11u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            uint ce = c.V1;
            // Y of the first two sprites is 96 minus the second global word divided by 16. For
            // example, a word of 160 gives 96 - 10 = 86.
            c.V0 = (uint) (((int) c.V1) >> 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 3, 4, c.V0, ce);
            }
            // 96, 80 and 16 are placed in callee-saved registers because they are reused after
            // calls. S7 supplies a V coordinate of 96, S6 a width or V of 80, and S1 a width,
            // height or coordinate of 16.
            c.S7 = 96u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(23, c.S7);
            }
            uint cf = c.S7;
            uint cg = c.V0;
            c.V0 = cf - cg;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 23, 2, c.V0, cf, cg);
            }
            c.S6 = 80u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(22, c.S6);
            }
            c.S1 = 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(17, c.S1);
            }
            e.WriteU16(c.SP + 22u, (ushort) c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            }
            // A fixed global halfword, shifted left by 4 and raised by 16, becomes the V byte of
            // the first sprite.
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint address = c.V0 + 29680u;
            // A value of 3 gives 3*16+16 = 64. A value of 15 gives 256, which the byte store at
            // SP+31 truncates to 0.
            c.V0 = e.ReadU16(address);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, address, c.V0);
            }
            // S0 = 176 is the U byte of the first two sprites. It is kept in a saved register so
            // the second draw can reuse it after the call.
            c.S0 = 176u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(16, c.S0);
            }
            // The first sprite is 80 wide and 16 tall, with its width and height at SP+24 and
            // SP+26.
            e.WriteU16(c.SP + 24u, (ushort) c.S6);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(22, c.SP + 24u, c.S6);
            }
            e.WriteU16(c.SP + 26u, (ushort) c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(17, c.SP + 26u, c.S1);
            }
            // The U and V fields are single bytes. Any value at or above 256 wraps, and the PGXP
            // side only invalidates these addresses instead of tracking a value.
            e.WriteU8(c.SP + 30u, (byte) c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.S0);
            }
            uint ch = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 4, c.V0, ch);
            }
            uint ci = c.V0;
            c.V0 = c.V0 + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short) 16, c.V0, ci);
            }
            e.WriteU8(c.SP + 31u, (byte) c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            }
            c.RA = 2148542724u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // First draw: position from the global words, size 80x16, U 176, V from the global
            // halfword, with priority 11.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            uint cj = c.SP;
            // The second draw reuses the first record. Only U (rewritten to the same 176) and V
            // (now 128) change, so it lands at the same position with the same size and priority.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, (short) 16, c.A0, cj);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.A2 = 11u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            c.T0 = 128u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(8, c.T0);
            }
            e.WriteU8(c.SP + 30u, (byte) c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.S0);
            }
            e.WriteU8(c.SP + 31u, (byte) c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.T0);
            }
            c.RA = 2148542752u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // Second draw: an 80x16 block at the same place as the first, read from V 128 instead
            // of the computed V.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // T0 is rebuilt because it is not preserved across the call. The first global word is
            // reloaded as well, so the third sprite's X reflects its value at this point.
            c.T0 = 2148597760u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(8, c.T0);
            }
            c.V1 = e.ReadU32(c.T0 + 11168u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.T0 + 11168u, c.V1);
            }
            // The third sprite is the only one that writes 2 into the SP+34 field. That field
            // keeps 2 until it is reset to 1 after the selector-1 test.
            c.T0 = 976u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(8, c.T0);
            }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16(c.SP + 32u, (ushort) c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(8, c.SP + 32u, c.T0);
            }
            // This uses the same round-toward-zero bias before the divide by 16 as the first X.
            if (((int) c.V1) >= 0) {
                e.WriteU16(c.SP + 34u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                }
            } else {
                e.WriteU16(c.SP + 34u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                }
                uint cl = c.V1;
                c.V1 = c.V1 + 15u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, (short) 15, c.V1, cl);
                }
            }
            uint cm = c.V1;
            c.V0 = (uint) (((int) c.V1) >> 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 3, 4, c.V0, cm);
            }
            c.T0 = 152u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(8, c.T0);
            }
            // The second global word is read through FP. FP still holds its base after two calls
            // because it is callee-saved.
            c.A3 = e.ReadU32(c.FP + 11172u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(7, c.FP + 11172u, c.A3);
            }
            uint cn = c.T0;
            uint co = c.V0;
            c.V0 = cn - co;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 8, 2, c.V0, cn, co);
            }
            if (((int) c.A3) >= 0) {
                e.WriteU16(c.SP + 20u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
            } else {
                e.WriteU16(c.SP + 20u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint cp = c.A3;
                c.A3 = c.A3 + 15u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(7, 7, (short) 15, c.A3, cp);
                }
            }
            uint cq = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, (short) 16, c.A0, cq);
            }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 21, c.A1);
            }
            c.A2 = 11u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            uint cr = c.A3;
            // Y of the third sprite is 112 minus the second global word divided by 16, so it sits
            // 16 lower than the first two for the same word.
            c.V0 = (uint) (((int) c.A3) >> 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 7, 4, c.V0, cr);
            }
            c.T0 = 112u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(8, c.T0);
            }
            uint cs = c.T0;
            uint ct = c.V0;
            c.V0 = cs - ct;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 8, 2, c.V0, cs, ct);
            }
            // FP's last use as a base register was the load just above. From here on it is the
            // constant 32, used as a height, a width or a V, and it stays valid across calls.
            c.FP = 32u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(30, c.FP);
            }
            e.WriteU16(c.SP + 22u, (ushort) c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            }
            // The third sprite is 80 wide and 32 tall, with U 16 and V 96, drawn at priority 11.
            e.WriteU16(c.SP + 24u, (ushort) c.S6);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(22, c.SP + 24u, c.S6);
            }
            e.WriteU16(c.SP + 26u, (ushort) c.FP);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(30, c.SP + 26u, c.FP);
            }
            e.WriteU8(c.SP + 30u, (byte) c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 30u, c.S1);
            }
            e.WriteU8(c.SP + 31u, (byte) c.S7);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.S7);
            }
            c.RA = 2148542864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // Third draw; the SP+32/SP+34 fields read 976/2 here.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // The word at offset 140 is compared with 11. Only an exact match queues the extra
            // sprite below; any other value skips it.
            c.V1 = e.ReadU32(c.S4 + 140u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S4 + 140u, c.V1);
            }
            c.V0 = 11u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0) {
                uint cu = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, cu);
                }
            } else {
                uint cv = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, cv);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                // This sprite uses priority 12 and inherits the 976/2 values written for the third
                // sprite, because nothing rewrites them before this call.
                c.A2 = 12u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                // The halfword at offset 84, shifted left by 4, becomes the U byte. For example, 2
                // gives 32 and 16 gives 256, which wraps to 0 in the byte store.
                c.V0 = e.ReadU16(c.S4 + 84u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S4 + 84u, c.V0);
                }
                uint cw = c.S2;
                // X and Y are the anchor minus 8. With the 16x16 size set below, the sprite spans
                // anchor-8 to anchor+8 on both axes. The subtraction is done in 32 bits and stored
                // as 16.
                c.V1 = c.S2 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 18, (short) (-8), c.V1, cw);
                }
                e.WriteU16(c.SP + 20u, (ushort) c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                }
                uint cx = c.S3;
                c.V1 = c.S3 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 19, (short) (-8), c.V1, cx);
                }
                // V 80 comes from S6, which still holds 80 at this point.
                e.WriteU8(c.SP + 31u, (byte) c.S6);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.S6);
                }
                e.WriteU16(c.SP + 22u, (ushort) c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                }
                e.WriteU16(c.SP + 24u, (ushort) c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 24u, c.S1);
                }
                e.WriteU16(c.SP + 26u, (ushort) c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 26u, c.S1);
                }
                uint cy = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 4, c.V0, cy);
                }
                e.WriteU8(c.SP + 30u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                c.RA = 2148542932u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            // The selector byte at offset 2 is tested against a fixed series of values. Each test
            // rereads the byte, so the tests act as independent checks. If the byte keeps its
            // value, only the arm matching it draws.
            c.V0 = e.ReadU8(c.S4 + 2u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // S0 = 1 does two jobs. It is compared with the selector, and it is later stored as
            // the SP+34 field for every following draw.
            c.S0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(16, c.S0);
            }
            if (c.V0 != c.S0) {
                c.T0 = 976u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(8, c.T0);
                }
            } else {
                c.T0 = 976u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(8, c.T0);
                }
                uint cz = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, cz);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                // Selector 1 draws a 16x32 sprite at anchor X-8, Y-16, with U 112 and V 96, at
                // priority 10. This is the lowest priority value used in the method.
                c.A2 = 10u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.T0 = 112u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(8, c.T0);
                }
                uint da = c.S2;
                c.V0 = c.S2 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 18, (short) (-8), c.V0, da);
                }
                e.WriteU16(c.SP + 20u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint db = c.S3;
                c.V0 = c.S3 - 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 19, (short) (-16), c.V0, db);
                }
                e.WriteU8(c.SP + 30u, (byte) c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.T0);
                }
                e.WriteU8(c.SP + 31u, (byte) c.S7);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.S7);
                }
                e.WriteU16(c.SP + 22u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                e.WriteU16(c.SP + 24u, (ushort) c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 24u, c.S1);
                }
                e.WriteU16(c.SP + 26u, (ushort) c.FP);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(30, c.SP + 26u, c.FP);
                }
                c.RA = 2148543000u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // T0 was reused for U 112, and it is not preserved across the call, so 976 is
                // reloaded. Both arms end with T0 = 976 so the shared store below is correct.
                c.T0 = 976u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(8, c.T0);
                }
            }
            // From here on the SP+32/SP+34 fields are 976 and 1. This store runs on both paths, so
            // the optional sprites below never inherit the 2 used by the third sprite.
            e.WriteU16(c.SP + 32u, (ushort) c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(8, c.SP + 32u, c.T0);
            }
            e.WriteU16(c.SP + 34u, (ushort) c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(16, c.SP + 34u, c.S0);
            }
            // Selector 19 draws a 16x16 sprite at anchor-8 with priority 12. Its U comes from the
            // offset-84 halfword times 16, and its V is 16.
            c.V1 = e.ReadU8(c.S4 + 2u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 19u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0) {
                // Both arms set V0 to 3, so the comparison after this block always tests the next
                // selector value. Only the matching arm reloads V1 from the structure after its
                // draw.
                c.V0 = 3u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 3u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                uint dc = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, dc);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                uint dd = c.S2;
                c.V0 = c.S2 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 18, (short) (-8), c.V0, dd);
                }
                e.WriteU16(c.SP + 20u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint de = c.S3;
                c.V0 = c.S3 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 19, (short) (-8), c.V0, de);
                }
                e.WriteU16(c.SP + 22u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                e.WriteU16(c.SP + 24u, (ushort) c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 24u, c.S1);
                }
                e.WriteU16(c.SP + 26u, (ushort) c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 26u, c.S1);
                }
                // The offset-84 halfword is reread at this draw, so it reflects the structure's
                // value at this point rather than an earlier copy.
                c.V0 = e.ReadU16(c.S4 + 84u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S4 + 84u, c.V0);
                }
                c.A2 = 12u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                e.WriteU8(c.SP + 31u, (byte) c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.S1);
                }
                uint df = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 4, c.V0, df);
                }
                e.WriteU8(c.SP + 30u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                c.RA = 2148543084u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // V1 is reloaded from offset 2 after the draw, so the next comparison does not
                // rely on the register's value across the call.
                c.V1 = e.ReadU8(c.S4 + 2u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 3u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            // Selector 3 draws an 8x32 sprite at anchor X-4, Y-8, so the narrower sprite is
            // centred horizontally. U is 72, V is 32 (from FP), and the priority is 12.
            if (c.V1 != c.V0) {
                uint dg = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, dg);
                }
            } else {
                uint dh = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, dh);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 12u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.V0 = 72u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 30u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                uint di = c.S2;
                c.V0 = c.S2 - 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 18, (short) (-4), c.V0, di);
                }
                e.WriteU16(c.SP + 20u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint dj = c.S3;
                c.V0 = c.S3 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 19, (short) (-8), c.V0, dj);
                }
                e.WriteU16(c.SP + 22u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                // Width 8 is set here, and height 32 comes from FP, which has held 32 since the
                // third sprite.
                c.V0 = 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 31u, (byte) c.FP);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.FP);
                }
                e.WriteU16(c.SP + 24u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                }
                e.WriteU16(c.SP + 26u, (ushort) c.FP);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(30, c.SP + 26u, c.FP);
                }
                c.RA = 2148543152u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            // Selector 4 draws a 16x16 sprite at anchor-8 with U 152, V 48 and priority 13.
            c.V1 = e.ReadU8(c.S4 + 2u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0) {
                // As in the other pairs, both arms load the next selector value into V0. The
                // matching arm also rereads the byte after its draw.
                c.V0 = 5u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 5u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                uint dk = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, dk);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 13u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.T0 = 152u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(8, c.T0);
                }
                c.V0 = 48u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 31u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                uint dl = c.S2;
                c.V0 = c.S2 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 18, (short) (-8), c.V0, dl);
                }
                e.WriteU16(c.SP + 20u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint dm = c.S3;
                c.V0 = c.S3 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 19, (short) (-8), c.V0, dm);
                }
                e.WriteU8(c.SP + 30u, (byte) c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.T0);
                }
                e.WriteU16(c.SP + 22u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                e.WriteU16(c.SP + 24u, (ushort) c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 24u, c.S1);
                }
                e.WriteU16(c.SP + 26u, (ushort) c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 26u, c.S1);
                }
                c.RA = 2148543224u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                c.V1 = e.ReadU8(c.S4 + 2u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 5u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            // Selector 5 draws a 32x16 sprite at anchor X-16, Y-8, which centres the wider sprite,
            // with U 128 and priority 13.
            if (c.V1 != c.V0) {
                uint dn = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, dn);
                }
            } else {
                uint do0 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, do0);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 13u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.T0 = 128u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(8, c.T0);
                }
                e.WriteU8(c.SP + 30u, (byte) c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.T0);
                }
                // V is the offset-84 halfword times 16 plus 80. For example, 1 gives 96 and 11
                // gives 256, which wraps to 0 in the byte store.
                c.V0 = e.ReadU16(c.S4 + 84u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S4 + 84u, c.V0);
                }
                uint dp = c.S2;
                c.V1 = c.S2 - 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 18, (short) (-16), c.V1, dp);
                }
                e.WriteU16(c.SP + 20u, (ushort) c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                }
                uint dq = c.S3;
                c.V1 = c.S3 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 19, (short) (-8), c.V1, dq);
                }
                e.WriteU16(c.SP + 22u, (ushort) c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                }
                // Width 32 comes from FP and height 16 from S1, which still holds 16 at this
                // point.
                e.WriteU16(c.SP + 24u, (ushort) c.FP);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(30, c.SP + 24u, c.FP);
                }
                e.WriteU16(c.SP + 26u, (ushort) c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 26u, c.S1);
                }
                uint dr = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 4, c.V0, dr);
                }
                uint ds = c.V0;
                c.V0 = c.V0 + 80u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, (short) 80, c.V0, ds);
                }
                e.WriteU8(c.SP + 31u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                c.RA = 2148543300u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            c.V1 = e.ReadU8(c.S4 + 2u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 6u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // Selector 6 draws a 16x16 sprite at anchor-8 with U 112, V 48 and priority 13.
            if (c.V1 != c.V0) {
                c.V0 = 7u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 7u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                uint dt = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, dt);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 13u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.T0 = 112u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(8, c.T0);
                }
                c.V0 = 48u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 31u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                uint du = c.S2;
                c.V0 = c.S2 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 18, (short) (-8), c.V0, du);
                }
                e.WriteU16(c.SP + 20u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint dv = c.S3;
                c.V0 = c.S3 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 19, (short) (-8), c.V0, dv);
                }
                e.WriteU8(c.SP + 30u, (byte) c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.T0);
                }
                e.WriteU16(c.SP + 22u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                e.WriteU16(c.SP + 24u, (ushort) c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 24u, c.S1);
                }
                e.WriteU16(c.SP + 26u, (ushort) c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 26u, c.S1);
                }
                c.RA = 2148543372u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                c.V1 = e.ReadU8(c.S4 + 2u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 7u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            // Selector 7 draws a 16x16 sprite at anchor-8 with U 112 and V 32, at priority 14.
            if (c.V1 != c.V0) {
                uint dw = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, dw);
                }
            } else {
                uint dx = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, dx);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 14u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.T0 = 112u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(8, c.T0);
                }
                uint dy = c.S2;
                c.V0 = c.S2 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 18, (short) (-8), c.V0, dy);
                }
                e.WriteU16(c.SP + 20u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint dz = c.S3;
                c.V0 = c.S3 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 19, (short) (-8), c.V0, dz);
                }
                e.WriteU8(c.SP + 30u, (byte) c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.T0);
                }
                e.WriteU8(c.SP + 31u, (byte) c.FP);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.FP);
                }
                e.WriteU16(c.SP + 22u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                e.WriteU16(c.SP + 24u, (ushort) c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 24u, c.S1);
                }
                e.WriteU16(c.SP + 26u, (ushort) c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 26u, c.S1);
                }
                c.RA = 2148543436u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            c.V0 = e.ReadU8(c.S4 + 2u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // S6 changes from 80 to 8. It serves as the compare value for selector 8 here and
            // later as the width of the selector-15 sprite. The earlier 80 is not needed after the
            // offset-140 sprite.
            c.S6 = 8u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(22, c.S6);
            }
            if (c.V0 != c.S6) {
                uint ea = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, ea);
                }
            } else {
                uint eb = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, eb);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                // Selector 8 draws a 16x16 sprite at anchor-8 with U 128, V 16 and priority 13.
                c.A2 = 13u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.V0 = 128u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                c.T0 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(8, c.T0);
                }
                e.WriteU8(c.SP + 30u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                uint ec = c.S2;
                c.V0 = c.S2 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 18, (short) (-8), c.V0, ec);
                }
                e.WriteU16(c.SP + 20u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint ed = c.S3;
                c.V0 = c.S3 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 19, (short) (-8), c.V0, ed);
                }
                e.WriteU16(c.SP + 22u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                c.V0 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 31u, (byte) c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.T0);
                }
                e.WriteU16(c.SP + 24u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                }
                e.WriteU16(c.SP + 26u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                }
                c.RA = 2148543508u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            c.V1 = e.ReadU8(c.S4 + 2u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            // Selector 9 draws a 16x16 sprite at anchor-8 with U 96, V 16 and priority 13.
            c.V0 = 9u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0) {
                c.V0 = 10u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 10u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                uint ee = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, ee);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 13u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.V0 = 96u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                c.T0 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(8, c.T0);
                }
                e.WriteU8(c.SP + 30u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                uint ef = c.S2;
                c.V0 = c.S2 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 18, (short) (-8), c.V0, ef);
                }
                e.WriteU16(c.SP + 20u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint eg = c.S3;
                c.V0 = c.S3 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 19, (short) (-8), c.V0, eg);
                }
                e.WriteU16(c.SP + 22u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                c.V0 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 31u, (byte) c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.T0);
                }
                e.WriteU16(c.SP + 24u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                }
                e.WriteU16(c.SP + 26u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                }
                c.RA = 2148543584u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                c.V1 = e.ReadU8(c.S4 + 2u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 10u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            // Selector 10 draws a 16x16 sprite at anchor-8 with U 128, V 48 and priority 14.
            if (c.V1 != c.V0) {
                uint eh = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, eh);
                }
            } else {
                uint ei = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, ei);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 14u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.V0 = 128u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 30u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                c.V0 = 48u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 31u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                uint ej = c.S2;
                c.V0 = c.S2 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 18, (short) (-8), c.V0, ej);
                }
                e.WriteU16(c.SP + 20u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint ek = c.S3;
                c.V0 = c.S3 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 19, (short) (-8), c.V0, ek);
                }
                e.WriteU16(c.SP + 22u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                c.V0 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 24u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                }
                e.WriteU16(c.SP + 26u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                }
                c.RA = 2148543656u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            c.V1 = e.ReadU8(c.S4 + 2u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            // The next test is for 12. A selector of 11 matches no arm in this chain, so it draws
            // nothing here.
            c.V0 = 12u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0) {
                c.V0 = 13u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 13u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                uint el = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, el);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                // Selector 12 draws a 16x16 sprite at anchor-8 with V 64 and priority 13. Its U is
                // computed from the offset-84 halfword below.
                c.A2 = 13u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.V1 = e.ReadU16(c.S4 + 84u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.S4 + 84u, c.V1);
                }
                c.V0 = 64u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 31u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                uint em = c.S2;
                c.V0 = c.S2 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 18, (short) (-8), c.V0, em);
                }
                e.WriteU16(c.SP + 20u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint en = c.S3;
                c.V0 = c.S3 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 19, (short) (-8), c.V0, en);
                }
                e.WriteU16(c.SP + 22u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                c.V0 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 24u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                }
                e.WriteU16(c.SP + 26u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                }
                // 4294967200 is -96 as an unsigned 32-bit value. U becomes -96 minus the halfword
                // times 16, keeping only the low byte. For example, 0 gives 160 and 1 gives -112,
                // which is 144 as a byte.
                c.V0 = 4294967200u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                uint eo = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 3, 4, c.V1, eo);
                }
                uint ep = c.V0;
                uint eq = c.V1;
                c.V0 = ep - eq;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 2, 3, c.V0, ep, eq);
                }
                e.WriteU8(c.SP + 30u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                c.RA = 2148543744u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                c.V1 = e.ReadU8(c.S4 + 2u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 13u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            // Selector 13 queues two 16x16 sprites at priority 14. The first is at anchor-8 with U
            // 112 and V 16. The second has the same X, a Y 8 pixels lower (the anchor Y itself), U
            // 128 and V 32.
            if (c.V1 != c.V0) {
                uint er = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, er);
                }
            } else {
                uint es = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, es);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 14u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.V0 = 112u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 30u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                c.V0 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                uint et = c.S2;
                // S1 now holds the shared X for both draws, so it survives the first call. Its
                // earlier value 16 is not read again, and the sizes switch to S0 below.
                c.S1 = c.S2 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(17, 18, (short) (-8), c.S1, et);
                }
                e.WriteU8(c.SP + 31u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                uint eu = c.S3;
                c.V0 = c.S3 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 19, (short) (-8), c.V0, eu);
                }
                // S0 changes from 1 to 16 for width and height. The SP+34 field keeps the 1 stored
                // earlier, because it is not written again in this method.
                c.S0 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(16, c.S0);
                }
                e.WriteU16(c.SP + 20u, (ushort) c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 20u, c.S1);
                }
                e.WriteU16(c.SP + 22u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                e.WriteU16(c.SP + 24u, (ushort) c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                }
                e.WriteU16(c.SP + 26u, (ushort) c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                }
                c.RA = 2148543816u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                uint ev = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, ev);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 14u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.V0 = 128u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 30u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                c.V0 = 32u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 31u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                e.WriteU16(c.SP + 20u, (ushort) c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 20u, c.S1);
                }
                // The second sprite's Y is the unadjusted anchor Y. Only Y, U and V differ from
                // the first draw, but every field is rewritten before the call.
                e.WriteU16(c.SP + 22u, (ushort) c.S3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(19, c.SP + 22u, c.S3);
                }
                e.WriteU16(c.SP + 24u, (ushort) c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                }
                e.WriteU16(c.SP + 26u, (ushort) c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                }
                c.RA = 2148543864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            c.V1 = e.ReadU8(c.S4 + 2u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            // Selector 14 draws a 16x24 sprite at anchor X-8, Y-12, so the taller sprite is
            // centred vertically. U is 96, V is 32 and the priority is 12.
            c.V0 = 14u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0) {
                c.V0 = 15u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 15u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                uint ew = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, ew);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 12u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.V0 = 96u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 30u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                c.V0 = 32u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 31u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                uint ex = c.S2;
                c.V0 = c.S2 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 18, (short) (-8), c.V0, ex);
                }
                e.WriteU16(c.SP + 20u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint ey = c.S3;
                c.V0 = c.S3 - 12u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 19, (short) (-12), c.V0, ey);
                }
                e.WriteU16(c.SP + 22u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                c.V0 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 24u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                }
                c.V0 = 24u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 26u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                }
                c.RA = 2148543944u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                c.V1 = e.ReadU8(c.S4 + 2u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 15u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            // Selector 15 draws an 8x24 sprite at anchor X-4, Y-12. Width 8 comes from S6, with U
            // 16, V 40 and priority 14.
            if (c.V1 != c.V0) {
                uint ez = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, ez);
                }
            } else {
                uint fa = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, fa);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 14u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.V0 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 30u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                c.V0 = 40u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 31u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                uint fb = c.S2;
                c.V0 = c.S2 - 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 18, (short) (-4), c.V0, fb);
                }
                e.WriteU16(c.SP + 20u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint fc = c.S3;
                c.V0 = c.S3 - 12u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 19, (short) (-12), c.V0, fc);
                }
                e.WriteU16(c.SP + 22u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                c.V0 = 24u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 24u, (ushort) c.S6);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(22, c.SP + 24u, c.S6);
                }
                e.WriteU16(c.SP + 26u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                }
                c.RA = 2148544016u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            c.V0 = e.ReadU8(c.S4 + 2u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // S0 = 16 is the compare value for selector 16. It is also added to SP to form the
            // record address, which gives the same SP+16 as the immediate form used elsewhere.
            c.S0 = 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(16, c.S0);
            }
            if (c.V0 != c.S0) {
                uint fe = c.SP;
                uint ff = c.S0;
                c.A0 = fe + ff;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 29, 16, c.A0, fe, ff);
                }
            } else {
                uint fg = c.SP;
                uint fh = c.S0;
                c.A0 = fg + fh;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4, 29, 16, c.A0, fg, fh);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                // Selector 16 draws a 16x24 sprite at anchor X-8, Y-12 with U 80, V 32 and
                // priority 13.
                c.A2 = 13u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.V0 = 80u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 30u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                c.V0 = 32u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 31u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                uint fi = c.S2;
                c.V0 = c.S2 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 18, (short) (-8), c.V0, fi);
                }
                e.WriteU16(c.SP + 20u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint fj = c.S3;
                c.V0 = c.S3 - 12u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 19, (short) (-12), c.V0, fj);
                }
                e.WriteU16(c.SP + 22u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                c.V0 = 24u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 24u, (ushort) c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                }
                e.WriteU16(c.SP + 26u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                }
                c.RA = 2148544088u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            c.V1 = e.ReadU8(c.S4 + 2u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            // Selector 17 draws a 16x24 sprite at anchor X-8, Y-12 with U and V both 32, at
            // priority 13.
            c.V0 = 17u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0) {
                c.V0 = 18u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            } else {
                c.V0 = 18u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                uint fk = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, fk);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 13u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.V0 = 32u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 30u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                e.WriteU8(c.SP + 31u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                uint fl = c.S2;
                c.V0 = c.S2 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 18, (short) (-8), c.V0, fl);
                }
                e.WriteU16(c.SP + 20u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint fm = c.S3;
                c.V0 = c.S3 - 12u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 19, (short) (-12), c.V0, fm);
                }
                e.WriteU16(c.SP + 22u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                c.V0 = 24u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 24u, (ushort) c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                }
                e.WriteU16(c.SP + 26u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                }
                c.RA = 2148544160u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                c.V1 = e.ReadU8(c.S4 + 2u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 18u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            // Selector 18 draws a 16x24 sprite at anchor X-8, Y-12 with U 0, V 40 and priority 13.
            if (c.V1 != c.V0) {
                uint fn = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, fn);
                }
            } else {
                uint fo = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short) 16, c.A0, fo);
                }
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 21, c.A1);
                }
                c.A2 = 13u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.V0 = 40u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 31u, (byte) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                uint fp = c.S2;
                c.V0 = c.S2 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 18, (short) (-8), c.V0, fp);
                }
                e.WriteU16(c.SP + 20u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                uint fq = c.S3;
                c.V0 = c.S3 - 12u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 19, (short) (-12), c.V0, fq);
                }
                e.WriteU16(c.SP + 22u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                c.V0 = 24u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // The U byte is stored as a literal 0 here rather than from a register.
                e.WriteU8(c.SP + 30u, (byte) 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, 0);
                }
                e.WriteU16(c.SP + 24u, (ushort) c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                }
                e.WriteU16(c.SP + 26u, (ushort) c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                }
                c.RA = 2148544228u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            // The callee-saved registers are reloaded from the same slots they were saved to on
            // entry. This undoes every reuse in the body, including FP as 32, S6 as 8 and S0 as
            // 16, before returning.
            c.RA = e.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 92u, c.RA);
            }
            c.FP = e.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(30, c.SP + 88u, c.FP);
            }
            c.S7 = e.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(23, c.SP + 84u, c.S7);
            }
            c.S6 = e.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(22, c.SP + 80u, c.S6);
            }
            c.S5 = e.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(21, c.SP + 76u, c.S5);
            }
            c.S4 = e.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 72u, c.S4);
            }
            c.S3 = e.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 68u, c.S3);
            }
            c.S2 = e.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 64u, c.S2);
            }
            c.S1 = e.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 60u, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 56u, c.S0);
            }
            uint fd = c.SP;
            // Popping exactly 96 bytes returns SP to the value it had on entry, matching the
            // allocation at the top.
            c.SP = c.SP + 96u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short) 96, c.SP, fd);
            }
        }
    }
}
