/*
 * Draws a run of sprites, one per loop pass, from 16-bit entries in a halfword array at SP+16 in
 * the caller's 104-byte stack frame. func_801023D0 takes the entry at index V0 (S1+S0) and derives
 * two fields of a record at SP+0x28 from it. It then continues through the dispatcher at
 * 0x80102444. func_80102444_stage2 fills the rest of the record, calls GsSortSprite with A0 =
 * record, A1 = S2 and A2 = 10, then increments S0. While S0 < 4 it loops back into func_801023D0;
 * otherwise it restores RA, S0–S2 and pops the frame. func_80102448_stage2 is that same tail
 * entered one step later, with V1 already set.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static unsafe partial class CastlevaniaChronicles_stage2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801023D0(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m; // Memory context

            uint p, s, u, v;

            // V0 is the entry index; doubling it gives a byte offset, so A3 ends up as
            // SP+16+2*index, the entry's address, which every later entry read in this function
            // and the next relies on.
            p = c.V0;
            c.V0 = c.V0 << 1;
            // Each PGXP call mirrors the step into the precision tracker with register numbers,
            // the new value and the value before the step, which is why the old value is saved
            // into a local first.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 1, c.V0, p);
            }
            s = c.SP;
            c.A3 = c.SP + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(7, 29, (short)16, c.A3, s);
            }
            u = c.A3;
            v = c.V0;
            c.A3 = (uint)(u + v);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(7, 7, 2, c.A3, u, v);
            }
            // The load is zero-extended through ushort, so the entry is handled as 0..65535 here
            // even though the tracker is told Lh.
            c.A2 = (uint)((ushort)e.ReadU16((c.A3 + 0x0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(6, c.A3, c.A2);
            }
            // V0 becomes 0xBA2E8BA3; the high word of x times this, shifted right 3 more, is x /
            // 11 for a 32-bit unsigned x, and x here is at most 1023.
            c.V0 = (uint)(((uint)(0xBA2E0000)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint x = c.V0;
            c.V0 = c.V0 | 35747;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(2, 2, (ushort)35747, c.V0, x);
            }
            uint y = c.A2;
            // x = entry >> 6, at most 1023 because the entry is 16 bits.
            c.A2 = c.A2 >> 6;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Srl(6, 6, 6, c.A2, y);
            }
            // Full 64-bit unsigned product split into LO and HI; only HI is used below.
            ulong _dm = (ulong)c.A2 * (ulong)c.V0;
            c.LO = (uint)_dm;
            c.HI = (uint)(_dm >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(6, 2, c.HI, c.LO, c.A2, c.V0, false);
            }
            // A0 = SP+0x28, the record later passed to GsSortSprite as its first argument; the
            // stores at SP+0x2C through SP+0x42 fill it.
            uint id = c.SP;
            c.A0 = c.SP + 40;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, (short)40, c.A0, id);
            }
            c.T0 = (uint)(c.HI);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mfhi(8, c.T0, c.HI);
            }
            uint @if = c.T0;
            // A1 = q = x / 11. Trace with entry 1613: x = 25, and HI >> 3 gives 2.
            c.A1 = c.T0 >> 3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Srl(5, 8, 3, c.A1, @if);
            }
            uint @in = c.A1;
            // V1 = 16*q + 4, which is 36 in the trace.
            c.V1 = c.A1 & 65535;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(3, 5, (ushort)65535, c.V1, @in);
            }
            uint @is = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 3, 4, c.V1, @is);
            }
            uint on = c.V1;
            c.V1 = (uint)(c.V1 + 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, (short)4, c.V1, on);
            }
            uint @or = c.A1;
            // These four steps build 11*q as ((2q + q) * 4) - q without a multiply, so the next
            // subtraction leaves r = x % 11 in A2, which is 3 in the trace.
            c.V0 = c.A1 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 5, 1, c.V0, @or);
            }
            uint @add = c.V0;
            uint @and = c.A1;
            c.V0 = (uint)(@add + @and);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 5, c.V0, @add, @and);
            }
            uint cpu = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 2, c.V0, cpu);
            }
            uint dzi;
            uint dzj;
            dzi = c.V0;
            dzj = c.A1;
            c.V0 = (uint)(dzi - dzj);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 2, 5, c.V0, dzi, dzj);
            }
            uint dzk;
            uint dzl;
            dzk = c.A2;
            dzl = c.V0;
            c.A2 = (uint)(dzk - dzl);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(6, 6, 2, c.A2, dzk, dzl);
            }
            uint dzm;
            uint dzn;
            dzm = c.V1;
            dzn = c.A2;
            // V1 = 16*q + 4 + r, 39 for entry 1613, stored as a halfword at SP+0x34.
            c.V1 = (uint)(dzm + dzn);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 6, c.V1, dzm, dzn);
            }
            // A1 = S2, the second GsSortSprite argument; neither S2 nor A1 changes before the
            // call.
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 18, c.A1);
            }
            e.WriteU16((c.SP + 0x34), (ushort)((uint)c.V1));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.SP + 0x34, c.V1);
            }
            // The entry is re-read because A2 was reused for the remainder; A2 now gets 10, the
            // third GsSortSprite argument, left untouched until the call.
            c.V0 = (uint)((ushort)e.ReadU16((c.A3 + 0x0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.A3, c.V0);
            }
            c.A2 = (uint)(10);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            uint dzo = c.V0;
            // SP+0x38 = 16*(entry >> 9) + 960; entry 1613 gives 3*16 + 960 = 1008.
            c.V0 = c.V0 >> 9;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Srl(2, 2, 9, c.V0, dzo);
            }
            uint dzp = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 4, c.V0, dzp);
            }
            uint dzq = c.V0;
            c.V0 = (uint)(c.V0 + 960);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)960, c.V0, dzq);
            }
            e.WriteU16((c.SP + 0x38), (ushort)((uint)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 0x38, c.V0);
            }
            // V0 holds the entry again for the masking at 0x80102444, and A3 still points at it.
            c.V0 = (uint)((ushort)e.ReadU16((c.A3 + 0x0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.A3, c.V0);
            }
            // Execution continues at 0x80102444 through the dispatcher rather than by falling
            // through into the next method.
            Dispatcher.Call(c, m, (uint)(0x80102444));
        }

        /// <summary>
        /// Finishes the record for the entry in V0 and draws it. It expects A3 = entry address, S0
        /// = loop counter, S1 = base index, and A0, A1, A2 as set by func_801023D0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102444_stage2(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m; // Memory context

            uint p, s, u, v;

            p = c.S0;
            // V1 = old S0 * 32, later stored as 128 - V1 at SP+0x42; for S0 of 0, 1, 2, 3 that is
            // 128, 96, 64, 32.
            c.V1 = c.S0 << 5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 16, 5, c.V1, p);
            }
            s = c.V0;
            // SP+0x3A = entry & 511; 77 for entry 1613.
            c.V0 = c.V0 & 511;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, (ushort)511, c.V0, s);
            }
            e.WriteU16((c.SP + 0x3A), (ushort)((uint)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 0x3A, c.V0);
            }
            c.V0 = (uint)((ushort)e.ReadU16((c.A3 + 0x0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.A3, c.V0);
            }
            u = c.S0;
            // The counter is bumped before the draw, so the S0 < 4 test after GsSortSprite sees
            // the next index.
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, (short)1, c.S0, u);
            }
            v = c.V0;
            // The byte at SP+0x36 becomes (entry & 7) * 32, one of 0..224; entry 1613 gives 5*32 =
            // 160.
            c.V0 = c.V0 & 7;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, (ushort)7, c.V0, v);
            }
            uint x = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 5, c.V0, x);
            }
            e.WriteU8((c.SP + 0x36), (byte)((uint)(byte)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 0x36, c.V0);
            }
            c.V0 = (uint)(((uint)(128)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // A3 is overwritten with the entry value, so its address is lost here; the next pass
            // rebuilds it from V0 in func_801023D0.
            uint address1 = c.A3 + 0x0;
            c.A3 = (uint)((ushort)e.ReadU16(address1));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(7, address1, c.A3);
            }
            uint y = c.V0;
            uint @as;
            @as = c.V1;
            c.V0 = (uint)(y - @as);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 2, 3, c.V0, y, @as);
            }
            e.WriteU16((c.SP + 0x42), (ushort)((uint)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 0x42, c.V0);
            }
            // The halfwords at SP+0x50 and SP+0x54 come from the frame, not the entry; they are
            // stored with -16 and +64 applied at SP+0x2C and SP+0x2E, truncated to 16 bits.
            c.V0 = (uint)((ushort)e.ReadU16((c.SP + 0x50)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.SP + 0x50, c.V0);
            }
            c.V1 = (uint)((ushort)e.ReadU16((c.SP + 0x54)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.SP + 0x54, c.V1);
            }
            uint by = c.V0;
            c.V0 = (uint)(c.V0 - 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)-16, c.V0, by);
            }
            uint @do = c.V1;
            c.V1 = (uint)(c.V1 + 64);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, (short)64, c.V1, @do);
            }
            e.WriteU16((c.SP + 0x2C), (ushort)((uint)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 0x2C, c.V0);
            }
            // The constants 31 and 32 go to SP+0x30 and SP+0x32 for every entry.
            c.V0 = (uint)(((uint)(31)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16((c.SP + 0x30), (ushort)((uint)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 0x30, c.V0);
            }
            c.V0 = (uint)(((uint)(32)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            uint id = c.A3;
            // (entry << 2) & 224 equals ((entry >> 3) & 7) * 32, so bits 3..5 of the entry set the
            // byte at SP+0x37; 1613 gives 1*32 = 32.
            c.A3 = c.A3 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(7, 7, 2, c.A3, id);
            }
            uint @if = c.A3;
            c.A3 = c.A3 & 224;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(7, 7, (ushort)224, c.A3, @if);
            }
            e.WriteU16((c.SP + 0x2E), (ushort)((uint)c.V1));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.SP + 0x2E, c.V1);
            }
            e.WriteU16((c.SP + 0x32), (ushort)((uint)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 0x32, c.V0);
            }
            e.WriteU8((c.SP + 0x37), (byte)((uint)(byte)c.A3));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 0x37, c.A3);
            }
            // RA = 0x801024AC, the return address GsSortSprite receives; after it returns, the
            // counter test below runs.
            c.RA = (uint)(((uint)(2148541612)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortSprite(c, m);
            uint @in = c.S0;
            // A signed compare: another pass runs while S0 < 4, starting in func_801023D0 with V0
            // = S1 + S0, the next entry index.
            c.V0 = (int)c.S0 < 4 ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 16, (short)4, c.V0, @in);
            }
            if (c.V0 != 0) {
                uint @is;
                uint on;
                @is = c.S1;
                on = c.S0;
                c.V0 = (uint)(@is + on);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 17, 16, c.V0, @is, on);
                }
                // The loop is built from nested calls, so each pass sits one level deeper on the
                // C# stack and none returns until the pass that takes the exit branch.
                func_801023D0(c, m);
                return;
            } else {
                uint @or;
                uint @add;
                @or = c.S1;
                @add = c.S0;
                // V0 = S1 + S0 is also computed on exit, leaving V0 one past the last drawn index.
                c.V0 = (uint)(@or + @add);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 17, 16, c.V0, @or, @add);
                }
                // Restores RA and S0–S2 from the 104-byte frame, then releases it; SP must still
                // be that frame's base, since every offset above is relative to it.
                c.RA = e.ReadU32((c.SP + 0x64));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(31, c.SP + 0x64, c.RA);
                }
                c.S2 = e.ReadU32((c.SP + 0x60));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(18, c.SP + 0x60, c.S2);
                }
                c.S1 = e.ReadU32((c.SP + 0x5C));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(17, c.SP + 0x5C, c.S1);
                }
                c.S0 = e.ReadU32((c.SP + 0x58));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(16, c.SP + 0x58, c.S0);
                }
                uint @and;
                @and = c.SP;
                c.SP = (uint)(c.SP + 104);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(29, 29, (short)104, c.SP, @and);
                }
                return;
            }
        }

        /// <summary>
        /// The same tail as func_80102444_stage2 without its first step: V1 is not recomputed from
        /// S0, so whatever V1 holds on entry becomes 128 - V1 at SP+0x42.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102448_stage2(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m; // Memory context

            uint p, s, u, v;

            p = c.V0;
            c.V0 = c.V0 & 511;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, (ushort)511, c.V0, p);
            }
            e.WriteU16((c.SP + 0x3A), (ushort)((uint)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 0x3A, c.V0);
            }
            // The entry is re-read through A3, so A3 must still hold its address on entry.
            c.V0 = (uint)((ushort)e.ReadU16((c.A3 + 0x0)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.A3, c.V0);
            }
            s = c.S0;
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, (short)1, c.S0, s);
            }
            u = c.V0;
            c.V0 = c.V0 & 7;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, (ushort)7, c.V0, u);
            }
            v = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 5, c.V0, v);
            }
            e.WriteU8((c.SP + 0x36), (byte)((uint)(byte)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 0x36, c.V0);
            }
            c.V0 = (uint)(((uint)(128)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // As in func_80102444_stage2, A3 loses the entry address here.
            uint address2 = c.A3 + 0x0;
            c.A3 = (uint)((ushort)e.ReadU16(address2));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(7, address2, c.A3);
            }
            uint x = c.V0;
            uint y;
            y = c.V1;
            c.V0 = (uint)(x - y);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 2, 3, c.V0, x, y);
            }
            e.WriteU16((c.SP + 0x42), (ushort)((uint)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 0x42, c.V0);
            }
            c.V0 = (uint)((ushort)e.ReadU16((c.SP + 0x50)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.SP + 0x50, c.V0);
            }
            c.V1 = (uint)((ushort)e.ReadU16((c.SP + 0x54)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.SP + 0x54, c.V1);
            }
            uint @as = c.V0;
            c.V0 = (uint)(c.V0 - 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)-16, c.V0, @as);
            }
            uint by = c.V1;
            c.V1 = (uint)(c.V1 + 64);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, (short)64, c.V1, by);
            }
            e.WriteU16((c.SP + 0x2C), (ushort)((uint)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 0x2C, c.V0);
            }
            c.V0 = (uint)(((uint)(31)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16((c.SP + 0x30), (ushort)((uint)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 0x30, c.V0);
            }
            c.V0 = (uint)(((uint)(32)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            uint @do = c.A3;
            c.A3 = c.A3 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(7, 7, 2, c.A3, @do);
            }
            uint id = c.A3;
            c.A3 = c.A3 & 224;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(7, 7, (ushort)224, c.A3, id);
            }
            e.WriteU16((c.SP + 0x2E), (ushort)((uint)c.V1));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.SP + 0x2E, c.V1);
            }
            e.WriteU16((c.SP + 0x32), (ushort)((uint)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 0x32, c.V0);
            }
            e.WriteU8((c.SP + 0x37), (byte)((uint)(byte)c.A3));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 0x37, c.A3);
            }
            c.RA = (uint)(((uint)(2148541612)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortSprite(c, m);
            uint @if = c.S0;
            // The same loop test: fewer than 4 passes continue in func_801023D0, otherwise the
            // frame is popped.
            c.V0 = (int)c.S0 < 4 ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 16, (short)4, c.V0, @if);
            }
            if (c.V0 != 0) {
                uint @in;
                uint @is;
                @in = c.S1;
                @is = c.S0;
                c.V0 = (uint)(@in + @is);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 17, 16, c.V0, @in, @is);
                }
                func_801023D0(c, m);
                return;
            } else {
                uint on;
                uint @or;
                on = c.S1;
                @or = c.S0;
                c.V0 = (uint)(on + @or);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 17, 16, c.V0, on, @or);
                }
                c.RA = e.ReadU32((c.SP + 0x64));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(31, c.SP + 0x64, c.RA);
                }
                c.S2 = e.ReadU32((c.SP + 0x60));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(18, c.SP + 0x60, c.S2);
                }
                c.S1 = e.ReadU32((c.SP + 0x5C));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(17, c.SP + 0x5C, c.S1);
                }
                c.S0 = e.ReadU32((c.SP + 0x58));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(16, c.SP + 0x58, c.S0);
                }
                uint @add;
                @add = c.SP;
                c.SP = (uint)(c.SP + 104);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(29, 29, (short)104, c.SP, @add);
                }
                return;
            }
        }

    }
}
