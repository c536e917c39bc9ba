/*
 * Two entry points work on a structure whose address is in S2 and then unwind a 56-byte stack
 * frame. func_8010BDE8 sets the byte at S2+6 from a state byte and a signed comparison of a global
 * word against the word at S2+88. It then adds one to the word at S2+176 and runs the same tail
 * that func_8010BE48 runs alone. That tail calls func_80109264, func_801090C0 and func_8010A174 in
 * that order with A0 = S2, copies bit 0x1000 of the word at S2+144 into the global byte at
 * 0x80080008, and restores RA and S0–S5 from the stack. When CpuTracking is on, each step is
 * repeated to PgxpCpu with register numbers 2 (V0), 3 (V1), 4 (A0), 18 (S2), 29 (SP) and 31 (RA).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        /// <summary>
        /// Needs S2 to point at the structure and SP at a frame holding the saved registers; the
        /// result is seen only through memory writes and the restored registers in c.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010BDE8(CpuContext c, IMemory m) {
            // The cast throws if m is any IMemory other than PSMemory.
            PSMemory e = (PSMemory)m;
            c.V0 = e.ReadU8(c.S2 + 5);
            if (CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            uint p = c.V0;
            // Subtracting 2 and then testing unsigned < 2 accepts only state bytes 2 and 3: 3
            // gives 1, which passes; 0 wraps to 0xFFFFFFFE and 4 gives 2, so both fail.
            c.V0 = c.V0 - 2;
            if (CpuTracking) {
                PgxpCpu.Addi(2, 2, unchecked((short)0xFFFE), c.V0, p);
            }
            uint s = c.V0;
            c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
            if (CpuTracking) {
                PgxpCpu.Sltiu(2, 2, unchecked((ushort)0x0002), c.V0, s);
            }
            // Both branches load V0 = 1; only the else branch uses it, as the value that the byte
            // at S2+10 is compared against.
            if (c.V0 == 0) {
                c.V0 = 1;
                if (CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else {
                c.V0 = 1;
                if (CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                c.V1 = e.ReadU8(c.S2 + 10);
                if (CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                // With state 2 or 3 and a byte of 1 at S2+10, the S2+6 write is skipped and the
                // byte keeps its old value.
                if (c.V1 == c.V0)                     goto L;
            }
            c.V0 = 0x80080000;
            if (CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = e.ReadU32(c.S2 + 88);
            if (CpuTracking) {
                PgxpCpu.Lw(3, c.S2 + 88, c.V1);
            }
            // 0x80080000 - 22520 gives the global word address 0x8007A808.
            uint address = c.V0 - 22520;
            c.V0 = e.ReadU32(address);
            if (CpuTracking) {
                PgxpCpu.Lw(2, address, c.V0);
            }
            uint u = c.V0;
            uint v = c.V1;
            // The comparison is signed, so a global of 0xFFFFFFFF counts as -1 and is less than a
            // field of 5, giving 1.
            c.V0 = (uint)((int)u < (int)v ? 1 : 0);
            if (CpuTracking) {
                PgxpCpu.Slt(2, 2, 3, c.V0, u, v);
            }
            if (c.V0 == 0) {
                c.V0 = 1;
                if (CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else {
                c.V0 = 1;
                if (CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // The global is below the field, so the flag at S2+6 is cleared.
                e.WriteU8(c.S2 + 6, 0);
                if (CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S2 + 6, 0);
                }
                goto L;
            }
            // On this path V0 is still the 1 set above, so the flag at S2+6 becomes 1.
            e.WriteU8(c.S2 + 6, (byte)c.V0);
            if (CpuTracking) {
                PgxpCpu.InvalidateMem(c.S2 + 6, c.V0);
            }
            L:
            c.V0 = e.ReadU32(c.S2 + 176);
            if (CpuTracking) {
                PgxpCpu.Lw(2, c.S2 + 176, c.V0);
            }
            uint x = c.V0;
            c.V0 = c.V0 + 1;
            if (CpuTracking) {
                PgxpCpu.Addi(2, 2, 1, c.V0, x);
            }
            e.WriteU32(c.S2 + 176, c.V0);
            if (CpuTracking) {
                PgxpCpu.Sw(2, c.S2 + 176, c.V0);
            }
            // A0 is copied from S2 again before each call because the callee may change A0, while
            // S2 is expected to survive the call.
            c.A0 = c.S2;
            if (CpuTracking) {
                PgxpCpu.Move(4, 18, c.A0);
            }
            // RA holds the return address for the callee to see, even though control comes back
            // through the C# call.
            c.RA = 0x800C8D50;
            if (CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_80109264(c, m);
            c.A0 = c.S2;
            if (CpuTracking) {
                PgxpCpu.Move(4, 18, c.A0);
            }
            c.RA = 0x800C8D58;
            if (CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_801090C0(c, m);
            c.A0 = c.S2;
            if (CpuTracking) {
                PgxpCpu.Move(4, 18, c.A0);
            }
            c.RA = 0x800C8D60;
            if (CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_8010A174(c, m);
            // The bit test uses the word at S2+144 after all three calls, so it sees any change
            // they made.
            c.V0 = e.ReadU32(c.S2 + 144);
            if (CpuTracking) {
                PgxpCpu.Lw(2, c.S2 + 144, c.V0);
            }
            uint y = c.V0;
            c.V0 = c.V0 & 4096;
            if (CpuTracking) {
                PgxpCpu.Andi(2, 2, unchecked((ushort)0x1000), c.V0, y);
            }
            // Both branches load V1 = 0x8008021C, but only the set path uses it: 0x8008021C - 532
            // = 0x80080008.
            if (c.V0 == 0) {
                c.V1 = 0x8008021C;
                if (CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
            }
            else {
                c.V1 = 0x8008021C;
                if (CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V0 = 1;
                if (CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.V1 - 532, (byte)c.V0);
                if (CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V1 - 532, c.V0);
                }
                goto L1;
            }
            c.V0 = 0x8008021C;
            if (CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // Bit 0x1000 is clear, so the global byte at 0x80080008 becomes 0.
            e.WriteU8(c.V0 - 532, (byte)0);
            if (CpuTracking) {
                PgxpCpu.InvalidateMem(c.V0 - 532, 0);
            }
            L1:
            c.RA = e.ReadU32(c.SP + 48);
            if (CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 48, c.RA);
            }
            c.S5 = e.ReadU32(c.SP + 44);
            if (CpuTracking) {
                PgxpCpu.Lw(21, c.SP + 44, c.S5);
            }
            c.S4 = e.ReadU32(c.SP + 40);
            if (CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 40, c.S4);
            }
            c.S3 = e.ReadU32(c.SP + 36);
            if (CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 36, c.S3);
            }
            c.S2 = e.ReadU32(c.SP + 32);
            if (CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 32, c.S2);
            }
            c.S1 = e.ReadU32(c.SP + 28);
            if (CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 28, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 24);
            if (CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 24, c.S0);
            }
            uint @as = c.SP;
            // Adding 56 releases the frame; this must come after the loads, which use the old SP.
            c.SP = c.SP + 56;
            if (CpuTracking) {
                PgxpCpu.Addi(29, 29, 56, c.SP, @as);
            }
            // Function epilogue
            return;
        }
        
        /// <summary>
        /// Runs the shared tail on its own: the three calls with A0 = S2, the copy of bit 0x1000
        /// into the byte at 0x80080008, and the frame unwind. It has the same S2 and SP
        /// preconditions as func_8010BDE8 and leaves the S2+6 flag and the S2+176 counter
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010BE48(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            c.A0 = c.S2;
            if (CpuTracking) {
                PgxpCpu.Move(4, 18, c.A0);
            }
            c.RA = 0x800C8D50;
            if (CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_80109264(c, m);
            c.A0 = c.S2;
            if (CpuTracking) {
                PgxpCpu.Move(4, 18, c.A0);
            }
            c.RA = 0x800C8D58;
            if (CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_801090C0(c, m);
            c.A0 = c.S2;
            if (CpuTracking) {
                PgxpCpu.Move(4, 18, c.A0);
            }
            c.RA = 0x800C8D60;
            if (CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_8010A174(c, m);
            // Read after the calls so that any change they make to the word at S2+144 decides the
            // flag.
            c.V0 = e.ReadU32(c.S2 + 144);
            if (CpuTracking) {
                PgxpCpu.Lw(2, c.S2 + 144, c.V0);
            }
            uint p = c.V0;
            c.V0 = c.V0 & 4096;
            if (CpuTracking) {
                PgxpCpu.Andi(2, 2, unchecked((ushort)0x1000), c.V0, p);
            }
            if (c.V0 == 0) {
                c.V1 = 0x8008021C;
                if (CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
            }
            else {
                c.V1 = 0x8008021C;
                if (CpuTracking) {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.V0 = 1;
                if (CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // V1 - 532 = 0x80080008; the bit is set, so the byte becomes 1.
                e.WriteU8(c.V1 - 532, (byte)c.V0);
                if (CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V1 - 532, c.V0);
                }
                goto L;
            }
            c.V0 = 0x8008021C;
            if (CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // The bit is clear, so the same global byte is cleared.
            e.WriteU8(c.V0 - 532, (byte)0);
            if (CpuTracking) {
                PgxpCpu.InvalidateMem(c.V0 - 532, 0);
            }
            L:
            c.RA = e.ReadU32(c.SP + 48);
            if (CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 48, c.RA);
            }
            c.S5 = e.ReadU32(c.SP + 44);
            if (CpuTracking) {
                PgxpCpu.Lw(21, c.SP + 44, c.S5);
            }
            c.S4 = e.ReadU32(c.SP + 40);
            if (CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 40, c.S4);
            }
            c.S3 = e.ReadU32(c.SP + 36);
            if (CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 36, c.S3);
            }
            c.S2 = e.ReadU32(c.SP + 32);
            if (CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 32, c.S2);
            }
            c.S1 = e.ReadU32(c.SP + 28);
            if (CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 28, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 24);
            if (CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 24, c.S0);
            }
            uint s = c.SP;
            // This pops the 56-byte frame only after every restore has read through the old SP.
            c.SP = c.SP + 56;
            if (CpuTracking) {
                PgxpCpu.Addi(29, 29, 56, c.SP, s);
            }
            // Function epilogue
            return;
        }
    }
}
