/*
 * Advances a per-object state machine in emulated memory at S0, driven by the state byte at S0+10
 * and a 16-bit countdown at S0+86, using a MIPS-style register set (CpuContext) and memory
 * (PSMemory). func_80109A1C_stage7 first writes the halfwords at S0+18 to S0+24 from A0 and V1. It
 * then runs the branch for the current state, which may count down, switch state, reset fields or
 * call two routines in the main module. Finally it pops a 72-byte stack frame, restoring RA, S1
 * and S0 from SP+64, 60 and 56. func_80109ADC repeats only the end of state 1, from the countdown
 * test on, with the same frame pop. Each step is followed by a Pgxp.CpuTracking block that mirrors
 * it to PgxpCpu under MIPS register numbers (0 zero, 2 V0, 3 V1, 4 A0, 16 S0, 17 S1, 29 SP, 31
 * RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled {
  public static partial class CastlevaniaChronicles_stage7 {
    /// <summary>
    /// Expects S0 to point at the object, A0 and V1 to hold inputs, V0 to decide whether SP+48 is
    /// refreshed, and SP to point at a frame that already holds the saved RA, S1 and S0; on return
    /// V0, V1 and A0–A2 are changed and SP is 72 higher.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80109A1C_stage7(CpuContext c, IMemory m) {
      // The cast requires m to be a PSMemory; any other IMemory makes it throw
      // InvalidCastException.
      PSMemory e = (PSMemory)m;
      uint old;
      // V0 on entry only decides whether -A0 is saved, since both branches compute the same V0;
      // when it is zero, SP+48 keeps its earlier halfword and that value feeds S0+18 below.
      if (c.V0 == 0) {
        c.V0 = 0u - c.A0;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Sub(2, 0, 4, c.V0, 0u, c.A0);
        }
      } else {
        c.V0 = 0u - c.A0;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Sub(2, 0, 4, c.V0, 0u, c.A0);
        }
        // Only the low 16 bits are stored: A0 = 5 gives V0 = 0xFFFFFFFB and writes 0xFFFB.
        e.WriteU16(c.SP + 48u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Sh(2, c.SP + 48u, c.V0);
        }
      }
      // S0+20 gets V1 − 8 truncated to 16 bits, so V1 = 100 stores 92 and V1 = 3 stores 0xFFFB.
      c.V0 = c.V1 - 8u;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(2, 3, (short)(-8), c.V0, c.V1);
      }
      e.WriteU16(c.S0 + 20u, (ushort)c.V0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sh(2, c.S0 + 20u, c.V0);
      }
      // ReadU16 zero-extends, so a stored 0xFFFB reads back as 65531, not −5; after subtracting 8
      // the halfword written to S0+18 is 0xFFF3, the same bits as −13.
      c.V0 = e.ReadU16(c.SP + 48u);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Lh(2, c.SP + 48u, c.V0);
      }
      // S0+22 and S0+24 both get 16 before any state is examined, so every state sees them set.
      c.V1 = 16;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Const(3, c.V1);
      }
      e.WriteU16(c.S0 + 22u, (ushort)c.V1);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sh(3, c.S0 + 22u, c.V1);
      }
      e.WriteU16(c.S0 + 24u, (ushort)c.V1);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sh(3, c.S0 + 24u, c.V1);
      }
      old = c.V0;
      c.V0 = c.V0 - 8u;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(2, 2, (short)(-8), c.V0, old);
      }
      e.WriteU16(c.S0 + 18u, (ushort)c.V0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sh(2, c.S0 + 18u, c.V0);
      }
      // The state byte is read zero-extended (0–255), so the signed tests against 2 below act as
      // unsigned ones; PGXP has no value for byte loads, so S1's shadow is invalidated instead.
      c.S1 = e.ReadU8(c.S0 + 10u);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Invalidate(17);
      }
      // A0 = 1 is both the value compared for state 1 and the value later written back to the
      // state byte by states 0 and 2.
      c.A0 = 1;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Const(4, c.A0);
      }
      // State 1 keeps only the low 4 bits of the word at S0+116 (0x2B becomes 0x0B) and counts
      // S0+86 down by one per call.
      if (c.S1 == c.A0) {
        c.V0 = (int)c.S1 < 2 ? 1u : 0u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Slti(2, 17, (short)2, c.V0, c.S1);
        }
        c.V0 = e.ReadU32(c.S0 + 116u);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Lw(2, c.S0 + 116u, c.V0);
        }
        c.V1 = e.ReadU16(c.S0 + 86u);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Lh(3, c.S0 + 86u, c.V1);
        }
        old = c.V0;
        c.V0 = c.V0 & 15u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Andi(2, 2, (ushort)15, c.V0, old);
        }
        old = c.V1;
        // The count was read zero-extended, so a stored 0 becomes 0xFFFFFFFF, is stored as 0xFFFF
        // and masks to 65535: it wraps instead of firing, and only a stored 1 reaches zero.
        c.V1 = c.V1 - 1u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Addi(3, 3, (short)(-1), c.V1, old);
        }
        e.WriteU16(c.S0 + 86u, (ushort)c.V1);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Sh(3, c.S0 + 86u, c.V1);
        }
        old = c.V1;
        c.V1 = c.V1 & 65535u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, old);
        }
        // The masked word goes back to S0+116 on both paths; only a count that reached zero leads
        // to the state change.
        if (c.V1 != 0) {
          e.WriteU32(c.S0 + 116u, c.V0);
          if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
          }
        } else {
          e.WriteU32(c.S0 + 116u, c.V0);
          if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
          }
          // On reaching zero the state byte becomes 2 and the count reloads to 160, and
          // func_80014650 is called with the object in A0.
          c.A0 = c.S0;
          if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
          }
          c.V0 = 2;
          if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
          }
          e.WriteU8(c.S0 + 10u, (byte)c.V0);
          if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 10, c.V0);
          }
          c.V0 = 160;
          if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
          }
          e.WriteU16(c.S0 + 86u, (ushort)c.V0);
          if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
          }
          c.RA = 0x80109B00u;
          if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
          }
          CastlevaniaChronicles_main.func_80014650(c, m);
          // The low byte of func_80014650's V0 is passed as A0 to func_8001468C, with the stack
          // addresses SP+48 and SP+50 in A1 and A2; those two halfwords are read back after the
          // call.
          c.A0 = c.V0 & 255u;
          if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(4, 2, (ushort)255, c.A0, c.V0);
          }
          c.A1 = c.SP + 48u;
          if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(5, 29, (short)48, c.A1, c.SP);
          }
          c.A2 = c.SP + 50u;
          if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(6, 29, (short)50, c.A2, c.SP);
          }
          c.RA = 0x80109B10u;
          if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
          }
          CastlevaniaChronicles_main.func_8001468C(c, m);
          // S1 is stored into both S0+124 and S0+120 after the calls return.
          e.WriteU32(c.S0 + 124u, c.S1);
          if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.S0 + 124u, c.S1);
          }
          e.WriteU32(c.S0 + 120u, c.S1);
          if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.S0 + 120u, c.S1);
          }
          // Each halfword is sign-extended and then multiplied by 4 through the shift: 0xFFFD (−3)
          // gives 0xFFFFFFF4 (−12), written to S0+96 from SP+48 and S0+100 from SP+50.
          c.V0 = (uint)(short)e.ReadU16(c.SP + 48u);
          if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.SP + 48u, c.V0);
          }
          c.V1 = (uint)(short)e.ReadU16(c.SP + 50u);
          if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.SP + 50u, c.V1);
          }
          old = c.V0;
          c.V0 = c.V0 << 2;
          if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, (byte)(2), c.V0, old);
          }
          old = c.V1;
          c.V1 = c.V1 << 2;
          if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 3, (byte)(2), c.V1, old);
          }
          e.WriteU32(c.S0 + 96u, c.V0);
          if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
          }
          e.WriteU32(c.S0 + 100u, c.V1);
          if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S0 + 100u, c.V1);
          }
        }
      } else {
        // For states other than 1, the less-than-2 test separates state 0 from states 2 and above.
        c.V0 = (int)c.S1 < 2 ? 1u : 0u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Slti(2, 17, (short)2, c.V0, c.S1);
        }
        if (c.V0 == 0) {
          c.V0 = 2;
          if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
          }
          // State 2 runs the same mask and countdown as state 1; at zero it clears the words at
          // S0+96 and S0+100, sets the state byte back to 1 from A0, reloads the count with 64 and
          // writes S1, which is 2 here, to S0+124 and S0+120.
          if (c.S1 == c.V0) {
            c.V0 = 3;
            if (Pgxp.CpuTracking) {
              PgxpCpu.Const(2, c.V0);
            }
            c.V0 = e.ReadU32(c.S0 + 116u);
            if (Pgxp.CpuTracking) {
              PgxpCpu.Lw(2, c.S0 + 116u, c.V0);
            }
            c.V1 = e.ReadU16(c.S0 + 86u);
            if (Pgxp.CpuTracking) {
              PgxpCpu.Lh(3, c.S0 + 86u, c.V1);
            }
            old = c.V0;
            c.V0 = c.V0 & 15u;
            if (Pgxp.CpuTracking) {
              PgxpCpu.Andi(2, 2, (ushort)15, c.V0, old);
            }
            old = c.V1;
            // As in state 1, a stored count of 0 wraps to 0xFFFF here rather than triggering the
            // change.
            c.V1 = c.V1 - 1u;
            if (Pgxp.CpuTracking) {
              PgxpCpu.Addi(3, 3, (short)(-1), c.V1, old);
            }
            e.WriteU16(c.S0 + 86u, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
              PgxpCpu.Sh(3, c.S0 + 86u, c.V1);
            }
            old = c.V1;
            c.V1 = c.V1 & 65535u;
            if (Pgxp.CpuTracking) {
              PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, old);
            }
            if (c.V1 != 0) {
              e.WriteU32(c.S0 + 116u, c.V0);
              if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
              }
            } else {
              e.WriteU32(c.S0 + 116u, c.V0);
              if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
              }
              c.V0 = 64;
              if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
              }
              e.WriteU32(c.S0 + 96u, 0);
              if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 96u, 0);
              }
              e.WriteU32(c.S0 + 100u, 0);
              if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 100u, 0);
              }
              e.WriteU8(c.S0 + 10u, (byte)c.A0);
              if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 10, c.A0);
              }
              e.WriteU16(c.S0 + 86u, (ushort)c.V0);
              if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
              }
              e.WriteU32(c.S0 + 124u, c.S1);
              if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.S0 + 124u, c.S1);
              }
              e.WriteU32(c.S0 + 120u, c.S1);
              if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.S0 + 120u, c.S1);
              }
            }
          } else {
            c.V0 = 3;
            if (Pgxp.CpuTracking) {
              PgxpCpu.Const(2, c.V0);
            }
            // State 3 counts S0+86 down to zero; once it is 0 each call adds 4096 to the word at
            // S0+100 and leaves the count at 0, so the addition repeats on every later call.
            // States 4 and above change nothing in this part.
            if (c.S1 == c.V0) {
              c.V0 = e.ReadU16(c.S0 + 86u);
              if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
              }
              if (c.V0 != 0) {
                old = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) {
                  PgxpCpu.Addi(2, 2, (short)(-1), c.V0, old);
                }
                e.WriteU16(c.S0 + 86u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                  PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                }
              } else {
                old = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) {
                  PgxpCpu.Addi(2, 2, (short)(-1), c.V0, old);
                }
                c.V0 = e.ReadU32(c.S0 + 100u);
                if (Pgxp.CpuTracking) {
                  PgxpCpu.Lw(2, c.S0 + 100u, c.V0);
                }
                old = c.V0;
                // The add wraps modulo 2^32, so for example 0x3000 becomes 0x4000.
                c.V0 = c.V0 + 4096u;
                if (Pgxp.CpuTracking) {
                  PgxpCpu.Addi(2, 2, (short)4096, c.V0, old);
                }
                e.WriteU32(c.S0 + 100u, c.V0);
                if (Pgxp.CpuTracking) {
                  PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
                }
              }
            }
          }
        } else {
          // State 0: V0 ends as 4, the value the word at S0+116 must equal for anything to happen.
          c.V0 = 2;
          if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
          }
          c.V0 = 4;
          if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
          }
          // S1 is 0 here in every case, since a zero-extended byte below 2 that is not 1 can only
          // be 0.
          if (c.S1 == 0) {
            c.V1 = e.ReadU32(c.S0 + 116u);
            if (Pgxp.CpuTracking) {
              PgxpCpu.Lw(3, c.S0 + 116u, c.V1);
            }
            // Any value at S0+116 other than 4 leaves memory unchanged for this call.
            if (c.V1 != c.V0) {
              c.V0 = 64;
              if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
              }
            } else {
              c.V0 = 64;
              if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
              }
              // When S0+116 holds 4: count = 64, byte S0+3 = 3, word S0+148 = 3, state byte = 1
              // from A0, S0+116 cleared and 2 written to S0+124 and S0+120, so the next call runs
              // state 1.
              e.WriteU16(c.S0 + 86u, (ushort)c.V0);
              if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
              }
              c.V0 = 3;
              if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
              }
              e.WriteU8(c.S0 + 3u, (byte)c.V0);
              if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
              }
              c.V0 = 3;
              if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
              }
              e.WriteU32(c.S0 + 148u, c.V0);
              if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
              }
              c.V0 = 2;
              if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
              }
              e.WriteU8(c.S0 + 10u, (byte)c.A0);
              if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 10, c.A0);
              }
              e.WriteU32(c.S0 + 116u, 0);
              if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 116u, 0);
              }
              e.WriteU32(c.S0 + 124u, c.V0);
              if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 124u, c.V0);
              }
              e.WriteU32(c.S0 + 120u, c.V0);
              if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 120u, c.V0);
              }
            }
          }
        }
      }
      // All three restores read through the old SP, so the 72-byte pop must come last; afterward
      // S0 and S1 hold the restored values, not the object.
      c.RA = e.ReadU32(c.SP + 64u);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(31, c.SP + 64u, c.RA);
      }
      c.S1 = e.ReadU32(c.SP + 60u);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(17, c.SP + 60u, c.S1);
      }
      c.S0 = e.ReadU32(c.SP + 56u);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(16, c.SP + 56u, c.S0);
      }
      old = c.SP;
      c.SP = c.SP + 72u;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(29, 29, (short)72, c.SP, old);
      }
    }
    /// <summary>
    /// Picks up at the countdown test of state 1: V1 must hold the count already decremented and
    /// stored, V0 the masked word for S0+116, S0 the object and SP the same 72-byte frame; from
    /// there it acts exactly like the state-1 tail of func_80109A1C_stage7, including the frame
    /// pop.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80109ADC(CpuContext c, IMemory m) {
      PSMemory e = (PSMemory)m;
      // Only the low 16 bits of V1 matter, so V1 = 0x10000 counts as zero and triggers the change.
      uint old = c.V1;
      c.V1 = c.V1 & 65535u;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, old);
      }
      if (c.V1 != 0) {
        e.WriteU32(c.S0 + 116u, c.V0);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
        }
      } else {
        e.WriteU32(c.S0 + 116u, c.V0);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
        }
        // At zero: the state byte becomes 2, the count reloads to 160 and func_80014650 runs with
        // the object in A0.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Move(4, 16, c.A0);
        }
        c.V0 = 2;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Const(2, c.V0);
        }
        e.WriteU8(c.S0 + 10u, (byte)c.V0);
        if (Pgxp.CpuTracking) {
          PgxpCpu.InvalidateMem(c.S0 + 10, c.V0);
        }
        c.V0 = 160;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Const(2, c.V0);
        }
        e.WriteU16(c.S0 + 86u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
        }
        c.RA = 0x80109B00u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80014650(c, m);
        c.A0 = c.V0 & 255u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Andi(4, 2, (ushort)255, c.A0, c.V0);
        }
        // SP must still point at the frame, because func_8001468C gets SP+48 and SP+50 and those
        // halfwords are read back and scaled by 4 into S0+96 and S0+100.
        c.A1 = c.SP + 48u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Addi(5, 29, (short)48, c.A1, c.SP);
        }
        c.A2 = c.SP + 50u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Addi(6, 29, (short)50, c.A2, c.SP);
        }
        c.RA = 0x80109B10u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_8001468C(c, m);
        e.WriteU32(c.S0 + 124u, c.S1);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Sw(17, c.S0 + 124u, c.S1);
        }
        e.WriteU32(c.S0 + 120u, c.S1);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Sw(17, c.S0 + 120u, c.S1);
        }
        c.V0 = (uint)(short)e.ReadU16(c.SP + 48u);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Lh(2, c.SP + 48u, c.V0);
        }
        c.V1 = (uint)(short)e.ReadU16(c.SP + 50u);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Lh(3, c.SP + 50u, c.V1);
        }
        old = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Sll(2, 2, (byte)(2), c.V0, old);
        }
        old = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Sll(3, 3, (byte)(2), c.V1, old);
        }
        e.WriteU32(c.S0 + 96u, c.V0);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
        }
        e.WriteU32(c.S0 + 100u, c.V1);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Sw(3, c.S0 + 100u, c.V1);
        }
      }
      // Restores RA, S1 and S0 from SP+64, 60 and 56 and then pops the 72-byte frame, in that
      // order for the same reason as in func_80109A1C_stage7.
      c.RA = e.ReadU32(c.SP + 64u);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(31, c.SP + 64u, c.RA);
      }
      c.S1 = e.ReadU32(c.SP + 60u);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(17, c.SP + 60u, c.S1);
      }
      c.S0 = e.ReadU32(c.SP + 56u);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(16, c.SP + 56u, c.S0);
      }
      old = c.SP;
      c.SP = c.SP + 72u;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(29, 29, (short)72, c.SP, old);
      }
    }
  }
}
