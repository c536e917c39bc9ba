/*
 * Runs one update step for the object whose memory block address arrives in A0. While the flag
 * byte at offset 2 is zero, the object waits: it advances a global step byte from 0 to 1, 1 to 2
 * or 2 to 3 only when a global halfword equals 344, 216 or 88 respectively, and sets its flag to
 * 1. Once the flag is set, a delay byte at offset 5 counts down first. After that, a 16-bit
 * counter at offset 0x56 counts down, and its odd values of 16 or more fill slots of three
 * eight-entry halfword tables from offset 0x74 with values from func_80014754. When the counter
 * reaches zero, the tables are cleared and the delay, the counter and the words at 0x58, 0x5C and
 * 0x64 are reloaded. The caller's S0, S1, S2 and RA are kept in a 32-byte frame and restored
 * before the single return.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

public static partial class CastlevaniaChronicles_stage8 {
    // Function: func_8010E890 @ 0x8010E890
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010E890(CpuContext c, IMemory m) {
        // All memory access goes through PSMemory, so an m of any other IMemory type makes this
        // cast throw.
        PSMemory p = (PSMemory)m;
        // Each temp_ local holds a register's value from before an update, so the matching PGXP
        // call receives both the source and the result.
        uint temp_sp;
        uint temp_r16_2;
        uint temp_r2_10;
        uint temp_v0_2;
        uint temp_r16_3;
        uint temp_a1_4;
        uint temp_a0_7;
        uint temp_r4;
        uint temp_v0_9;
        uint temp_v0_10;

        // addiu   $sp, $sp, -0x20
        temp_sp = c.SP;
        // Opens a 32-byte frame; the words at SP+16, +20, +24 and +28 hold the caller's S0, S1, S2
        // and RA until the epilogue reads them back.
        c.SP = c.SP - 32u;
        // Each CpuTracking block mirrors the step above it to the PGXP tracker, using MIPS
        // register numbers (2 v0, 3 v1, 4 a0, 5 a1, 16–18 s0–s2, 29 sp, 31 ra); leaving one out
        // would leave the tracker's copy of that register or address out of step.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-0x0020), c.SP, temp_sp);
        }
        // sw      $s1, 0x14($sp)
        p.WriteU32(c.SP + 20u, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        }
        // move    $s1, $a0
        c.S1 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
        }
        // sw      $ra, 0x1c($sp)
        p.WriteU32(c.SP + 28u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 28u, c.RA);
        }
        // sw      $s2, 0x18($sp)
        p.WriteU32(c.SP + 24u, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        }
        // sw      $s0, 0x10($sp)
        p.WriteU32(c.SP + 16u, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }
        // lbu     $v0, 0x2($s1)
        c.V0 = (uint)p.ReadU8(c.S1 + 2u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            // A byte load carries no precise value, so the tracked value of v0 is dropped rather
            // than updated.
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        }
        if (c.V0 != 0) {
            // lui     $v0, 0x8008
            c.V0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            // lbu     $v0, 0x5($s1)
            c.V0 = (uint)p.ReadU8(c.S1 + 5u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }
            if (c.V0 != 0) {
                // addiu   $v0, $v0, -0x1
                temp_r2_10 = c.V0;
                c.V0 = c.V0 - 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, temp_r2_10);
                }
                // sb      $v0, 0x5($s1)
                p.WriteU8(c.S1 + 5u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
                }
            } else {
                // addiu   $v0, $v0, -0x1
                temp_r2_10 = c.V0;
                c.V0 = c.V0 - 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, temp_r2_10);
                }
                // lh      $v0, 0x56($s1)
                c.V0 = (uint)p.ReadU16(c.S1 + 86u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S1 + 86u, c.V0);
                }
                // addiu   $s2, $s1, 0x74
                temp_r16_2 = c.S1;
                // S2 becomes the base of the slot tables at S1+0x74; only the odd-value branch
                // below uses it.
                c.S2 = c.S1 + 116u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 17, unchecked((short)116), c.S2, temp_r16_2);
                }
                // addiu   $v0, $v0, -0x1
                temp_r2_10 = c.V0;
                c.V0 = c.V0 - 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, temp_r2_10);
                }
                // andi    $s0, $v0, 0xFFFF
                temp_r2_10 = c.V0;
                // Masking to 16 bits makes a counter of 0 wrap to 0xFFFF rather than reach zero,
                // so only a stored counter of 1 leads to the reset branch.
                c.S0 = c.V0 & 65535u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(16, 2, unchecked((ushort)0xFFFF), c.S0, temp_r2_10);
                }
                if (c.S0 != 0) {
                    // sh      $v0, 0x56($s1)
                    p.WriteU16(c.S1 + 86u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
                    }
                    // slti    $v0, $s0, 0x10
                    temp_r16_3 = c.S0;
                    // S0 is at most 0xFFFF, so this signed test is an ordinary range check.
                    // Counter values 1 to 15 only store the decrement and change nothing else on
                    // this call.
                    c.V0 = (uint)(((int)c.S0 < 16) ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, unchecked((short)16), c.V0, temp_r16_3);
                    }
                    if (c.V0 != 0) {
                        // andi    $v0, $s0, 0x1
                        temp_r16_3 = c.S0;
                        c.V0 = c.S0 & 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 16, unchecked((ushort)0x0001), c.V0, temp_r16_3);
                        }
                    } else {
                        // andi    $v0, $s0, 0x1
                        temp_r16_3 = c.S0;
                        c.V0 = c.S0 & 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 16, unchecked((ushort)0x0001), c.V0, temp_r16_3);
                        }
                        // Only odd counter values of 16 or more fill a slot; even values only
                        // store the decrement.
                        if (c.V0 == 0) {
                            // andi    $s0, $s0, 0xF
                            temp_r16_3 = c.S0;
                            c.S0 = c.S0 & 15u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(16, 16, unchecked((ushort)0x000F), c.S0, temp_r16_3);
                            }
                        } else {
                            // andi    $s0, $s0, 0xF
                            temp_r16_3 = c.S0;
                            // An odd S0 masked with 15 is one of 1, 3, …, 15, and the shift turns
                            // it into a slot index from 0 to 7. For example, 31 gives 15 and then
                            // 7, and 17 gives 1 and then 0. Each index therefore comes up once in
                            // every run of 16 counter values.
                            c.S0 = c.S0 & 15u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(16, 16, unchecked((ushort)0x000F), c.S0, temp_r16_3);
                            }
                            // sra     $s0, $s0, 1
                            temp_r16_3 = c.S0;
                            c.S0 = (uint)((int)c.S0 >> 1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(16, 16, 1, c.S0, temp_r16_3);
                            }
                            // jal     func_80014754
                            c.RA = 0x8010EA1Cu;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            }
                            // The result comes back in V0, and only its low 3 bits are used.
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            // andi    $v0, $v0, 0x7
                            temp_r2_10 = c.V0;
                            c.V0 = c.V0 & 7u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)0x0007), c.V0, temp_r2_10);
                            }
                            // addiu   $v0, $v0, -0x4
                            temp_r2_10 = c.V0;
                            // (result & 7) − 4 lies in −4..3. It is stored as a halfword, so −4 is
                            // written as 0xFFFC.
                            c.V0 = c.V0 - 4u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-4), c.V0, temp_r2_10);
                            }
                            // sll     $s0, $s0, 1
                            temp_r16_3 = c.S0;
                            // The index is doubled to a halfword offset and added to the table
                            // base. Index 7 gives S1+0x74+14 = S1+0x82.
                            c.S0 = c.S0 << 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 16, 1, c.S0, temp_r16_3);
                            }
                            // addu    $s0, $s0, $s2
                            temp_r16_3 = c.S0;
                            temp_r16_2 = c.S2;
                            c.S0 = temp_r16_3 + temp_r16_2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 16, 18, c.S0, temp_r16_3, temp_r16_2);
                            }
                            // sh      $v0, 0x0($s0)
                            p.WriteU16(c.S0, (ushort)c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0, c.V0);
                            }
                            // jal     func_80014754
                            c.RA = 0x8010EA34u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            }
                            // S0 is reused after this second call and is still taken to point at
                            // the chosen slot, because the MIPS convention keeps S registers
                            // across calls.
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            // andi    $v0, $v0, 0x7
                            temp_r2_10 = c.V0;
                            c.V0 = c.V0 & 7u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)0x0007), c.V0, temp_r2_10);
                            }
                            // addiu   $v0, $v0, 0x15
                            temp_r2_10 = c.V0;
                            // (result & 7) + 21 lies in 21..28. It goes to the same index in the
                            // second table at S1+0x84, which is 16 bytes past the first.
                            c.V0 = c.V0 + 21u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)21), c.V0, temp_r2_10);
                            }
                            // sh      $v0, 0x10($s0)
                            p.WriteU16(c.S0 + 16u, (ushort)c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 16u, c.V0);
                            }
                            // li      $v0, 0x10
                            c.V0 = 16u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            }
                            // sh      $v0, 0x20($s0)
                            p.WriteU16(c.S0 + 32u, (ushort)c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 32u, c.V0);
                            }
                        }
                    }
                } else {
                    // sh      $v0, 0x56($s1)
                    p.WriteU16(c.S1 + 86u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
                    }
                    // lw      $s0, 0x60($s1)
                    c.S0 = (uint)p.ReadU32(c.S1 + 96u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.S1 + 96u, c.S0);
                    }
                    // move    $a1, $zero
                    c.A1 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
                    }
                    // li      $a0, 0x20
                    c.A0 = 32u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    }
                    // move    $v1, $s1
                    c.V1 = c.S1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 17, c.V1);
                    }
                    // Pass i (0..7) zeroes the words at S1+0x74+4i and S1+0x94+4i. After eight
                    // passes, all 64 bytes from 0x74 to 0xB3 are zero, which covers the three slot
                    // tables at 0x74, 0x84 and 0x94.
                    while (true) {
                        // Interrupts are polled once at the start of each of the eight passes.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        // addu    $v0, $s1, $a0
                        temp_r16_3 = c.S1;
                        temp_v0_2 = c.A0;
                        c.V0 = temp_r16_3 + temp_v0_2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 17, 4, c.V0, temp_r16_3, temp_v0_2);
                        }
                        // addiu   $a0, $a0, 0x4
                        temp_a0_7 = c.A0;
                        c.A0 = c.A0 + 4u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, temp_a0_7);
                        }
                        // sw      $zero, 0x74($v1)
                        p.WriteU32(c.V1 + 116u, 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V1 + 116u, 0u);
                        }
                        // addiu   $a1, $a1, 0x1
                        temp_a1_4 = c.A1;
                        c.A1 = c.A1 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, temp_a1_4);
                        }
                        // sw      $zero, 0x74($v0)
                        p.WriteU32(c.V0 + 116u, 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V0 + 116u, 0u);
                        }
                        // slti    $v0, $a1, 0x8
                        c.V0 = (uint)(((int)c.A1 < 8) ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 5, unchecked((short)8), c.V0, c.A1);
                        }
                        if (c.V0 == 0) {
                            break;
                        }
                        // addiu   $v1, $v1, 0x4
                        temp_r2_10 = c.V1;
                        c.V1 = c.V1 + 4u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)4), c.V1, temp_r2_10);
                        }
                    }
                    // addiu   $v1, $v1, 0x4
                    temp_r2_10 = c.V1;
                    c.V1 = c.V1 + 4u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)4), c.V1, temp_r2_10);
                    }
                    // jal     func_80014754
                    c.RA = 0x8010E9B8u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    // The new delay is (result & 63), so between 0 and 63 calls pass before the
                    // counter starts moving again.
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    // andi    $v0, $v0, 0x3F
                    temp_r2_10 = c.V0;
                    c.V0 = c.V0 & 63u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)0x003F), c.V0, temp_r2_10);
                    }
                    // sb      $v0, 0x5($s1)
                    p.WriteU8(c.S1 + 5u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0);
                    }
                    // li      $v0, 0xC0
                    c.V0 = 192u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    // sh      $v0, 0x56($s1)
                    p.WriteU16(c.S1 + 86u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 86u, c.V0);
                    }
                    // jal     func_80014754
                    c.RA = 0x8010E9CCu;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    // andi    $v0, $v0, 0xFF
                    temp_r2_10 = c.V0;
                    c.V0 = c.V0 & 255u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)0x00FF), c.V0, temp_r2_10);
                    }
                    // sll     $v0, $v0, 8
                    temp_v0_2 = c.V0;
                    // (result & 255) shifted left by 8 gives a multiple of 256 from 0 to 0xFF00.
                    c.V0 = c.V0 << 8;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, temp_v0_2);
                    }
                    // lui     $v1, 0x8008
                    c.V1 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                    }
                    // lh      $a0, -0x6DF8($v1)
                    c.A0 = (uint)((int)((short)p.ReadU16(c.V1 - 28088u)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.V1 - 28088u, c.A0);
                    }
                    // ori     $v1, $zero, 0xD800
                    temp_r2_10 = 0u;
                    // 0xD800 equals 216 shifted left by 8, the same scaling used for the word at
                    // 0x58.
                    c.V1 = 55296u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 0, unchecked((ushort)0xD800), c.V1, temp_r2_10);
                    }
                    // sw      $v0, 0x58($s1)
                    p.WriteU32(c.S1 + 88u, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 88u, c.V0);
                    }
                    // sw      $v1, 0x5C($s1)
                    p.WriteU32(c.S1 + 92u, c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S1 + 92u, c.V1);
                    }
                    // sw      $s0, 0x60($s1)
                    p.WriteU32(c.S1 + 96u, c.S0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.S1 + 96u, c.S0);
                    }
                    // sw      $zero, 0x64($s1)
                    p.WriteU32(c.S1 + 100u, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S1 + 100u, 0u);
                    }
                    // sll     $a0, $a0, 8
                    temp_a1_4 = c.A0;
                    c.A0 = c.A0 << 8;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 8, c.A0, temp_a1_4);
                    }
                    // addu    $v0, $v0, $a0
                    temp_v0_9 = c.V0;
                    temp_v0_10 = c.A0;
                    // The final value at 0x58 is (global + (result & 255)) << 8, modulo 2^32. For
                    // example, a global value of 100 and a result of 0x30 give 148 << 8 = 0x9400.
                    c.V0 = temp_v0_9 + temp_v0_10;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_9, temp_v0_10);
                    }
                    // sw      $v0, 0x58($s1)
                    p.WriteU32(c.S1 + 88u, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 88u, c.V0);
                    }
                }
            }
        } else {
            // lui     $v0, 0x8008
            c.V0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            // lh      $v1, -0x6DF8($v0)
            c.V1 = (uint)((int)((short)p.ReadU16(c.V0 - 28088u)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.V0 - 28088u, c.V1);
            }
            // li      $v0, 0x158
            c.V0 = 344u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0) {
                // lui     $v0, 0x8008
                c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
            } else {
                // lui     $v0, 0x8008
                c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                // lui     $v1, 0x8009
                c.V1 = 2148663296u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                }
                // lbu     $v0, -0x6E34($v1)
                c.V0 = (uint)p.ReadU8(c.V1 - 28276u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                }
                if (c.V0 != 0) {
                    // lui     $v0, 0x8008
                    c.V0 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }
                } else {
                    // lui     $v0, 0x8008
                    c.V0 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }
                    // li      $v0, 0x1
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    // sb      $v0, -0x6E34($v1)
                    p.WriteU8(c.V1 - 28276u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 - 28276u, c.V0);
                    }
                    // sb      $v0, 0x2($s1)
                    p.WriteU8(c.S1 + 2u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 2u, c.V0);
                    }
                    // lui     $v0, 0x8008
                    c.V0 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }
                }
            }
            // lh      $v1, -0x6DF8($v0)
            c.V1 = (uint)((int)((short)p.ReadU16(c.V0 - 28088u)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.V0 - 28088u, c.V1);
            }
            // li      $v0, 0xD8
            c.V0 = 216u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0) {
                // lui     $v0, 0x8008
                c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
            } else {
                // lui     $v0, 0x8008
                c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                // lui     $a1, 0x8009
                c.A1 = 2148663296u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
                }
                // lbu     $v1, -0x6E34($a1)
                c.V1 = (uint)p.ReadU8(c.A1 - 28276u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                }
                // li      $v0, 0x1
                c.V0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                // andi    $a0, $v1, 0xFF
                temp_r4 = c.V1;
                c.A0 = c.V1 & 255u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 3, unchecked((ushort)0x00FF), c.A0, temp_r4);
                }
                if (c.A0 != c.V0) {
                    // addu    $v0, $v1, $v0
                    temp_r2_10 = c.V1;
                    temp_v0_2 = c.V0;
                    // B+1 is computed in both arms, but it is stored only when the step byte was
                    // 1, which moves it to 2.
                    c.V0 = temp_r2_10 + temp_v0_2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, temp_r2_10, temp_v0_2);
                    }
                } else {
                    // addu    $v0, $v1, $v0
                    temp_r2_10 = c.V1;
                    temp_v0_2 = c.V0;
                    c.V0 = temp_r2_10 + temp_v0_2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, temp_r2_10, temp_v0_2);
                    }
                    // sb      $v0, -0x6E34($a1)
                    p.WriteU8(c.A1 - 28276u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A1 - 28276u, c.V0);
                    }
                    // sb      $a0, 0x2($s1)
                    p.WriteU8(c.S1 + 2u, (byte)c.A0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 2u, c.A0);
                    }
                }
                // lui     $v0, 0x8008
                c.V0 = 2147876864u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
            }
            // lh      $v1, -0x6DF8($v0)
            c.V1 = (uint)((int)((short)p.ReadU16(c.V0 - 28088u)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.V0 - 28088u, c.V1);
            }
            // li      $v0, 0x58
            c.V0 = 88u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.V0) {
                // lui     $a0, 0x8009
                c.A0 = 2148663296u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                }
            } else {
                // lui     $a0, 0x8009
                c.A0 = 2148663296u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                }
                // lbu     $v1, -0x6E34($a0)
                c.V1 = (uint)p.ReadU8(c.A0 - 28276u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                }
                // li      $v0, 0x2
                c.V0 = 2u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                if (c.V1 != c.V0) {
                    // addiu   $v0, $v1, 0x1
                    temp_r2_10 = c.V1;
                    c.V0 = c.V1 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, unchecked((short)0x0001), c.V0, temp_r2_10);
                    }
                } else {
                    // addiu   $v0, $v1, 0x1
                    temp_r2_10 = c.V1;
                    c.V0 = c.V1 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, unchecked((short)0x0001), c.V0, temp_r2_10);
                    }
                    // sb      $v0, -0x6E34($a0)
                    p.WriteU8(c.A0 - 28276u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 - 28276u, c.V0);
                    }
                    // li      $v0, 0x1
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    // sb      $v0, 0x2($s1)
                    p.WriteU8(c.S1 + 2u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 2u, c.V0);
                    }
                }
            }
        }
        // lw      $ra, 0x1C($sp)
        c.RA = p.ReadU32(c.SP + 28u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        }
        // lw      $s2, 0x18($sp)
        c.S2 = (uint)p.ReadU32(c.SP + 24u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        }
        // lw      $s1, 0x14($sp)
        c.S1 = (uint)p.ReadU32(c.SP + 20u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }
        // lw      $s0, 0x10($sp)
        c.S0 = (uint)p.ReadU32(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        // addiu   $sp, $sp, 0x20
        temp_sp = c.SP;
        // Releases the 32-byte frame opened at entry; SP is back to its value at the call.
        c.SP = c.SP + 32u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, temp_sp);
        }
        // jr      $ra
        return;
    }
}
