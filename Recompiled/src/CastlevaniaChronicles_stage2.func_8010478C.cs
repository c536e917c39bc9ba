/*
 * Updates one game object whose address arrives in A0 and stays in S1, reading and writing its
 * fields at fixed offsets in emulated memory. A state byte at +5 selects handlers for states 0 to
 * 4 that set the velocity words +0x60/+0x64 and the counter +0x54. A shared tail then advances the
 * animation, adds the velocities into the position words +0x58/+0x5C, copies the position into the
 * 180-byte slot indexed by byte +0xA, and writes a sprite rectangle. Objects with byte +2 clear
 * instead handle flag byte +0xB. Values needed across helper calls live in S0–S3, and every exit
 * passes L0x80104C3C, which restores the saved registers and SP.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using ImGuiNET;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// The CPU registers come in c and memory in m, with the object address in c.A0. S0–S3 and RA
    /// are stored to the new frame before they are used and reloaded at L0x80104C3C, so the caller
    /// gets them back unchanged. V0, V1, A0–A3 and T0–T3 are left as the last executed step set
    /// them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010478C(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory at run time; any other IMemory implementation makes
        // it throw InvalidCastException before any register changes. Every read and write below
        // goes through e, including the left/right partial-word helpers used for the table copies.
        // The helper calls still receive the original m.
        PSMemory e = (PSMemory)(m); 
        // addiu     $sp, $sp, -0x50
        uint ea = c.SP;
        // ea keeps SP from before the adjustment so that PgxpCpu.Addi gets both the source and the
        // result. Adding 0xFFFFFFB0 subtracts 0x50 in 32-bit wraparound arithmetic and opens an
        // 80-byte frame. Bytes +0x10..+0x2B receive the three copied tables, +0x30 and +0x32 take
        // two halfwords written by func_8001468C, and +0x38..+0x48 hold the saved S0, S1, S2, S3
        // and RA.
        c.SP = c.SP + 0xFFFFFFB0u;
        if (Pgxp.CpuTracking) {
            // The numbers passed to PgxpCpu are MIPS register numbers: 2–3 are V0/V1, 4–7 are
            // A0–A3, 8–11 are T0–T3, 16–19 are S0–S3, 29 is SP and 31 is RA. The values just
            // computed follow them. Each guarded block mirrors only the step directly above it and
            // runs only while Pgxp.CpuTracking is set.
            PgxpCpu.Addi(29, 29, unchecked((short)(-80)), c.SP, ea);
        }
        // sw        $s1, 0x3C($sp)
        e.WriteU32(c.SP + 0x3Cu, c.S1);
        // The caller's S1 is stored before S1 is replaced with the object pointer. If these two
        // steps were swapped, the frame would hold the object pointer and the caller would get the
        // wrong S1 back at L0x80104C3C. Each of the other saves only has to come before its
        // register is first written, and that holds for S0, S2 and S3 below.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 60u, c.S1);
        }
        // or        $s1, $a0, $zero
        c.S1 = c.A0;
        // From here on S1 is the object base, and every field access is S1 plus a fixed offset.
        // Each helper that takes the object gets it again through A0 = S1. The method never
        // reloads S1 from the frame before L0x80104C3C, so it relies on S1 surviving every helper
        // call.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 4, c.S1);
        }
        // lui       $v0, 0x8010
        c.V0 = 2148532224u;
        // V0 is set to 0x80100000, the high half shared by the three table addresses 0x8010072C,
        // 0x80100734 and 0x80100720 used in this method.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, 2148532224u);
        }
        // sw        $ra, 0x48($sp)
        e.WriteU32(c.SP + 0x48u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 72u, c.RA);
        }
        // sw        $s3, 0x44($sp)
        e.WriteU32(c.SP + 0x44u, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 68u, c.S3);
        }
        // sw        $s2, 0x40($sp)
        e.WriteU32(c.SP + 0x40u, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 64u, c.S2);
        }
        // sw        $s0, 0x38($sp)
        e.WriteU32(c.SP + 0x38u, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 56u, c.S0);
        }
        // addiu     $t3, $v0, 0x72C
        c.T3 = c.V0 + 0x72Cu;
        // T3 = 0x8010072C. Each ReadWordLeft/ReadWordRight call merges part of a word into the
        // register's current value, which is why c.T0 and c.T1 are passed in. Applied at +3 and
        // +0, and again at +7 and +4, the pairs produce the full words at +0 and +4.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(11, 2, 1836, c.T3, c.V0);
        }
        // lwl       $t0, 0x3($t3)
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 0x3u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        // lwr       $t0, 0x0($t3)
        c.T0 = e.ReadWordRight(c.T0, c.T3 + 0x0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        // lwl       $t1, 0x7($t3)
        c.T1 = e.ReadWordLeft(c.T1, c.T3 + 0x7u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        // lwr       $t1, 0x4($t3)
        c.T1 = e.ReadWordRight(c.T1, c.T3 + 0x4u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        // swl       $t0, 0x13($sp)
        e.WriteWordLeft(c.SP + 0x13u, c.T0);
        // The matching WriteWordLeft/WriteWordRight pairs place the eight bytes at
        // SP+0x10..SP+0x17. This copy is the first animation table: four two-byte entries. Byte 0
        // of an entry is stored to +0x74 and becomes the column into the SP+0x20 table; byte 1 is
        // stored to +0x88 as a countdown. LPickFrame picks the entry with index +0x84 times 2.
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 19u, c.T0);
        }
        // swr       $t0, 0x10($sp)
        e.WriteWordRight(c.SP + 0x10u, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 16u, c.T0);
        }
        // swl       $t1, 0x17($sp)
        e.WriteWordLeft(c.SP + 0x17u, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 23u, c.T1);
        }
        // swr       $t1, 0x14($sp)
        e.WriteWordRight(c.SP + 0x14u, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 20u, c.T1);
        }
        // lui       $v0, 0x8010
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, 2148532224u);
        }
        // addiu     $t3, $v0, 0x734
        c.T3 = c.V0 + 0x734u;
        // This is the second table: eight bytes from 0x80100734 (0x80100000 + 0x734) copied to
        // SP+0x18..SP+0x1F, with the same four-entry layout. LAnimate switches to it only in state
        // 3 while counter +0x54 is below 16. State 3 also loads its first entry directly when that
        // counter reaches 16.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(11, 2, 1844, c.T3, c.V0);
        }
        // lwl       $t0, 0x3($t3)
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 0x3u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        // lwr       $t0, 0x0($t3)
        c.T0 = e.ReadWordRight(c.T0, c.T3 + 0x0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        // lwl       $t1, 0x7($t3)
        c.T1 = e.ReadWordLeft(c.T1, c.T3 + 0x7u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        // lwr       $t1, 0x4($t3)
        c.T1 = e.ReadWordRight(c.T1, c.T3 + 0x4u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        // swl       $t0, 0x1B($sp)
        e.WriteWordLeft(c.SP + 0x1Bu, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 27u, c.T0);
        }
        // swr       $t0, 0x18($sp)
        e.WriteWordRight(c.SP + 0x18u, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 24u, c.T0);
        }
        // swl       $t1, 0x1F($sp)
        e.WriteWordLeft(c.SP + 0x1Fu, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 31u, c.T1);
        }
        // swr       $t1, 0x1C($sp)
        e.WriteWordRight(c.SP + 0x1Cu, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 28u, c.T1);
        }
        // lbu       $a0, 0xA($s1)
        c.A0 = e.ReadU8(c.S1 + 0xAu);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(4);
        }
        // addiu     $s2, $zero, 0xFF
        c.S2 = 255u;
        // A0 now holds the slot index byte +0xA, and S2 gets 255, the value meaning no slot. S2
        // keeps 255 through every helper call and is the comparand for the index tests. A0 keeps
        // the index until the byte +2 test, and the flag-byte path at the end still compares that
        // A0 with S2 without reloading it.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(18, 255u);
        }
        // Both arms copy the index into S0, but only a real index goes on to compute the slot
        // address in S3. With index 255, S3 keeps the caller's value, and every later write
        // through S3 sits behind a test of the index against 255.
        if (c.A0 == c.S2) {
            // or        $s0, $a0, $zero
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 4, c.S0);
            }
        } else {
            // or        $s0, $a0, $zero
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 4, c.S0);
            }
            // sll       $v0, $s0, 1
            uint eb = c.S0;
            // The shifts and subtraction multiply the index n by 180 without a multiply: (n << 1)
            // + n = 3n, 3n << 4 = 48n, 48n - 3n = 45n, and 45n << 2 = 180n. Example: n = 2 gives
            // 360 (0x168).
            c.V0 = c.S0 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 16, 1, c.V0, eb);
            }
            // addu      $v0, $v0, $s0
            uint ec = c.V0;
            uint ed = c.S0;
            c.V0 = ec + ed;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 16, c.V0, ec, ed);
            }
            // sll       $v1, $v0, 4
            uint ee = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 2, 4, c.V1, ee);
            }
            // subu      $v1, $v1, $v0
            uint ef = c.V1;
            uint eg = c.V0;
            c.V1 = ef - eg;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(3, 3, 2, c.V1, ef, eg);
            }
            // sll       $v1, $v1, 2
            uint eh = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 3, 2, c.V1, eh);
            }
            // lui       $v0, 0x8006
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, 2147876864u);
            }
            // addiu     $v0, $v0, -0x57B8
            uint ei = c.V0;
            // 0x80060000 + 0xFFFFA848 wraps to 0x8005A848, the base of an array of 180-byte slots.
            // With n = 2 from the example above, S3 = 0x8005A848 + 0x168 = 0x8005A9B0. The same
            // base and stride are computed again from +0xA near the end, when the sprite halfwords
            // are written.
            c.V0 = c.V0 + 0xFFFFA848u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, unchecked((short)(-22456)), c.V0, ei);
            }
            // addu      $s3, $v1, $v0
            uint ej = c.V1;
            uint ek = c.V0;
            c.S3 = ej + ek;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(19, 3, 2, c.S3, ej, ek);
            }
        }
        // lbu       $v0, 0x2($s1)
        c.V0 = e.ReadU8(c.S1 + 0x2u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        // Byte +2 gates the whole update. Zero skips this block and continues at flag byte +0xB
        // after it. Nonzero runs the update, and every path inside leaves with a goto to
        // L0x80104C3C, so the +0xB code never runs on an active object. Both arms load S0 =
        // 0x80060000, the high half for the globals at 0x80059248 and 0x8005924A.
        if (c.V0 == 0u) {
            // lui       $s0, 0x8006
            c.S0 = 2147876864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(16, 2147876864u);
            }
        } else {
            // lui       $s0, 0x8006
            c.S0 = 2147876864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(16, 2147876864u);
            }
            // lh        $v0, -0x6DB8($s0)
            c.V0 = (uint)(int)(short)e.ReadU16(c.S0 - 28088u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S0 - 28088u, c.V0);
            }
            // slti      $v0, $v0, 0xC91
            uint en = c.V0;
            // The signed halfword at 0x80059248 (0x80060000 - 0x6DB8) is compared with 3217
            // (0xC91). At 3217 or more, bit 0x10 is set in flag word +0x90; states 0, 1 and 2
            // react to that bit later. Example: 3300 makes slti give 0 and sets the bit, while
            // 3216 gives 1 and leaves +0x90 alone. Nothing in this method clears bit 0x10.
            c.V0 = unchecked((int)c.V0 < 3217 ? 1u : 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 2, 3217, c.V0, en);
            }
            if (c.V0 == 0u) {
                // lw        $v0, 0x90($s1)
                c.V0 = e.ReadU32(c.S1 + 0x90u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.S1 + 144u, c.V0);
                }
                // ori       $v0, $v0, 0x10
                uint eo = c.V0;
                // This is a read-modify-write: only bit 0x10 is added, and every other bit of
                // +0x90 is kept.
                c.V0 = c.V0 | 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 2, 16, c.V0, eo);
                }
                // sw        $v0, 0x90($s1)
                e.WriteU32(c.S1 + 0x90u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S1 + 144u, c.V0);
                }
            }
            // or        $a0, $s1, $zero
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 17, c.A0);
            }
            // jal       0x80027134
            c.RA = 2148550756u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, 2148550756u);
            }
            // func_80027134 receives the object in A0, and RA holds the return address the jal
            // would leave. Its V0 result is compared with -1, built as 0xFFFFFFFF so the compare
            // covers all 32 bits. Any other value lets the update continue; -1 shuts the object
            // down and returns without moving or animating it.
            CastlevaniaChronicles_main.func_80027134(c, m);
            // addiu     $v1, $zero, -0x1
            c.V1 = 4294967295u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3, 4294967295u);
            }
            // Both arms load V0 = 0x80060000, and only the -1 arm goes further. There, +0xA is
            // read again because A0 was overwritten with the object pointer for the call. Bytes +2
            // and +4 are zeroed, and when the index is not 255, +0xA itself and the slot's bytes
            // +1 and +4 are zeroed as well.
            if (c.V0 != c.V1) {
                // lui       $v0, 0x8006
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, 2147876864u);
                }
            } else {
                // lui       $v0, 0x8006
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, 2147876864u);
                }
                // lbu       $v0, 0xA($s1)
                c.V0 = e.ReadU8(c.S1 + 0xAu);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                // sb        $zero, 0x2($s1)
                e.WriteU8(c.S1 + 0x2u, (byte)(0u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S1 + 2u, 0u);
                }
                // The +4 store appears in both arms, so it happens whatever the index. Only the
                // slot-owning arm adds the three extra zero stores, through S3 and to +0xA.
                if (c.V0 == c.S2) {
                    // sb        $zero, 0x4($s1)
                    e.WriteU8(c.S1 + 0x4u, (byte)(0u));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S1 + 4u, 0u);
                    }
                    goto L0x80104C3C;
                }
                // sb        $zero, 0x4($s1)
                e.WriteU8(c.S1 + 0x4u, (byte)(0u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S1 + 4u, 0u);
                }
                // sb        $zero, 0xA($s1)
                e.WriteU8(c.S1 + 0xAu, (byte)(0u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S1 + 10u, 0u);
                }
                // sb        $zero, 0x1($s3)
                e.WriteU8(c.S3 + 0x1u, (byte)(0u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S3 + 1u, 0u);
                }
                // sb        $zero, 0x4($s3)
                e.WriteU8(c.S3 + 0x4u, (byte)(0u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S3 + 4u, 0u);
                }
                goto L0x80104C3C;
            }
            // lhu       $v0, -0x6CE4($v0)
            uint address1 = c.V0 - 27876u;
            // The unsigned halfword at 0x8005931C (0x80060000 - 0x6CE4) selects the mode. Zero
            // runs the +0x52 countdown, the state handlers and the shared tail. Nonzero skips all
            // of that and continues after this block, where only states 0 and 1 touch their
            // position fields. In that mode neither velocity, animation nor counter +0x56
            // advances.
            c.V0 = e.ReadU16(address1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, address1, c.V0);
            }
            if (c.V0 == 0u) {
                // lh        $v0, 0x52($s1)
                c.V0 = (uint)(int)(short)e.ReadU16(c.S1 + 0x52u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S1 + 82u, c.V0);
                }
                // lhu       $v1, 0x52($s1)
                c.V1 = e.ReadU16(c.S1 + 0x52u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.S1 + 82u, c.V1);
                }
                // Field +0x52 was read twice: signed into V0 for this test and unsigned into V1
                // for the arithmetic. While it is positive, it is decremented and stored and the
                // update ends. States 0 and 1 first pass through LFollowCamera; higher states exit
                // at once. Example: +0x52 = 3 gives three such frames (3 to 2, 2 to 1, 1 to 0),
                // and the state handlers run on the fourth.
                if (unchecked((int)c.V0 <= 0)) {
                    // addiu     $v1, $v1, -0x1
                    uint ep = c.V1;
                    // On this zero-or-negative path, V1 - 1 is computed but never stored. V1 is
                    // reloaded from state byte +5 right after, so the value goes unused. Adding
                    // 0xFFFFFFFF is the 32-bit form of subtracting 1.
                    c.V1 = c.V1 + 0xFFFFFFFFu;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, unchecked((short)(-1)), c.V1, ep);
                    }
                } else {
                    // addiu     $v1, $v1, -0x1
                    uint eq = c.V1;
                    c.V1 = c.V1 + 0xFFFFFFFFu;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, unchecked((short)(-1)), c.V1, eq);
                    }
                    // lbu       $v0, 0x5($s1)
                    c.V0 = e.ReadU8(c.S1 + 0x5u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    // sltiu     $v0, $v0, 0x2
                    uint er = c.V0;
                    // sltiu compares unsigned: states 0 and 1 give 1, and every state from 2
                    // upward gives 0.
                    c.V0 = unchecked(c.V0 < 2u ? 1u : 0u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sltiu(2, 2, 2, c.V0, er);
                    }
                    // The decremented +0x52 is stored on both arms; the arms differ only in where
                    // they continue.
                    if (c.V0 == 0u) {
                        // sh        $v1, 0x52($s1)
                        e.WriteU16(c.S1 + 0x52u, (ushort)(c.V1));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(3, c.S1 + 82u, c.V1);
                        }
                        goto L0x80104C3C;
                    }
                    // sh        $v1, 0x52($s1)
                    e.WriteU16(c.S1 + 0x52u, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.S1 + 82u, c.V1);
                    }
                    goto LFollowCamera;
                }
                // lbu       $v1, 0x5($s1)
                c.V1 = e.ReadU8(c.S1 + 0x5u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                // V1 now holds state byte +5 and selects the handler. Each test writes the next
                // state number into V0 on both arms before comparing. The successive "c.V1 !=
                // c.V0" tests therefore check 0, then 1, 2, 3 and 4. A state above 4 matches none
                // of them and reaches LAnimate with no state action.
                if (c.V1 != 0u) {
                    // addiu     $v0, $zero, 0x1
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, 1u);
                    }
                } else {
                    // addiu     $v0, $zero, 0x1
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, 1u);
                    }
                    // lw        $v0, 0x90($s1)
                    c.V0 = e.ReadU32(c.S1 + 0x90u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S1 + 144u, c.V0);
                    }
                    // andi      $v0, $v0, 0x10
                    uint es = c.V0;
                    c.V0 = c.V0 & 16u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, 16, c.V0, es);
                    }
                    // State 0. With bit 0x10 of +0x90 set, the first velocity word +0x60 is forced
                    // to -256 (0xFFFFFF00) every frame before the edge tests; otherwise +0x60
                    // keeps its value. Both arms load -256 into V0, but only the arm for the set
                    // bit stores it. +0x60 is then reloaded, so either case tests the stored
                    // value.
                    if (c.V0 == 0u) {
                        // addiu     $v0, $zero, -0x100
                        c.V0 = 4294967040u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, 4294967040u);
                        }
                    } else {
                        // addiu     $v0, $zero, -0x100
                        c.V0 = 4294967040u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, 4294967040u);
                        }
                        // sw        $v0, 0x60($s1)
                        e.WriteU32(c.S1 + 0x60u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S1 + 96u, c.V0);
                        }
                    }
                    // lw        $v0, 0x60($s1)
                    c.V0 = e.ReadU32(c.S1 + 0x60u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S1 + 96u, c.V0);
                    }
                    // Negative +0x60: the object goes to L0x80104B98 when its rounded first
                    // coordinate is below the halfword at 0x80059248 minus 32. Example: with the
                    // halfword at 100 the limit is 68, so +0x58 = 67 * 256 jumps and 68 * 256 does
                    // not. The case that does not jump reloads +0x60, which is still negative, and
                    // the <= 0 test below sends it to LRandomVelocity.
                    if (unchecked((int)c.V0 < 0)) {
                        // lw        $v1, 0x58($s1)
                        c.V1 = e.ReadU32(c.S1 + 0x58u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
                        }
                        // The edge tests use +0x58 in whole units of 256. For a negative value,
                        // 255 is added before the arithmetic shift by 8, which rounds toward zero
                        // like a signed division. Example: -1 becomes 254 >> 8 = 0 instead of -1,
                        // and -512 becomes -257 >> 8 = -2. A non-negative value is shifted
                        // unchanged.
                        if (unchecked((int)c.V1 < 0)) {
                            // addiu     $v1, $v1, 0xFF
                            uint et = c.V1;
                            c.V1 = c.V1 + 0xFFu;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(3, 3, unchecked((short)(255)), c.V1, et);
                            }
                        }
                        // lh        $v0, -0x6DB8($s0)
                        c.V0 = (uint)(int)(short)e.ReadU16(c.S0 - 28088u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.S0 - 28088u, c.V0);
                        }
                        // sra       $v1, $v1, 8
                        uint eu = c.V1;
                        c.V1 = unchecked((uint)((int)c.V1 >> 8));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sra(3, 3, 8, c.V1, eu);
                        }
                        // addiu     $v0, $v0, -0x20
                        uint ev = c.V0;
                        c.V0 = c.V0 + 0xFFFFFFE0u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, unchecked((short)(-32)), c.V0, ev);
                        }
                        // slt       $v1, $v1, $v0
                        uint ew = c.V1;
                        uint ex = c.V0;
                        c.V1 = unchecked((uint)((int)ew < (int)ex ? 1u : 0u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slt(3, 3, 2, c.V1, ew, ex);
                        }
                        if (c.V1 != 0u) goto L0x80104B98;
                        // lw        $v0, 0x60($s1)
                        c.V0 = e.ReadU32(c.S1 + 0x60u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S1 + 96u, c.V0);
                        }
                    }
                    // Zero velocity always ends at LRandomVelocity; only a positive +0x60 reaches
                    // the second edge test.
                    if (unchecked((int)c.V0 <= 0)) {
                        goto LRandomVelocity;
                    }
                    // lw        $v1, 0x58($s1)
                    c.V1 = e.ReadU32(c.S1 + 0x58u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
                    }
                    if (unchecked((int)c.V1 >= 0)) {
                        // lui       $v0, 0x8006
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, 2147876864u);
                        }
                    } else {
                        // lui       $v0, 0x8006
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, 2147876864u);
                        }
                        // addiu     $v1, $v1, 0xFF
                        uint ey = c.V1;
                        c.V1 = c.V1 + 0xFFu;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(3, 3, unchecked((short)(255)), c.V1, ey);
                        }
                    }
                    // lh        $v0, -0x6DB8($v0)
                    uint address2 = c.V0 - 28088u;
                    c.V0 = (uint)(int)(short)e.ReadU16(address2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, address2, c.V0);
                    }
                    // sra       $v1, $v1, 8
                    uint ez = c.V1;
                    c.V1 = unchecked((uint)((int)c.V1 >> 8));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(3, 3, 8, c.V1, ez);
                    }
                    // addiu     $v0, $v0, 0x120
                    uint efa = c.V0;
                    // Positive +0x60: the limit is the halfword at 0x80059248 plus 288 (0x120),
                    // and the jump to L0x80104B98 needs the rounded coordinate to be strictly
                    // greater than it. Example: halfword 100 gives 388, so +0x58 = 389 * 256 jumps
                    // and 388 * 256 goes to LRandomVelocity.
                    c.V0 = c.V0 + 0x120u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, unchecked((short)(288)), c.V0, efa);
                    }
                    // slt       $v0, $v0, $v1
                    uint efb = c.V0;
                    uint efc = c.V1;
                    c.V0 = unchecked((uint)((int)efb < (int)efc ? 1u : 0u));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 2, 3, c.V0, efb, efc);
                    }
                    if (c.V0 == 0u) {
                        goto LRandomVelocity;
                    }
                    // lbu       $v0, 0x9($s1)
                    L0x80104B98:
                    c.V0 = e.ReadU8(c.S1 + 0x9u);
                    // V0 holds byte +9, read at L0x80104B98, which both edge tests reach. The
                    // value 1 zeroes +2 and +4, and with a slot also +0xA and slot bytes +1 and
                    // +4. It still continues to LAnimate, so the shared tail runs once more this
                    // frame. Any other value moves the object into state 1.
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    // addiu     $v1, $zero, 0x1
                    c.V1 = 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3, 1u);
                    }
                    // The state 1 entry below stores V1, still 1 from the compare, into +5. It
                    // sets counter +0x54 = 48, byte +3 = 3 and both velocity words to 0, and with
                    // a slot it sets slot byte +3 to 2. V0 = 48 is loaded in both arms; the arm
                    // that shuts the object down overwrites it with 255 for its index compare.
                    if (c.V0 != c.V1) {
                        // addiu     $v0, $zero, 0x30
                        c.V0 = 48u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, 48u);
                        }
                    } else {
                        // addiu     $v0, $zero, 0x30
                        c.V0 = 48u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, 48u);
                        }
                        // lbu       $v1, 0xA($s1)
                        c.V1 = e.ReadU8(c.S1 + 0xAu);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(3);
                        }
                        // addiu     $v0, $zero, 0xFF
                        c.V0 = 255u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, 255u);
                        }
                        // sb        $zero, 0x2($s1)
                        e.WriteU8(c.S1 + 0x2u, (byte)(0u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.S1 + 2u, 0u);
                        }
                        if (c.V1 == c.V0) {
                            // sb        $zero, 0x4($s1)
                            e.WriteU8(c.S1 + 0x4u, (byte)(0u));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.InvalidateMem(c.S1 + 4u, 0u);
                            }
                            goto LAnimate;
                        }
                        // sb        $zero, 0x4($s1)
                        e.WriteU8(c.S1 + 0x4u, (byte)(0u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.S1 + 4u, 0u);
                        }
                        // sb        $zero, 0xA($s1)
                        e.WriteU8(c.S1 + 0xAu, (byte)(0u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.S1 + 10u, 0u);
                        }
                        // sb        $zero, 0x1($s3)
                        e.WriteU8(c.S3 + 0x1u, (byte)(0u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.S3 + 1u, 0u);
                        }
                        // sb        $zero, 0x4($s3)
                        e.WriteU8(c.S3 + 0x4u, (byte)(0u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.S3 + 4u, 0u);
                        }
                        goto LAnimate;
                    }
                    // sb        $v1, 0x5($s1)
                    e.WriteU8(c.S1 + 0x5u, (byte)(c.V1));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S1 + 5u, c.V1);
                    }
                    // lbu       $v1, 0xA($s1)
                    c.V1 = e.ReadU8(c.S1 + 0xAu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    // sh        $v0, 0x54($s1)
                    e.WriteU16(c.S1 + 0x54u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S1 + 84u, c.V0);
                    }
                    // addiu     $v0, $zero, 0x3
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, 3u);
                    }
                    // sb        $v0, 0x3($s1)
                    e.WriteU8(c.S1 + 0x3u, (byte)(c.V0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S1 + 3u, c.V0);
                    }
                    // addiu     $v0, $zero, 0xFF
                    c.V0 = 255u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, 255u);
                    }
                    // sw        $zero, 0x64($s1)
                    e.WriteU32(c.S1 + 0x64u, 0u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(0, c.S1 + 100u, 0u);
                    }
                    // The index was read again into V1 before the +0x54 store. +0x60 is zeroed on
                    // both arms, and only a real slot gets byte +3 = 2.
                    if (c.V1 == c.V0) {
                        // sw        $zero, 0x60($s1)
                        e.WriteU32(c.S1 + 0x60u, 0u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(0, c.S1 + 96u, 0u);
                        }
                        goto LAnimate;
                    }
                    // sw        $zero, 0x60($s1)
                    e.WriteU32(c.S1 + 0x60u, 0u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(0, c.S1 + 96u, 0u);
                    }
                    // addiu     $v0, $zero, 0x2
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, 2u);
                    }
                    // sb        $v0, 0x3($s3)
                    e.WriteU8(c.S3 + 0x3u, (byte)(c.V0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S3 + 3u, c.V0);
                    }
                    goto LAnimate;
                    // jal       0x80014754
                    LRandomVelocity:
                    c.RA = 2148551128u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, 2148551128u);
                    }
                    // LRandomVelocity. func_80014754 is called with no arguments prepared here.
                    // Its V0 result x sets the step added to the 16-bit phase at +0x54: 512 plus
                    // the remainder of x modulo 256, carrying the sign of x as C's % does, so the
                    // step lies in 257..767. Example: x = 1000 gives 1000 - 768 = 232 and a step
                    // of 744; x = -300 gives -300 - (-256) = -44 and a step of 468.
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    // or        $a0, $v0, $zero
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 2, c.A0);
                    }
                    // lhu       $v1, 0x54($s1)
                    c.V1 = e.ReadU16(c.S1 + 0x54u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.S1 + 84u, c.V1);
                    }
                    // For a negative x, the +255 makes (x >> 8) << 8 round toward zero, which
                    // keeps the remainder's sign equal to x's. For x >= 0, V0 still equals x from
                    // the call.
                    if (unchecked((int)c.A0 < 0)) {
                        // addiu     $v0, $a0, 0xFF
                        uint ga = c.A0;
                        c.V0 = c.A0 + 0xFFu;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 4, unchecked((short)(255)), c.V0, ga);
                        }
                    }
                    // sra       $v0, $v0, 8
                    uint gb = c.V0;
                    c.V0 = unchecked((uint)((int)c.V0 >> 8));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 8, c.V0, gb);
                    }
                    // sll       $v0, $v0, 8
                    uint gc = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 8, c.V0, gc);
                    }
                    // subu      $v0, $a0, $v0
                    uint gd = c.A0;
                    uint ge = c.V0;
                    c.V0 = gd - ge;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2, 4, 2, c.V0, gd, ge);
                    }
                    // addiu     $v0, $v0, 0x200
                    uint gf = c.V0;
                    c.V0 = c.V0 + 0x200u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, unchecked((short)(512)), c.V0, gf);
                    }
                    // addu      $s0, $v1, $v0
                    uint gg = c.V1;
                    uint gh = c.V0;
                    // The phase wraps at 16 bits and is stored back to +0x54. Its high byte
                    // (0..255) selects a signed halfword from the table at 0x8004EF30 (0x80050000
                    // - 0x10D0). Example: phase 100 plus step 744 gives 844 (0x34C), high byte 3,
                    // and the entry at 0x8004EF36. The value is already masked to 16 bits, so the
                    // arithmetic shift by 8 acts as a plain shift.
                    c.S0 = gg + gh;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(16, 3, 2, c.S0, gg, gh);
                    }
                    // andi      $s0, $s0, 0xFFFF
                    uint gi = c.S0;
                    c.S0 = c.S0 & 65535u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(16, 16, 65535, c.S0, gi);
                    }
                    // sh        $s0, 0x54($s1)
                    e.WriteU16(c.S1 + 0x54u, (ushort)(c.S0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(16, c.S1 + 84u, c.S0);
                    }
                    // sra       $s0, $s0, 8
                    uint gj = c.S0;
                    c.S0 = unchecked((uint)((int)c.S0 >> 8));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(16, 16, 8, c.S0, gj);
                    }
                    // lui       $v1, 0x8005
                    c.V1 = 2147811328u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(3, 2147811328u);
                    }
                    // addiu     $v1, $v1, -0x10D0
                    uint gk = c.V1;
                    c.V1 = c.V1 + 0xFFFFEF30u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, unchecked((short)(-4304)), c.V1, gk);
                    }
                    // sll       $v0, $s0, 1
                    uint gl = c.S0;
                    c.V0 = c.S0 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 16, 1, c.V0, gl);
                    }
                    // addu      $v0, $v0, $v1
                    uint gm = c.V0;
                    uint gn = c.V1;
                    c.V0 = gm + gn;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, gm, gn);
                    }
                    // lh        $v0, 0x0($v0)
                    uint address3 = c.V0 + 0x0u;
                    c.V0 = (uint)(int)(short)e.ReadU16(address3);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, address3, c.V0);
                    }
                    // sra       $v0, $v0, 7
                    uint go = c.V0;
                    // The entry shifted right by 7 becomes the new +0x64 at LStoreVelocityY, while
                    // +0x60 keeps whatever the edge tests left. Example: an entry of 640 gives 5,
                    // and -640 gives -5.
                    c.V0 = unchecked((uint)((int)c.V0 >> 7));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 7, c.V0, go);
                    }
                    goto LStoreVelocityY;
                }
                // State 1, tested against V0 = 1 from the previous test. Both arms load V0 = 2 for
                // the next test, and only the matching arm runs the state 1 body.
                if (c.V1 != c.V0) {
                    // addiu     $v0, $zero, 0x2
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, 2u);
                    }
                } else {
                    // addiu     $v0, $zero, 0x2
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, 2u);
                    }
                    // lw        $v0, 0x90($s1)
                    c.V0 = e.ReadU32(c.S1 + 0x90u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S1 + 144u, c.V0);
                    }
                    // andi      $v0, $v0, 0x10
                    uint gp = c.V0;
                    c.V0 = c.V0 & 16u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, 16, c.V0, gp);
                    }
                    // State 1 with bit 0x10 of +0x90 set zeroes bytes +2, +4 and +3 and returns,
                    // leaving +0xA and the slot untouched. Otherwise counter +0x54 counts down
                    // from the 48 set on entry, so the 48th decrement reaches zero. A counter
                    // already at 0 would wrap to 0xFFFF at this step and keep counting.
                    if (c.V0 != 0u) {
                        // sb        $zero, 0x2($s1)
                        e.WriteU8(c.S1 + 0x2u, (byte)(0u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.S1 + 2u, 0u);
                        }
                        // sb        $zero, 0x4($s1)
                        e.WriteU8(c.S1 + 0x4u, (byte)(0u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.S1 + 4u, 0u);
                        }
                        // sb        $zero, 0x3($s1)
                        e.WriteU8(c.S1 + 0x3u, (byte)(0u));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.S1 + 3u, 0u);
                        }
                        goto L0x80104C3C;
                    }
                    // lhu       $v0, 0x54($s1)
                    c.V0 = e.ReadU16(c.S1 + 0x54u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S1 + 84u, c.V0);
                    }
                    // addiu     $v0, $v0, -0x1
                    uint gq = c.V0;
                    c.V0 = c.V0 + 0xFFFFFFFFu;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, gq);
                    }
                    // sh        $v0, 0x54($s1)
                    e.WriteU16(c.S1 + 0x54u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S1 + 84u, c.V0);
                    }
                    // andi      $v0, $v0, 0xFFFF
                    uint gr = c.V0;
                    c.V0 = c.V0 & 65535u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, 65535, c.V0, gr);
                    }
                    // A nonzero counter keeps the object in state 1 and goes to LAnimate. Zero
                    // switches it to state 2 and draws a value from func_80014754 for +0x98.
                    if (c.V0 != 0u) {
                        // addiu     $v0, $zero, 0x2
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, 2u);
                        }
                        goto LAnimate;
                    }
                    // addiu     $v0, $zero, 0x2
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, 2u);
                    }
                    // sb        $v0, 0x5($s1)
                    e.WriteU8(c.S1 + 0x5u, (byte)(c.V0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
                    }
                    // jal       0x80014754
                    c.RA = 2148551288u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, 2148551288u);
                    }
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    // andi      $v0, $v0, 0x1F
                    uint gs = c.V0;
                    // +0x98 = ((r & 31) - 31) << 8, so it lies between -7936 and 0 in steps of
                    // 256. Example: r & 31 = 5 gives -26 and then -6656; r & 31 = 31 gives 0.
                    // State 2 adds this word to the word at 0x8005A80C, both in its closeness test
                    // and when steering.
                    c.V0 = c.V0 & 31u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, 31, c.V0, gs);
                    }
                    // addiu     $v0, $v0, -0x1F
                    uint gt = c.V0;
                    c.V0 = c.V0 + 0xFFFFFFE1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, unchecked((short)(-31)), c.V0, gt);
                    }
                    // sll       $v0, $v0, 8
                    uint gu = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 8, c.V0, gu);
                    }
                    // sw        $v0, 0x98($s1)
                    e.WriteU32(c.S1 + 0x98u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S1 + 152u, c.V0);
                    }
                    goto LAnimate;
                }
                // State 2. Both arms load V0 = 3 for the next test.
                if (c.V1 != c.V0) {
                    // addiu     $v0, $zero, 0x3
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, 3u);
                    }
                } else {
                    // addiu     $v0, $zero, 0x3
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, 3u);
                    }
                    // lw        $v0, 0x90($s1)
                    c.V0 = e.ReadU32(c.S1 + 0x90u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S1 + 144u, c.V0);
                    }
                    // andi      $v0, $v0, 0x10
                    uint gv = c.V0;
                    c.V0 = c.V0 & 16u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, 16, c.V0, gv);
                    }
                    // With bit 0x10 of +0x90 set, state 2 switches straight to state 4 and returns
                    // this frame. Otherwise it checks whether the object is close enough to the
                    // word pair at 0x8005A808/0x8005A80C to enter state 3. In every other case it
                    // steers toward that pair.
                    if (c.V0 == 0u) {
                        // addiu     $v0, $zero, 0x4
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, 4u);
                        }
                    } else {
                        // addiu     $v0, $zero, 0x4
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, 4u);
                        }
                        // sb        $v0, 0x5($s1)
                        e.WriteU8(c.S1 + 0x5u, (byte)(c.V0));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
                        }
                        goto L0x80104C3C;
                    }
                    // lui       $v0, 0x8006
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, 2147876864u);
                    }
                    // lw        $v1, 0x58($s1)
                    c.V1 = e.ReadU32(c.S1 + 0x58u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
                    }
                    // lw        $a0, -0x57F8($v0)
                    c.A0 = e.ReadU32(c.V0 - 22520u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.V0 - 22520u, c.A0);
                    }
                    // subu      $v1, $v1, $a0
                    uint gw = c.V1;
                    uint gx = c.A0;
                    // V1 = +0x58 minus the word at 0x8005A808 (0x80060000 - 0x57F8). A negative
                    // difference is negated to give the absolute value.
                    c.V1 = gw - gx;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(3, 3, 4, c.V1, gw, gx);
                    }
                    if (unchecked((int)c.V1 < 0)) {
                        // subu      $v1, $zero, $v1
                        uint gy = 0u;
                        uint gz = c.V1;
                        c.V1 = gy - gz;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(3, 0, 3, c.V1, gy, gz);
                        }
                    }
                    // slti      $v1, $v1, 0x3800
                    uint ha = c.V1;
                    c.V1 = unchecked((int)c.V1 < 14336 ? 1u : 0u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(3, 3, 14336, c.V1, ha);
                    }
                    // Only a distance below 0x3800 (14336) allows the second test. Both arms set
                    // S0 = 0x8005A808, which still holds that base after the helper call below
                    // because S0 is not changed by this method in between.
                    if (c.V1 == 0u) {
                        // addiu     $s0, $v0, -0x57F8
                        uint hb = c.V0;
                        c.S0 = c.V0 + 0xFFFFA808u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(16, 2, unchecked((short)(-22520)), c.S0, hb);
                        }
                    } else {
                        // addiu     $s0, $v0, -0x57F8
                        uint hc = c.V0;
                        c.S0 = c.V0 + 0xFFFFA808u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(16, 2, unchecked((short)(-22520)), c.S0, hc);
                        }
                        // lw        $a0, 0x5C($s1)
                        c.A0 = e.ReadU32(c.S1 + 0x5Cu);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.S1 + 92u, c.A0);
                        }
                        // jal       0x800286E8
                        c.RA = 2148551400u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, 2148551400u);
                        }
                        // func_800286E8 receives +0x5C in A0. Its V0 result, minus the word at
                        // 0x8005A80C (S0 + 4), minus +0x98, is taken as an absolute value and must
                        // be below 0x1000 (4096). Example: result 0x5000, word 0x4800 and +0x98 =
                        // 0 give 0x800, which is inside the limit.
                        CastlevaniaChronicles_main.func_800286E8(c, m);
                        // lw        $v1, 0x4($s0)
                        c.V1 = e.ReadU32(c.S0 + 0x4u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
                        }
                        // lw        $a0, 0x98($s1)
                        c.A0 = e.ReadU32(c.S1 + 0x98u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.S1 + 152u, c.A0);
                        }
                        // subu      $v0, $v0, $v1
                        uint hd = c.V0;
                        uint he = c.V1;
                        c.V0 = hd - he;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(2, 2, 3, c.V0, hd, he);
                        }
                        // subu      $v0, $v0, $a0
                        uint hf = c.V0;
                        uint hg = c.A0;
                        c.V0 = hf - hg;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sub(2, 2, 4, c.V0, hf, hg);
                        }
                        // A negative difference is negated. For 0x80000000 the negation wraps back
                        // to the same value, so slti then reports it as below the limit.
                        if (unchecked((int)c.V0 < 0)) {
                            // subu      $v0, $zero, $v0
                            uint hh = 0u;
                            uint hi = c.V0;
                            c.V0 = hh - hi;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sub(2, 0, 2, c.V0, hh, hi);
                            }
                        }
                        // slti      $v0, $v0, 0x1000
                        uint hj = c.V0;
                        c.V0 = unchecked((int)c.V0 < 4096 ? 1u : 0u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slti(2, 2, 4096, c.V0, hj);
                        }
                        // Outside the 0x1000 band, V0 gets 0x80060000 and control falls to the
                        // steering code after this state's tests. The same happens below when the
                        // byte test refuses entry.
                        if (c.V0 == 0u) {
                            // lui       $v0, 0x8006
                            c.V0 = 2147876864u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(2, 2147876864u);
                            }
                        } else {
                            // lui       $v0, 0x8006
                            c.V0 = 2147876864u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(2, 2147876864u);
                            }
                            // lui       $a0, 0x8006
                            c.A0 = 2147876864u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lui(4, 2147876864u);
                            }
                            // lbu       $v0, -0x6D14($v0)
                            c.V0 = e.ReadU8(c.V0 - 27924u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            // lh        $v1, -0x6D0A($a0)
                            c.V1 = (uint)(int)(short)e.ReadU16(c.A0 - 27914u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(3, c.A0 - 27914u, c.V1);
                            }
                            // slt       $v0, $v0, $v1
                            uint hk = c.V0;
                            uint hl = c.V1;
                            c.V0 = unchecked((uint)((int)hk < (int)hl ? 1u : 0u));
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slt(2, 2, 3, c.V0, hk, hl);
                            }
                            // lhu       $v1, -0x6D0A($a0)
                            c.V1 = e.ReadU16(c.A0 - 27914u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(3, c.A0 - 27914u, c.V1);
                            }
                            // Both distances passed. The byte at 0x800592EC (0x80060000 - 0x6D14)
                            // is compared with the signed halfword at 0x800592F6 (0x80060000 -
                            // 0x6D0A). If the byte is smaller, nothing is stored and steering
                            // continues; otherwise the halfword is incremented and the object
                            // enters state 3. Example: byte 2 with halfword 2 still enters,
                            // because 2 < 2 is false, and raises the halfword to 3; at 3 entry is
                            // refused.
                            if (c.V0 != 0u) {
                                // addiu     $v0, $v1, 0x1
                                uint hm = c.V1;
                                c.V0 = c.V1 + 0x1u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(2, 3, unchecked((short)(1)), c.V0, hm);
                                }
                            } else {
                                // addiu     $v0, $v1, 0x1
                                uint hn = c.V1;
                                c.V0 = c.V1 + 0x1u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(2, 3, unchecked((short)(1)), c.V0, hn);
                                }
                                // sh        $v0, -0x6D0A($a0)
                                e.WriteU16(c.A0 - 27914u, (ushort)(c.V0));
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(2, c.A0 - 27914u, c.V0);
                                }
                                // addiu     $v0, $zero, 0x3
                                c.V0 = 3u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(2, 3u);
                                }
                                // sb        $v0, 0x5($s1)
                                e.WriteU8(c.S1 + 0x5u, (byte)(c.V0));
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
                                }
                                // lw        $v0, 0x90($s1)
                                c.V0 = e.ReadU32(c.S1 + 0x90u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lw(2, c.S1 + 144u, c.V0);
                                }
                                // addiu     $v1, $zero, 0x30
                                c.V1 = 48u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Const(3, 48u);
                                }
                                // sw        $zero, 0x64($s1)
                                e.WriteU32(c.S1 + 0x64u, 0u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(0, c.S1 + 100u, 0u);
                                }
                                // sw        $zero, 0x60($s1)
                                e.WriteU32(c.S1 + 0x60u, 0u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(0, c.S1 + 96u, 0u);
                                }
                                // sh        $v1, 0x54($s1)
                                e.WriteU16(c.S1 + 0x54u, (ushort)(c.V1));
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(3, c.S1 + 84u, c.V1);
                                }
                                // ori       $v0, $v0, 0x40
                                uint ho = c.V0;
                                // Entering state 3 zeroes both velocity words and sets +0x54 = 48
                                // for its countdown. Bit 0x40 in +0x90 records that this object
                                // raised the halfword at 0x800592F6; the flag-byte path checks the
                                // bit before lowering the halfword again.
                                c.V0 = c.V0 | 64u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Ori(2, 2, 64, c.V0, ho);
                                }
                                // sw        $v0, 0x90($s1)
                                e.WriteU32(c.S1 + 0x90u, c.V0);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sw(2, c.S1 + 144u, c.V0);
                                }
                                goto LAnimate;
                            }
                        }
                    }
                    // lui       $v1, 0x8006
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(3, 2147876864u);
                    }
                    // lw        $v0, 0x58($s1)
                    c.V0 = e.ReadU32(c.S1 + 0x58u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
                    }
                    // lw        $v1, -0x57F8($v1)
                    uint address4 = c.V1 - 22520u;
                    c.V1 = e.ReadU32(address4);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, address4, c.V1);
                    }
                    // slt       $v0, $v0, $v1
                    uint hp = c.V0;
                    uint hq = c.V1;
                    c.V0 = unchecked((uint)((int)hp < (int)hq ? 1u : 0u));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slt(2, 2, 3, c.V0, hp, hq);
                    }
                    // Steering. The first aim coordinate S0 is the word at 0x8005A808 minus 0x3700
                    // when +0x58 is below it, and plus 0x3700 otherwise. Both arms first compute
                    // the minus form (0xFFFFC900 is -0x3700), and the else arm then overwrites it.
                    // Example: word 0x20000 with +0x58 = 0x10000 gives S0 = 0x1C900; with +0x58 =
                    // 0x30000 it gives 0x23700.
                    if (c.V0 != 0u) {
                        // addiu     $s0, $v1, -0x3700
                        uint hr = c.V1;
                        c.S0 = c.V1 + 0xFFFFC900u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(16, 3, unchecked((short)(-14080)), c.S0, hr);
                        }
                    } else {
                        // addiu     $s0, $v1, -0x3700
                        uint hs = c.V1;
                        c.S0 = c.V1 + 0xFFFFC900u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(16, 3, unchecked((short)(-14080)), c.S0, hs);
                        }
                        // addiu     $s0, $v1, 0x3700
                        uint ht = c.V1;
                        c.S0 = c.V1 + 0x3700u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(16, 3, unchecked((short)(14080)), c.S0, ht);
                        }
                    }
                    // lw        $a0, 0x5C($s1)
                    c.A0 = e.ReadU32(c.S1 + 0x5Cu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.S1 + 92u, c.A0);
                    }
                    // jal       0x800286E8
                    c.RA = 2148551560u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, 2148551560u);
                    }
                    // func_800286E8 again gets +0x5C in A0. func_80012B8C is then called with A0 =
                    // +0x58, A1 = that result, A2 = S0, and A3 = the word at 0x8005A80C plus
                    // +0x98. Only S0 and S1 carry values across the first call; every other
                    // argument is loaded after it returns.
                    CastlevaniaChronicles_main.func_800286E8(c, m);
                    // or        $a1, $v0, $zero
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 2, c.A1);
                    }
                    // or        $a2, $s0, $zero
                    c.A2 = c.S0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(6, 16, c.A2);
                    }
                    // lui       $v0, 0x8006
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, 2147876864u);
                    }
                    // lw        $v0, -0x57F4($v0)
                    uint address5 = c.V0 - 22516u;
                    c.V0 = e.ReadU32(address5);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, address5, c.V0);
                    }
                    // lw        $a3, 0x98($s1)
                    c.A3 = e.ReadU32(c.S1 + 0x98u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(7, c.S1 + 152u, c.A3);
                    }
                    // lw        $a0, 0x58($s1)
                    c.A0 = e.ReadU32(c.S1 + 0x58u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.S1 + 88u, c.A0);
                    }
                    // addu      $a3, $v0, $a3
                    uint hu = c.V0;
                    uint hv = c.A3;
                    c.A3 = hu + hv;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(7, 2, 7, c.A3, hu, hv);
                    }
                    // jal       0x80012B8C
                    c.RA = 2148551592u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, 2148551592u);
                    }
                    // The V0 result of func_80012B8C becomes A0 for func_8001468C. That call also
                    // receives the frame addresses SP+0x30 and SP+0x32 in A1 and A2. The two
                    // halfwords read back from those addresses afterwards become +0x60 and +0x64.
                    CastlevaniaChronicles_main.func_80012B8C(c, m);
                    // or        $a0, $v0, $zero
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4, 2, c.A0);
                    }
                    // addiu     $a1, $sp, 0x30
                    uint hw = c.SP;
                    c.A1 = c.SP + 0x30u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 29, unchecked((short)(48)), c.A1, hw);
                    }
                    // addiu     $a2, $sp, 0x32
                    uint hx = c.SP;
                    c.A2 = c.SP + 0x32u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6, 29, unchecked((short)(50)), c.A2, hx);
                    }
                    // jal       0x8001468C
                    c.RA = 2148551608u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, 2148551608u);
                    }
                    CastlevaniaChronicles_main.func_8001468C(c, m);
                    // lhu       $v0, 0x30($sp)
                    c.V0 = e.ReadU16(c.SP + 0x30u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.SP + 48u, c.V0);
                    }
                    // lhu       $v1, 0x32($sp)
                    c.V1 = e.ReadU16(c.SP + 0x32u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 50u, c.V1);
                    }
                    // sll       $v0, $v0, 16
                    uint hy = c.V0;
                    // Shifting left by 16 and then arithmetically right by 21 sign-extends each
                    // halfword and divides it by 32, rounding toward minus infinity. Example:
                    // 0x0800 (2048) gives 64, 0xF800 (-2048) gives -64, and 0xFFE1 (-31) gives -1
                    // rather than 0.
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 16, c.V0, hy);
                    }
                    // sra       $v0, $v0, 21
                    uint hz = c.V0;
                    c.V0 = unchecked((uint)((int)c.V0 >> 21));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 21, c.V0, hz);
                    }
                    // sll       $v1, $v1, 16
                    uint ia = c.V1;
                    c.V1 = c.V1 << 16;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 3, 16, c.V1, ia);
                    }
                    // sra       $v1, $v1, 21
                    uint ib = c.V1;
                    c.V1 = unchecked((uint)((int)c.V1 >> 21));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(3, 3, 21, c.V1, ib);
                    }
                    // sw        $v0, 0x60($s1)
                    e.WriteU32(c.S1 + 0x60u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S1 + 96u, c.V0);
                    }
                    // sw        $v1, 0x64($s1)
                    e.WriteU32(c.S1 + 0x64u, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.S1 + 100u, c.V1);
                    }
                    goto LAnimate;
                }
                // State 3, tested against V0 = 3. Both arms load V0 = 4 for the next test.
                if (c.V1 != c.V0) {
                    // addiu     $v0, $zero, 0x4
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, 4u);
                    }
                } else {
                    // addiu     $v0, $zero, 0x4
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, 4u);
                    }
                    // lhu       $v0, 0x54($s1)
                    c.V0 = e.ReadU16(c.S1 + 0x54u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S1 + 84u, c.V0);
                    }
                    // State 3 counts down +0x54, which state 2 set to 48. A counter already at
                    // zero is not stored again; the object enters state 4, and the halfword at
                    // 0x800592F6, raised when the object entered state 3, is lowered by one.
                    if (c.V0 != 0u) {
                        // addiu     $v0, $v0, -0x1
                        uint ic = c.V0;
                        c.V0 = c.V0 + 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, ic);
                        }
                    } else {
                        // addiu     $v0, $v0, -0x1
                        uint id = c.V0;
                        c.V0 = c.V0 + 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, id);
                        }
                        // addiu     $v0, $zero, 0x4
                        c.V0 = 4u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, 4u);
                        }
                        // lui       $v1, 0x8006
                        c.V1 = 2147876864u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(3, 2147876864u);
                        }
                        // sb        $v0, 0x5($s1)
                        e.WriteU8(c.S1 + 0x5u, (byte)(c.V0));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
                        }
                        // lhu       $v0, -0x6D0A($v1)
                        c.V0 = e.ReadU16(c.V1 - 27914u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lh(2, c.V1 - 27914u, c.V0);
                        }
                        // addiu     $v0, $v0, -0x1
                        uint ie = c.V0;
                        c.V0 = c.V0 + 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, ie);
                        }
                        // sh        $v0, -0x6D0A($v1)
                        e.WriteU16(c.V1 - 27914u, (ushort)(c.V0));
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sh(2, c.V1 - 27914u, c.V0);
                        }
                        goto LAnimate;
                    }
                    // sh        $v0, 0x54($s1)
                    e.WriteU16(c.S1 + 0x54u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S1 + 84u, c.V0);
                    }
                    // andi      $v1, $v0, 0xFFFF
                    uint ig = c.V0;
                    // The stored counter, masked to 16 bits, decides the phase. Exactly 16 sets
                    // the first velocity, 15 down to 0 accelerate it, and anything above 16 only
                    // waits.
                    c.V1 = c.V0 & 65535u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Andi(3, 2, 65535, c.V1, ig);
                    }
                    // addiu     $v0, $zero, 0x10
                    c.V0 = 16u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, 16u);
                    }
                    if (c.V1 != c.V0) {
                        // sltiu     $v0, $v1, 0x10
                        uint ih = c.V1;
                        c.V0 = unchecked(c.V1 < 16u ? 1u : 0u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sltiu(2, 3, 16, c.V0, ih);
                        }
                    } else {
                        // sltiu     $v0, $v1, 0x10
                        uint ii = c.V1;
                        c.V0 = unchecked(c.V1 < 16u ? 1u : 0u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sltiu(2, 3, 16, c.V0, ii);
                        }
                        // lbu       $v0, 0x6($s1)
                        c.V0 = e.ReadU8(c.S1 + 0x6u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        // At 16, +0x60 becomes +512 when byte +6 is nonzero and -512 when it is
                        // zero. +0x84 is reset to 0, and the first entry of the second table
                        // (SP+0x18 and SP+0x19) is loaded into +0x74 and +0x88. func_80015C88 is
                        // then called with A0 = 14.
                        if (c.V0 != 0u) {
                            // addiu     $v0, $zero, 0x200
                            c.V0 = 512u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, 512u);
                            }
                        } else {
                            // addiu     $v0, $zero, 0x200
                            c.V0 = 512u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, 512u);
                            }
                            // addiu     $v0, $zero, -0x200
                            c.V0 = 4294966784u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, 4294966784u);
                            }
                        }
                        // sw        $v0, 0x60($s1)
                        e.WriteU32(c.S1 + 0x60u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S1 + 96u, c.V0);
                        }
                        // sw        $zero, 0x84($s1)
                        e.WriteU32(c.S1 + 0x84u, 0u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(0, c.S1 + 132u, 0u);
                        }
                        // lbu       $v0, 0x18($sp)
                        c.V0 = e.ReadU8(c.SP + 0x18u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        // sw        $v0, 0x74($s1)
                        e.WriteU32(c.S1 + 0x74u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                        }
                        // lbu       $v0, 0x19($sp)
                        c.V0 = e.ReadU8(c.SP + 0x19u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        // addiu     $a0, $zero, 0xE
                        c.A0 = 14u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(4, 14u);
                        }
                        // sw        $v0, 0x88($s1)
                        e.WriteU32(c.S1 + 0x88u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S1 + 136u, c.V0);
                        }
                        // jal       0x80015C88
                        c.RA = 2148551776u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, 2148551776u);
                        }
                        CastlevaniaChronicles_main.func_80015C88(c, m);
                        goto LAnimate;
                    }
                    if (c.V0 == 0u) {
                        goto LAnimate;
                    }
                    // lw        $v0, 0x60($s1)
                    c.V0 = e.ReadU32(c.S1 + 0x60u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S1 + 96u, c.V0);
                    }
                    // Below 16, the first velocity moves 16 further from zero each frame: +16 when
                    // positive, -16 otherwise. Starting from 48, frames 1 to 32 count down to 16
                    // and frame 32 sets ±512. Frames 33 to 48 add 16 each, reaching ±768, and
                    // frame 49 reads zero and enters state 4.
                    if (unchecked((int)c.V0 > 0)) {
                        // addiu     $v0, $v0, 0x10
                        uint ij = c.V0;
                        c.V0 = c.V0 + 0x10u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, unchecked((short)(16)), c.V0, ij);
                        }
                        // sw        $v0, 0x60($s1)
                        e.WriteU32(c.S1 + 0x60u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S1 + 96u, c.V0);
                        }
                        goto LAnimate;
                    }
                    // addiu     $v0, $v0, -0x10
                    uint ik = c.V0;
                    c.V0 = c.V0 + 0xFFFFFFF0u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, unchecked((short)(-16)), c.V0, ik);
                    }
                    // sw        $v0, 0x60($s1)
                    e.WriteU32(c.S1 + 0x60u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S1 + 96u, c.V0);
                    }
                    goto LAnimate;
                }
                // State 4, tested against V0 = 4. Any other value of +5 goes straight to LAnimate.
                if (c.V1 != c.V0) {
                    goto LAnimate;
                }
                // lw        $a0, 0x5C($s1)
                c.A0 = e.ReadU32(c.S1 + 0x5Cu);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S1 + 92u, c.A0);
                }
                // jal       0x800286E8
                c.RA = 2148551852u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, 2148551852u);
                }
                // State 4 recomputes both velocities every frame through the same helper chain as
                // state 2's steering. It aims at the word at 0x8005A808 itself, with no ±0x3700
                // offset, and takes the word at 0x8005A80C without +0x98. The arguments are A0 =
                // +0x58, A1 = func_800286E8(+0x5C), and A2/A3 those two words.
                CastlevaniaChronicles_main.func_800286E8(c, m);
                // lui       $v1, 0x8006
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3, 2147876864u);
                }
                // lw        $a2, -0x57F8($v1)
                c.A2 = e.ReadU32(c.V1 - 22520u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(6, c.V1 - 22520u, c.A2);
                }
                // addiu     $v1, $v1, -0x57F8
                uint il = c.V1;
                c.V1 = c.V1 + 0xFFFFA808u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, unchecked((short)(-22520)), c.V1, il);
                }
                // lw        $a0, 0x58($s1)
                c.A0 = e.ReadU32(c.S1 + 0x58u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S1 + 88u, c.A0);
                }
                // lw        $a3, 0x4($v1)
                c.A3 = e.ReadU32(c.V1 + 0x4u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(7, c.V1 + 4u, c.A3);
                }
                // or        $a1, $v0, $zero
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 2, c.A1);
                }
                // jal       0x80012B8C
                c.RA = 2148551880u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, 2148551880u);
                }
                CastlevaniaChronicles_main.func_80012B8C(c, m);
                // or        $a0, $v0, $zero
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 2, c.A0);
                }
                // addiu     $a1, $sp, 0x30
                uint im = c.SP;
                c.A1 = c.SP + 0x30u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 29, unchecked((short)(48)), c.A1, im);
                }
                // addiu     $a2, $sp, 0x32
                uint io = c.SP;
                c.A2 = c.SP + 0x32u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 29, unchecked((short)(50)), c.A2, io);
                }
                // jal       0x8001468C
                c.RA = 2148551896u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, 2148551896u);
                }
                CastlevaniaChronicles_main.func_8001468C(c, m);
                // lhu       $v0, 0x30($sp)
                c.V0 = e.ReadU16(c.SP + 0x30u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.SP + 48u, c.V0);
                }
                // lhu       $v1, 0x32($sp)
                c.V1 = e.ReadU16(c.SP + 0x32u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 50u, c.V1);
                }
                // sll       $v0, $v0, 16
                uint ip = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 16, c.V0, ip);
                }
                // sra       $v0, $v0, 21
                uint iq = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 21));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 21, c.V0, iq);
                }
                // subu      $v0, $zero, $v0
                uint ir = 0u;
                uint it = c.V0;
                // +0x60 gets the negated first output, and +0x64 gets 16 minus the second, each
                // after the division by 32. Example: outputs 2048 and 1024 give +0x60 = -64 and
                // +0x64 = 16 - 32 = -16. The +0x64 store is the shared one at LStoreVelocityY.
                c.V0 = ir - it;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 0, 2, c.V0, ir, it);
                }
                // sll       $v1, $v1, 16
                uint iu = c.V1;
                c.V1 = c.V1 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 3, 16, c.V1, iu);
                }
                // sra       $v1, $v1, 21
                uint iv = c.V1;
                c.V1 = unchecked((uint)((int)c.V1 >> 21));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(3, 3, 21, c.V1, iv);
                }
                // sw        $v0, 0x60($s1)
                e.WriteU32(c.S1 + 0x60u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S1 + 96u, c.V0);
                }
                // addiu     $v0, $zero, 0x10
                c.V0 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, 16u);
                }
                // subu      $v0, $v0, $v1
                uint iw = c.V0;
                uint ix = c.V1;
                c.V0 = iw - ix;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 2, 3, c.V0, iw, ix);
                }
                // sw        $v0, 0x64($s1)
                LStoreVelocityY:
                e.WriteU32(c.S1 + 0x64u, c.V0);
                // State 0 and state 4 both reach the +0x64 store just above with the new value in
                // V0. From here every path falls into LAnimate.
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.S1 + 100u, c.V0);
                }
                // lbu       $v0, 0x5($s1)
                LAnimate:
                c.V0 = e.ReadU8(c.S1 + 0x5u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                // LAnimate is reached by every state path that does not exit. State 0 skips
                // animation. Otherwise +0x88 is a countdown: it is decremented and stored, and
                // once it is not positive, frame index +0x84 advances modulo 4 and a new entry is
                // loaded. Example: an entry with countdown 3 lasts for the update that loaded it
                // plus two more, because the next updates store 2 and 1 and the third sees 0.
                if (c.V0 != 0u) {
                    // lw        $v0, 0x88($s1)
                    c.V0 = e.ReadU32(c.S1 + 0x88u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S1 + 136u, c.V0);
                    }
                    // addiu     $v0, $v0, -0x1
                    uint iy = c.V0;
                    c.V0 = c.V0 + 0xFFFFFFFFu;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, iy);
                    }
                    // A countdown that is still positive is only stored. A value of zero or below
                    // is stored too, but the next entry's byte 1 overwrites it below.
                    if (unchecked((int)c.V0 > 0)) {
                        // sw        $v0, 0x88($s1)
                        e.WriteU32(c.S1 + 0x88u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S1 + 136u, c.V0);
                        }
                    } else {
                        // sw        $v0, 0x88($s1)
                        e.WriteU32(c.S1 + 0x88u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S1 + 136u, c.V0);
                        }
                        // lw        $v0, 0x84($s1)
                        c.V0 = e.ReadU32(c.S1 + 0x84u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S1 + 132u, c.V0);
                        }
                        // lbu       $v1, 0x5($s1)
                        c.V1 = e.ReadU8(c.S1 + 0x5u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(3);
                        }
                        // addiu     $v0, $v0, 0x1
                        uint iz = c.V0;
                        c.V0 = c.V0 + 0x1u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, iz);
                        }
                        // andi      $v0, $v0, 0x3
                        uint ja = c.V0;
                        // +0x84 + 1 masked with 3 cycles through 0, 1, 2, 3, 0; for example, 3
                        // wraps to 0. S0 keeps the new index for the table offset.
                        c.V0 = c.V0 & 3u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Andi(2, 2, 3, c.V0, ja);
                        }
                        // or        $s0, $v0, $zero
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(16, 2, c.S0);
                        }
                        // addiu     $v0, $zero, 0x3
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, 3u);
                        }
                        // State 3 with counter +0x54 below 16, its acceleration phase, reads from
                        // the second table at SP+0x18. Every other state, and state 3 at 16 or
                        // more, reads from the first table at SP+0x10. Both arms store the new
                        // index first.
                        if (c.V1 != c.V0) {
                            // sw        $s0, 0x84($s1)
                            e.WriteU32(c.S1 + 0x84u, c.S0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(16, c.S1 + 132u, c.S0);
                            }
                        } else {
                            // sw        $s0, 0x84($s1)
                            e.WriteU32(c.S1 + 0x84u, c.S0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sw(16, c.S1 + 132u, c.S0);
                            }
                            // lhu       $v0, 0x54($s1)
                            c.V0 = e.ReadU16(c.S1 + 0x54u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, c.S1 + 84u, c.V0);
                            }
                            // sltiu     $v0, $v0, 0x10
                            uint jb = c.V0;
                            c.V0 = unchecked(c.V0 < 16u ? 1u : 0u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sltiu(2, 2, 16, c.V0, jb);
                            }
                            if (c.V0 == 0u) {
                                // sll       $v1, $s0, 1
                                uint jc = c.S0;
                                c.V1 = c.S0 << 1;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(3, 16, 1, c.V1, jc);
                                }
                            } else {
                                // sll       $v1, $s0, 1
                                uint jd = c.S0;
                                c.V1 = c.S0 << 1;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sll(3, 16, 1, c.V1, jd);
                                }
                                // addiu     $v0, $sp, 0x18
                                uint je = c.SP;
                                c.V0 = c.SP + 0x18u;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Addi(2, 29, unchecked((short)(24)), c.V0, je);
                                }
                                goto LPickFrame;
                            }
                        }
                        // sll       $v1, $s0, 1
                        uint jf = c.S0;
                        c.V1 = c.S0 << 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(3, 16, 1, c.V1, jf);
                        }
                        // addiu     $v0, $sp, 0x10
                        uint jg = c.SP;
                        c.V0 = c.SP + 0x10u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 29, unchecked((short)(16)), c.V0, jg);
                        }
                        // addu      $v0, $v0, $v1
                        LPickFrame:
                        uint jh = c.V0;
                        uint ji = c.V1;
                        // LPickFrame adds base + index * 2, since each entry is two bytes.
                        // Example: index 2 reads SP+0x14 and SP+0x15 from the first table. Byte 0
                        // goes to +0x74, and byte 1 replaces the spent countdown in +0x88.
                        c.V0 = jh + ji;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 2, 3, c.V0, jh, ji);
                        }
                        // lbu       $v1, 0x0($v0)
                        c.V1 = e.ReadU8(c.V0 + 0x0u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(3);
                        }
                        // sw        $v1, 0x74($s1)
                        e.WriteU32(c.S1 + 0x74u, c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(3, c.S1 + 116u, c.V1);
                        }
                        // lbu       $v0, 0x1($v0)
                        c.V0 = e.ReadU8(c.V0 + 0x1u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Invalidate(2);
                        }
                        // sw        $v0, 0x88($s1)
                        e.WriteU32(c.S1 + 0x88u, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S1 + 136u, c.V0);
                        }
                    }
                }
                // lbu       $v1, 0x5($s1)
                c.V1 = e.ReadU8(c.S1 + 0x5u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                // sltiu     $v0, $v1, 0x2
                uint jj = c.V1;
                c.V0 = unchecked(c.V1 < 2u ? 1u : 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltiu(2, 3, 2, c.V0, jj);
                }
                // Position update. States 0 and 1 move their offset words +0x9C/+0xA0 by
                // +0x60/+0x64, then rebuild +0x58/+0x5C as offset plus the halfwords at
                // 0x80059248/0x8005924A times 256. States 2 and above add +0x60/+0x64 to
                // +0x58/+0x5C directly. Example: offset 0x1000 and halfword 10 give +0x58 = 0x1000
                // + 0xA00 = 0x1A00.
                if (c.V0 != 0u) {
                    // State 0 first calls func_80104630 with the object in A0, then adds
                    // +0x78/+0x7C into the offsets. Those two fields are read only after the call
                    // returns.
                    if (c.V1 == 0u) {
                        // or        $a0, $s1, $zero
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 17, c.A0);
                        }
                        // jal       0x80104630
                        c.RA = 2148552108u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, 2148552108u);
                        }
                        func_80104630(c, m);
                        // lw        $v0, 0x9C($s1)
                        c.V0 = e.ReadU32(c.S1 + 0x9Cu);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(2, c.S1 + 156u, c.V0);
                        }
                        // lw        $a0, 0x78($s1)
                        c.A0 = e.ReadU32(c.S1 + 0x78u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(4, c.S1 + 120u, c.A0);
                        }
                        // lw        $v1, 0xA0($s1)
                        c.V1 = e.ReadU32(c.S1 + 0xA0u);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(3, c.S1 + 160u, c.V1);
                        }
                        // lw        $a1, 0x7C($s1)
                        c.A1 = e.ReadU32(c.S1 + 0x7Cu);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lw(5, c.S1 + 124u, c.A1);
                        }
                        // addu      $v0, $v0, $a0
                        uint jk = c.V0;
                        uint jl = c.A0;
                        c.V0 = jk + jl;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(2, 2, 4, c.V0, jk, jl);
                        }
                        // addu      $v1, $v1, $a1
                        uint jm = c.V1;
                        uint jn = c.A1;
                        c.V1 = jm + jn;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(3, 3, 5, c.V1, jm, jn);
                        }
                        // sw        $v0, 0x9C($s1)
                        e.WriteU32(c.S1 + 0x9Cu, c.V0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(2, c.S1 + 156u, c.V0);
                        }
                        // sw        $v1, 0xA0($s1)
                        e.WriteU32(c.S1 + 0xA0u, c.V1);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sw(3, c.S1 + 160u, c.V1);
                        }
                    }
                    // lw        $v0, 0x9C($s1)
                    c.V0 = e.ReadU32(c.S1 + 0x9Cu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S1 + 156u, c.V0);
                    }
                    // lw        $a0, 0x60($s1)
                    c.A0 = e.ReadU32(c.S1 + 0x60u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.S1 + 96u, c.A0);
                    }
                    // lw        $v1, 0xA0($s1)
                    c.V1 = e.ReadU32(c.S1 + 0xA0u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.S1 + 160u, c.V1);
                    }
                    // lw        $a1, 0x64($s1)
                    c.A1 = e.ReadU32(c.S1 + 0x64u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(5, c.S1 + 100u, c.A1);
                    }
                    // addu      $v0, $v0, $a0
                    uint jo = c.V0;
                    uint jp = c.A0;
                    c.V0 = jo + jp;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 4, c.V0, jo, jp);
                    }
                    // sw        $v0, 0x9C($s1)
                    e.WriteU32(c.S1 + 0x9Cu, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S1 + 156u, c.V0);
                    }
                    // lui       $v0, 0x8006
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, 2147876864u);
                    }
                    // lh        $v0, -0x6DB8($v0)
                    uint address6 = c.V0 - 28088u;
                    c.V0 = (uint)(int)(short)e.ReadU16(address6);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, address6, c.V0);
                    }
                    // addu      $v1, $v1, $a1
                    uint jq = c.V1;
                    uint jr = c.A1;
                    c.V1 = jq + jr;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 5, c.V1, jq, jr);
                    }
                    // sw        $v1, 0xA0($s1)
                    e.WriteU32(c.S1 + 0xA0u, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.S1 + 160u, c.V1);
                    }
                    // lw        $v1, 0x9C($s1)
                    c.V1 = e.ReadU32(c.S1 + 0x9Cu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.S1 + 156u, c.V1);
                    }
                    // sll       $v0, $v0, 8
                    uint js = c.V0;
                    // Shifting left by 8 multiplies the halfword by 256, putting it in the same
                    // units as the offsets; for example, -3 becomes -768.
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 8, c.V0, js);
                    }
                    // addu      $v1, $v1, $v0
                    uint jt = c.V1;
                    uint ju = c.V0;
                    c.V1 = jt + ju;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, jt, ju);
                    }
                    // lui       $v0, 0x8006
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, 2147876864u);
                    }
                    // lh        $v0, -0x6DB6($v0)
                    uint address7 = c.V0 - 28086u;
                    c.V0 = (uint)(int)(short)e.ReadU16(address7);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, address7, c.V0);
                    }
                    // sw        $v1, 0x58($s1)
                    e.WriteU32(c.S1 + 0x58u, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.S1 + 88u, c.V1);
                    }
                    // lw        $v1, 0xA0($s1)
                    c.V1 = e.ReadU32(c.S1 + 0xA0u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.S1 + 160u, c.V1);
                    }
                    // sll       $v0, $v0, 8
                    uint jv = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 8, c.V0, jv);
                    }
                    // addu      $v1, $v1, $v0
                    uint jw = c.V1;
                    uint jx = c.V0;
                    c.V1 = jw + jx;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, jw, jx);
                    }
                    // sw        $v1, 0x5C($s1)
                    e.WriteU32(c.S1 + 0x5Cu, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.S1 + 92u, c.V1);
                    }
                    // lbu       $v1, 0xA($s1)
                    c.V1 = e.ReadU8(c.S1 + 0xAu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    // addiu     $v0, $zero, 0xFF
                    c.V0 = 255u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, 255u);
                    }
                } else {
                    // lw        $v0, 0x58($s1)
                    c.V0 = e.ReadU32(c.S1 + 0x58u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
                    }
                    // lw        $v1, 0x5C($s1)
                    c.V1 = e.ReadU32(c.S1 + 0x5Cu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.S1 + 92u, c.V1);
                    }
                    // lw        $a1, 0x64($s1)
                    c.A1 = e.ReadU32(c.S1 + 0x64u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(5, c.S1 + 100u, c.A1);
                    }
                    // lw        $a0, 0x60($s1)
                    c.A0 = e.ReadU32(c.S1 + 0x60u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.S1 + 96u, c.A0);
                    }
                    // addu      $v1, $v1, $a1
                    uint jy = c.V1;
                    uint jz = c.A1;
                    c.V1 = jy + jz;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 5, c.V1, jy, jz);
                    }
                    // sw        $v1, 0x5C($s1)
                    e.WriteU32(c.S1 + 0x5Cu, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.S1 + 92u, c.V1);
                    }
                    // lbu       $v1, 0xA($s1)
                    c.V1 = e.ReadU8(c.S1 + 0xAu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    // addu      $v0, $v0, $a0
                    uint ka = c.V0;
                    uint kb = c.A0;
                    // States 2 and above: +0x5C += +0x64 and +0x58 += +0x60, both in 32-bit
                    // wraparound arithmetic. +0x9C and +0xA0 are left as they were.
                    c.V0 = ka + kb;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 4, c.V0, ka, kb);
                    }
                    // sw        $v0, 0x58($s1)
                    e.WriteU32(c.S1 + 0x58u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S1 + 88u, c.V0);
                    }
                    // addiu     $v0, $zero, 0xFF
                    c.V0 = 255u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, 255u);
                    }
                }
                // With a slot, the final +0x58 and +0x5C are copied into the slot's +0x58 and
                // +0x5C. Both branches of the position update leave V1 = +0xA and V0 = 255 for
                // this test. Both arms here leave V0 = 0x80100000 for the table address that
                // follows.
                if (c.V1 == c.V0) {
                    // lui       $v0, 0x8010
                    c.V0 = 2148532224u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, 2148532224u);
                    }
                } else {
                    // lui       $v0, 0x8010
                    c.V0 = 2148532224u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, 2148532224u);
                    }
                    // lw        $v0, 0x58($s1)
                    c.V0 = e.ReadU32(c.S1 + 0x58u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
                    }
                    // sw        $v0, 0x58($s3)
                    e.WriteU32(c.S3 + 0x58u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S3 + 88u, c.V0);
                    }
                    // lw        $v0, 0x5C($s1)
                    c.V0 = e.ReadU32(c.S1 + 0x5Cu);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
                    }
                    // sw        $v0, 0x5C($s3)
                    e.WriteU32(c.S3 + 0x5Cu, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.S3 + 92u, c.V0);
                    }
                    // lui       $v0, 0x8010
                    c.V0 = 2148532224u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, 2148532224u);
                    }
                }
                // addiu     $t3, $v0, 0x720
                c.T3 = c.V0 + 0x720u;
                // T3 = 0x80100720. Twelve bytes are copied to SP+0x20..SP+0x2B with the same
                // left/right pairs, three words this time. The copy is read as rows of six signed
                // bytes: the row is byte +6, and the column is +0x74 as set by the animation step.
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(11, 2, 1824, c.T3, c.V0);
                }
                // lwl       $t0, 0x3($t3)
                c.T0 = e.ReadWordLeft(c.T0, c.T3 + 0x3u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(8);
                }
                // lwr       $t0, 0x0($t3)
                c.T0 = e.ReadWordRight(c.T0, c.T3 + 0x0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(8);
                }
                // lwl       $t1, 0x7($t3)
                c.T1 = e.ReadWordLeft(c.T1, c.T3 + 0x7u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
                // lwr       $t1, 0x4($t3)
                c.T1 = e.ReadWordRight(c.T1, c.T3 + 0x4u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
                // lwl       $t2, 0xB($t3)
                c.T2 = e.ReadWordLeft(c.T2, c.T3 + 0xBu);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                // lwr       $t2, 0x8($t3)
                c.T2 = e.ReadWordRight(c.T2, c.T3 + 0x8u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                // swl       $t0, 0x23($sp)
                e.WriteWordLeft(c.SP + 0x23u, c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 35u, c.T0);
                }
                // swr       $t0, 0x20($sp)
                e.WriteWordRight(c.SP + 0x20u, c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 32u, c.T0);
                }
                // swl       $t1, 0x27($sp)
                e.WriteWordLeft(c.SP + 0x27u, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 39u, c.T1);
                }
                // swr       $t1, 0x24($sp)
                e.WriteWordRight(c.SP + 0x24u, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 36u, c.T1);
                }
                // swl       $t2, 0x2B($sp)
                e.WriteWordLeft(c.SP + 0x2Bu, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 43u, c.T2);
                }
                // swr       $t2, 0x28($sp)
                e.WriteWordRight(c.SP + 0x28u, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 40u, c.T2);
                }
                // lbu       $v1, 0x6($s1)
                c.V1 = e.ReadU8(c.S1 + 0x6u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                // sll       $v0, $v1, 1
                uint kc = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 3, 1, c.V0, kc);
                }
                // addu      $v0, $v0, $v1
                uint kd = c.V0;
                uint ke = c.V1;
                // 6 * row is built as ((row << 1) + row) << 1. Example: row 1 and +0x74 = 2 give
                // offset 8, which reads SP+0x28. lb sign-extends, so a byte of -2 there gives A0 =
                // -2 + 4 = 2.
                c.V0 = kd + ke;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, kd, ke);
                }
                // lw        $v1, 0x74($s1)
                c.V1 = e.ReadU32(c.S1 + 0x74u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S1 + 116u, c.V1);
                }
                // sll       $v0, $v0, 1
                uint kf = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 1, c.V0, kf);
                }
                // addu      $v1, $v1, $v0
                uint kg = c.V1;
                uint kh = c.V0;
                c.V1 = kg + kh;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, kg, kh);
                }
                // addu      $v0, $sp, $v1
                uint ki = c.SP;
                uint kj = c.V1;
                c.V0 = ki + kj;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 29, 3, c.V0, ki, kj);
                }
                // lb        $v0, 0x20($v0)
                c.V0 = (uint)(int)(sbyte)e.ReadU8(c.V0 + 0x20u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                // lbu       $v1, 0xA($s1)
                c.V1 = e.ReadU8(c.S1 + 0xAu);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                // addiu     $a0, $v0, 0x4
                uint kk = c.V0;
                c.A0 = c.V0 + 0x4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 2, unchecked((short)(4)), c.A0, kk);
                }
                // addiu     $v0, $zero, 0xFF
                c.V0 = 255u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, 255u);
                }
                // Without a slot, the four halfwords A0, 0, 8 and 8 go to the object's +0x1A,
                // +0x1C, +0x1E and +0x20. With a slot they go to +0x12..+0x18 of the slot at
                // 0x8005A848 + 180 * index, computed here from a fresh read of +0xA with the same
                // formula as S3. Both arms first compute +0xA << 1; only the slot arm uses it.
                if (c.V1 != c.V0) {
                    // sll       $v0, $v1, 1
                    uint kl = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 1, c.V0, kl);
                    }
                } else {
                    // sll       $v0, $v1, 1
                    uint km = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 1, c.V0, km);
                    }
                    // addiu     $v0, $zero, 0x8
                    c.V0 = 8u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, 8u);
                    }
                    // sh        $a0, 0x1A($s1)
                    e.WriteU16(c.S1 + 0x1Au, (ushort)(c.A0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(4, c.S1 + 26u, c.A0);
                    }
                    // sh        $zero, 0x1C($s1)
                    e.WriteU16(c.S1 + 0x1Cu, (ushort)(0u));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(0, c.S1 + 28u, 0u);
                    }
                    // sh        $v0, 0x1E($s1)
                    e.WriteU16(c.S1 + 0x1Eu, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S1 + 30u, c.V0);
                    }
                    // sh        $v0, 0x20($s1)
                    e.WriteU16(c.S1 + 0x20u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.S1 + 32u, c.V0);
                    }
                    goto LIncrementCounter;
                }
                // addu      $v0, $v0, $v1
                uint kn = c.V0;
                uint ko = c.V1;
                c.V0 = kn + ko;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, kn, ko);
                }
                // sll       $v1, $v0, 4
                uint kp = c.V0;
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 2, 4, c.V1, kp);
                }
                // subu      $v1, $v1, $v0
                uint kq = c.V1;
                uint kr = c.V0;
                c.V1 = kq - kr;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(3, 3, 2, c.V1, kq, kr);
                }
                // sll       $v1, $v1, 2
                uint ks = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 3, 2, c.V1, ks);
                }
                // lui       $v0, 0x8006
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, 2147876864u);
                }
                // addiu     $v0, $v0, -0x57B8
                uint kt = c.V0;
                c.V0 = c.V0 + 0xFFFFA848u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, unchecked((short)(-22456)), c.V0, kt);
                }
                // addu      $v1, $v1, $v0
                uint ku = c.V1;
                uint kv = c.V0;
                c.V1 = ku + kv;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, ku, kv);
                }
                // addiu     $v0, $zero, 0x8
                c.V0 = 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, 8u);
                }
                // sh        $a0, 0x12($v1)
                e.WriteU16(c.V1 + 0x12u, (ushort)(c.A0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(4, c.V1 + 18u, c.A0);
                }
                // sh        $zero, 0x14($v1)
                e.WriteU16(c.V1 + 0x14u, (ushort)(0u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.V1 + 20u, 0u);
                }
                // sh        $v0, 0x16($v1)
                e.WriteU16(c.V1 + 0x16u, (ushort)(c.V0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.V1 + 22u, c.V0);
                }
                // sh        $v0, 0x18($v1)
                e.WriteU16(c.V1 + 0x18u, (ushort)(c.V0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.V1 + 24u, c.V0);
                }
                // lhu       $v0, 0x56($s1)
                LIncrementCounter:
                c.V0 = e.ReadU16(c.S1 + 0x56u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S1 + 86u, c.V0);
                }
                // addiu     $v0, $v0, 0x1
                uint kw = c.V0;
                // +0x56 counts the updates that reach this point and wraps at 16 bits. Exits that
                // skip the tail leave it unchanged: the shutdown, the +0x52 countdown, the bit
                // 0x10 exits in states 1 and 2, and the nonzero 0x8005931C mode.
                c.V0 = c.V0 + 0x1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, kw);
                }
                // sh        $v0, 0x56($s1)
                e.WriteU16(c.S1 + 0x56u, (ushort)(c.V0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
                }
                goto L0x80104C3C;
            }
            // lbu       $v0, 0x5($s1)
            c.V0 = e.ReadU8(c.S1 + 0x5u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // Reached only when the halfword at 0x8005931C is nonzero. State 0 derives its offsets
            // again from the current position: +0x9C = +0x58 - (h0 << 8) and +0xA0 = +0x5C - (h1
            // << 8), where h0 and h1 are the halfwords at 0x80059248 and 0x8005924A. It then reads
            // +5 again, finds 0 and returns.
            if (c.V0 == 0u) {
                // lh        $v0, -0x6DB8($s0)
                c.V0 = (uint)(int)(short)e.ReadU16(c.S0 - 28088u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S0 - 28088u, c.V0);
                }
                // lw        $v1, 0x58($s1)
                c.V1 = e.ReadU32(c.S1 + 0x58u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
                }
                // sll       $v0, $v0, 8
                uint kx = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 8, c.V0, kx);
                }
                // subu      $v1, $v1, $v0
                uint ky = c.V1;
                uint kz = c.V0;
                c.V1 = ky - kz;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(3, 3, 2, c.V1, ky, kz);
                }
                // lui       $v0, 0x8006
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, 2147876864u);
                }
                // lh        $v0, -0x6DB6($v0)
                uint address8 = c.V0 - 28086u;
                c.V0 = (uint)(int)(short)e.ReadU16(address8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, address8, c.V0);
                }
                // sw        $v1, 0x9C($s1)
                e.WriteU32(c.S1 + 0x9Cu, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.S1 + 156u, c.V1);
                }
                // lw        $v1, 0x5C($s1)
                c.V1 = e.ReadU32(c.S1 + 0x5Cu);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S1 + 92u, c.V1);
                }
                // sll       $v0, $v0, 8
                uint la = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 8, c.V0, la);
                }
                // subu      $v1, $v1, $v0
                uint lb = c.V1;
                uint lc = c.V0;
                c.V1 = lb - lc;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(3, 3, 2, c.V1, lb, lc);
                }
                // sw        $v1, 0xA0($s1)
                e.WriteU32(c.S1 + 0xA0u, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.S1 + 160u, c.V1);
                }
            }
            // lbu       $v1, 0x5($s1)
            c.V1 = e.ReadU8(c.S1 + 0x5u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            // addiu     $v0, $zero, 0x1
            c.V0 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, 1u);
            }
            // Only state 1 reaches LFollowCamera from here; every other state returns.
            if (c.V1 != c.V0) {
                goto L0x80104C3C;
            }
            // lh        $v0, -0x6DB8($s0)
            LFollowCamera:
            c.V0 = (uint)(int)(short)e.ReadU16(c.S0 - 28088u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S0 - 28088u, c.V0);
            }
            // lw        $v1, 0x9C($s1)
            c.V1 = e.ReadU32(c.S1 + 0x9Cu);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S1 + 156u, c.V1);
            }
            // sll       $v0, $v0, 8
            uint ld = c.V0;
            // LFollowCamera rebuilds the position as +0x58 = +0x9C + (h0 << 8) and +0x5C = +0xA0 +
            // (h1 << 8), without adding velocity. It is entered from here in state 1 and from the
            // +0x52 countdown in states 0 and 1, both times with S0 = 0x80060000. Example: offset
            // 0x1000 and h0 = -3 give 0x1000 - 0x300 = 0xD00.
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 8, c.V0, ld);
            }
            // addu      $v1, $v1, $v0
            uint le = c.V1;
            uint lf = c.V0;
            c.V1 = le + lf;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, le, lf);
            }
            // lui       $v0, 0x8006
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, 2147876864u);
            }
            // lh        $v0, -0x6DB6($v0)
            uint address9 = c.V0 - 28086u;
            c.V0 = (uint)(int)(short)e.ReadU16(address9);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, address9, c.V0);
            }
            // sw        $v1, 0x58($s1)
            e.WriteU32(c.S1 + 0x58u, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.S1 + 88u, c.V1);
            }
            // lw        $v1, 0xA0($s1)
            c.V1 = e.ReadU32(c.S1 + 0xA0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S1 + 160u, c.V1);
            }
            // sll       $v0, $v0, 8
            uint lg = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 8, c.V0, lg);
            }
            // addu      $v1, $v1, $v0
            uint lh = c.V1;
            uint li = c.V0;
            c.V1 = lh + li;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, lh, li);
            }
            // sw        $v1, 0x5C($s1)
            e.WriteU32(c.S1 + 0x5Cu, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.S1 + 92u, c.V1);
            }
            goto L0x80104C3C;
        }
        // lbu       $v0, 0xB($s1)
        c.V0 = e.ReadU8(c.S1 + 0xBu);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        // Inactive object: a nonzero flag byte +0xB is handled once and then cleared. With a slot,
        // +0xA and the slot's bytes +1 and +4 are zeroed first, tested with the index still in A0
        // from the top. Then func_80015C88 is called with A0 = 5, and func_80029658 with A0 = 15,
        // A1 = +0x58, A2 = +0x5C and A3 = 1.
        if (c.V0 != 0u) {
            if (c.A0 != c.S2) {
                // sb        $zero, 0xA($s1)
                e.WriteU8(c.S1 + 0xAu, (byte)(0u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S1 + 10u, 0u);
                }
                // sb        $zero, 0x1($s3)
                e.WriteU8(c.S3 + 0x1u, (byte)(0u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S3 + 1u, 0u);
                }
                // sb        $zero, 0x4($s3)
                e.WriteU8(c.S3 + 0x4u, (byte)(0u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S3 + 4u, 0u);
                }
            }
            // addiu     $a0, $zero, 0x5
            c.A0 = 5u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(4, 5u);
            }
            // jal       0x80015C88
            c.RA = 2148552676u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, 2148552676u);
            }
            CastlevaniaChronicles_main.func_80015C88(c, m);
            // addiu     $a0, $zero, 0xF
            c.A0 = 15u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(4, 15u);
            }
            // lw        $a1, 0x58($s1)
            c.A1 = e.ReadU32(c.S1 + 0x58u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.S1 + 88u, c.A1);
            }
            // lw        $a2, 0x5C($s1)
            c.A2 = e.ReadU32(c.S1 + 0x5Cu);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(6, c.S1 + 92u, c.A2);
            }
            // addiu     $a3, $zero, 0x1
            c.A3 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(7, 1u);
            }
            // jal       0x80029658
            c.RA = 2148552696u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, 2148552696u);
            }
            CastlevaniaChronicles_main.func_80029658(c, m);
            // lw        $v0, 0x90($s1)
            c.V0 = e.ReadU32(c.S1 + 0x90u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1 + 144u, c.V0);
            }
            // sb        $zero, 0xB($s1)
            e.WriteU8(c.S1 + 0xBu, (byte)(0u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 11u, 0u);
            }
            // sh        $zero, 0x54($s1)
            e.WriteU16(c.S1 + 0x54u, (ushort)(0u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.S1 + 84u, 0u);
            }
            // sb        $zero, 0x4($s1)
            e.WriteU8(c.S1 + 0x4u, (byte)(0u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 4u, 0u);
            }
            // sb        $zero, 0x3($s1)
            e.WriteU8(c.S1 + 0x3u, (byte)(0u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S1 + 3u, 0u);
            }
            // andi      $v0, $v0, 0x40
            uint efd = c.V0;
            c.V0 = c.V0 & 64u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, 64, c.V0, efd);
            }
            // +0x90 was read before the stores that zero +0xB, +0x54, +4, +3 and +0x10, none of
            // which overlap it, so the copy is current. When bit 0x40 is set, the halfword at
            // 0x800592F6 is lowered by one, and the xor clears bit 0x40, which the test has just
            // found set. +0x10 is zeroed on both arms.
            if (c.V0 == 0u) {
                // sb        $zero, 0x10($s1)
                e.WriteU8(c.S1 + 0x10u, (byte)(0u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S1 + 16u, 0u);
                }
            } else {
                // sb        $zero, 0x10($s1)
                e.WriteU8(c.S1 + 0x10u, (byte)(0u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S1 + 16u, 0u);
                }
                // lui       $v0, 0x8006
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, 2147876864u);
                }
                // lhu       $v1, -0x6D0A($v0)
                c.V1 = e.ReadU16(c.V0 - 27914u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.V0 - 27914u, c.V1);
                }
                // lw        $a0, 0x90($s1)
                c.A0 = e.ReadU32(c.S1 + 0x90u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(4, c.S1 + 144u, c.A0);
                }
                // addiu     $v1, $v1, -0x1
                uint efe = c.V1;
                c.V1 = c.V1 + 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, unchecked((short)(-1)), c.V1, efe);
                }
                // xori      $a0, $a0, 0x40
                uint eff = c.A0;
                c.A0 = c.A0 ^ 64u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(4, 4, 64, c.A0, eff);
                }
                // sh        $v1, -0x6D0A($v0)
                e.WriteU16(c.V0 - 27914u, (ushort)(c.V1));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.V0 - 27914u, c.V1);
                }
                // sw        $a0, 0x90($s1)
                e.WriteU32(c.S1 + 0x90u, c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(4, c.S1 + 144u, c.A0);
                }
            }
        }
        // lw        $ra, 0x48($sp)
        L0x80104C3C:
        c.RA = e.ReadU32(c.SP + 0x48u);
        // L0x80104C3C is where every path ends. The saved registers come back from the same slots
        // the prologue used. This works because SP does not change between the prologue and this
        // point.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 72u, c.RA);
        }
        // lw        $s3, 0x44($sp)
        c.S3 = e.ReadU32(c.SP + 0x44u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 68u, c.S3);
        }
        // lw        $s2, 0x40($sp)
        c.S2 = e.ReadU32(c.SP + 0x40u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 64u, c.S2);
        }
        // lw        $s1, 0x3C($sp)
        c.S1 = e.ReadU32(c.SP + 0x3Cu);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 60u, c.S1);
        }
        // lw        $s0, 0x38($sp)
        c.S0 = e.ReadU32(c.SP + 0x38u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 56u, c.S0);
        }
        // addiu     $sp, $sp, 0x50
        uint f0 = c.SP;
        // Adding 0x50 releases the 80-byte frame and returns SP to the caller's value.
        c.SP = c.SP + 0x50u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)(80)), c.SP, f0);
        }
        return;
    }
}
