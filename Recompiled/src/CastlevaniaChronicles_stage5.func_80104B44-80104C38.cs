/*
 * Runs two routines converted from MIPS code. Both work on a shared CpuContext of registers and on
 * emulated PlayStation memory, open a stack frame in that memory, save the registers they
 * overwrite, and restore them before returning. func_80104B44 keeps a 16-bit counter at offset
 * 0x54 of the object passed in A0, wrapping it to 0 after 2048. The first time a flag byte reads
 * zero, it hands a 960,10,16,1 rectangle and a table to func_800429F8. Every fourth count it
 * rotates four halfwords of that table and passes it to LoadImage. func_80104C38_stage5 copies a
 * 12-byte block onto the stack, then calls two helpers and func_80011E9C, which depend on the
 * object in A1.
 */
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage5 {
        /// <summary>
        /// Takes the object pointer in A0. Uses a 40-byte frame: the rectangle at SP+16..23, S0 at
        /// +24, S1 at +28, S2 at +32 and RA at +36. S0, S1 and S2 are saved because the method
        /// reuses them to hold values across its calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104B44(CpuContext c, IMemory m) {
            // The PSMemory-specific byte, halfword and word accessors are needed, so m must be a
            // PSMemory; any other IMemory makes this cast throw.
            PSMemory e = (PSMemory)m;
            uint p;
            
            // 0x80104B44: addiu          $sp, $sp, -0x28
            p = c.SP;
            // The frame must be reserved before any SP-relative store below, or the saves would
            // overwrite the caller's stack data.
            c.SP = c.SP - 40u;
            
            // Most register or memory steps are followed by a guarded PgxpCpu call that replays
            // the same operation into the precision tracker. The numbers are MIPS register numbers
            // (29 is $sp, 18 is $s2, 31 is $ra). The old value is passed so the tracker can derive
            // the new one.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)(-40), c.SP, p);
            }
            
            // 0x80104B48: sw           $s2, 0x20($sp)
            e.WriteU32(c.SP + 32u, c.S2);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 32u, c.S2);
            }
            
            // S2 holds the base 0x80110000. The flag byte lives at base - 6854 = 0x8010E53A, and
            // S2 keeps that base valid across the call below.
            c.S2 = 2148597760u;
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(18, c.S2);
            }
            
            c.V0 = e.ReadU8(c.S2 - 6854u);
            
            if (Pgxp.CpuTracking) {
                // A byte load carries no precision data, so the tracker drops whatever it held for
                // register 2 instead of keeping a stale value.
                PgxpCpu.Invalidate(2);
            }
            
            // 0x80104B54: sw           $s1, 0x1C($sp)
            e.WriteU32(c.SP + 28u, c.S1);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            }
            
            // 0x80104B58: move         $s1, $a0
            c.S1 = c.A0;
            
            // A0 is overwritten to pass arguments to the calls below, so the object pointer is
            // kept in S1. S1 is a saved register under the MIPS convention, so it is expected to
            // survive those calls.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 4, c.S1);
            }
            
            // 0x80104B5C: sw           $ra, 0x24($sp)
            e.WriteU32(c.SP + 36u, c.RA);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            }
            
            // A nonzero flag skips the one-time block. S0 is saved on both paths so that the
            // restore of S0 in the epilogue is valid whichever way the branch goes.
            if (c.V0 != 0u) {
                // 0x80104B64: sw           $s0, 0x18($sp)
                e.WriteU32(c.SP + 24u, c.S0);
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(16, c.SP + 24u, c.S0);
                }
            } else {
                // 0x80104B64: sw           $s0, 0x18($sp)
                e.WriteU32(c.SP + 24u, c.S0);
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(16, c.SP + 24u, c.S0);
                }
                
                // 0x80104B68: addiu        $a0, $sp, 0x10
                uint s;
                s = c.SP;
                // A0 points at an 8-byte rectangle built on the stack. Its halfwords at +16, +18,
                // +20 and +22 are set below to 960, 10, 16 and 1.
                c.A0 = c.SP + 16u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, s);
                }
                
                c.A1 = 2148663296u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
                
                uint u;
                u = c.A1;
                // A1 = 0x80120000 - 19728 = 0x8011B2F0, the table address passed alongside the
                // rectangle.
                c.A1 = c.A1 - 19728u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, (short)(-19728), c.A1, u);
                }
                
                // 0x80104B74: li           $v0, 0x3C0
                c.V0 = 960u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                
                // 0x80104B78: sh           $v0, 0x10($sp)
                e.WriteU16(c.SP + 16u, (ushort)(c.V0));
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 16u, c.V0);
                }
                
                // 0x80104B7C: li           $v0, 0xA
                c.V0 = 10u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                
                // 0x80104B80: sh           $v0, 0x12($sp)
                e.WriteU16(c.SP + 18u, (ushort)(c.V0));
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 18u, c.V0);
                }
                
                // 0x80104B84: li           $v0, 0x10
                c.V0 = 16u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                
                // 0x80104B88: li           $s0, 0x1
                c.S0 = 1u;
                
                // S0 = 1 serves twice: it is the fourth halfword of the rectangle, and it is the
                // value written to the flag after the call. A saved register is used because the
                // value must outlast func_800429F8.
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(16, c.S0);
                }
                
                // 0x80104B8C: sh           $v0, 0x14($sp)
                e.WriteU16(c.SP + 20u, (ushort)(c.V0));
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                
                // 0x80104B90: sh           $s0, 0x16($sp)
                e.WriteU16(c.SP + 22u, (ushort)(c.S0));
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(16, c.SP + 22u, c.S0);
                }
                
                // RA is loaded the way jal would load it before the callee runs. Control still
                // comes back through the ordinary C# return.
                c.RA = 2148551576u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                
                // 0x80104B98: jal          0x800429F8
                // Calling func_800429F8
                CastlevaniaChronicles_main.func_800429F8(c, m);
                
                // The flag is set to S0 (1), so later calls skip the block above for as long as
                // the flag stays nonzero.
                e.WriteU8(c.S2 - 6854u, (byte)(c.S0));
                
                if (Pgxp.CpuTracking) {
                    // The tracker forgets any precision data for the flag byte, since a plain
                    // integer was stored there.
                    PgxpCpu.InvalidateMem(c.S2 - 6854u, c.S0);
                }
            }
            
            // 0x80104BA4: lhu          $v0, 0x54($s1)
            c.V0 = e.ReadU16(c.S1 + 84u);
            
            // Reads the 16-bit counter at object + 0x54 (84). The tracker gets an Lh call even
            // though the load is unsigned.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 84u, c.V0);
            }
            
            // 0x80104BA8: andi         $v0, $v0, 0x3
            uint v;
            v = c.V0;
            // Keeping the low two bits makes the rotation below run only when the counter is a
            // multiple of 4, for example 0, 4 and 8, but not 5.
            c.V0 = c.V0 & 3u;
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, (ushort)3, c.V0, v);
            }
            
            // For counts that are not a multiple of 4, only A0 is set (the same step as the other
            // path's first one) and the rotation is skipped.
            if (c.V0 != 0u) {
                // 0x80104BB0: addiu        $a0, $sp, 0x10
                uint x;
                x = c.SP;
                c.A0 = c.SP + 16u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, x);
                }
            } else {
                // 0x80104BB0: addiu        $a0, $sp, 0x10
                uint y;
                y = c.SP;
                c.A0 = c.SP + 16u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, y);
                }
                
                c.A1 = 2148663296u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, c.A1);
                }
                
                uint @as;
                @as = c.A1;
                // The same table address 0x8011B2F0 as in the one-time block. LoadImage receives
                // this table together with the same 960,10,16,1 rectangle.
                c.A1 = c.A1 - 19728u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, (short)(-19728), c.A1, @as);
                }
                
                // 0x80104BBC: li           $v0, 0x3C0
                c.V0 = 960u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                
                // 0x80104BC0: sh           $v0, 0x10($sp)
                e.WriteU16(c.SP + 16u, (ushort)(c.V0));
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 16u, c.V0);
                }
                
                // 0x80104BC4: li           $v0, 0xA
                c.V0 = 10u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                
                // 0x80104BC8: sh           $v0, 0x12($sp)
                e.WriteU16(c.SP + 18u, (ushort)(c.V0));
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 18u, c.V0);
                }
                
                // 0x80104BCC: li           $v0, 0x10
                c.V0 = 16u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                
                // 0x80104BD0: sh           $v0, 0x14($sp)
                e.WriteU16(c.SP + 20u, (ushort)(c.V0));
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                
                // Loads the four halfwords at table + 22, 24, 26 and 28 before any of them is
                // written, so none of them is overwritten before it has been read.
                c.T0 = e.ReadU16(c.A1 + 28u);
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(8, c.A1 + 28u, c.T0);
                }
                
                c.V1 = e.ReadU16(c.A1 + 26u);
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.A1 + 26u, c.V1);
                }
                
                c.A2 = e.ReadU16(c.A1 + 24u);
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(6, c.A1 + 24u, c.A2);
                }
                
                c.A3 = e.ReadU16(c.A1 + 22u);
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(7, c.A1 + 22u, c.A3);
                }
                
                // 0x80104BE4: li           $v0, 0x1
                c.V0 = 1u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                
                // 0x80104BE8: sh           $v0, 0x16($sp)
                e.WriteU16(c.SP + 22u, (ushort)(c.V0));
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                
                // The stores rotate the four values up by one slot, with the top value wrapping to
                // the bottom. For example, a,b,c,d at +22,+24,+26,+28 become d,a,b,c.
                e.WriteU16(c.A1 + 28u, (ushort)(c.V1));
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.A1 + 28u, c.V1);
                }
                
                e.WriteU16(c.A1 + 26u, (ushort)(c.A2));
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(6, c.A1 + 26u, c.A2);
                }
                
                e.WriteU16(c.A1 + 24u, (ushort)(c.A3));
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(7, c.A1 + 24u, c.A3);
                }
                
                e.WriteU16(c.A1 + 22u, (ushort)(c.T0));
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(8, c.A1 + 22u, c.T0);
                }
                
                // The rectangle sits at SP+16, with its last halfword rewritten to 1, and A1 still
                // holds the rotated table for LoadImage.
                c.RA = 2148551676u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                
                // 0x80104C00: jal          0x80011E9C
                CastlevaniaChronicles_main.LoadImage(c, m);
            }
            
            // 0x80104C08: lhu          $v0, 0x54($s1)
            c.V0 = e.ReadU16(c.S1 + 84u);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S1 + 84u, c.V0);
            }
            
            // 0x80104C0C: addiu        $v0, $v0, 0x1
            uint by;
            by = c.V0;
            // The increment runs on every call, whether or not the table was rotated.
            c.V0 = c.V0 + 1u;
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short)1, c.V0, by);
            }
            
            // 0x80104C10: sh           $v0, 0x54($s1)
            e.WriteU16(c.S1 + 84u, (ushort)(c.V0));
            
            // WriteU16 keeps only the low 16 bits, so a stored 65535 + 1 becomes 0.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S1 + 84u, c.V0);
            }
            
            // 0x80104C14: andi         $v0, $v0, 0xFFFF
            uint @do;
            @do = c.V0;
            // Matches the truncated value just stored, so the compare below sees exactly the
            // halfword now in memory.
            c.V0 = c.V0 & 65535u;
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, @do);
            }
            
            // 0x80104C18: sltiu        $v0, $v0, 0x801
            uint id;
            id = c.V0;
            // V0 becomes 1 while the counter is at most 2048, and 0 once it reaches 2049 or more.
            c.V0 = (uint)(c.V0 < 2049u ? 1 : 0);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 2, (ushort)2049, c.V0, id);
            }
            
            // Resets the counter once it passes 2048. Worked through: a read of 2048 rotates,
            // stores 2049 and is then zeroed. The next call reads 0 and rotates again, so these
            // two calls rotate back to back.
            if (c.V0 == 0u) {
                // 0x80104C24: sh           $zero, 0x54($s1)
                e.WriteU16(c.S1 + 84u, (ushort)(0u));
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.S1 + 84u, 0u);
                }
            }
            
            // 0x80104C2C: lw           $ra, 0x24($sp)
            c.RA = e.ReadU32(c.SP + 36u);
            
            // Saved registers are reloaded while the frame is still reserved. Releasing SP first
            // would leave these slots open to being overwritten.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            }
            
            // 0x80104C30: lw           $s2, 0x20($sp)
            c.S2 = e.ReadU32(c.SP + 32u);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 32u, c.S2);
            }
            
            // 0x80104C34: lw           $s1, 0x1C($sp)
            c.S1 = e.ReadU32(c.SP + 28u);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            }
            
            // 0x80104C38: lw           $s0, 0x18($sp)
            c.S0 = e.ReadU32(c.SP + 24u);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            }
            
            // 0x80104C3C: addiu        $sp, $sp, 0x28
            uint @if;
            @if = c.SP;
            // SP returns to its value at entry, which the caller relies on.
            c.SP = c.SP + 40u;
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)40, c.SP, @if);
            }
        }
        
        /// <summary>
        /// Takes its object pointer in A1, and the incoming A0 is not read. Uses a 56-byte frame: a
        /// 12-byte block at SP+16..27, two output words at +32 and +36, S0 at +40, S1 at +44 and RA
        /// at +48.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104C38_stage5(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            uint p;
            
            // 0x80104C38: addiu        $sp, $sp, -0x38
            p = c.SP;
            c.SP = c.SP - 56u;
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)(-56), c.SP, p);
            }
            
            // 0x80104C3C: sw           $s0, 0x28($sp)
            e.WriteU32(c.SP + 40u, c.S0);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 40u, c.S0);
            }
            
            // 0x80104C40: move         $s0, $a1
            c.S0 = c.A1;
            
            if (Pgxp.CpuTracking) {
                // S0 keeps the object pointer so it is still available after func_80027134
                // returns, for the loads from +0x58 and +0x5C.
                PgxpCpu.Move(16, 5, c.S0);
            }
            
            c.V0 = 2148532224u;
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            
            // 0x80104C48: sw           $ra, 0x30($sp)
            e.WriteU32(c.SP + 48u, c.RA);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 48u, c.RA);
            }
            
            // 0x80104C4C: sw           $s1, 0x2C($sp)
            e.WriteU32(c.SP + 44u, c.S1);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 44u, c.S1);
            }
            
            uint s;
            s = c.V0;
            // T3 = 0x80100000 + 36 = 0x80100024, the start of the 12 bytes copied onto the stack.
            c.T3 = c.V0 + 36u;
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(11, 2, (short)36, c.T3, s);
            }
            
            // Each Left/Right pair mirrors MIPS lwl/lwr. The two halves together fetch a full word
            // at any alignment, and the register's current value is passed in because each half
            // merges its bytes into it. Here T0, T1 and T2 take bytes 0-3, 4-7 and 8-11.
            c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3u);
            
            if (Pgxp.CpuTracking) {
                // The merged word has no tracked precision, so the tracker invalidates register 8
                // instead of keeping an outdated entry.
                PgxpCpu.Invalidate(8);
            }
            
            c.T0 = e.ReadWordRight(c.T0, c.T3);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(8);
            }
            
            c.T1 = e.ReadWordLeft(c.T1, c.T3 + 7u);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(9);
            }
            
            c.T1 = e.ReadWordRight(c.T1, c.T3 + 4u);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(9);
            }
            
            c.T2 = e.ReadWordLeft(c.T2, c.T3 + 11u);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(10);
            }
            
            c.T2 = e.ReadWordRight(c.T2, c.T3 + 8u);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(10);
            }
            
            // 0x80104C6C: swl          $t0, 0x13($sp)
            e.WriteWordLeft(c.SP + 19u, c.T0);
            
            // The swl/swr pairs write the three words to SP+16, +20 and +24, again without needing
            // aligned addresses, and the tracker forgets those memory words.
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 19u, c.T0);
            }
            
            // 0x80104C70: swr          $t0, 0x10($sp)
            e.WriteWordRight(c.SP + 16u, c.T0);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 16u, c.T0);
            }
            
            // 0x80104C74: swl          $t1, 0x17($sp)
            e.WriteWordLeft(c.SP + 23u, c.T1);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 23u, c.T1);
            }
            
            // 0x80104C78: swr          $t1, 0x14($sp)
            e.WriteWordRight(c.SP + 20u, c.T1);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 20u, c.T1);
            }
            
            // 0x80104C7C: swl          $t2, 0x1B($sp)
            e.WriteWordLeft(c.SP + 27u, c.T2);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 27u, c.T2);
            }
            
            // 0x80104C80: swr          $t2, 0x18($sp)
            e.WriteWordRight(c.SP + 24u, c.T2);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 24u, c.T2);
            }
            
            // 0x80104C84: move         $a0, $s0
            c.A0 = c.S0;
            
            if (Pgxp.CpuTracking) {
                // A0 = object pointer for func_80027134. A1 still holds the same pointer, because
                // nothing above changed it.
                PgxpCpu.Move(4, 16, c.A0);
            }
            
            c.RA = 2148551820u;
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            
            // 0x80104C8C: jal          0x80027134
            // Calling func_80027134
            CastlevaniaChronicles_main.func_80027134(c, m);
            
            // 0x80104C94: li           $v1, -0x1
            c.V1 = uint.MaxValue;
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, c.V1);
            }
            
            // A result of -1 (uint.MaxValue, 0xFFFFFFFF) skips the rest, so neither func_80028638
            // nor func_80011E9C runs.
            if (c.V0 == c.V1) {
                // 0x80104CA0: addiu        $s1, $sp, 0x10
                uint u;
                u = c.SP;
                // S1 is set to the stack block on both paths. Only the else path reads it, as A0
                // for func_80011E9C.
                c.S1 = c.SP + 16u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(17, 29, (short)16, c.S1, u);
                }
            } else {
                // 0x80104CA0: addiu        $s1, $sp, 0x10
                uint v;
                v = c.SP;
                c.S1 = c.SP + 16u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(17, 29, (short)16, c.S1, v);
                }
                
                // 0x80104CA4: addiu        $a2, $sp, 0x20
                uint x;
                x = c.SP;
                // A2 and A3 point at stack words +32 and +36. func_80028638 receives these
                // pointers, and the two words are read back after it returns.
                c.A2 = c.SP + 32u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 29, (short)32, c.A2, x);
                }
                
                // 0x80104CA8: lw           $a0, 0x58($s0)
                c.A0 = e.ReadU32(c.S0 + 88u);
                
                if (Pgxp.CpuTracking) {
                    // A0 and A1 take the words at object + 0x58 and + 0x5C.
                    PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
                }
                
                // 0x80104CAC: lw           $a1, 0x5C($s0)
                c.A1 = e.ReadU32(c.S0 + 92u);
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
                }
                
                // 0x80104CB4: addiu        $a3, $sp, 0x24
                uint y;
                y = c.SP;
                c.A3 = c.SP + 36u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(7, 29, (short)36, c.A3, y);
                }
                
                c.RA = 2148551852u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                
                // 0x80104CB0: jal          0x80028638
                // Calling func_80028638
                CastlevaniaChronicles_main.func_80028638(c, m);
                
                // 0x80104CB8: move         $a0, $s1
                c.A0 = c.S1;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 17, c.A0);
                }
                
                // 0x80104CBC: li           $a3, 0x8
                c.A3 = 8u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(7, c.A3);
                }
                
                // 0x80104CC0: lw           $a1, 0x20($sp)
                c.A1 = e.ReadU32(c.SP + 32u);
                
                // Reads back the first output word, which starts the derivation of A1 below.
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(5, c.SP + 32u, c.A1);
                }
                
                // 0x80104CC4: lw           $a2, 0x24($sp)
                c.A2 = e.ReadU32(c.SP + 36u);
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(6, c.SP + 36u, c.A2);
                }
                
                // 0x80104CC8: addiu        $a1, $a1, -0x10
                uint @as;
                @as = c.A1;
                // A1 is the word at +32 minus 16. For example, 100 gives 84, and 10 wraps to
                // 0xFFFFFFFA, which is -6 as a signed 32-bit value.
                c.A1 = c.A1 - 16u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, (short)(-16), c.A1, @as);
                }
                
                // 0x80104CCC: addiu        $a2, $a2, -0x30
                uint by;
                by = c.A2;
                // A2 is the word at +36 minus 48. For example, 200 gives 152.
                c.A2 = c.A2 - 48u;
                
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 6, (short)(-48), c.A2, by);
                }
                
                c.RA = 2148551880u;
                
                if (Pgxp.CpuTracking) {
                    // func_80011E9C receives the copied 12-byte block in A0, the two adjusted
                    // values in A1 and A2, and 8 in A3.
                    PgxpCpu.Const(31, c.RA);
                }
                
                // 0x80104CD4: jal          0x80011E9C
                // Calling func_80011E9C
                CastlevaniaChronicles_main.func_80011E9C(c, m);
            }
            
            // 0x80104CE4: lw           $ra, 0x30($sp)
            c.RA = e.ReadU32(c.SP + 48u);
            
            if (Pgxp.CpuTracking) {
                // Saved registers are restored on both paths, including the -1 path where S1 was
                // set but not used.
                PgxpCpu.Lw(31, c.SP + 48u, c.RA);
            }
            
            // 0x80104CE8: lw           $s1, 0x2C($sp)
            c.S1 = e.ReadU32(c.SP + 44u);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 44u, c.S1);
            }
            
            // 0x80104CEC: lw           $s0, 0x28($sp)
            c.S0 = e.ReadU32(c.SP + 40u);
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 40u, c.S0);
            }
            
            // 0x80104CF0: addiu        $sp, $sp, 0x38
            uint @do;
            @do = c.SP;
            // Releasing all 56 bytes returns SP to its value at entry.
            c.SP = c.SP + 56u;
            
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)56, c.SP, @do);
            }
        }
    }
}
