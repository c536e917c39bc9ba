/*
 * Runs one step of a register-level routine over a CpuContext and PSMemory. It clears two bytes
 * and stores V0 into the record at V1, then either hands off to func_8010A900 when S1 is below 12
 * or falls into a drawing pass. The drawing pass bumps a counter at A1+84, prepares a work buffer
 * at SP+64 through a chain of calls, then walks 13 signed halfwords: it draws a flipped sprite
 * through GsSortFlipSprite for each positive entry and calls the routine at 0x80108694 for each
 * entry of zero or less. Every register or memory step is mirrored to PgxpCpu when
 * Pgxp.CpuTracking is set, so each step and its mirror must change together. The caller must
 * supply V1, A1, S1, S3 and an existing 288-byte stack frame at SP, which the drawing path
 * restores and releases on exit.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A94C_stage4(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            // Both paths first zero the bytes at V1+30 and V1+31 and store V0 as a word at V1+4.
            // The record at V1 is therefore updated even when the routine hands off early.
            e.WriteU8(c.V1 + 30u, 0);
            // Each Pgxp block reports the preceding operation to the tracker by register number,
            // using the same operands as the line above it. The blocks run only while tracking is
            // on.
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.V1 + 30u, 0u);
            }
            e.WriteU8(c.V1 + 31u, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.V1 + 31u, 0u);
            }
            e.WriteU32(c.V1 + 4u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.V1 + 4u, c.V0);
            }
            // The comparison is signed. S1 = 11 gives V0 = 1 and hands off, and a negative S1 also
            // hands off. S1 = 12 or more gives 0 and takes the drawing pass.
            c.V0 = (int)c.S1 < 12 ? 1u : 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 17, (short)(12), c.V0, c.S1);
            }
            if (c.V0 != 0u) {
                // V1 moves on by 36 bytes in both branches. The return below skips the register
                // restore at the end, which only the drawing path performs.
                c.V1 = c.V1 + 36u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, 36, c.V1, c.V1 - 36u);
                }
                func_8010A900(c, m);
                return;
            }
            c.V1 = c.V1 + 36u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, 36, c.V1, c.V1 - 36u);
            }
            // S2 and S6 both hold 509. S2 is written to SP+42 on every pass, and both are placed
            // in the stack argument slots at SP+16 and SP+20 for the non-positive branch.
            c.S2 = 509u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(18, c.S2);
            }
            c.S6 = c.S2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(22, 18, c.S6);
            }
            // The halfword at A1+84 is read zero-extended, incremented and written back, so the
            // ushort store wraps 65535 to 0. The new value is also kept at SP+148.
            c.V0 = (ushort)e.ReadU16(c.A1 + 84u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.A1 + 84u, c.V0);
            }
            // S1 is reused from here on as the loop counter.
            c.S1 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 0, c.S1);
            }
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, 1, c.V0, c.V0 - 1u);
            }
            e.WriteU16(c.A1 + 84u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.A1 + 84u, c.V0);
            }
            e.WriteU16(c.SP + 148u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 148u, c.V0);
            }
            // Each call is preceded by loading RA with a fixed return address, matching the
            // calling convention the callees follow.
            c.RA = 2148575620u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_801056EC(c, m);
            // S0 keeps the address of the work buffer at SP+64, which is passed in turn to the
            // routine at 2148554100, func_801050D0 and func_80108468. A0 is reloaded from S0
            // before each call because the convention does not preserve A0 across calls.
            c.S0 = c.SP + 64u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 29, 64, c.S0, c.SP);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2148575632u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            Dispatcher.Call(c, m, 2148554100u);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2148575640u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_801050D0(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2148575648u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_80108468(c, m);
            // func_80028638 takes A0 and A1 from the words at SP+152 and SP+156, and receives
            // pointers to SP+248 and SP+252 in A2 and A3 as places for its results.
            c.A2 = c.SP + 248u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 29, 248, c.A2, c.SP);
            }
            c.A0 = e.ReadU32(c.SP + 152u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.SP + 152u, c.A0);
            }
            c.A1 = e.ReadU32(c.SP + 156u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.SP + 156u, c.A1);
            }
            c.A3 = c.SP + 252u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(7, 29, 252, c.A3, c.SP);
            }
            c.RA = 2148575668u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80028638(c, m);
            // The routine at 2148551920 receives S3 and the work buffer.
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 19, c.A0);
            }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 16, c.A1);
            }
            c.RA = 2148575680u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            Dispatcher.Call(c, m, 2148551920u);
            // S5, S4 and S0 are each built from an upper-half constant plus a signed offset. S5 is
            // the base of a table of 36-byte entries, S4 the base of a byte table, and S0 the
            // cursor over the halfword entries the loop reads.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.S5 = c.V0 - 18992u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(21, 2, (short)(-18992), c.S5, c.V0);
            }
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.S4 = c.V0 + 2408u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(20, 2, (short)(2408), c.S4, c.V0);
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.S0 = c.V0 - 19112u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 2, (short)(-19112), c.S0, c.V0);
            }
            // Byte 6 of the work buffer becomes the word at SP+24, shifted left 23 and ORed with
            // 64. A byte of 1 gives 0x00800040.
            c.V1 = e.ReadU8(c.SP + 70u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 29u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // SP+24 up to SP+51 holds the sprite record given to GsSortFlipSprite. The slots at
            // 24, 36, 48 and 50 are written only here, before the loop, so nothing in the loop may
            // overwrite them. The slots from 28 to 42 are refilled on each pass.
            e.WriteU16(c.SP + 36u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 36u, c.V0);
            }
            e.WriteU16(c.SP + 50u, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.SP + 50u, 0u);
            }
            e.WriteU16(c.SP + 48u, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.SP + 48u, 0u);
            }
            uint unshiftedV1 = c.V1;
            c.V1 = c.V1 << 23;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 3, 23, c.V1, unshiftedV1);
            }
            c.V1 = c.V1 | 64;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(3, 3, (ushort)(64), c.V1, c.V1 - 64u);
            }
            e.WriteU32(c.SP + 24u, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.SP + 24u, c.V1);
            }
            // The loop runs 13 times, with S1 going from 0 to 12. S0 advances 2 bytes on every
            // pass, whichever branch is taken.
            do {
                // Gives the runtime one chance per pass to service pending interrupts.
                Interrupts.Poll(c, m);
                c.V0 = 832u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16(c.SP + 40u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 40u, c.V0);
                }
                e.WriteU16(c.SP + 42u, (ushort)c.S2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(18, c.SP + 42u, c.S2);
                }
                // The entry is sign-extended, so a stored 0xFFFF counts as -1 and takes the
                // non-positive branch.
                c.V1 = (uint)(short)e.ReadU16(c.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.S0, c.V1);
                }
                if ((int)c.V1 <= 0) {
                    // For an entry of zero or less, func_80028638 fills SP+248 and SP+252 again.
                    // Their full words then go as A2 and A3 to the routine at 0x80108694, together
                    // with A0 = SP+64, A1 = S3, and S2 and S6 in the stack slots.
                    c.A2 = c.SP + 248u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6, 29, 248, c.A2, c.SP);
                    }
                    c.A0 = e.ReadU32(c.SP + 152u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.SP + 152u, c.A0);
                    }
                    c.A1 = e.ReadU32(c.SP + 156u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(5, c.SP + 156u, c.A1);
                    }
                    c.A3 = c.SP + 252u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(7, 29, 252, c.A3, c.SP);
                    }
                    c.RA = 2148575916u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80028638(c, m);
                    c.A0 = c.SP + 64u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, 64, c.A0, c.SP);
                    }
                    c.A2 = e.ReadU32(c.SP + 248u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(6, c.SP + 248u, c.A2);
                    }
                    c.A3 = e.ReadU32(c.SP + 252u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(7, c.SP + 252u, c.A3);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    e.WriteU32(c.SP + 16u, c.S2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(18, c.SP + 16u, c.S2);
                    }
                    e.WriteU32(c.SP + 20u, c.S6);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(22, c.SP + 20u, c.S6);
                    }
                    c.RA = 2148575944u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    Dispatcher.Call(c, m, 0x80108694u);
                    // Steps to the next halfword entry.
                    c.S0 = c.S0 + 2u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, 2, c.S0, c.S0 - 2u);
                    }
                } else {
                    c.A2 = c.SP + 248u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6, 29, 248, c.A2, c.SP);
                    }
                    c.A3 = c.SP + 252u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(7, 29, 252, c.A3, c.SP);
                    }
                    // A positive entry n selects table entry n-1. The shift and add give 9(n-1),
                    // and the shift by 2 gives 36(n-1). For n = 3 the entry starts 72 bytes past
                    // S5.
                    c.V1 = c.V1 - 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, -1, c.V1, c.V1 + 1u);
                    }
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
                    }
                    c.V0 = c.V0 + c.V1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, c.V0 - c.V1, c.V1);
                    }
                    uint unshiftedV0 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 2, c.V0, unshiftedV0);
                    }
                    c.V0 = c.V0 + c.S5;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 21, c.V0, c.V0 - c.S5, c.S5);
                    }
                    // The signed halfwords at entry offsets 2 and 6 are scaled by 256 before
                    // func_80028638. A value of 5 becomes 1280.
                    c.A0 = (uint)(short)e.ReadU16(c.V0 + 2u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(4, c.V0 + 2u, c.A0);
                    }
                    c.A1 = (uint)(short)e.ReadU16(c.V0 + 6u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(5, c.V0 + 6u, c.A1);
                    }
                    uint unshiftedA0 = c.A0;
                    c.A0 = c.A0 << 8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(4, 4, 8, c.A0, unshiftedA0);
                    }
                    uint unshiftedA1 = c.A1;
                    c.A1 = c.A1 << 8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(5, 5, 8, c.A1, unshiftedA1);
                    }
                    c.RA = 2148575808u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80028638(c, m);
                    c.A0 = c.SP + 24u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, 24, c.A0, c.SP);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    // GsSortFlipSprite receives the record at SP+24 in A0, S3 in A1 and 13 in A2.
                    // A3 starts as the entry value n and becomes S4+n.
                    c.A2 = 13u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.A3 = (uint)(short)e.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(7, c.S0, c.A3);
                    }
                    // The results at SP+248 and SP+252 are read zero-extended and reduced by 8
                    // before being stored at SP+28 and SP+30. A result of 100 becomes 92, while a
                    // result of 5 wraps to 65533 in the ushort store.
                    c.V1 = e.ReadU16(c.SP + 248u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 248u, c.V1);
                    }
                    c.V0 = 208u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    e.WriteU8(c.SP + 39u, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 39u, c.V0);
                    }
                    c.V0 = 16u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    e.WriteU16(c.SP + 32u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                    }
                    e.WriteU16(c.SP + 34u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                    }
                    c.V0 = e.ReadU16(c.SP + 252u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.SP + 252u, c.V0);
                    }
                    c.V1 = c.V1 - 8u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, -8, c.V1, c.V1 + 8u);
                    }
                    c.A3 = c.A3 + c.S4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(7, 7, 20, c.A3, c.A3 - c.S4, c.S4);
                    }
                    e.WriteU16(c.SP + 28u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.SP + 28u, c.V1);
                    }
                    // The byte comes from S4+n-1, so the byte table is indexed from 1: for n = 3
                    // it reads S4+2.
                    c.V1 = e.ReadU8(c.A3 - 1u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    c.V0 = c.V0 - 8u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, -8, c.V0, c.V0 + 8u);
                    }
                    e.WriteU16(c.SP + 30u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 30u, c.V0);
                    }
                    uint unshiftedByte = c.V1;
                    // The byte times 16 plus 64 is stored at SP+38 as a single byte, so only the
                    // low 8 bits survive. A byte of 2 gives 96, while 12 gives 256, which is
                    // stored as 0.
                    c.V1 = c.V1 << 4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 3, 4, c.V1, unshiftedByte);
                    }
                    c.V1 = c.V1 + 64;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, 64, c.V1, c.V1 - 64u);
                    }
                    e.WriteU8(c.SP + 38u, (byte)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 38u, c.V1);
                    }
                    c.RA = 2148575892u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    // Steps to the next halfword entry.
                    c.S0 = c.S0 + 2u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, 2, c.S0, c.S0 - 2u);
                    }
                }
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(17, 17, 1, c.S1, c.S1 - 1u);
                }
                // The loop continues while S1 is below 13. After the thirteenth pass S1 is 13 and
                // the loop exits.
                c.V0 = (int)c.S1 < 13 ? 1u : 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 17, (short)(13), c.V0, c.S1);
                }
            } while (c.V0 != 0u);
            // Restores RA and S0 to S6 from SP+256 to SP+284 in the caller's frame and then
            // releases its 288 bytes. The caller therefore sees its saved registers again, which
            // the handoff path leaves to func_8010A900.
            c.RA = e.ReadU32(c.SP + 284u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 284u, c.RA);
            }
            c.S6 = e.ReadU32(c.SP + 280u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(22, c.SP + 280u, c.S6);
            }
            c.S5 = e.ReadU32(c.SP + 276u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(21, c.SP + 276u, c.S5);
            }
            c.S4 = e.ReadU32(c.SP + 272u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 272u, c.S4);
            }
            c.S3 = e.ReadU32(c.SP + 268u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 268u, c.S3);
            }
            c.S2 = e.ReadU32(c.SP + 264u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 264u, c.S2);
            }
            c.S1 = e.ReadU32(c.SP + 260u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 260u, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 256u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 256u, c.S0);
            }
            c.SP = c.SP + 288u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)288, c.SP, c.SP - 288u);
            }
        }
    }
}
