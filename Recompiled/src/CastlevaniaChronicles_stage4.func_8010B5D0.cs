/*
 * Runs one update step for the record whose address is in register 16. It stores the incoming byte
 * from register 2 as the flag byte at +9, calls func_800193B8, and then drives a state byte at +5
 * through states 0, 1, 2, 3 and 5 using countdowns at +84 and +86 and a byte counter at +10. A
 * global 16-bit value read twice gates the work. When it is nonzero, only the flag-bit-0 countdown
 * before L0 can run, and everything from L0 on is skipped. Calls to func_80028780, fed from
 * registers 18 and 19 plus small offsets, decide when the signed word at +96 is negated, rebuilt
 * or cleared. The L7 step adds +96/256 to +88 and +100/256 to +92, and every path leaves through
 * L8, which restores the saved registers and frees the 40-byte frame.
 */
namespace Recompiled {
    using static CastlevaniaChronicles_main;
    public static partial class CastlevaniaChronicles_stage4 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010B5D0_stage4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The explicit cast requires m to be a PSMemory. Any other IMemory implementation
            // throws InvalidCastException here, before the flag byte is written, so a failed call
            // leaves the record untouched.
            RecompOne.Runtime.Memory.PSMemory _mem = (RecompOne.Runtime.Memory.PSMemory)m;
            // The flag byte is stored first, and every later test of bit 0, bit 1 or the high
            // nibble reads this stored copy. Register 2 is reused as scratch from the next global
            // read on, so the incoming value is not kept anywhere else.
            _mem.WriteU8((c.GetRegu32(16) + 9), (byte)c.GetRegu32(2));
            // Each step is followed by a PgxpCpu call guarded by Pgxp.CpuTracking, and that call
            // gets the same register numbers, address and values as the step above it. When a step
            // is edited or moved, its tracking call should be changed with it so the two keep
            // reporting the same operation.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 9u), c.GetRegu32(2)); }
            // Register 31 gets a fixed value before every call, as the link register is set before
            // a jump-and-link. Its value is not read again here, because L8 reloads register 31
            // from the stack.
            c.SetReg(31, 2148578776u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.GetRegu32(31)); }
            // func_800193B8 runs after the flag byte is stored, so it sees the new value at +9.
            // The state below is read only after this call returns.
            CastlevaniaChronicles_main.func_800193B8(c, m);
            // The address of the global 16-bit value is the upper constant minus 27876, computed
            // in 32-bit unsigned arithmetic. L0 reads the same address again.
            c.SetReg(2, 2147876864u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.GetRegu32(2)); }
            uint _address1 = c.GetRegu32(2) - 27876;
            c.SetReg(2, _mem.ReadU16(_address1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, _address1, c.GetRegu32(2)); }
            // When the global value is nonzero and flag bit 0 is clear, the method exits straight
            // through L8 and leaves every field except +9 as it was. When the value is zero, or
            // bit 0 is set, it goes on to the bit-0 countdown test.
            if (c.GetRegu32(2) != 0) {
                c.SetReg(2, _mem.ReadU8((c.GetRegu32(16) + 9)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                // The value before masking is copied only so the tracking call can report both the
                // source and the result. The same pattern holds for every _t temporary in this
                // method.
                uint _t0rE = c.GetRegu32(2);
                c.SetReg(2, (uint)((c.GetRegu32(2) & 1)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)1, c.GetRegu32(2), _t0rE); }
                if (c.GetRegu32(2) == 0) {
                    goto L8;
                }
            }
            // Flag bit 0 is read again from memory and chooses between the countdown path and
            // going directly to L0. Register 5 is set to 1 on both sides because the counter
            // comparison further down compares against it.
            c.SetReg(2, _mem.ReadU8((c.GetRegu32(16) + 9)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            uint _t0rV = c.GetRegu32(2);
            c.SetReg(2, (uint)((c.GetRegu32(2) & 1)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)1, c.GetRegu32(2), _t0rV); }
            if (c.GetRegu32(2) == 0) {
                c.SetReg(5, 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.GetRegu32(5)); }
            } else {
                c.SetReg(5, 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.GetRegu32(5)); }
                // State byte +5 is read here. States 1 and 2 go directly to L0 with no countdown.
                // Every other state, including 0 and 3, runs the +84 countdown first.
                c.SetReg(3, _mem.ReadU8((c.GetRegu32(16) + 5)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
                // In state 1, control falls out of these nested blocks to the code that loads the
                // upper constant into register 2 and then reaches L0. Register 2 is set to 2 only
                // so the next comparison can test for state 2.
                if (c.GetRegu32(3) == c.GetRegu32(5)) {
                    c.SetReg(2, 2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                } else {
                    c.SetReg(2, 2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                    // State 2 jumps to L0, and it loads the upper constant into register 2 first
                    // because L0 builds its address from register 2.
                    if (c.GetRegu32(3) == c.GetRegu32(2)) {
                        c.SetReg(2, 2147876864u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.GetRegu32(2)); }
                        goto L0;
                    }
                    c.SetReg(2, 2147876864u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.GetRegu32(2)); }
                    // In the countdown, byte +3 is cleared on every pass and the 16-bit value at
                    // +84 is decremented and stored back. A stored 0 wraps to 65535 and does not
                    // count as expiry, so only a value of exactly 1 fires the reload below.
                    c.SetReg(2, _mem.ReadU16((c.GetRegu32(16) + 84)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.GetRegu32(16) + 84u, c.GetRegu32(2)); }
                    _mem.WriteU8((c.GetRegu32(16) + 3), (byte)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 3u), 0); }
                    uint _t0rk = c.GetRegu32(2);
                    c.SetReg(2, (uint)((c.GetRegu32(2) - 1)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-1), c.GetRegu32(2), _t0rk); }
                    _mem.WriteU16((c.GetRegu32(16) + 84), (ushort)c.GetRegu32(2));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.GetRegu32(16) + 84u, c.GetRegu32(2)); }
                    uint _t0rR = c.GetRegu32(2);
                    // Masking to 16 bits makes the test see the value as it was stored. For
                    // example, 0 minus 1 leaves 0xFFFFFFFF in the register but 65535 after the
                    // mask, which is nonzero.
                    c.SetReg(2, (uint)((c.GetRegu32(2) & 65535)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)65535, c.GetRegu32(2), _t0rR); }
                    // On expiry, counter +10 is decremented, and a 0 wraps to 255. Unless the
                    // reset branch is taken, +84 is reloaded with 5 afterward. For example, +84 =
                    // 1 and +10 = 4 give +84 = 0, then +10 = 3 and +84 = 5.
                    if (c.GetRegu32(2) == 0) {
                        c.SetReg(2, _mem.ReadU8((c.GetRegu32(16) + 10)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                        uint _t0rx = c.GetRegu32(2);
                        c.SetReg(2, (uint)((c.GetRegu32(2) - 1)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-1), c.GetRegu32(2), _t0rx); }
                        uint _t2uQ = c.GetRegu32(2);
                        // Register 4 holds only the low byte of the decremented counter, so the
                        // comparison with register 5 (still 1) sees the byte that is stored, not a
                        // wrapped 32-bit value.
                        c.SetReg(4, (uint)((c.GetRegu32(2) & 255)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 2, (ushort)255, c.GetRegu32(4), _t2uQ); }
                        // Any counter value other than 1 is just stored back. Only reaching
                        // exactly 1 leads to the flag-byte checks that can reset the record or
                        // change its state.
                        if (c.GetRegu32(4) != c.GetRegu32(5)) {
                            _mem.WriteU8((c.GetRegu32(16) + 10), (byte)c.GetRegu32(2));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 10u), c.GetRegu32(2)); }
                        } else {
                            _mem.WriteU8((c.GetRegu32(16) + 10), (byte)c.GetRegu32(2));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 10u), c.GetRegu32(2)); }
                            // The flag byte is read again, and its high nibble (mask 240) chooses
                            // between a full reset through func_80029720 and the bit-1 handling
                            // that follows.
                            c.SetReg(3, _mem.ReadU8((c.GetRegu32(16) + 9)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
                            uint _t3uw = c.GetRegu32(3);
                            c.SetReg(2, (uint)((c.GetRegu32(3) & 240)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, (ushort)240, c.GetRegu32(2), _t3uw); }
                            // Register 2 gets flag bit 1 on both sides. With the high nibble
                            // clear, control falls to the bit-1 test after this if/else. With it
                            // set, the else branch never comes back to this path.
                            if (c.GetRegu32(2) == 0) {
                                uint _t3uE = c.GetRegu32(3);
                                c.SetReg(2, (uint)((c.GetRegu32(3) & 2)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, (ushort)2, c.GetRegu32(2), _t3uE); }
                            } else {
                                uint _t3uZ = c.GetRegu32(3);
                                c.SetReg(2, (uint)((c.GetRegu32(3) & 2)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, (ushort)2, c.GetRegu32(2), _t3uZ); }
                                // Register 4 passes the record address to func_80029720. Afterward
                                // bytes +1, +4, +3, +2 and +5 are zeroed, so the state byte
                                // becomes 0, and the method exits through L8 without reloading +84
                                // and without reaching the L7 update.
                                c.SetReg(4, c.GetRegu32(16));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4,16, c.GetRegu32(4)); }
                                c.SetReg(31, 2148578940u);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.GetRegu32(31)); }
                                CastlevaniaChronicles_main.func_80029720(c, m);
                                _mem.WriteU8((c.GetRegu32(16) + 1), (byte)0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 1u), 0); }
                                _mem.WriteU8((c.GetRegu32(16) + 4), (byte)0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 4u), 0); }
                                _mem.WriteU8((c.GetRegu32(16) + 3), (byte)0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 3u), 0); }
                                _mem.WriteU8((c.GetRegu32(16) + 2), (byte)0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 2u), 0); }
                                _mem.WriteU8((c.GetRegu32(16) + 5), (byte)0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 5u), 0); }
                                goto L8;
                            }
                            // The flag byte is rewritten as just its bit 1, either 2 or 0, so bit
                            // 0 and the high nibble are dropped. When bit 1 was clear, +86 is also
                            // set to 96 and the state byte to register 4, which still equals 1
                            // from the counter comparison, so the record enters state 1.
                            if (c.GetRegu32(2) != 0) {
                                _mem.WriteU8((c.GetRegu32(16) + 9), (byte)c.GetRegu32(2));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 9u), c.GetRegu32(2)); }
                            } else {
                                _mem.WriteU8((c.GetRegu32(16) + 9), (byte)c.GetRegu32(2));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 9u), c.GetRegu32(2)); }
                                c.SetReg(2, 96);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                                _mem.WriteU16((c.GetRegu32(16) + 86), (ushort)c.GetRegu32(2));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.GetRegu32(16) + 86u, c.GetRegu32(2)); }
                                _mem.WriteU8((c.GetRegu32(16) + 5), (byte)c.GetRegu32(4));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 5u), c.GetRegu32(4)); }
                            }
                        }
                        // Every expiry that did not take the reset branch reaches here, so the +84
                        // countdown restarts at 5 whether or not the counter reached 1.
                        c.SetReg(2, 5);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                        _mem.WriteU16((c.GetRegu32(16) + 84), (ushort)c.GetRegu32(2));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.GetRegu32(16) + 84u, c.GetRegu32(2)); }
                    }
                    // The state is read again because the countdown may have just set it to 1. Any
                    // state other than 3 goes on to L0.
                    c.SetReg(3, _mem.ReadU8((c.GetRegu32(16) + 5)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
                    c.SetReg(2, 3);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                    // Before jumping, the upper constant is loaded into register 2, as L0
                    // requires. State 3 also reaches L0, but only with flag bit 1 set. With bit 1
                    // clear it exits through L8 and skips the L7 update.
                    if (c.GetRegu32(3) != c.GetRegu32(2)) {
                        c.SetReg(2, 2147876864u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.GetRegu32(2)); }
                        goto L0;
                    }
                    c.SetReg(2, 2147876864u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.GetRegu32(2)); }
                    c.SetReg(2, _mem.ReadU8((c.GetRegu32(16) + 9)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                    uint _t0rS = c.GetRegu32(2);
                    c.SetReg(2, (uint)((c.GetRegu32(2) & 2)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)2, c.GetRegu32(2), _t0rS); }
                    if (c.GetRegu32(2) == 0) {
                        goto L8;
                    }
                }
            }
            // Every path into L0 must first put this upper constant in register 2, because L0
            // subtracts 27876 from register 2 to form the global address. Any new jump to L0 has
            // to do the same.
            c.SetReg(2, 2147876864u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.GetRegu32(2)); }
L0:
            uint _address2 = c.GetRegu32(2) - 27876;
            c.SetReg(2, _mem.ReadU16(_address2));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, _address2, c.GetRegu32(2)); }
            // This is the second gate: while the global 16-bit value is nonzero, everything below
            // is skipped, including the L7 update, and the method returns through L8. The value is
            // read again here because func_80029720 and func_800193B8 have run since the first
            // read.
            if (c.GetRegu32(2) == 0) {
                c.SetReg(2, _mem.ReadU8((c.GetRegu32(16) + 9)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                uint _t0rf = c.GetRegu32(2);
                // Flag bit 1 chooses between a call to func_80028780 and adding 16384 to the word
                // at +100. On the clear side, register 4 is set to register 18 + 1 but is not used
                // before that addition.
                c.SetReg(2, (uint)((c.GetRegu32(2) & 2)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)2, c.GetRegu32(2), _t0rf); }
                if (c.GetRegu32(2) == 0) {
                    uint _t2uY = c.GetRegu32(18);
                    c.SetReg(4, (uint)((c.GetRegu32(18) + 1)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 18, (short)1, c.GetRegu32(4), _t2uY); }
                } else {
                    uint _t2u0 = c.GetRegu32(18);
                    c.SetReg(4, (uint)((c.GetRegu32(18) + 1)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 18, (short)1, c.GetRegu32(4), _t2u0); }
                    // The call gets register 4 = register 18 + 1 and register 5 = register 19 + 3.
                    // Only a result of exactly 1 is treated as a hit. Any other value falls
                    // through to the +100 addition.
                    uint _t3uC = c.GetRegu32(19);
                    c.SetReg(5, (uint)((c.GetRegu32(19) + 3)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 19, (short)3, c.GetRegu32(5), _t3uC); }
                    c.SetReg(31, 2148579076u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.GetRegu32(31)); }
                    CastlevaniaChronicles_main.func_80028780(c, m);
                    c.SetReg(4, c.GetRegu32(2));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.GetRegu32(4)); }
                    c.SetReg(2, 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                    if (c.GetRegu32(4) != c.GetRegu32(2)) {
                        uint _t3ub = c.GetRegu32(19);
                        // Register 19 shifted left by 11 is register 19 times 2048; for example, 3
                        // gives 6144. It is computed on both sides but stored to +92 only on a
                        // hit.
                        c.SetReg(2, (uint)(c.GetRegu32(19) << 11));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 19, 11, c.GetRegu32(2), _t3ub); }
                    } else {
                        uint _t3iO = c.GetRegu32(19);
                        c.SetReg(2, (uint)(c.GetRegu32(19) << 11));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 19, 11, c.GetRegu32(2), _t3iO); }
                        // On a hit, +92 is set from register 19 and +100 is cleared. The flag byte
                        // then keeps only its bit 0, so bit 1 is gone and the next pass takes the
                        // plain +100 addition.
                        _mem.WriteU32((c.GetRegu32(16) + 92), (uint)c.GetRegu32(2));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GetRegu32(16) + 92u, c.GetRegu32(2)); }
                        c.SetReg(2, _mem.ReadU8((c.GetRegu32(16) + 9)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                        c.SetReg(3, _mem.ReadU8((c.GetRegu32(16) + 10)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
                        _mem.WriteU32((c.GetRegu32(16) + 100), 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.GetRegu32(16) + 100u, 0u); }
                        uint _t2u4 = c.GetRegu32(2);
                        c.SetReg(2, (uint)((c.GetRegu32(2) & 1)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)1, c.GetRegu32(2), _t2u4); }
                        // Register 4 still holds the call's result, 1, so this tests whether
                        // counter +10 equals 1. If it does, the record enters state 1 with +86 =
                        // 96 and control continues at L1.
                        if (c.GetRegu32(3) != c.GetRegu32(4)) {
                            _mem.WriteU8((c.GetRegu32(16) + 9), (byte)c.GetRegu32(2));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 9u), c.GetRegu32(2)); }
                        } else {
                            _mem.WriteU8((c.GetRegu32(16) + 9), (byte)c.GetRegu32(2));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 9u), c.GetRegu32(2)); }
                            c.SetReg(2, 96);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                            _mem.WriteU16((c.GetRegu32(16) + 86), (ushort)c.GetRegu32(2));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.GetRegu32(16) + 86u, c.GetRegu32(2)); }
                            _mem.WriteU8((c.GetRegu32(16) + 5), (byte)c.GetRegu32(3));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 5u), c.GetRegu32(3)); }
                            goto L1;
                        }
                        uint _t2u9 = c.GetRegu32(2);
                        c.SetReg(2, (uint)((c.GetRegu32(2) & 255)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)255, c.GetRegu32(2), _t2u9); }
                        // Register 2 still holds the old flag bit 0 here. If it was set, nothing
                        // else changes and control goes to L1. If it was clear, +84 restarts at 5,
                        // counter +10 is set to 7, and the flag byte, now 0, becomes 1.
                        if (c.GetRegu32(2) != 0) {
                            c.SetReg(2, 5);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                            goto L1;
                        }
                        c.SetReg(2, 5);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                        _mem.WriteU16((c.GetRegu32(16) + 84), (ushort)c.GetRegu32(2));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.GetRegu32(16) + 84u, c.GetRegu32(2)); }
                        c.SetReg(2, _mem.ReadU8((c.GetRegu32(16) + 9)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                        c.SetReg(3, 7);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.GetRegu32(3)); }
                        _mem.WriteU8((c.GetRegu32(16) + 10), (byte)c.GetRegu32(3));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 10u), c.GetRegu32(3)); }
                        uint _t0rc = c.GetRegu32(2);
                        c.SetReg(2, (uint)((c.GetRegu32(2) | 1)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)1, c.GetRegu32(2), _t0rc); }
                        _mem.WriteU8((c.GetRegu32(16) + 9), (byte)c.GetRegu32(2));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 9u), c.GetRegu32(2)); }
                        goto L1;
                    }
                    // This is reached when flag bit 1 is clear or the call missed. +100 grows by
                    // 16384 each pass, so at L7 the amount added to +92 grows by 16384 / 256 = 64
                    // per pass, as long as +100 stays nonnegative and no hit clears it.
                    c.SetReg(2, _mem.ReadU32(c.GetRegu32(16) + 100));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GetRegu32(16) + 100u, c.GetRegu32(2)); }
                    uint _t0ri = c.GetRegu32(2);
                    c.SetReg(2, (uint)((c.GetRegu32(2) + 16384)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)16384, c.GetRegu32(2), _t0ri); }
                    _mem.WriteU32((c.GetRegu32(16) + 100), (uint)c.GetRegu32(2));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GetRegu32(16) + 100u, c.GetRegu32(2)); }
                }
L1:
                c.SetReg(3, _mem.ReadU8((c.GetRegu32(16) + 5)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
                c.SetReg(2, 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                if (c.GetRegu32(3) != c.GetRegu32(2)) {
                    c.SetReg(2, 2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                } else {
                    c.SetReg(2, 2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                    c.SetReg(2, _mem.ReadU8((c.GetRegu32(16) + 9)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                    uint _t0rk = c.GetRegu32(2);
                    c.SetReg(2, (uint)((c.GetRegu32(2) & 1)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)1, c.GetRegu32(2), _t0rk); }
                    // In state 1 with bit 0 set, nothing in this block runs. Register 3 is 1 and
                    // register 2 is 2, so the state-2 test fails and that path goes on to the
                    // later state checks.
                    if (c.GetRegu32(2) != 0) {
                        c.SetReg(2, 2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                    } else {
                        c.SetReg(2, 2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                        // Word +176 sets counter +10: a nonzero value stores register 3, which is
                        // 1 (the state), and a zero value stores 0. Byte +3 is cleared either way.
                        c.SetReg(2, _mem.ReadU32(c.GetRegu32(16) + 176));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GetRegu32(16) + 176u, c.GetRegu32(2)); }
                        if (c.GetRegu32(2) != 0) {
                            _mem.WriteU8((c.GetRegu32(16) + 3), (byte)0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 3u), 0); }
                        } else {
                            _mem.WriteU8((c.GetRegu32(16) + 3), (byte)0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 3u), 0); }
                            _mem.WriteU8((c.GetRegu32(16) + 10), (byte)0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 10u), 0); }
                            goto L2;
                        }
                        _mem.WriteU8((c.GetRegu32(16) + 10), (byte)c.GetRegu32(3));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 10u), c.GetRegu32(3)); }
L2:
                        c.SetReg(2, _mem.ReadU16((c.GetRegu32(16) + 86)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.GetRegu32(16) + 86u, c.GetRegu32(2)); }
                        uint _t2u3 = c.GetRegu32(2);
                        c.SetReg(2, (uint)((c.GetRegu32(2) < 97 ? 1 : 0)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, (ushort)97, c.GetRegu32(2), _t2u3); }
                        if (c.GetRegu32(2) != 0) {
                            _mem.WriteU32((c.GetRegu32(16) + 96), 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.GetRegu32(16) + 96u, 0u); }
                        } else {
                            _mem.WriteU32((c.GetRegu32(16) + 96), 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.GetRegu32(16) + 96u, 0u); }
                            c.SetReg(2, 96);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                            _mem.WriteU16((c.GetRegu32(16) + 86), (ushort)c.GetRegu32(2));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.GetRegu32(16) + 86u, c.GetRegu32(2)); }
                        }
                        // +86 is then decremented and masked to 16 bits. For example, 96 becomes
                        // 95, and a stored 0 wraps to 65535 and does not expire.
                        c.SetReg(2, _mem.ReadU16((c.GetRegu32(16) + 86)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.GetRegu32(16) + 86u, c.GetRegu32(2)); }
                        uint _t2ub = c.GetRegu32(2);
                        c.SetReg(2, (uint)((c.GetRegu32(2) - 1)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-1), c.GetRegu32(2), _t2ub); }
                        _mem.WriteU16((c.GetRegu32(16) + 86), (ushort)c.GetRegu32(2));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.GetRegu32(16) + 86u, c.GetRegu32(2)); }
                        uint _t2uj = c.GetRegu32(2);
                        c.SetReg(2, (uint)((c.GetRegu32(2) & 65535)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)65535, c.GetRegu32(2), _t2uj); }
                        // When +86 reaches 0, the record moves to state 2 with +84 = 6 and +176 =
                        // 1. Because +176 is nonzero after this, later state-1 passes set counter
                        // +10 to 1 rather than 0.
                        if (c.GetRegu32(2) != 0) {
                            c.SetReg(2, 6);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                        } else {
                            c.SetReg(2, 6);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                            _mem.WriteU16((c.GetRegu32(16) + 84), (ushort)c.GetRegu32(2));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.GetRegu32(16) + 84u, c.GetRegu32(2)); }
                            c.SetReg(2, 1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                            _mem.WriteU32((c.GetRegu32(16) + 176), (uint)c.GetRegu32(2));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GetRegu32(16) + 176u, c.GetRegu32(2)); }
                            c.SetReg(2, 2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                            _mem.WriteU8((c.GetRegu32(16) + 5), (byte)c.GetRegu32(2));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 5u), c.GetRegu32(2)); }
                        }
                        // The state is read again so that a switch to 2 just above is handled by
                        // the state-2 block in the same pass.
                        c.SetReg(3, _mem.ReadU8((c.GetRegu32(16) + 5)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
                        c.SetReg(2, 2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                    }
                }
                // State 2 runs only with flag bit 0 clear. It clears +3 and decrements +84. While
                // the new value is 1 to 7 the method exits at once. A larger value, including
                // 65535 from a wrapped 0, is cut to 7 before exiting, so the L7 update is skipped
                // on these passes.
                if (c.GetRegu32(3) == c.GetRegu32(2)) {
                    c.SetReg(2, _mem.ReadU8((c.GetRegu32(16) + 9)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                    uint _t0rb = c.GetRegu32(2);
                    c.SetReg(2, (uint)((c.GetRegu32(2) & 1)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)1, c.GetRegu32(2), _t0rb); }
                    if (c.GetRegu32(2) == 0) {
                        c.SetReg(2, _mem.ReadU16((c.GetRegu32(16) + 84)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.GetRegu32(16) + 84u, c.GetRegu32(2)); }
                        _mem.WriteU8((c.GetRegu32(16) + 3), (byte)0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 3u), 0); }
                        uint _t0r2 = c.GetRegu32(2);
                        c.SetReg(2, (uint)((c.GetRegu32(2) - 1)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-1), c.GetRegu32(2), _t0r2); }
                        _mem.WriteU16((c.GetRegu32(16) + 84), (ushort)c.GetRegu32(2));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.GetRegu32(16) + 84u, c.GetRegu32(2)); }
                        uint _t2uH = c.GetRegu32(2);
                        c.SetReg(2, (uint)((c.GetRegu32(2) & 65535)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)65535, c.GetRegu32(2), _t2uH); }
                        if (c.GetRegu32(2) == 0) {
                            uint _t2um = c.GetRegu32(2);
                            // The unsigned compare treats the masked 16-bit value as 0 to 65535.
                            // The value 0 can only reach this comparison on the side where +84 has
                            // just expired, and on that side the result is not used.
                            c.SetReg(2, (uint)((c.GetRegu32(2) < 8 ? 1 : 0)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, (ushort)8, c.GetRegu32(2), _t2um); }
                        } else {
                            uint _t2uR = c.GetRegu32(2);
                            c.SetReg(2, (uint)((c.GetRegu32(2) < 8 ? 1 : 0)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, (ushort)8, c.GetRegu32(2), _t2uR); }
                            if (c.GetRegu32(2) != 0) {
                                c.SetReg(2, 7);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                                goto L8;
                            }
                            c.SetReg(2, 7);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                            _mem.WriteU16((c.GetRegu32(16) + 84), (ushort)c.GetRegu32(2));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.GetRegu32(16) + 84u, c.GetRegu32(2)); }
                            goto L8;
                        }
                        // When +84 reaches 0, it restarts at 7 and counter +10 goes up by 1, with
                        // 255 wrapping to 0. Unless the new byte is 8, control falls through with
                        // the state still 2, fails the state-3 and state-5 tests, and reaches L7.
                        c.SetReg(2, _mem.ReadU8((c.GetRegu32(16) + 10)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                        c.SetReg(3, 7);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.GetRegu32(3)); }
                        _mem.WriteU16((c.GetRegu32(16) + 84), (ushort)c.GetRegu32(3));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.GetRegu32(16) + 84u, c.GetRegu32(3)); }
                        uint _t2uV = c.GetRegu32(2);
                        c.SetReg(2, (uint)((c.GetRegu32(2) + 1)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)1, c.GetRegu32(2), _t2uV); }
                        uint _t2uc = c.GetRegu32(2);
                        c.SetReg(17, (uint)((c.GetRegu32(2) & 255)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(17, 2, (ushort)255, c.GetRegu32(17), _t2uc); }
                        _mem.WriteU8((c.GetRegu32(16) + 10), (byte)c.GetRegu32(2));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 10u), c.GetRegu32(2)); }
                        c.SetReg(2, 8);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                        if (c.GetRegu32(17) != c.GetRegu32(2)) {
                            c.SetReg(2, 48);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                        } else {
                            c.SetReg(2, 48);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                            // Register 18 is overwritten with 3 here. This branch jumps to L7,
                            // which does not read register 18, and L8 restores it, so the
                            // func_80028780 calls in the state-3 block never see this value.
                            c.SetReg(18, 3);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.GetRegu32(18)); }
                            // On the way into state 3, +124 is copied from +128, +86 becomes 48
                            // and byte +3 becomes 3. +96 becomes 0xFFFF0000, which is -65536 as a
                            // signed word.
                            c.SetReg(3, _mem.ReadU32(c.GetRegu32(16) + 128));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.GetRegu32(16) + 128u, c.GetRegu32(3)); }
                            _mem.WriteU16((c.GetRegu32(16) + 86), (ushort)c.GetRegu32(2));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.GetRegu32(16) + 86u, c.GetRegu32(2)); }
                            c.SetReg(2, 4294901760u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.GetRegu32(2)); }
                            _mem.WriteU8((c.GetRegu32(16) + 3), (byte)c.GetRegu32(18));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 3u), c.GetRegu32(18)); }
                            _mem.WriteU32((c.GetRegu32(16) + 96), (uint)c.GetRegu32(2));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GetRegu32(16) + 96u, c.GetRegu32(2)); }
                            _mem.WriteU32((c.GetRegu32(16) + 124), (uint)c.GetRegu32(3));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.GetRegu32(16) + 124u, c.GetRegu32(3)); }
                            c.SetReg(31, 2148579480u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.GetRegu32(31)); }
                            // The register-2 result of func_80014754 is divided by 4, rounding
                            // toward zero: a negative value gets 3 added before the arithmetic
                            // shift. For example, -7 gives -4 >> 2 = -1, and 10 gives 2. The
                            // quotient is added to -65536 and stored in +96.
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            c.SetReg(3, c.GetRegu32(2));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(3,2, c.GetRegu32(3)); }
                            if ((int)c.GetRegu32(3) < 0) {
                                uint _t3uP = c.GetRegu32(3);
                                c.SetReg(3, (uint)((c.GetRegu32(3) + 3)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)3, c.GetRegu32(3), _t3uP); }
                            }
                            c.SetReg(2, _mem.ReadU32(c.GetRegu32(16) + 96));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GetRegu32(16) + 96u, c.GetRegu32(2)); }
                            uint _t3rH = c.GetRegu32(3);
                            c.SetReg(3, (uint)((int)c.GetRegu32(3) >> 2));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 2, c.GetRegu32(3), _t3rH); }
                            // Counter +10 is written as 8, the value it had just reached.
                            _mem.WriteU8((c.GetRegu32(16) + 10), (byte)c.GetRegu32(17));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 10u), c.GetRegu32(17)); }
                            uint _t2E = c.GetRegu32(2);
                            uint _t3H = c.GetRegu32(3);
                            c.SetReg(2, (uint)(_t2E + _t3H));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.GetRegu32(2), _t2E, _t3H); }
                            c.SetReg(3, 2147876864u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.GetRegu32(3)); }
                            _mem.WriteU32((c.GetRegu32(16) + 96), (uint)c.GetRegu32(2));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GetRegu32(16) + 96u, c.GetRegu32(2)); }
                            // +88 is compared, signed, with the global word at the upper constant
                            // minus 22520. If +88 is smaller, +6 becomes 1 and +96 is replaced by
                            // its absolute value. Otherwise +6 keeps its old value and +96 keeps
                            // the value just computed.
                            c.SetReg(2, _mem.ReadU32(c.GetRegu32(16) + 88));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GetRegu32(16) + 88u, c.GetRegu32(2)); }
                            uint _address3 = c.GetRegu32(3) - 22520;
                            c.SetReg(3, _mem.ReadU32(_address3));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, _address3, c.GetRegu32(3)); }
                            uint _t2jj = c.GetRegu32(2);
                            uint _t3jk = c.GetRegu32(3);
                            c.SetReg(2, (uint)((int)(_t2jj) < (int)(_t3jk) ? 1 : 0));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.GetRegu32(2), _t2jj, _t3jk); }
                            if (c.GetRegu32(2) == 0) {
                                c.SetReg(3, 1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.GetRegu32(3)); }
                            } else {
                                c.SetReg(3, 1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.GetRegu32(3)); }
                                c.SetReg(2, _mem.ReadU32(c.GetRegu32(16) + 96));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GetRegu32(16) + 96u, c.GetRegu32(2)); }
                                _mem.WriteU8((c.GetRegu32(16) + 6), (byte)c.GetRegu32(3));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 6u), c.GetRegu32(3)); }
                                if ((int)c.GetRegu32(2) < 0) {
                                    uint _t0jl = 0;
                                    uint _t2jm = c.GetRegu32(2);
                                    c.SetReg(2, (uint)(_t0jl - _t2jm));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.GetRegu32(2), _t0jl, _t2jm); }
                                }
                                _mem.WriteU32((c.GetRegu32(16) + 96), (uint)c.GetRegu32(2));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GetRegu32(16) + 96u, c.GetRegu32(2)); }
                            }
                            // The state byte is set to 3 from register 18's low byte, and the pass
                            // ends with the L7 update.
                            _mem.WriteU8((c.GetRegu32(16) + 5), (byte)c.GetRegu32(18));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 5u), c.GetRegu32(18)); }
                            goto L7;
                        }
                    }
                }
                c.SetReg(3, _mem.ReadU8((c.GetRegu32(16) + 5)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
                c.SetReg(2, 3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                // State 3 does its work only with flag bit 1 clear. In every other case, register
                // 2 holds 5 for the state-5 test, which state 3 fails, so control goes to L7.
                if (c.GetRegu32(3) != c.GetRegu32(2)) {
                    c.SetReg(2, 5);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                } else {
                    c.SetReg(2, 5);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                    c.SetReg(2, _mem.ReadU8((c.GetRegu32(16) + 9)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                    uint _t0rd = c.GetRegu32(2);
                    c.SetReg(2, (uint)((c.GetRegu32(2) & 2)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)2, c.GetRegu32(2), _t0rd); }
                    if (c.GetRegu32(2) != 0) {
                        c.SetReg(2, 5);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                    } else {
                        c.SetReg(2, 5);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                        // +6 picks the first offset: register 4 becomes register 18 + 1 when +6 is
                        // 0 and register 18 + 2 when it is nonzero. Registers 5 and 17 both get
                        // register 19 + 3, and register 17 keeps that value for the later calls in
                        // this block.
                        c.SetReg(2, _mem.ReadU8((c.GetRegu32(16) + 6)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                        if (c.GetRegu32(2) == 0) {
                            c.SetReg(4, 1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.GetRegu32(4)); }
                        } else {
                            c.SetReg(4, 1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.GetRegu32(4)); }
                            c.SetReg(4, 2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.GetRegu32(4)); }
                        }
                        uint _t4mu = c.GetRegu32(4);
                        uint _t2mv = c.GetRegu32(18);
                        c.SetReg(4, (uint)(_t4mu + _t2mv));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 18, c.GetRegu32(4), _t4mu, _t2mv); }
                        uint _t3mw = c.GetRegu32(19);
                        c.SetReg(17, (uint)((c.GetRegu32(19) + 3)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 19, (short)3, c.GetRegu32(17), _t3mw); }
                        c.SetReg(5, c.GetRegu32(17));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5,17, c.GetRegu32(5)); }
                        c.SetReg(31, 2148579648u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.GetRegu32(31)); }
                        // A result of 0 runs the +148 countdown and the further calls to
                        // func_80028780. Any nonzero result goes straight to L3.
                        CastlevaniaChronicles_main.func_80028780(c, m);
                        if (c.GetRegu32(2) == 0) {
                            // +148 is decremented and stored. While it stays nonnegative, +96 is
                            // negated and control jumps to L3. Only when it drops below 0 do the
                            // further calls run. For example, +148 = 2 becomes 1 and +96 just
                            // flips sign, while +148 = 0 becomes -1 and the calls run.
                            c.SetReg(2, _mem.ReadU32(c.GetRegu32(16) + 148));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GetRegu32(16) + 148u, c.GetRegu32(2)); }
                            uint _t0rj = c.GetRegu32(2);
                            c.SetReg(2, (uint)((c.GetRegu32(2) - 1)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-1), c.GetRegu32(2), _t0rj); }
                            if ((int)c.GetRegu32(2) < 0) {
                                _mem.WriteU32((c.GetRegu32(16) + 148), (uint)c.GetRegu32(2));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GetRegu32(16) + 148u, c.GetRegu32(2)); }
                            } else {
                                _mem.WriteU32((c.GetRegu32(16) + 148), (uint)c.GetRegu32(2));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GetRegu32(16) + 148u, c.GetRegu32(2)); }
                                c.SetReg(2, _mem.ReadU32(c.GetRegu32(16) + 96));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GetRegu32(16) + 96u, c.GetRegu32(2)); }
                                uint _t0mx = 0;
                                uint _t2my = c.GetRegu32(2);
                                c.SetReg(2, (uint)(_t0mx - _t2my));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.GetRegu32(2), _t0mx, _t2my); }
                                _mem.WriteU32((c.GetRegu32(16) + 96), (uint)c.GetRegu32(2));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GetRegu32(16) + 96u, c.GetRegu32(2)); }
                                goto L3;
                            }
                            // With +6 nonzero, a call with register 4 = register 18 and register 5
                            // = register 19 + 3 that returns nonzero ends this part at L3. With +6
                            // zero, that call is skipped.
                            c.SetReg(2, _mem.ReadU8((c.GetRegu32(16) + 6)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                            if (c.GetRegu32(2) == 0) {
                                c.SetReg(4, c.GetRegu32(18));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4,18, c.GetRegu32(4)); }
                            } else {
                                c.SetReg(4, c.GetRegu32(18));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4,18, c.GetRegu32(4)); }
                                c.SetReg(5, c.GetRegu32(17));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5,17, c.GetRegu32(5)); }
                                c.SetReg(31, 2148579720u);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.GetRegu32(31)); }
                                CastlevaniaChronicles_main.func_80028780(c, m);
                                if (c.GetRegu32(2) != 0) {
                                    goto L3;
                                }
                            }
                            // The last call uses register 4 = register 18 + 2 and register 5 =
                            // register 19 + 3. A result of 0 sets +148 = 4, +96 = 0 and +84 = 7,
                            // and sets flag bit 1, which keeps the L5 update of +6 and the +86
                            // countdown from running later in this pass.
                            uint _t0rs = c.GetRegu32(18);
                            c.SetReg(4, (uint)((c.GetRegu32(18) + 2)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 18, (short)2, c.GetRegu32(4), _t0rs); }
                            c.SetReg(5, c.GetRegu32(17));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5,17, c.GetRegu32(5)); }
                            c.SetReg(31, 2148579740u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.GetRegu32(31)); }
                            CastlevaniaChronicles_main.func_80028780(c, m);
                            if (c.GetRegu32(2) != 0) {
                                c.SetReg(2, 4);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                            } else {
                                c.SetReg(2, 4);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                                _mem.WriteU32((c.GetRegu32(16) + 148), (uint)c.GetRegu32(2));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GetRegu32(16) + 148u, c.GetRegu32(2)); }
                                c.SetReg(2, _mem.ReadU8((c.GetRegu32(16) + 9)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                                c.SetReg(3, 7);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.GetRegu32(3)); }
                                _mem.WriteU32((c.GetRegu32(16) + 96), 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.GetRegu32(16) + 96u, 0u); }
                                _mem.WriteU16((c.GetRegu32(16) + 84), (ushort)c.GetRegu32(3));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.GetRegu32(16) + 84u, c.GetRegu32(3)); }
                                uint _t0sg = c.GetRegu32(2);
                                c.SetReg(2, (uint)((c.GetRegu32(2) | 2)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)2, c.GetRegu32(2), _t0sg); }
                                _mem.WriteU8((c.GetRegu32(16) + 9), (byte)c.GetRegu32(2));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 9u), c.GetRegu32(2)); }
                            }
                        }
L3:
                        c.SetReg(2, _mem.ReadU8((c.GetRegu32(16) + 6)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                        if (c.GetRegu32(2) != 0) {
                            uint _t0sA = c.GetRegu32(18);
                            c.SetReg(4, (uint)((c.GetRegu32(18) - 1)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 18, (short)(-1), c.GetRegu32(4), _t0sA); }
                        } else {
                            uint _t0sy = c.GetRegu32(18);
                            c.SetReg(4, (uint)((c.GetRegu32(18) - 1)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 18, (short)(-1), c.GetRegu32(4), _t0sy); }
                            uint _t5mz = c.GetRegu32(19);
                            c.SetReg(5, (uint)((c.GetRegu32(19) + 2)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 19, (short)2, c.GetRegu32(5), _t5mz); }
                            c.SetReg(31, 2148579800u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.GetRegu32(31)); }
                            CastlevaniaChronicles_main.func_80028780(c, m);
                            c.SetReg(3, 1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.GetRegu32(3)); }
                            if (c.GetRegu32(2) == c.GetRegu32(3)) {
                                goto L4;
                            }
                        }
                        // When +6 is exactly 1, the call is made with register 4 = register 18 + 3
                        // instead, and a result equal to register 17 (1) also reaches L4. With +6
                        // at 0 after a miss above, or at any value other than 0 or 1, control goes
                        // to L5 without a call.
                        c.SetReg(17, _mem.ReadU8((c.GetRegu32(16) + 6)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17); }
                        c.SetReg(2, 1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                        if (c.GetRegu32(17) != c.GetRegu32(2)) {
                            uint _t0s0 = c.GetRegu32(18);
                            c.SetReg(4, (uint)((c.GetRegu32(18) + 3)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 18, (short)3, c.GetRegu32(4), _t0s0); }
                            goto L5;
                        }
                        uint _t0sa = c.GetRegu32(18);
                        c.SetReg(4, (uint)((c.GetRegu32(18) + 3)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 18, (short)3, c.GetRegu32(4), _t0sa); }
                        uint _t5mF = c.GetRegu32(19);
                        c.SetReg(5, (uint)((c.GetRegu32(19) + 2)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 19, (short)2, c.GetRegu32(5), _t5mF); }
                        c.SetReg(31, 2148579836u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.GetRegu32(31)); }
                        CastlevaniaChronicles_main.func_80028780(c, m);
                        if (c.GetRegu32(2) != c.GetRegu32(17)) {
                            goto L5;
                        }
L4:
                        c.SetReg(2, _mem.ReadU32(c.GetRegu32(16) + 96));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GetRegu32(16) + 96u, c.GetRegu32(2)); }
                        uint _t0uf = 0;
                        uint _t2ug = c.GetRegu32(2);
                        c.SetReg(2, (uint)(_t0uf - _t2ug));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.GetRegu32(2), _t0uf, _t2ug); }
                        _mem.WriteU32((c.GetRegu32(16) + 96), (uint)c.GetRegu32(2));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GetRegu32(16) + 96u, c.GetRegu32(2)); }
L5:
                        c.SetReg(2, _mem.ReadU8((c.GetRegu32(16) + 9)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                        uint _t0uh = c.GetRegu32(2);
                        c.SetReg(2, (uint)((c.GetRegu32(2) & 2)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)2, c.GetRegu32(2), _t0uh); }
                        if (c.GetRegu32(2) == 0) {
                            c.SetReg(2, _mem.ReadU32(c.GetRegu32(16) + 96));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GetRegu32(16) + 96u, c.GetRegu32(2)); }
                            if ((int)c.GetRegu32(2) >= 0) {
                                c.SetReg(2, 1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                            } else {
                                c.SetReg(2, 1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                                _mem.WriteU8((c.GetRegu32(16) + 6), (byte)0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 6u), 0); }
                                goto L6;
                            }
                            _mem.WriteU8((c.GetRegu32(16) + 6), (byte)c.GetRegu32(2));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 6u), c.GetRegu32(2)); }
L6:
                            c.SetReg(2, _mem.ReadU8((c.GetRegu32(16) + 9)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                            uint _t0uV = c.GetRegu32(2);
                            c.SetReg(2, (uint)((c.GetRegu32(2) & 2)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)2, c.GetRegu32(2), _t0uV); }
                            if (c.GetRegu32(2) == 0) {
                                c.SetReg(2, _mem.ReadU16((c.GetRegu32(16) + 86)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.GetRegu32(16) + 86u, c.GetRegu32(2)); }
                                uint _t0uw = c.GetRegu32(2);
                                c.SetReg(2, (uint)((c.GetRegu32(2) - 1)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-1), c.GetRegu32(2), _t0uw); }
                                _mem.WriteU16((c.GetRegu32(16) + 86), (ushort)c.GetRegu32(2));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.GetRegu32(16) + 86u, c.GetRegu32(2)); }
                                uint _t0ux = c.GetRegu32(2);
                                c.SetReg(2, (uint)((c.GetRegu32(2) & 7)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)7, c.GetRegu32(2), _t0ux); }
                                if (c.GetRegu32(2) == 0) {
                                    c.SetReg(2, _mem.ReadU8((c.GetRegu32(16) + 10)));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                                    uint _t0uy = c.GetRegu32(2);
                                    c.SetReg(2, (uint)((c.GetRegu32(2) + 1)));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)1, c.GetRegu32(2), _t0uy); }
                                    _mem.WriteU8((c.GetRegu32(16) + 10), (byte)c.GetRegu32(2));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 10u), c.GetRegu32(2)); }
                                }
                                c.SetReg(2, _mem.ReadU8((c.GetRegu32(16) + 10)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                                uint _t0uz = c.GetRegu32(2);
                                c.SetReg(2, (uint)((c.GetRegu32(2) < 12 ? 1 : 0)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, (ushort)12, c.GetRegu32(2), _t0uz); }
                                // When counter +10 is 12 or more (an unsigned byte compare), the
                                // record moves to state 5. +10 becomes 8, +86 becomes 16, +96 is
                                // saved in +132 and then cleared, and the pass ends at L7, adding
                                // nothing to +88.
                                if (c.GetRegu32(2) != 0) {
                                    c.SetReg(2, 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                                } else {
                                    c.SetReg(2, 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                                    c.SetReg(3, _mem.ReadU32(c.GetRegu32(16) + 96));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.GetRegu32(16) + 96u, c.GetRegu32(3)); }
                                    _mem.WriteU8((c.GetRegu32(16) + 10), (byte)c.GetRegu32(2));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 10u), c.GetRegu32(2)); }
                                    c.SetReg(2, 16);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                                    _mem.WriteU16((c.GetRegu32(16) + 86), (ushort)c.GetRegu32(2));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.GetRegu32(16) + 86u, c.GetRegu32(2)); }
                                    c.SetReg(2, 5);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                                    _mem.WriteU32((c.GetRegu32(16) + 96), 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.GetRegu32(16) + 96u, 0u); }
                                    _mem.WriteU8((c.GetRegu32(16) + 5), (byte)c.GetRegu32(2));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 5u), c.GetRegu32(2)); }
                                    _mem.WriteU32((c.GetRegu32(16) + 132), (uint)c.GetRegu32(3));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.GetRegu32(16) + 132u, c.GetRegu32(3)); }
                                    goto L7;
                                }
                            }
                        }
                        // Register 3 gets the state and register 2 gets 5 for the state-5 test.
                        // The state-3 block sets state 5 only in the branch that jumps to L7, so
                        // this path fails the test and reaches L7.
                        c.SetReg(3, _mem.ReadU8((c.GetRegu32(16) + 5)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
                        c.SetReg(2, 5);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                    }
                }
                // State 5 with flag bit 1 clear counts +86 down. While it is nonzero nothing else
                // changes. When it reaches 0, the record returns to state 3 with +86 = 48 and +96
                // restored from +132, and +124 is decremented.
                if (c.GetRegu32(3) == c.GetRegu32(2)) {
                    c.SetReg(2, _mem.ReadU8((c.GetRegu32(16) + 9)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                    uint _t0uA = c.GetRegu32(2);
                    c.SetReg(2, (uint)((c.GetRegu32(2) & 2)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)2, c.GetRegu32(2), _t0uA); }
                    if (c.GetRegu32(2) == 0) {
                        c.SetReg(2, _mem.ReadU16((c.GetRegu32(16) + 86)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.GetRegu32(16) + 86u, c.GetRegu32(2)); }
                        uint _t0uB = c.GetRegu32(2);
                        c.SetReg(2, (uint)((c.GetRegu32(2) - 1)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-1), c.GetRegu32(2), _t0uB); }
                        _mem.WriteU16((c.GetRegu32(16) + 86), (ushort)c.GetRegu32(2));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.GetRegu32(16) + 86u, c.GetRegu32(2)); }
                        uint _t0uC = c.GetRegu32(2);
                        c.SetReg(2, (uint)((c.GetRegu32(2) & 65535)));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)65535, c.GetRegu32(2), _t0uC); }
                        if (c.GetRegu32(2) != 0) {
                            c.SetReg(2, 48);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                        } else {
                            c.SetReg(2, 48);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                            c.SetReg(4, _mem.ReadU32(c.GetRegu32(16) + 132));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.GetRegu32(16) + 132u, c.GetRegu32(4)); }
                            c.SetReg(3, _mem.ReadU32(c.GetRegu32(16) + 124));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.GetRegu32(16) + 124u, c.GetRegu32(3)); }
                            _mem.WriteU16((c.GetRegu32(16) + 86), (ushort)c.GetRegu32(2));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.GetRegu32(16) + 86u, c.GetRegu32(2)); }
                            c.SetReg(2, 3);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                            _mem.WriteU8((c.GetRegu32(16) + 5), (byte)c.GetRegu32(2));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 5u), c.GetRegu32(2)); }
                            uint _t3uD = c.GetRegu32(3);
                            c.SetReg(3, (uint)((c.GetRegu32(3) - 1)));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)(-1), c.GetRegu32(3), _t3uD); }
                            _mem.WriteU32((c.GetRegu32(16) + 96), c.GetRegu32(4));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.GetRegu32(16) + 96u, c.GetRegu32(4)); }
                            // While +124 stays nonzero, it is just stored. When it reaches 0, it
                            // is refilled from +128, and +6 is computed again: 0 when the global
                            // word at the upper constant minus 22520 is less than +88 (signed),
                            // and 1 otherwise.
                            if (c.GetRegu32(3) != 0) {
                                _mem.WriteU32((c.GetRegu32(16) + 124), (uint)c.GetRegu32(3));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.GetRegu32(16) + 124u, c.GetRegu32(3)); }
                            } else {
                                _mem.WriteU32((c.GetRegu32(16) + 124), (uint)c.GetRegu32(3));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.GetRegu32(16) + 124u, c.GetRegu32(3)); }
                                c.SetReg(2, _mem.ReadU32(c.GetRegu32(16) + 128));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GetRegu32(16) + 128u, c.GetRegu32(2)); }
                                c.SetReg(3, _mem.ReadU32(c.GetRegu32(16) + 88));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.GetRegu32(16) + 88u, c.GetRegu32(3)); }
                                _mem.WriteU8((c.GetRegu32(16) + 6), (byte)0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 6u), 0); }
                                _mem.WriteU32((c.GetRegu32(16) + 124), (uint)c.GetRegu32(2));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GetRegu32(16) + 124u, c.GetRegu32(2)); }
                                c.SetReg(2, 2147876864u);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.GetRegu32(2)); }
                                uint _address4 = c.GetRegu32(2) - 22520;
                                c.SetReg(2, _mem.ReadU32(_address4));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, _address4, c.GetRegu32(2)); }
                                uint _t2vl = c.GetRegu32(2);
                                uint _t3vm = c.GetRegu32(3);
                                c.SetReg(2, (uint)((int)(_t2vl) < (int)(_t3vm) ? 1 : 0));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.GetRegu32(2), _t2vl, _t3vm); }
                                if (c.GetRegu32(2) != 0) {
                                    c.SetReg(2, 1);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                                } else {
                                    c.SetReg(2, 1);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.GetRegu32(2)); }
                                    _mem.WriteU8((c.GetRegu32(16) + 6), (byte)c.GetRegu32(2));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.GetRegu32(16) + 6u), c.GetRegu32(2)); }
                                }
                                c.SetReg(2, _mem.ReadU8((c.GetRegu32(16) + 6)));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                                c.SetReg(3, _mem.ReadU32(c.GetRegu32(16) + 132));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.GetRegu32(16) + 132u, c.GetRegu32(3)); }
                                uint _t2vo = c.GetRegu32(2);
                                // +6 shifted into bit 31 is stored in +172. XOR with +132 leaves
                                // the sign bit clear exactly when +6 is 1 and +132 is negative, or
                                // +6 is 0 and +132 is nonnegative, and in those cases +96 is
                                // negated. For example, +6 = 0 and +132 = 500 give 500, which is
                                // nonnegative, so +96 flips.
                                c.SetReg(2, (uint)(c.GetRegu32(2) << 31));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 31, c.GetRegu32(2), _t2vo); }
                                _mem.WriteU32((c.GetRegu32(16) + 172), (uint)c.GetRegu32(2));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GetRegu32(16) + 172u, c.GetRegu32(2)); }
                                uint _t2E = c.GetRegu32(2);
                                uint _t3E = c.GetRegu32(3);
                                c.SetReg(2, (uint)(_t2E ^ _t3E));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.GetRegu32(2), _t2E, _t3E); }
                                if ((int)c.GetRegu32(2) >= 0) {
                                    c.SetReg(2, _mem.ReadU32(c.GetRegu32(16) + 96));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GetRegu32(16) + 96u, c.GetRegu32(2)); }
                                    uint _t0vq = 0;
                                    uint _t2vr = c.GetRegu32(2);
                                    c.SetReg(2, (uint)(_t0vq - _t2vr));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.GetRegu32(2), _t0vq, _t2vr); }
                                    _mem.WriteU32((c.GetRegu32(16) + 96), (uint)c.GetRegu32(2));
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GetRegu32(16) + 96u, c.GetRegu32(2)); }
                                }
                            }
                        }
                    }
                }
L7:
                c.SetReg(3, _mem.ReadU32(c.GetRegu32(16) + 96));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.GetRegu32(16) + 96u, c.GetRegu32(3)); }
                if ((int)c.GetRegu32(3) < 0) {
                    uint _t3uY = c.GetRegu32(3);
                    c.SetReg(3, (uint)((c.GetRegu32(3) + 255)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)255, c.GetRegu32(3), _t3uY); }
                }
                uint _t3uU = c.GetRegu32(3);
                c.SetReg(3, (uint)((int)c.GetRegu32(3) >> 8));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.GetRegu32(3), _t3uU); }
                c.SetReg(2, _mem.ReadU32(c.GetRegu32(16) + 88));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GetRegu32(16) + 88u, c.GetRegu32(2)); }
                c.SetReg(4, _mem.ReadU32(c.GetRegu32(16) + 100));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.GetRegu32(16) + 100u, c.GetRegu32(4)); }
                uint _t2vs = c.GetRegu32(2);
                uint _t3vt = c.GetRegu32(3);
                c.SetReg(2, (uint)(_t2vs + _t3vt));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.GetRegu32(2), _t2vs, _t3vt); }
                // +88 gets the same value on both sides. Only the rounding adjustment of register
                // 4 (the copy of +100) depends on its sign.
                if ((int)c.GetRegu32(4) >= 0) {
                    _mem.WriteU32((c.GetRegu32(16) + 88), (uint)c.GetRegu32(2));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GetRegu32(16) + 88u, c.GetRegu32(2)); }
                } else {
                    _mem.WriteU32((c.GetRegu32(16) + 88), (uint)c.GetRegu32(2));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GetRegu32(16) + 88u, c.GetRegu32(2)); }
                    uint _t4vv = c.GetRegu32(4);
                    c.SetReg(4, (uint)((c.GetRegu32(4) + 255)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)255, c.GetRegu32(4), _t4vv); }
                }
                // +92 is increased by the rounded +100 / 256. +100 itself is left as it is, so it
                // keeps building up across passes until a hit in the flag-bit-1 branch clears it.
                c.SetReg(2, _mem.ReadU32(c.GetRegu32(16) + 92));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GetRegu32(16) + 92u, c.GetRegu32(2)); }
                uint _t4vz = c.GetRegu32(4);
                c.SetReg(3, (uint)((int)c.GetRegu32(4) >> 8));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 4, 8, c.GetRegu32(3), _t4vz); }
                uint _t2vR = c.GetRegu32(2);
                uint _t3vW = c.GetRegu32(3);
                c.SetReg(2, (uint)(_t2vR + _t3vW));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.GetRegu32(2), _t2vR, _t3vW); }
                _mem.WriteU32((c.GetRegu32(16) + 92), (uint)c.GetRegu32(2));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GetRegu32(16) + 92u, c.GetRegu32(2)); }
            }
L8:
            c.SetReg(31, _mem.ReadU32(c.GetRegu32(29) + 32));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.GetRegu32(29) + 32u, c.GetRegu32(31)); }
            c.SetReg(19, _mem.ReadU32(c.GetRegu32(29) + 28));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.GetRegu32(29) + 28u, c.GetRegu32(19)); }
            c.SetReg(18, _mem.ReadU32(c.GetRegu32(29) + 24));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.GetRegu32(29) + 24u, c.GetRegu32(18)); }
            c.SetReg(17, _mem.ReadU32(c.GetRegu32(29) + 20));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.GetRegu32(29) + 20u, c.GetRegu32(17)); }
            c.SetReg(16, _mem.ReadU32(c.GetRegu32(29) + 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.GetRegu32(29) + 16u, c.GetRegu32(16)); }
            uint _t0E0 = c.GetRegu32(29);
            // The stack pointer goes up only after all five reloads, since they address their
            // slots relative to the old value of register 29.
            c.SetReg(29, (uint)((c.GetRegu32(29) + 40)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)40, c.GetRegu32(29), _t0E0); }
        }
    }
}
