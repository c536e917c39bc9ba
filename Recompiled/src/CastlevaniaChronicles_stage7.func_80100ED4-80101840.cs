/*
 * Runs a set of routines against an emulated MIPS-style CPU context (register fields, HI/LO,
 * BadVAddr) and an IMemory. Some routines only pass a target address to Dispatcher.Call. Others do
 * register arithmetic, byte and halfword loads and stores inline, then dispatch or call onward.
 * When Pgxp.CpuTracking is on, each register or memory write is followed by a matching PgxpCpu
 * call that names the written register by its MIPS number (1 At, 2 V0, 3 V1, 4 A0, 5 A1, 6 A2, 7
 * A3, 8 T0, 16 S0, 17 S1, 28 GP, 29 SP, 31 RA). The methods and their dispatched targets share
 * state only through the CpuContext fields and memory, so whatever registers a method leaves
 * behind are its outputs.
 */
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        /// <summary>
        /// Jumps to the address currently in At, changing no register first, so the target sees the
        /// context exactly as the caller left it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80100ED4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.At);
        }
        /// <summary>
        /// Like func_80100ED4, reads its target from At at call time, so At must already hold the
        /// intended address before this runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80100F7C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.At);
        }
        /// <summary>
        /// Passes the fixed address 0 to the dispatcher without touching any register, so the
        /// result depends wholly on how Dispatcher.Call handles that address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80101354(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x00000000);
        }
        /// <summary>
        /// Runs a multiply, two signed divides and a second multiply, each with zero as the first
        /// operand. It then copies S0 into BadVAddr and makes three dispatches in a fixed order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010155C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The cast throws InvalidCastException when m is any IMemory other than PSMemory,
            // before any register changes.
            RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)m;
            uint p = 0;
            // Because p is 0, the 64-bit product is 0 for any At, so LO (low 32 bits) and HI (high
            // 32 bits) both end up 0.
            uint s = c.At;
            /* 80101510 */ ulong u = (ulong)p * (ulong)s;
            /* 80101514 */ c.LO = (uint)u;
            /* 80101518 */ c.HI = (uint)(u >> 32);
            // Mult receives the finished LO and HI along with both operands, so this report has to
            // come after those registers are written.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(0, 1, c.HI, c.LO, p, s, false);
            }
            // With v fixed at 0, quotient and remainder are both 0 whenever At is nonzero. When At
            // is 0 the divide is skipped and LO and HI keep the zeros from the multiply.
            uint v = 0;
            uint x = c.At;
            /* 80101520 */ if (x != 0) {
                /* 8010152C */ if (v == 0x80000000 && x == 0xFFFFFFFF) {
                    /* 80101548 */ c.LO = 0x80000000;
                    /* 8010154C */ c.HI = 0;
                } else {
                    /* 80101538 */ c.LO = (uint)((int)v / (int)x);
                    /* 8010153C */ c.HI = (uint)((int)v % (int)x);
                }
            }
            // Div is reported even when a zero divisor left LO and HI unchanged, so tracking gets
            // whatever they hold at that point.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Div(0, 1, c.HI, c.LO, v, x, true);
            }
            // Repeats the signed divide with y as dividend and At read again as divisor. At has
            // not changed since the first read, so the outcome matches the first divide.
            uint y = 0;
            uint @as = c.At;
            // A zero divisor leaves LO and HI untouched instead of letting C# throw
            // DivideByZeroException.
            if (@as != 0) {
                // In C#, int.MinValue divided by -1 throws OverflowException, so that pair is
                // handled by hand: the quotient becomes 0x80000000 and the remainder 0.
                if (y == 0x80000000 && @as == 0xFFFFFFFF) {
                    c.LO = 0x80000000;
                    c.HI = 0;
                } else {
                    // C# division truncates toward zero and the remainder takes the dividend's
                    // sign. For example, -7 / 2 gives LO = 0xFFFFFFFD (-3) and HI = 0xFFFFFFFF
                    // (-1).
                    c.LO = (uint)((int)y / (int)@as);
                    c.HI = (uint)((int)y % (int)@as);
                }
            }
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Div(0, 1, c.HI, c.LO, y, @as, true);
            }
            // The last multiply again has 0 as one operand, so LO and HI are both 0 when the
            // dispatches begin.
            uint by = 0;
            uint @do = c.At;
            /* 801015C0 */ ulong id = (ulong)by * (ulong)@do;
            /* 801015C4 */ c.LO = (uint)id;
            /* 801015C8 */ c.HI = (uint)(id >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(0, 1, c.HI, c.LO, by, @do, false);
            }
            /* 801015E0 */ c.BadVAddr = c.S0;
            // BadVAddr holds S0 before any dispatch, so code reached from here can read it. The
            // first target is address 0, the second is T0, and the third is the fixed 0x8BA82BCC.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x00000000);
            // T0 is evaluated only after the first call returns, so if that call changes T0,
            // control goes to the new address.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T0);
            /* 8010164C */ RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8BA82BCC);
        }
        /// <summary>
        /// Runs the zero-operand multiply, the BadVAddr copy and the same three dispatches as
        /// func_8010155C, in the same order, but without the divides.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801015E4_stage7(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)m;
            uint p = 0;
            // Zero times At is 0 in both halves; for example, At = 0xFFFFFFFF still yields LO = 0
            // and HI = 0.
            uint s = c.At;
            /* 80101510 */ ulong u = (ulong)p * (ulong)s;
            /* 80101514 */ c.LO = (uint)u;
            /* 80101518 */ c.HI = (uint)(u >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Mult(0, 1, c.HI, c.LO, p, s, false);
            }
            /* 801015E0 */ c.BadVAddr = c.S0;
            // Targets are taken in order: address 0, then T0 as it stands after that call returns,
            // then 0x8BA82BCC.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x00000000);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T0);
            /* 8010164C */ RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8BA82BCC);
        }
        /// <summary>
        /// Makes the three dispatches that end func_801015E4_stage7 with no register changes
        /// beforehand, so LO, HI and BadVAddr keep whatever the caller left.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80101684_stage7(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)m;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x00000000);
            // T0 is read at this point, after the address-0 call has returned.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.T0);
            /* 8010164C */ RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8BA82BCC);
        }
        /// <summary>
        /// Hands control straight to 0x8BA82BCC with the context unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801016AC_stage7(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)m;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8BA82BCC);
        }
        /// <summary>
        /// Calls Bios.Syscall, then loads eighteen sign-extended bytes into S1 in turn and sets GP
        /// and At from S0. Finally it chooses one of three exits by comparing A1 with S0 and
        /// testing A3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80101770_stage7(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)m;
            // Runs before any load, so anything the syscall writes to registers or memory is
            // visible to the reads below.
            Bios.Syscall(c, m);
            // Each load sign-extends one byte to 32 bits: 0x7F becomes 0x0000007F and 0x80 becomes
            // 0xFFFFFF80. Each later load overwrites S1, so after the run S1 holds only the byte
            // at 20392.
            c.S1 = (uint)(sbyte)e.ReadU8(19320);
            // Invalidate(17) drops any tracking held for S1, since its value now comes from a
            // memory byte.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(19352);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(19380);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(19412);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(19444);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(19476);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(19508);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(19532);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(19556);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            // The second group of nine loads starts at 20160, after the first group ends at 19556.
            // All eighteen addresses are fixed and do not depend on any register.
            c.S1 = (uint)(sbyte)e.ReadU8(20160);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(20192);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(20220);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(20248);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(20280);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(20312);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(20344);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(20368);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(20392);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            // GP becomes 1 only when S0, read as signed, is below 3584. For example, S0 = 100
            // gives 1, S0 = 3584 gives 0, and S0 = 0xFFFFFFFF (-1) gives 1.
            uint p = c.S0;
            c.GP = ((int)c.S0 < 3584) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slti(28, 16, (short)3584, c.GP, p);
            }
            // The subtraction wraps instead of throwing: S0 = 0 gives At = 0xFFFFB338, and S0 =
            // 20000 gives 344.
            uint s = c.S0;
            c.At = unchecked(c.S0 - 19656);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(1, 16, (short)(-19656), c.At, s);
            }
            // Equal A1 and S0 send control to 0x80109A1C through the dispatcher. Otherwise a zero
            // A3 calls func_80107B00 directly, and a nonzero A3 runs the block below.
            if (c.A1 == c.S0)
            {
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80109A1C);
            }
            else {
                if (c.A3 == 0) {
                    func_80107B00(c, m);
                }
                else {
                    // S0 is replaced by the sign-extended byte at V0 + 288, so GP above was
                    // computed from the incoming S0.
                    c.S0 = (uint)(sbyte)e.ReadU8(c.V0 + 288);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(16);
                    }
                    // At is reloaded from the fixed address 0x4030, replacing the S0 - 19656
                    // result computed above.
                    c.At = (uint)(sbyte)e.ReadU8(0x00004030);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(1);
                    }
                    uint u = c.S0;
                    // A1 is S0 times 4 with wraparound: S0 = 3 gives 12, and S0 = -1 gives
                    // 0xFFFFFFFC.
                    c.A1 = c.S0 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 16, 2, c.A1, u);
                    }
                    // Stores At at 8240 through WriteWordLeft, after which InvalidateMem drops any
                    // tracking for that location.
                    e.WriteWordLeft(8240, c.At);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(8240, c.At);
                    }
                    uint v = c.S0;
                    // A0 briefly holds S0 times 2 and tracking records that shift, but the next
                    // step replaces A0 with At, so At is what A0 carries into the dispatch.
                    c.A0 = c.S0 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 16, 1, c.A0, v);
                    }
                    c.A0 = c.At;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 1, c.A0);
                    }
                    // RA and V0 are cleared before control passes to 0x80101840, so that target
                    // starts with both at zero and A0 equal to the byte loaded from 0x4030.
                    c.RA = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(31, 0, c.RA);
                    }
                    c.RA = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(31, 0, c.RA);
                    }
                    c.V0 = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                    }
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80101840);
                }
            }
        }
        /// <summary>
        /// Performs the same steps as func_80101770_stage7: the syscall, the eighteen S1 byte
        /// loads, GP and At from S0, and the same three-way exit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80101774_stage7(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)m;
            // Must come before the loads, so their values reflect memory as the syscall left it.
            Bios.Syscall(c, m);
            /* 80101778 */ c.S1 = (uint)(sbyte)e.ReadU8(19320);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            // Each load replaces the previous S1 value, and tracking for register 17 is dropped
            // every time.
            c.S1 = (uint)(sbyte)e.ReadU8(19352);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(19380);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(19412);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(19444);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(19476);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(19508);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(19532);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(19556);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(20160);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(20192);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(20220);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(20248);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(20280);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(20312);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(20344);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(20368);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            c.S1 = (uint)(sbyte)e.ReadU8(20392);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            }
            // The compare is signed, so S0 = 0x80000000 counts as negative and gives GP = 1, even
            // though it is large when read unsigned.
            uint p = c.S0;
            c.GP = ((int)c.S0 < 3584) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slti(28, 16, (short)3584, c.GP, p);
            }
            uint s = c.S0;
            c.At = unchecked(c.S0 - 19656);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(1, 16, (short)(-19656), c.At, s);
            }
            // This test uses S0 as it was on entry. S0 is reloaded only in the third branch, after
            // the test.
            if (c.A1 == c.S0)
            {
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80109A1C);
            }
            else {
                if (c.A3 == 0) {
                    func_80107B00(c, m);
                }
                else {
                    // A negative byte such as 0xF0 makes S0 = 0xFFFFFFF0, and the shift by 2 then
                    // makes A1 = 0xFFFFFFC0.
                    c.S0 = (uint)(sbyte)e.ReadU8(c.V0 + 288);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(16);
                    }
                    c.At = (uint)(sbyte)e.ReadU8(0x00004030);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(1);
                    }
                    uint u = c.S0;
                    c.A1 = c.S0 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 16, 2, c.A1, u);
                    }
                    // Uses the fixed location 8240 and the value just loaded into At from 0x4030.
                    e.WriteWordLeft(8240, c.At);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(8240, c.At);
                    }
                    uint v = c.S0;
                    c.A0 = c.S0 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 16, 1, c.A0, v);
                    }
                    c.A0 = c.At;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 1, c.A0);
                    }
                    c.RA = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(31, 0, c.RA);
                    }
                    c.RA = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(31, 0, c.RA);
                    }
                    c.V0 = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                    }
                    // The dispatcher receives 0x80101840 with RA and V0 at zero and A0 holding the
                    // byte from 0x4030.
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80101840);
                }
            }
        }
        /// <summary>
        /// Reads a byte at 0x800592D0 and sets A3 to 0 when that byte is 5, or to 4 otherwise. It
        /// then stores two halfwords built from nearby memory into the record at 0x80117AA8 and
        /// calls func_8004E8B8 with A0 to A3 set, saving and restoring RA in a 24-byte stack frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80101840_stage7(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)m;
            /* 80101840 */ // stack frame: SP -= 24
            uint p = c.SP;
            // The frame has to be reserved before RA is stored at SP + 16; the SP + 24 at the end
            // returns SP to its entry value.
            c.SP = unchecked(c.SP - 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-24), c.SP, p);
            }
            /* 80101854 */ c.V0 = 2147876864;
            // V0 now holds 0x80060000, so the byte read next comes from 0x80060000 - 27952 =
            // 0x800592D0.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            /* 80101858 */ c.V1 = e.ReadU8(c.V0 - 27952);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            }
            /* 80101864 */ c.A1 = c.A0;
            // A1 takes the incoming A0 before A0 is overwritten below, so the caller's A0 reaches
            // func_8004E8B8 in A1.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 4, c.A1);
            }
            // V0 becomes 1 when V1 is below 2 unsigned: V1 = 0 or 1 gives 1, and V1 = 5 gives 0.
            uint u = c.V1;
            /* 80101868 */ c.V0 = (c.V1 < 2) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 3, (ushort)2, c.V0, u);
            }
            /* 8010186C */ if (c.V0 != 0) {
                /* 801018A0 */ e.WriteU32(c.SP + 16, c.RA);
                // Both branches store RA at SP + 16 first, so the saved copy is the caller's RA
                // rather than the constant loaded before the call.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16, c.RA);
                }
            }
            /* 8010190C */ else {
                /* 80101914 */ e.WriteU32(c.SP + 16, c.RA);
                // When V1 is 2 or more, V0 is set to 5 so the next test can compare V1 against 5.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16, c.RA);
                }
                /* 80101918 */ c.V0 = 5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
            }
            /* 8010191C */ if (c.V0 == 5 && c.V1 == c.V0) {
                /* 80101938 */ c.A0 = 2148597760;
                // This branch runs only when V1 is exactly 5, since V0 is 5 only on the V1 >= 2
                // path and V1 must then equal it. V1 = 0, 1 or 7 all take the A3 = 4 branch.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                }
                uint w = c.A0;
                /* 8010193C */ c.A0 = unchecked(c.A0 + 31400);
                // A0 becomes 0x80110000 + 31400 = 0x80117AA8; 31400 fits the signed 16-bit
                // immediate passed to Addi.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)31400, c.A0, w);
                }
                /* 80101954 */ c.A2 = 16;
                // A2 is 16 in both branches.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                }
                /* 8010195C */ c.V1 = 2147876864;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                }
                /* 80101964 */ c.A3 = 2147876864;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(7, c.A3);
                }
                /* 80101968 */ c.V0 = 2147876864;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    // Both loads are offsets from 0x80060000: T0 gets the byte at 0x80059252, and
                    // V0 the halfword at 0x8005924A.
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                /* 8010196C */ c.T0 = e.ReadU8(c.V0 - 28078);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
                }
                /* 80101968 */ c.V0 = e.ReadU16(c.A3 - 28086);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A3 - 28086, c.V0);
                }
                /* 80101970 */ c.A3 = 0;
                // A3 = 0 is the only difference from the other branch, which sets A3 = 4.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
                }
            }
            /* 8010194C */ else {
                /* 80101938 */ c.A0 = 2148597760;
                // Same constants and loads as the branch above, giving the same A0, A2, T0 and V0.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                }
                uint w = c.A0;
                /* 8010193C */ c.A0 = unchecked(c.A0 + 31400);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)31400, c.A0, w);
                }
                /* 80101954 */ c.A2 = 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                }
                /* 8010195C */ c.V1 = 2147876864;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                }
                /* 80101964 */ c.A3 = 2147876864;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(7, c.A3);
                }
                /* 80101968 */ c.V0 = 2147876864;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                /* 8010196C */ c.T0 = e.ReadU8(c.V0 - 28078);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
                }
                /* 80101968 */ c.V0 = e.ReadU16(c.A3 - 28086);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A3 - 28086, c.V0);
                }
                /* 80101970 */ c.A3 = 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    // Any byte value other than 5 reaches here, so A3 is 4.
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                }
            }
            /* 80101978 */ uint address = c.V1 - 28088; c.V1 = e.ReadU16(address);
            // V1 is overwritten with the halfword at 0x80060000 - 28088 = 0x80059248, so the byte
            // tested at the start is gone from here on.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, address, c.V1);
            }
            // V0 becomes the halfword plus the T0 byte; for example, 100 + 20 = 120.
            uint x = c.V0;
            /* 8010197C */ c.V0 = c.V0 + c.T0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 8, c.V0, x, c.T0);
            }
            /* 80101980 */ e.WriteU16(c.A0 + 12, (ushort)c.V1);
            // Only the low 16 bits are stored: V1 goes to 0x80117AB4 and V0 to 0x80117AB6. A sum
            // such as 65530 + 20 = 65550 is stored as 14.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.A0 + 12, c.V1);
            }
            /* 80101984 */ e.WriteU16(c.A0 + 14, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A0 + 14, c.V0);
            }
            /* 80101988 */ c.RA = 2148538564;
            // RA holds 0x801018C4 during the call to func_8004E8B8, which is why the caller's
            // value had to be saved at SP + 16 first.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            /* 80101990 */ CastlevaniaChronicles_main.func_8004E8B8(c, m);
            /* 80101998 */ c.RA = e.ReadU32(c.SP + 16);
            // Reloading RA from SP + 16 restores the caller's value. It must come before SP is
            // raised, because the slot is addressed from the current SP.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16, c.RA);
            }
            // Releasing the 24 bytes returns SP to its entry value, provided func_8004E8B8 left SP
            // as it found it.
            uint @as = c.SP;
            c.SP = unchecked(c.SP + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, @as);
            }
        }
    }
}
