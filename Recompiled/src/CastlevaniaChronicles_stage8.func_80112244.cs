/*
 * Advances one object record per call: it adds the words at offsets 96 and 100 into the words at
 * 88 and 92, then passes the record to CastlevaniaChronicles_main.func_80027134. A result of
 * 0xFFFFFFFF clears three flag bytes and ends the update. Otherwise a countdown at offset 120
 * chooses one of three paths: a clamp-and-bounce step, a plain step that adds 32 to the word at
 * 100, or clearing the record when the countdown runs out. After a step, a divider at offset 86
 * advances a 0 to 3 cycle at offset 116 every third step, and a halfword at 84 counts up.
 * Registers live in the shared CpuContext and the record in PSMemory, and register and memory
 * operations are reported to PgxpCpu while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80112244(CpuContext c, IMemory m) {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory makes it
        // throw InvalidCastException.
        PSMemory e = (PSMemory)m;
        // oldSp is kept only so the tracking call can see the stack pointer from before the frame
        // is reserved.
        var oldSp = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)-24, c.SP, oldSp);
        }
        // S0 is saved before it is overwritten because every later record access, including those
        // after the nested call, is addressed through S0.
        e.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 4, c.S0);
        }
        // RA has to be saved here because it is overwritten for the nested call; it is reloaded
        // from SP+20 before returning.
        e.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        }
        // All four words are loaded before either sum is stored, so both additions use the values
        // from before this call. For example, 1000 at offset 88 and -16 at offset 96 leave 984 at
        // offset 88.
        c.V0 = e.ReadU32(c.S0 + 88u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
        }
        c.A0 = e.ReadU32(c.S0 + 96u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S0 + 96u, c.A0);
        }
        c.V1 = e.ReadU32(c.S0 + 92u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0 + 92u, c.V1);
        }
        c.A1 = e.ReadU32(c.S0 + 100u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.S0 + 100u, c.A1);
        }
        {
            var lhs = c.V0;
            var rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            }
            var lhs2 = c.V1;
            var rhs2 = c.A1;
            c.V1 = lhs2 + rhs2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 5, c.V1, lhs2, rhs2);
            }
        }
        // The nested call receives the record address in A0, which the loads above had reused for
        // the word at offset 96.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
        }
        e.WriteU32(c.S0 + 88u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 88u, c.V0);
        }
        e.WriteU32(c.S0 + 92u, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S0 + 92u, c.V1);
        }
        // Loads the constant return address for the nested call and reports it as a constant, so
        // the tracking state for register 31 matches.
        c.RA = 0x8011227Cu;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // Only the result in V0 is examined afterwards, and the code relies on S0 still holding
        // the record address when this returns.
        CastlevaniaChronicles_main.func_80027134(c, m);
        c.V1 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(3, c.V1);
        }
        // A result of 0xFFFFFFFF clears bytes 1, 4 and 3 and skips every countdown, step and
        // counter update. Byte stores only invalidate tracking for those addresses; they do not
        // record a value.
        if (c.V0 == c.V1) {
            e.WriteU8(c.S0 + 1u, (byte)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 1u, 0u);
            }
            e.WriteU8(c.S0 + 4u, (byte)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 4u, 0u);
            }
            e.WriteU8(c.S0 + 3u, (byte)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 3u, 0u);
            }
        } else {
            // A zero at offset 120 means no countdown is running. On that path the word stays zero
            // unless the clamp below sets it again.
            c.V0 = e.ReadU32(c.S0 + 120u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 120u, c.V0);
            }
            // stepped stays true on every path that leaves a new value for offset 100 in V0. It is
            // cleared only when the countdown expires.
            var stepped = true;
            if (c.V0 == 0u) {
                {
                    var prevTimer = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)-1, c.V0, prevTimer);
                    }
                }
                // Divides by 256, rounding toward zero. Adding 255 to negative values before the
                // arithmetic shift turns -1 into 0 rather than -1, while 54528 becomes 213.
                c.V0 = e.ReadU32(c.S0 + 92u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
                }
                if ((int)c.V0 < 0) {
                    var prevY = c.V0;
                    c.V0 = c.V0 + 255u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)255, c.V0, prevY);
                    }
                }
                {
                    var prevShift = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 8, c.V0, prevShift);
                    }
                }
                {
                    var prevCompare = c.V0;
                    c.V0 = (uint)((int)c.V0 < 212 ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 2, (short)212, c.V0, prevCompare);
                    }
                }
                // A quotient of 212 or more clamps the word at 92 to 54272 (212 shifted left by
                // 8), sets the countdown to 32 and writes 1 at offset 128.
                if (c.V0 == 0u) {
                    c.V1 = 0x00000001u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, c.V1);
                    }
                    {
                        var zero = 0u;
                        c.V0 = (0u | 54272u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Ori(2, 0, (ushort)54272, c.V0, zero);
                        }
                    }
                    e.WriteU32(c.S0 + 92u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S0 + 92u, c.V0);
                    }
                    c.V0 = 0x00000020u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    e.WriteU32(c.S0 + 120u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S0 + 120u, c.V0);
                    }
                    c.V0 = e.ReadU32(c.S0 + 100u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S0 + 100u, c.V0);
                    }
                    e.WriteU32(c.S0 + 128u, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.S0 + 128u, c.V1);
                    }
                    {
                        var value = c.V0;
                        // Halves the word at 100 toward zero and negates it. Adding the sign bit
                        // before the shift turns -7 into -6, then -3, giving 3; 5 gives 2 and then
                        // -2.
                        c.V1 = c.V0 >> 31;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Srl(3, 2, 31, c.V1, value);
                        }
                        var lhs = c.V0;
                        var rhs = c.V1;
                        c.V0 = lhs + rhs;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                        }
                        var sum = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sra(2, 2, 1, c.V0, sum);
                        }
                        var zero = 0u;
                        var half = c.V0;
                        c.V0 = zero - half;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(2, 0, 2, c.V0, zero, half);
                        }
                    }
                } else {
                    c.V1 = 0x00000001u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, c.V1);
                    }
                    // Below the limit, the word at 100 grows by 32 per call, so -64 becomes -32,
                    // and the countdown is left alone.
                    c.V0 = e.ReadU32(c.S0 + 100u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S0 + 100u, c.V0);
                    }
                    {
                        var prevSpeed = c.V0;
                        c.V0 = c.V0 + 32u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, (short)32, c.V0, prevSpeed);
                        }
                    }
                }
            } else {
                {
                    // A running countdown drops by one per call. If it reaches zero, offset 120 is
                    // stored as zero and bytes 1 and 4 are cleared; byte 3 is kept, unlike on the
                    // 0xFFFFFFFF result.
                    var prevTimer = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)-1, c.V0, prevTimer);
                    }
                }
                if (c.V0 == 0u) {
                    e.WriteU32(c.S0 + 120u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S0 + 120u, c.V0);
                    }
                    e.WriteU8(c.S0 + 1u, (byte)0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 1u, 0u);
                    }
                    e.WriteU8(c.S0 + 4u, (byte)0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 4u, 0u);
                    }
                    // Skipping the step means the word at 100 and both halfword counters keep
                    // their values on the call where the countdown expires.
                    stepped = false;
                } else {
                    // While the countdown is still above zero, its new value is stored and the
                    // word at 100 gains 32, as on the unclamped path.
                    e.WriteU32(c.S0 + 120u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S0 + 120u, c.V0);
                    }
                    c.V0 = e.ReadU32(c.S0 + 100u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S0 + 100u, c.V0);
                    }
                    {
                        var prevSpeed = c.V0;
                        c.V0 = c.V0 + 32u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, (short)32, c.V0, prevSpeed);
                        }
                    }
                }
            }
            // Stores the value chosen above: the negated half after a clamp, otherwise the
            // previous value plus 32.
            if (stepped) {
                e.WriteU32(c.S0 + 100u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
                }
                // The halfword at 86 is decremented on every step. When it reaches zero it is
                // reset to 3, so starting from 3 the cycle at 116 moves on every third step. A
                // stored 0 wraps to 0xFFFF after the mask and does not trigger a reset.
                c.V0 = e.ReadU16(c.S0 + 86u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
                }
                {
                    var prevCount = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)-1, c.V0, prevCount);
                    }
                }
                e.WriteU16(c.S0 + 86u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                }
                {
                    var prevMask = c.V0;
                    // Masking to 16 bits makes the zero test match the halfword just stored, not
                    // the 32-bit result of the subtraction.
                    c.V0 = c.V0 & 0x0000FFFFu;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, prevMask);
                    }
                }
                if (c.V0 != 0u) {
                    c.V1 = 0x00000003u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, c.V1);
                    }
                } else {
                    c.V1 = 0x00000003u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, c.V1);
                    }
                    // For example, 1 at offset 86 and 3 at offset 116 become 3 at offset 86 and
                    // (3+1)&3 = 0 at offset 116. The mask keeps the cycle within 0 to 3.
                    c.V0 = e.ReadU32(c.S0 + 116u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S0 + 116u, c.V0);
                    }
                    e.WriteU16(c.S0 + 86u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.S0 + 86u, c.V1);
                    }
                    {
                        var prevFrame = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, (short)1, c.V0, prevFrame);
                        }
                    }
                    {
                        var nextFrame = c.V0;
                        c.V0 = c.V0 & 3u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(2, 2, (ushort)3, c.V0, nextFrame);
                        }
                    }
                    e.WriteU32(c.S0 + 116u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
                    }
                }
                // The halfword at 84 counts up by one per step and wraps from 0xFFFF to 0 when
                // stored as 16 bits.
                c.V0 = e.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                }
                {
                    var prevTick = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)1, c.V0, prevTick);
                    }
                }
                e.WriteU16(c.S0 + 84u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.S0 + 84u, c.V0);
                }
            }
        }
        // Every exit path arrives here, where RA and S0 are reloaded from the frame built at entry
        // before the stack pointer is released.
        c.RA = e.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        }
        c.S0 = e.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        var prevSp = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)24, c.SP, prevSp);
        }
    }
}
