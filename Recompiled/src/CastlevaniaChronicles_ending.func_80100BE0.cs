/*
 * Runs one step of a per-object sequence, chosen by a global word read once at entry. Below 624 it
 * does nothing; at exactly 624 it initializes fields of the object whose address arrives in A0;
 * above 624 the byte at object+5 picks one of two phases. In the countdown phase the halfword at
 * +86 ticks down, and every 16 ticks it jitters two positions and claims one slot from an 80-entry
 * pool of 48-byte records before dispatching to 0x80100B48; at zero it flips the phase byte. In
 * the second phase the method either hands off to func_80029720 when +92 passes 0x11000, or runs a
 * single burst that fills up to eight free slots. A slot counts as free when its first byte is
 * 255, and S0–S4 and RA are kept in a 40-byte stack frame for the whole run.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
    /// <summary>
    /// Takes the object address in A0 and returns nothing in V0. Every path ends in the shared
    /// epilogue, which restores S0–S4, RA and SP to their entry values, so callers can rely on
    /// those registers surviving the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80100BE0(CpuContext c, IMemory m)
{
    // The memory interface must really be a PSMemory, or this cast throws before any register is
    // touched.
    PSMemory e = (PSMemory)m;
    // Holds only the upper half of an address; the load below adds a negative offset to it to
    // reach the global word that selects the branch.
    c.V0 = 2147876864;
    // Each register or memory change in this method is followed by the matching PgxpCpu call when
    // tracking is on. The first argument is the MIPS register number (2 is V0, 3 is V1, 29 is SP,
    // 31 is RA), and the call records the value just computed so the shadow state stays in step
    // with the real registers.
    if(Pgxp.CpuTracking) {
        PgxpCpu.Lui(2, c.V0);
    }
    // V1 keeps this global value until the 624 comparisons below; nothing else reads it.
    c.V1 = e.ReadU32((uint)(c.V0 - 27912));
    if(Pgxp.CpuTracking) {
        PgxpCpu.Lw(3, c.V0 - 27912, c.V1);
    }
    uint oldSp = c.SP;
    // Reserves a 40-byte frame. Offsets 16 to 32 hold S0–S4 and offset 36 holds RA, and the
    // epilogue reads them back from the same offsets.
    c.SP = c.SP - 40;
    if(Pgxp.CpuTracking) {
        PgxpCpu.Addi(29, 29, -40, c.SP, oldSp);
    }
    // S2 has to be saved before it is overwritten with the object pointer, because the caller
    // expects it back unchanged.
    e.WriteU32(c.SP + 24, c.S2);
    if(Pgxp.CpuTracking) {
        PgxpCpu.Sw(18, 24 + c.SP, c.S2);
    }
    // The object pointer is copied into S2 because the helper calls below may change A0, while S2
    // is restored by any callee that follows the same convention.
    c.S2 = c.A0;
    if(Pgxp.CpuTracking) {
        PgxpCpu.Move(18, 4, c.S2);
    }
    // RA has to be saved because the nested calls overwrite it with their own return addresses.
    e.WriteU32(c.SP + 36, c.RA);
    if(Pgxp.CpuTracking) {
        PgxpCpu.Sw(31, 36 + c.SP, c.RA);
    }
    e.WriteU32(c.SP + 32, c.S4);
    if(Pgxp.CpuTracking) {
        PgxpCpu.Sw(20, 32 + c.SP, c.S4);
    }
    e.WriteU32(c.SP + 28, c.S3);
    if(Pgxp.CpuTracking) {
        PgxpCpu.Sw(19, 28 + c.SP, c.S3);
    }
    e.WriteU32(c.SP + 20, c.S1);
    if(Pgxp.CpuTracking) {
        PgxpCpu.Sw(17, 20 + c.SP, c.S1);
    }
    uint oldV1 = c.V1;
    // This is a signed comparison, so a negative global value also counts as "below 624" and leads
    // straight to the epilogue.
    c.V0 = (uint)(((int)c.V1 < 624) ? 1 : 0);
    if(Pgxp.CpuTracking) {
        PgxpCpu.Slti(2, 3, 624, c.V0, oldV1);
    }
    // Both arms save S0 the same way, so the epilogue can restore it whichever path is taken.
    if(c.V0 != 0) {
        e.WriteU32(c.SP + 16, c.S0);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, 16 + c.SP, c.S0);
        }
    } else {
        e.WriteU32(c.SP + 16, c.S0);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, 16 + c.SP, c.S0);
        }
        c.V0 = 624;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // Only the exact value 624 runs this setup. Larger values skip it, so the setup happens on
        // the one call where the global word equals 624.
        if(c.V1 == c.V0) {
            c.V0 = 1;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // Sets the word at +140 to 1; nothing else in this method reads it.
            e.WriteU32(140 + c.S2, c.V0);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, 140 + c.S2, c.V0);
            }
            c.V0 = 48;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // Loads the countdown at +86 with 48. The countdown phase reaches a spawn tick at 32
            // and at 16, and ends at 0, so it spawns twice before flipping the phase byte.
            e.WriteU16(86 + c.S2, (ushort)(c.V0 & 0xFF));
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, 86 + c.S2, c.V0);
            }
            c.V0 = (uint)(0 | 41984);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Ori(2, 0, 41984, c.V0, 0);
            }
            // 41984 becomes the base first coordinate at +148. Each jittered spawn adds its offset
            // to this value.
            e.WriteU32(148 + c.S2, c.V0);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, 148 + c.S2, c.V0);
            }
            // The flags word at +172 is read before the stores below and rewritten afterwards with
            // bit 7 set. The other flag bits keep their values.
            c.V0 = e.ReadU32((uint)(c.S2 + 172));
            if(Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, 172 + c.S2, c.V0);
            }
            c.V1 = (uint)(0 | 28160);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
            // Clears the word at +132 and the halfword at +84.
            e.WriteU32(c.S2 + 132, (uint)(0));
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, 132 + c.S2, 0);
            }
            e.WriteU16(c.S2 + 84, (ushort)(0));
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, 84 + c.S2, 0);
            }
            // 28160 becomes the base second coordinate at +156. The spawn code reads it when it
            // builds the value stored at +160.
            e.WriteU32(156 + c.S2, c.V1);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, 156 + c.S2, c.V1);
            }
            uint flagsBefore = c.V0;
            // Sets bit 7. When the countdown finishes, the mask with 127 removes this bit again,
            // together with every bit above bit 6.
            c.V0 = (uint)(c.V0 | 128);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Ori(2, 2, 128, c.V0, flagsBefore);
            }
            e.WriteU32(172 + c.S2, c.V0);
            if(Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, 172 + c.S2, c.V0);
            }
        } else {
            c.V0 = 1;
            if(Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // The byte at +5 selects the phase: zero means countdown, anything else means the
            // burst or hand-off phase.
            c.V0 = e.ReadU8((uint)(c.S2 + 5));
            if(Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            if(c.V0 == 0) {
                c.V0 = (uint)(0 | 65536);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                // The read is zero-extended even though the tracker records a signed halfword
                // load. Only the low 16 bits are used afterwards, so the result is the same either
                // way.
                c.V0 = e.ReadU16((uint)(86 + c.S2));
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, 86 + c.S2, c.V0);
                }
                uint counterBefore = c.V0;
                // V1 keeps the full 32-bit value minus one, and V0 keeps its low 16 bits for the
                // zero test. For example, a stored 1 gives V1 = 0, which ends the countdown, and a
                // stored 0 gives 0xFFFFFFFF, whose low half is 65535 and is not zero.
                c.V1 = c.V0 - 1;
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 2, -1, c.V1, counterBefore);
                }
                uint counterNext = c.V1;
                c.V0 = (uint)(c.V1 & 65535);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Andi(2, 3, 65535, c.V0, counterNext);
                }
                if(c.V0 == 0) {
                    // The counter is written back in both arms. When it reaches zero, 0 is stored,
                    // and the burst check in the next phase depends on that.
                    e.WriteU16(86 + c.S2, (ushort)c.V1);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, 86 + c.S2, c.V1);
                    }
                    c.V0 = 1;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // Setting +5 to 1 moves later calls into the second phase.
                    e.WriteU8(5 + c.S2, (byte)(c.V0 & 0xFF));
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(5 + c.S2, c.V0);
                    }
                    c.V0 = e.ReadU32((uint)(c.S2 + 172));
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, 172 + c.S2, c.V0);
                    }
                    c.V1 = (uint)(0 | 288);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, c.V1);
                    }
                    // Stores 288 into the word at +100; nothing in this method reads it again.
                    e.WriteU32(100 + c.S2, c.V1);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, 100 + c.S2, c.V1);
                    }
                    uint flagsOld = c.V0;
                    // Masking with 127 keeps only bits 0–6. This clears bit 7, which the setup
                    // turned on, and also clears any higher flag bits.
                    c.V0 = c.V0 & 127;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, 127, c.V0, flagsOld);
                    }
                    e.WriteU32(c.S2 + 172, c.V0);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, 172 + c.S2, c.V0);
                    }
                } else {
                    e.WriteU16(86 + c.S2, (ushort)c.V1);
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, 86 + c.S2, c.V1);
                    }
                    uint counterLow = c.V1;
                    // A spawn runs only when the decremented counter is a multiple of 16. Starting
                    // from 48 that means the values 32 and 16.
                    c.V0 = c.V1 & 15;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 3, 15, c.V0, counterLow);
                    }
                    if(c.V0 == 0) {
                        // RA is loaded with the address the original call would return to before
                        // the call is made, so the callee sees the return address it expects.
                        c.RA = 2148535468;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // Only the low four bits of this call's V0 result are used, after masking.
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        uint randA = c.V0;
                        c.V0 = c.V0 & 15;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Andi(2, 2, 15, c.V0, randA);
                        }
                        uint randAMasked = c.V0;
                        // (result & 15) − 7 lies between −7 and 8. For example, a low nibble of 0
                        // gives −7, and after the shift by 8 this becomes −1792.
                        c.V1 = c.V0 - 7;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Addi(3, 2, -7, c.V1, randAMasked);
                        }
                        c.V0 = e.ReadU32((uint)(c.S2 + 148));
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, 148 + c.S2, c.V0);
                        }
                        uint offsetX = c.V1;
                        // The shift by 8 scales the offset by 256 before it is added to the base
                        // first coordinate at +148.
                        c.V1 = (uint)(c.V1 << 8);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sll(3, 3, 8, c.V1, offsetX);
                        }
                        uint baseX = c.V0;
                        uint shiftedX = c.V1;
                        c.V0 = (uint)(baseX + shiftedX);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 2, 3, c.V0, baseX, shiftedX);
                        }
                        // The word at +152 becomes base +148 plus the scaled offset. If +148 still
                        // holds 41984 and the offset is 3, the result is 41984 + 768 = 42752.
                        e.WriteU32(152 + c.S2, c.V0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, 152 + c.S2, c.V0);
                        }
                        c.RA = 2148535496;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // The second value is masked to 3 bits, so its offset lies between −3 and
                        // 4, which is −768 to 1024 after the shift.
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        uint randB = c.V0;
                        c.V0 = c.V0 & 7;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Andi(2, 2, 7, c.V0, randB);
                        }
                        uint randBMasked = c.V0;
                        c.V1 = c.V0 - 3;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Addi(3, 2, -3, c.V1, randBMasked);
                        }
                        // Sets up the free-slot scan: A1 is the index, starting at 0; A2 holds
                        // 255, the byte that marks a free slot; and A0, set just below, points at
                        // slot 0 of the pool.
                        c.A1 = 0;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Move(5, 0, c.A1);
                        }
                        c.A2 = 255;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Const(6, c.A2);
                        }
                        c.V0 = (uint)(0 | 2148597760);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        uint tableHi = c.V0;
                        // The pool starts 11200 bytes past this upper half. The scan below reads
                        // it in 48-byte steps.
                        c.A0 = c.V0 + 11200;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 2, 11200, c.A0, tableHi);
                        }
                        c.V0 = e.ReadU32((uint)(c.S2 + 156));
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, 156 + c.S2, c.V0);
                        }
                        uint offsetY = c.V1;
                        c.V1 = (uint)(c.V1 << 8);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sll(3, 3, 8, c.V1, offsetY);
                        }
                        uint baseY = c.V0;
                        uint shiftedY = c.V1;
                        c.V0 = (uint)(baseY + shiftedY);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 2, 3, c.V0, baseY, shiftedY);
                        }
                        // The word at +160 becomes base +156 plus the scaled second offset. The
                        // burst phase later copies it into each slot it fills.
                        e.WriteU32(160 + c.S2, c.V0);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, 160 + c.S2, c.V0);
                        }
                        bool freeSlotFound = false;
                        while(true) {
                            // Interrupts are polled at the top of every scan step, so a full
                            // 80-slot scan gives them up to 80 chances to run.
                            Interrupts.Poll(c, m);
                            c.V0 = e.ReadU8((uint)(c.A0));
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            // A first byte of 255 means the slot is free. The loop stops with A1
                            // holding that slot's index.
                            if(c.V0 == c.A2) {
                                c.V0 = uint.MaxValue;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                freeSlotFound = true;
                                break;
                            }
                            c.V0 = uint.MaxValue;
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            uint indexBefore = c.A1;
                            c.A1 = c.A1 + 1;
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Addi(5, 5, 1, c.A1, indexBefore);
                            }
                            uint indexNow = c.A1;
                            // The scan covers only indices 0 to 79. After slot 79 it gives up, so
                            // the pool is taken to hold exactly 80 slots.
                            c.V0 = (uint)(((int)c.A1 < 80) ? 1 : 0);
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Slti(2, 5, 80, c.V0, indexNow);
                            }
                            if(c.V0 == 0) {
                                break;
                            }
                            uint slotBefore = c.A0;
                            c.A0 = c.A0 + 48;
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 4, 48, c.A0, slotBefore);
                            }
                        }
                        // If no slot is free, A1 becomes −1. The extra 48 added to A0 has no
                        // effect, because A0 is not used again on this path.
                        if(!freeSlotFound) {
                            uint slotAfterLoop = c.A0;
                            c.A0 = c.A0 + 48;
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 4, 48, c.A0, slotAfterLoop);
                            }
                            c.A1 = uint.MaxValue;
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Const(5, c.A1);
                            }
                            c.V0 = uint.MaxValue;
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                        }
                        // A1 can only equal −1 after a failed scan. In that case no slot is
                        // claimed and no dispatch happens.
                        if(c.A1 == c.V0) {
                            c.V0 = (uint)(0 | 2148597760);
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Lui(2, c.V0);
                            }
                        } else {
                            c.V0 = (uint)(0 | 2148597760);
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            uint poolHi = c.V0;
                            c.V0 = c.V0 + 11200;
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 2, 11200, c.V0, poolHi);
                            }
                            uint slotIndex = c.A1;
                            // The slot offset is index × 48, computed as ((index << 1) + index) <<
                            // 4. For example, index 5 gives 10 + 5 = 15, and 15 << 4 = 240.
                            c.V1 = c.A1 << 1;
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Sll(3, 5, 1, c.V1, slotIndex);
                            }
                            uint slotTimes2 = c.V1;
                            uint slotIndexAgain = c.A1;
                            c.V1 = (uint)(slotTimes2 + slotIndexAgain);
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Add(3, 3, 5, c.V1, slotTimes2, slotIndexAgain);
                            }
                            uint slotTimes3 = c.V1;
                            c.V1 = c.V1 << 4;
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Sll(3, 3, 4, c.V1, slotTimes3);
                            }
                            uint slotOffset = c.V1;
                            uint poolBase = c.V0;
                            c.V1 = (uint)(slotOffset + poolBase);
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Add(3, 3, 2, c.V1, slotOffset, poolBase);
                            }
                            c.V0 = 80;
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // Writing 80 into the slot's first byte takes it out of the free set,
                            // since the scan only accepts 255.
                            e.WriteU8(c.V1, (byte)(c.V0 & 0xFF));
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.V1, c.V0);
                            }
                            // The claimed slot's address is not passed on; the dispatched routine
                            // receives only the object pointer in A0.
                            c.A0 = c.S2;
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 18, c.A0);
                            }
                            c.RA = 2148535620;
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // The routine at this address is called through the dispatcher rather
                            // than directly, with RA already holding the return address it
                            // expects.
                            Dispatcher.Call(c, m, 0x80100B48);
                        }
                    }
                }
            } else {
                c.V0 = (uint)(0 | 65536);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = e.ReadU32((uint)(c.S2 + 92));
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, 92 + c.S2, c.V1);
                }
                uint rangeBase = c.V0;
                // The limit is 0x10000 | 0x1000 = 0x11000 (69632). The word at +92 has to be
                // strictly greater, compared as signed, before func_80029720 takes over.
                c.V0 = (uint)(c.V0 | 4096);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 2, 4096, c.V0, rangeBase);
                }
                uint rangeLimit = c.V0;
                uint distance = c.V1;
                c.V0 = (uint)(((int)rangeLimit < (int)distance) ? 1 : 0);
                if(Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 2, 3, c.V0, rangeLimit, distance);
                }
                if(c.V0 != 0) {
                    // func_80029720 receives the object pointer in A0; when it returns, this
                    // method goes straight to the epilogue without any burst.
                    c.A0 = c.S2;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 18, c.A0);
                    }
                    c.RA = 2148535656;
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80029720(c, m);
                } else {
                    // The burst runs only while the halfword at +86 is zero, for example right
                    // after the countdown stored 0 there. Any nonzero value skips it.
                    c.V0 = e.ReadU16((uint)(c.S2 + 86));
                    if(Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, 86 + c.S2, c.V0);
                    }
                    if(c.V0 != 0) {
                        // S1 counts burst iterations. It is cleared in both arms, but only the
                        // zero arm uses it.
                        c.S1 = 0;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Move(17, 0, c.S1);
                        }
                    } else {
                        c.S1 = 0;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Move(17, 0, c.S1);
                        }
                        c.V0 = (uint)(0 | 2148597760);
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        uint poolHi = c.V0;
                        // The pool base, the free marker and the scan index are kept in S4, S3 and
                        // S0, because several helper calls inside the loop may overwrite the
                        // temporary registers.
                        c.S4 = c.V0 + 11200;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Addi(20, 2, 11200, c.S4, poolHi);
                        }
                        c.S3 = 255;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Const(19, c.S3);
                        }
                        c.S0 = 0;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Move(16, 0, c.S0);
                        }
                        // The outer loop runs exactly eight times, once per S1 value 0–7, and
                        // fills at most one slot per pass.
                        while(true) {
                            Interrupts.Poll(c, m);
                            // Each pass scans again from slot 0. Slots filled by earlier passes
                            // now start with 1 instead of 255, so the scan moves on to the next
                            // free slot.
                            c.V1 = c.S4;
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Move(3, 20, c.V1);
                            }
                            bool slotFound = false;
                            while(true) {
                                Interrupts.Poll(c, m);
                                c.V0 = e.ReadU8((uint)(c.V1));
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Invalidate(2);
                                }
                                // The found index goes into V1; S0 still holds it, and it is
                                // turned into the slot address below.
                                if(c.V0 == c.S3) {
                                    c.V1 = c.S0;
                                    if(Pgxp.CpuTracking) {
                                        PgxpCpu.Move(3, 16, c.V1);
                                    }
                                    slotFound = true;
                                    break;
                                }
                                uint scanBefore = c.S0;
                                c.S0 = c.S0 + 1;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(16, 16, 1, c.S0, scanBefore);
                                }
                                uint scanIndex = c.S0;
                                c.V0 = (uint)(((int)c.S0 < 80) ? 1 : 0);
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Slti(2, 16, 80, c.V0, scanIndex);
                                }
                                if(c.V0 == 0) {
                                    break;
                                }
                                uint scanSlot = c.V1;
                                c.V1 = c.V1 + 48;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(3, 3, 48, c.V1, scanSlot);
                                }
                            }
                            // A failed scan leaves V1 at −1, so that pass fills nothing. The burst
                            // still counts it as one of its eight passes.
                            if(!slotFound) {
                                uint scanSlotEnd = c.V1;
                                c.V1 = c.V1 + 48;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(3, 3, 48, c.V1, scanSlotEnd);
                                }
                                c.V1 = uint.MaxValue;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Const(3, c.V1);
                                }
                            }
                            c.V0 = uint.MaxValue;
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            if(c.V1 == c.V0) {
                                uint missIndex = c.V1;
                                // This shifted value in S0 is never used; S0 is reset to 0 before
                                // the next pass.
                                c.S0 = c.V1 << 1;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(16, 3, 1, c.S0, missIndex);
                                }
                            } else {
                                uint slotIndex = c.V1;
                                // S0 becomes the address of the chosen slot, pool + index × 48,
                                // computed the same way as in the countdown spawn. For example,
                                // index 2 gives 96.
                                c.S0 = c.V1 << 1;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(16, 3, 1, c.S0, slotIndex);
                                }
                                uint slotTimes2 = c.S0;
                                uint slotIndexAgain = c.V1;
                                c.S0 = (uint)(slotTimes2 + slotIndexAgain);
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Add(16, 16, 3, c.S0, slotTimes2, slotIndexAgain);
                                }
                                uint slotTimes3 = c.S0;
                                c.S0 = c.S0 << 4;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(16, 16, 4, c.S0, slotTimes3);
                                }
                                uint slotOffset = c.S0;
                                uint poolBase = c.S4;
                                c.S0 = (uint)(slotOffset + poolBase);
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Add(16, 16, 20, c.S0, slotOffset, poolBase);
                                }
                                c.V0 = 1;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                c.V1 = (uint)(0 | 2148532224);
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Lui(3, c.V1);
                                }
                                uint colorTableHi = c.V1;
                                c.V1 = c.V1 + 29744;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(3, 3, 29744, c.V1, colorTableHi);
                                }
                                // First byte 1 marks the slot as taken, which is a different
                                // marker from the 80 used by the countdown spawn.
                                e.WriteU8(c.S0, (byte)(c.V0 & 0xFF));
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.InvalidateMem(c.S0, c.V0);
                                }
                                uint particleIndex = c.S1;
                                // The pass number selects a 4-byte entry in a table at an upper
                                // half plus 29744. Only that entry's first byte is copied, so pass
                                // 3 reads table offset 12.
                                c.V0 = c.S1 << 2;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(2, 17, 2, c.V0, particleIndex);
                                }
                                uint colorOffset = c.V0;
                                uint colorTable = c.V1;
                                c.V0 = (uint)(colorOffset + colorTable);
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 3, c.V0, colorOffset, colorTable);
                                }
                                c.V0 = e.ReadU8((uint)(c.V0));
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Invalidate(2);
                                }
                                e.WriteU8(c.S0 + 1, (byte)(c.V0 & 0xFF));
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.InvalidateMem(c.S0 + 1, c.V0);
                                }
                                c.RA = 2148535804;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                uint randFlip = c.V0;
                                c.V0 = c.V0 & 1;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(2, 2, 1, c.V0, randFlip);
                                }
                                // Byte +2 of the slot gets bit 0 of the call's result, so it is
                                // always 0 or 1.
                                e.WriteU8(c.S0 + 2, (byte)(c.V0 & 0xFF));
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.InvalidateMem(c.S0 + 2, c.V0);
                                }
                                c.V0 = 1;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                // The halfword at +4 gets 255, the low byte of S3, and the word at
                                // +24 is set to 1.
                                e.WriteU16(c.S0 + 4, (ushort)(c.S3 & 0xFF));
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(19, c.S0 + 4, c.S3);
                                }
                                e.WriteU32(c.S0 + 24, c.V0);
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(2, c.S0 + 24, c.V0);
                                }
                                c.V0 = e.ReadU32((uint)(c.S2 + 152));
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, 152 + c.S2, c.V0);
                                }
                                // The slot's +8 starts as the object's jittered first coordinate
                                // at +152. Another offset from −7 to 8, scaled by 256, is then
                                // added to it.
                                e.WriteU32(c.S0 + 8, c.V0);
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(2, c.S0 + 8, c.V0);
                                }
                                c.RA = 2148535836;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                uint randDx = c.V0;
                                c.V0 = c.V0 & 15;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(2, 2, 15, c.V0, randDx);
                                }
                                uint dxMasked = c.V0;
                                c.V0 = c.V0 - 7;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(2, 2, -7, c.V0, dxMasked);
                                }
                                c.V1 = e.ReadU32((uint)(c.S0 + 8));
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(3, c.S0 + 8, c.V1);
                                }
                                uint dx = c.V0;
                                c.V0 = c.V0 << 8;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(2, 2, 8, c.V0, dx);
                                }
                                uint posX = c.V1;
                                uint dxShifted = c.V0;
                                c.V1 = (uint)(posX + dxShifted);
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Add(3, 3, 2, c.V1, posX, dxShifted);
                                }
                                e.WriteU32(c.S0 + 8, c.V1);
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(3, c.S0 + 8, c.V1);
                                }
                                c.V0 = e.ReadU32((uint)(c.S2 + 160));
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, 160 + c.S2, c.V0);
                                }
                                // The slot's +12 starts from the object's +160 and then gets its
                                // own offset from −3 to 4, scaled by 256. The word at +16 is
                                // cleared between the two steps.
                                e.WriteU32(c.S0 + 12, c.V0);
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(2, c.S0 + 12, c.V0);
                                }
                                c.RA = 2148535872;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                uint randDy = c.V0;
                                c.V0 = c.V0 & 7;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(2, 2, 7, c.V0, randDy);
                                }
                                uint dyMasked = c.V0;
                                c.V0 = c.V0 - 3;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(2, 2, -3, c.V0, dyMasked);
                                }
                                c.V1 = e.ReadU32((uint)(c.S0 + 12));
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(3, c.S0 + 12, c.V1);
                                }
                                uint dy = c.V0;
                                c.V0 = c.V0 << 8;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(2, 2, 8, c.V0, dy);
                                }
                                e.WriteU32(c.S0 + 16, (uint)(0));
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(0, c.S0 + 16, 0);
                                }
                                uint posY = c.V1;
                                uint dyShifted = c.V0;
                                c.V1 = (uint)(posY + dyShifted);
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Add(3, 3, 2, c.V1, posY, dyShifted);
                                }
                                e.WriteU32(c.S0 + 12, c.V1);
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(3, c.S0 + 12, c.V1);
                                }
                                c.RA = 2148535904;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                uint randLife = c.V0;
                                c.V0 = c.V0 & 127;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Andi(2, 2, 127, c.V0, randLife);
                                }
                                uint lifeMasked = c.V0;
                                // The word at +20 gets (result & 127) + 160, which lies between
                                // 160 and 287. A masked value of 100, for example, gives 260.
                                c.V1 = c.V0 + 160;
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(3, 2, 160, c.V1, lifeMasked);
                                }
                                e.WriteU32(c.S0 + 20, c.V1);
                                if(Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(3, c.S0 + 20, c.V1);
                                }
                            }
                            uint countBefore = c.S1;
                            c.S1 = c.S1 + 1;
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Addi(17, 17, 1, c.S1, countBefore);
                            }
                            uint countNow = c.S1;
                            // The loop ends after the eighth pass, when S1 reaches 8; a signed
                            // compare against 8 is enough because S1 only counts up from 0.
                            c.V0 = (uint)(((int)c.S1 < 8) ? 1 : 0);
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Slti(2, 17, 8, c.V0, countNow);
                            }
                            if(c.V0 == 0) {
                                break;
                            }
                            // S0 is set back to 0 so the next pass scans from the first slot.
                            c.S0 = 0;
                            if(Pgxp.CpuTracking) {
                                PgxpCpu.Move(16, 0, c.S0);
                            }
                        }
                        c.S0 = 0;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Move(16, 0, c.S0);
                        }
                        c.V0 = 1;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // Setting +86 to 1 stops later calls from running the burst again, unless
                        // something clears +86 back to zero.
                        e.WriteU16(c.S2 + 86, (ushort)(c.V0 & 0xFF));
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, 86 + c.S2, c.V0);
                        }
                        // func_80015C88 is called with A0 = 1 once the burst has finished.
                        c.A0 = 1;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Const(4, c.A0);
                        }
                        c.RA = 2148535948;
                        if(Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_80015C88(c, m);
                    }
                }
            }
        }
    }
    // Reads back the values saved at entry from the same frame offsets, which every path reaches
    // with SP unchanged since the prologue.
    c.RA = e.ReadU32((uint)(c.SP + 36));
    if(Pgxp.CpuTracking) {
        PgxpCpu.Lw(31, 36 + c.SP, c.RA);
    }
    c.S4 = e.ReadU32((uint)(c.SP + 32));
    if(Pgxp.CpuTracking) {
        PgxpCpu.Lw(20, 32 + c.SP, c.S4);
    }
    c.S3 = e.ReadU32((uint)(c.SP + 28));
    if(Pgxp.CpuTracking) {
        PgxpCpu.Lw(19, 28 + c.SP, c.S3);
    }
    c.S2 = e.ReadU32((uint)(c.SP + 24));
    if(Pgxp.CpuTracking) {
        PgxpCpu.Lw(18, 24 + c.SP, c.S2);
    }
    c.S1 = e.ReadU32((uint)(c.SP + 20));
    if(Pgxp.CpuTracking) {
        PgxpCpu.Lw(17, 20 + c.SP, c.S1);
    }
    c.S0 = e.ReadU32((uint)(c.SP + 16));
    if(Pgxp.CpuTracking) {
        PgxpCpu.Lw(16, 16 + c.SP, c.S0);
    }
    uint spBeforePop = c.SP;
    // Releases the 40-byte frame, so SP matches its value on entry.
    c.SP = c.SP + 40;
    if(Pgxp.CpuTracking) {
        PgxpCpu.Addi(29, 29, 40, c.SP, spBeforePop);
    }
    return;
    }
    }
}
