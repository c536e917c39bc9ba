/*
 * Builds a multi-part sprite for one object and submits each part to GsSortFlipSprite. Five
 * constant byte blocks at fixed addresses above 0x80100000 (the value 2148532224) are first copied
 * into this call's 288-byte stack frame as lookup tables. Then func_80027134 is asked about the
 * object in A1. If it does not return -1, func_80028638 yields a base X and Y, and drawing
 * proceeds only when the object's byte at +2 is nonzero. Drawing is one sprite from the
 * 6-byte-entry table at SP+120, then a run of 16-pixel repeat pieces when the index at +116 is 7
 * or more, then one sprite from the table at SP+56.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
    /// <summary>
    /// Takes the draw target in A0 and the object base in A1, and keeps them in S6 and S5 so they
    /// survive the nested calls. The object fields it reads are bytes at +2 and +6 and words at
    /// +88, +92 and +116. RA and S0 to S6 are spilled at entry and reloaded at exit, so the caller
    /// sees them unchanged. Scratch registers T0 to T3, V0, V1 and A0 to A3 are left modified.
    /// Every exit path passes through the single restore sequence at the end, so the frame is
    /// always released.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80111550(CpuContext c, IMemory m) {
        // The double cast throws InvalidCastException if m is some other IMemory implementation.
        // The unaligned word helpers used below are called through this PSMemory reference rather
        // than the interface.
        PSMemory mem = (PSMemory)(object)m;
        // The pre-adjust stack pointer is kept only so the Pgxp tracker can record the source
        // operand of the subtraction below.
        uint spEntry = c.SP;
        
        // The frame is 288 bytes. The sprite descriptor sits at SP+16..43 and the copied tables at
        // SP+56..243. The two output halfwords from func_80028638 are at SP+248 and SP+252, and
        // the saved registers are at SP+256..287.
        c.SP = c.SP - 288u;
        // Every register or memory change is mirrored into PgxpCpu only when Pgxp.CpuTracking is
        // on. The first integer argument is the register index (29 for SP, 4 for A0, 31 for RA),
        // followed by the result and source values. With tracking off these blocks do nothing and
        // the data path is unaffected.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)(-288)), c.SP, spEntry);
        }
        // S6 is spilled before it is overwritten with A0. The spills are interleaved with
        // unrelated setup work. Every slot written here is read back in the same order near the
        // end, so any new use of an S register must also be saved and restored.
        mem.WriteU32(c.SP + 280u, c.S6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(22, c.SP + 280u, c.S6);
        }
        // A0 is reused as the copy destination pointer and as a call argument, so the caller's
        // first argument is parked in S6. It is then handed unchanged as A1 to every
        // GsSortFlipSprite call.
        c.S6 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(22, 4, c.S6);
        }
        mem.WriteU32(c.SP + 276u, c.S5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(21, c.SP + 276u, c.S5);
        }
        // S5 becomes the object base for the rest of the method. It is passed to func_80027134 and
        // used to read the flag bytes at +2 and +6, the words at +88 and +92, and the index at
        // +116.
        c.S5 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(21, 5, c.S5);
        }
        uint spForA0 = c.SP;
        
        // The first table copy goes to SP+56..115, 60 bytes in all. The final sprite later reads
        // its 6-byte entry from here.
        c.A0 = c.SP + 56u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 29, unchecked((short)56), c.A0, spForA0);
        }
        // 2148532224 is 0x80100000, the upper half of the constant data address. Lui tracking
        // records it as a loaded constant.
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint tableHigh1 = c.V0;
        
        // The five constant blocks lie back to back from base+3824. Their sizes are 60 bytes, 60
        // bytes at +3884, 20 bytes at +3944 and 10 bytes at +3964. The last is 20 bytes at +3976,
        // which starts two bytes after the previous block ends.
        c.V1 = c.V0 + 3824u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 2, unchecked((short)3824), c.V1, tableHigh1);
        }
        uint alignSrc1 = c.V1;
        
        // The low two bits of the source address pick the copy style. Whole-word reads need a
        // 4-byte-aligned address, so a nonzero result forces the split left/right word path.
        c.V0 = c.V1 & 3u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 3, (ushort)3, c.V0, alignSrc1);
        }
        // RA must be spilled before any call overwrites it. The value stored here is what the
        // final reload restores.
        mem.WriteU32(c.SP + 284u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 284u, c.RA);
        }
        mem.WriteU32(c.SP + 272u, c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(20, c.SP + 272u, c.S4);
        }
        mem.WriteU32(c.SP + 268u, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 268u, c.S3);
        }
        mem.WriteU32(c.SP + 264u, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 264u, c.S2);
        }
        mem.WriteU32(c.SP + 260u, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 260u, c.S1);
        }
        // Both branches copy the same 60 bytes to the same destination. They differ only in
        // whether whole-word or split left/right accesses are used for the 48-byte loop.
        if (c.V0 == 0u) {
            // S0 is spilled identically in both branches, so the restore from SP+256 at the end is
            // valid whichever path ran.
            mem.WriteU32(c.SP + 256u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 256u, c.S0);
            }
            uint srcStart1 = c.V1;
            
            // V0 becomes the end address, start+48. Each pass moves 16 bytes, so the loop runs
            // exactly three times (start, +16, +32). The last 12 of the 60 bytes are copied after
            // the loop.
            c.V0 = c.V1 + 48u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 3, unchecked((short)48), c.V0, srcStart1);
            }
            // The loop exits right after advancing the source and before advancing the
            // destination. On exit A0 still points at the last 16-byte chunk it wrote, which is
            // why A0 is bumped once more after the loop.
            while (true) {
                // Each pass gives pending interrupt handling a chance to run, so the copy is not
                // one uninterruptible block.
                Interrupts.Poll(c, m);
                // All four words are read into T0..T3 before any are written. The source and
                // destination are distinct regions, one constant data and one stack, so this order
                // has no overlap effect.
                c.T0 = mem.ReadU32(c.V1 + 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(8, c.V1 + 0u, c.T0);
                }
                c.T1 = mem.ReadU32(c.V1 + 4u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(9, c.V1 + 4u, c.T1);
                }
                c.T2 = mem.ReadU32(c.V1 + 8u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(10, c.V1 + 8u, c.T2);
                }
                c.T3 = mem.ReadU32(c.V1 + 12u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(11, c.V1 + 12u, c.T3);
                }
                mem.WriteU32(c.A0 + 0u, c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(8, c.A0 + 0u, c.T0);
                }
                mem.WriteU32(c.A0 + 4u, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(9, c.A0 + 4u, c.T1);
                }
                mem.WriteU32(c.A0 + 8u, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(10, c.A0 + 8u, c.T2);
                }
                mem.WriteU32(c.A0 + 12u, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(11, c.A0 + 12u, c.T3);
                }
                uint srcPos1 = c.V1;
                
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, srcPos1);
                }
                // Termination relies on exact equality with start+48. That holds because the span
                // is a whole multiple of the 16-byte step; a different length would need a
                // different end test.
                if (c.V1 == c.V0) {
                    break;
                }
                uint dstPos1 = c.A0;
                
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, dstPos1);
                }
            }
            uint dstEnd1 = c.A0;
            
            // This completes the destination advance skipped by the break, so A0 = SP+56+48 =
            // SP+104 for the 12-byte tail.
            c.A0 = c.A0 + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, dstEnd1);
            }
        }
        else {
            mem.WriteU32(c.SP + 256u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 256u, c.S0);
            }
            uint srcStart2 = c.V1;
            
            // Same end address, start+48, and three passes as the aligned loop. The only
            // difference is the access style.
            c.V0 = c.V1 + 48u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 3, unchecked((short)48), c.V0, srcStart2);
            }
            while (true) {
                Interrupts.Poll(c, m);
                // Each word is assembled in two steps. The left read at +3 fills part of the
                // register and the right read at +0 fills the rest. The register's old value goes
                // in because each helper replaces only the bytes it covers.
                c.T0 = mem.ReadWordLeft(c.T0, c.V1 + 3u);
                if (Pgxp.CpuTracking) {
                    // Split reads are not followed precisely by the tracker. The register's
                    // tracked value is discarded instead of recorded.
                    PgxpCpu.Invalidate(8);
                }
                c.T0 = mem.ReadWordRight(c.T0, c.V1 + 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(8);
                }
                c.T1 = mem.ReadWordLeft(c.T1, c.V1 + 7u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
                c.T1 = mem.ReadWordRight(c.T1, c.V1 + 4u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
                c.T2 = mem.ReadWordLeft(c.T2, c.V1 + 11u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                c.T2 = mem.ReadWordRight(c.T2, c.V1 + 8u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                c.T3 = mem.ReadWordLeft(c.T3, c.V1 + 15u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(11);
                }
                c.T3 = mem.ReadWordRight(c.T3, c.V1 + 12u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(11);
                }
                // Stores are split the same way, left at +3 and right at +0. Together the pair
                // writes all four bytes even when the destination address is misaligned.
                mem.WriteWordLeft(c.A0 + 3u, c.T0);
                if (Pgxp.CpuTracking) {
                    // Memory written by split stores is invalidated in the tracker rather than
                    // given a tracked value.
                    PgxpCpu.InvalidateMem(c.A0 + 3u, c.T0);
                }
                mem.WriteWordRight(c.A0 + 0u, c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 0u, c.T0);
                }
                mem.WriteWordLeft(c.A0 + 7u, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 7u, c.T1);
                }
                mem.WriteWordRight(c.A0 + 4u, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 4u, c.T1);
                }
                mem.WriteWordLeft(c.A0 + 11u, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 11u, c.T2);
                }
                mem.WriteWordRight(c.A0 + 8u, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 8u, c.T2);
                }
                mem.WriteWordLeft(c.A0 + 15u, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 15u, c.T3);
                }
                mem.WriteWordRight(c.A0 + 12u, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 12u, c.T3);
                }
                uint srcPos2 = c.V1;
                
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, srcPos2);
                }
                if (c.V1 == c.V0) {
                    break;
                }
                uint dstPos2 = c.A0;
                
                c.A0 = c.A0 + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, dstPos2);
                }
            }
            uint dstEnd2 = c.A0;
            
            // The skipped destination advance is completed here, giving A0 = SP+104, the same
            // result as the aligned path.
            c.A0 = c.A0 + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, dstEnd2);
            }
        }
        // The 12-byte tail is always copied with split accesses, whichever loop ran. V1 is still
        // start+48 from the loop exit, and A0 is SP+104, so bytes land in SP+104..115.
        c.T0 = mem.ReadWordLeft(c.T0, c.V1 + 3u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = mem.ReadWordRight(c.T0, c.V1 + 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = mem.ReadWordLeft(c.T1, c.V1 + 7u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = mem.ReadWordRight(c.T1, c.V1 + 4u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = mem.ReadWordLeft(c.T2, c.V1 + 11u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = mem.ReadWordRight(c.T2, c.V1 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        mem.WriteWordLeft(c.A0 + 3u, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 3u, c.T0);
        }
        mem.WriteWordRight(c.A0 + 0u, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 0u, c.T0);
        }
        mem.WriteWordLeft(c.A0 + 7u, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 7u, c.T1);
        }
        mem.WriteWordRight(c.A0 + 4u, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 4u, c.T1);
        }
        mem.WriteWordLeft(c.A0 + 11u, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 11u, c.T2);
        }
        mem.WriteWordRight(c.A0 + 8u, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 8u, c.T2);
        }
        // V0 was consumed as the loop end address, so the high half is loaded again before the
        // next source address is formed.
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint tableHigh2 = c.V0;
        
        // The second block starts at base+3884, directly after the first 60 bytes (3824+60).
        c.V1 = c.V0 + 3884u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 2, unchecked((short)3884), c.V1, tableHigh2);
        }
        uint alignSrc2 = c.V1;
        
        // The alignment test is repeated for the second block because it uses the same two copy
        // styles.
        c.V0 = c.V1 & 3u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 3, (ushort)3, c.V0, alignSrc2);
        }
        if (c.V0 == 0u) {
            uint spForA1a = c.SP;
            
            // The second table is copied to SP+120..179. Its 6-byte entries feed the first sprite
            // drawn.
            c.A1 = c.SP + 120u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 29, unchecked((short)120), c.A1, spForA1a);
            }
            uint srcStart3 = c.V1;
            
            // Again three 16-byte passes, start, +16 and +32, then a 12-byte tail after the loop.
            c.V0 = c.V1 + 48u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 3, unchecked((short)48), c.V0, srcStart3);
            }
            // This loop is identical to the first but writes through A1, leaving A0 free.
            while (true) {
                Interrupts.Poll(c, m);
                c.T0 = mem.ReadU32(c.V1 + 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(8, c.V1 + 0u, c.T0);
                }
                c.T1 = mem.ReadU32(c.V1 + 4u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(9, c.V1 + 4u, c.T1);
                }
                c.T2 = mem.ReadU32(c.V1 + 8u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(10, c.V1 + 8u, c.T2);
                }
                c.T3 = mem.ReadU32(c.V1 + 12u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(11, c.V1 + 12u, c.T3);
                }
                mem.WriteU32(c.A1 + 0u, c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(8, c.A1 + 0u, c.T0);
                }
                mem.WriteU32(c.A1 + 4u, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(9, c.A1 + 4u, c.T1);
                }
                mem.WriteU32(c.A1 + 8u, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(10, c.A1 + 8u, c.T2);
                }
                mem.WriteU32(c.A1 + 12u, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(11, c.A1 + 12u, c.T3);
                }
                uint srcPos3 = c.V1;
                
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, srcPos3);
                }
                if (c.V1 == c.V0) {
                    break;
                }
                uint dstPos3 = c.A1;
                
                c.A1 = c.A1 + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, unchecked((short)16), c.A1, dstPos3);
                }
            }
            uint dstEnd3 = c.A1;
            
            // This finishes the destination advance skipped by the break, so A1 = SP+168 for the
            // tail.
            c.A1 = c.A1 + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, unchecked((short)16), c.A1, dstEnd3);
            }
            // V0 is left holding the base again because the next three blocks are addressed from
            // it. It was overwritten by the loop end address.
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        else {
            uint spForA1b = c.SP;
            
            c.A1 = c.SP + 120u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 29, unchecked((short)120), c.A1, spForA1b);
            }
            uint srcStart4 = c.V1;
            
            // End address start+48 as before; the split-access loop runs three passes.
            c.V0 = c.V1 + 48u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 3, unchecked((short)48), c.V0, srcStart4);
            }
            while (true) {
                Interrupts.Poll(c, m);
                c.T0 = mem.ReadWordLeft(c.T0, c.V1 + 3u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(8);
                }
                c.T0 = mem.ReadWordRight(c.T0, c.V1 + 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(8);
                }
                c.T1 = mem.ReadWordLeft(c.T1, c.V1 + 7u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
                c.T1 = mem.ReadWordRight(c.T1, c.V1 + 4u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
                c.T2 = mem.ReadWordLeft(c.T2, c.V1 + 11u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                c.T2 = mem.ReadWordRight(c.T2, c.V1 + 8u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                c.T3 = mem.ReadWordLeft(c.T3, c.V1 + 15u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(11);
                }
                c.T3 = mem.ReadWordRight(c.T3, c.V1 + 12u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(11);
                }
                mem.WriteWordLeft(c.A1 + 3u, c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A1 + 3u, c.T0);
                }
                mem.WriteWordRight(c.A1 + 0u, c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A1 + 0u, c.T0);
                }
                mem.WriteWordLeft(c.A1 + 7u, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A1 + 7u, c.T1);
                }
                mem.WriteWordRight(c.A1 + 4u, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A1 + 4u, c.T1);
                }
                mem.WriteWordLeft(c.A1 + 11u, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A1 + 11u, c.T2);
                }
                mem.WriteWordRight(c.A1 + 8u, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A1 + 8u, c.T2);
                }
                mem.WriteWordLeft(c.A1 + 15u, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A1 + 15u, c.T3);
                }
                mem.WriteWordRight(c.A1 + 12u, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A1 + 12u, c.T3);
                }
                uint srcPos4 = c.V1;
                
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, srcPos4);
                }
                if (c.V1 == c.V0) {
                    break;
                }
                uint dstPos4 = c.A1;
                
                c.A1 = c.A1 + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, unchecked((short)16), c.A1, dstPos4);
                }
            }
            uint dstEnd4 = c.A1;
            
            // This gives A1 = SP+168, matching the aligned branch, before the shared tail copy.
            c.A1 = c.A1 + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, unchecked((short)16), c.A1, dstEnd4);
            }
            // The reload mirrors the aligned branch so both paths reach the shared code with V0 =
            // base.
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        // This 12-byte tail fills SP+168..179 and completes the 60-byte second table.
        c.T0 = mem.ReadWordLeft(c.T0, c.V1 + 3u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = mem.ReadWordRight(c.T0, c.V1 + 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = mem.ReadWordLeft(c.T1, c.V1 + 7u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = mem.ReadWordRight(c.T1, c.V1 + 4u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = mem.ReadWordLeft(c.T2, c.V1 + 11u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = mem.ReadWordRight(c.T2, c.V1 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        mem.WriteWordLeft(c.A1 + 3u, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A1 + 3u, c.T0);
        }
        mem.WriteWordRight(c.A1 + 0u, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A1 + 0u, c.T0);
        }
        mem.WriteWordLeft(c.A1 + 7u, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A1 + 7u, c.T1);
        }
        mem.WriteWordRight(c.A1 + 4u, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A1 + 4u, c.T1);
        }
        mem.WriteWordLeft(c.A1 + 11u, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A1 + 11u, c.T2);
        }
        mem.WriteWordRight(c.A1 + 8u, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A1 + 8u, c.T2);
        }
        uint tableHigh3 = c.V0;
        
        // The third block, base+3944 (3884+60), is 20 bytes. It is copied as 12 bytes and then 8
        // bytes into SP+184..203, with split accesses only and no alignment branch. It is read
        // later as 2-byte pairs indexed by S4*2.
        c.T3 = c.V0 + 3944u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(11, 2, unchecked((short)3944), c.T3, tableHigh3);
        }
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = mem.ReadWordRight(c.T0, c.T3 + 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = mem.ReadWordLeft(c.T2, c.T3 + 11u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = mem.ReadWordRight(c.T2, c.T3 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        // Destination offsets are SP+184, 188 and 192, each written through a +3 left store and a
        // +0 right store.
        mem.WriteWordLeft(c.SP + 187u, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 187u, c.T0);
        }
        mem.WriteWordRight(c.SP + 184u, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 184u, c.T0);
        }
        mem.WriteWordLeft(c.SP + 191u, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 191u, c.T1);
        }
        mem.WriteWordRight(c.SP + 188u, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 188u, c.T1);
        }
        mem.WriteWordLeft(c.SP + 195u, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 195u, c.T2);
        }
        mem.WriteWordRight(c.SP + 192u, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 192u, c.T2);
        }
        // The remaining 8 bytes come from block offsets 12..19 and go to SP+196..203, reusing T0
        // and T1.
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 15u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = mem.ReadWordRight(c.T0, c.T3 + 12u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 19u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        mem.WriteWordLeft(c.SP + 199u, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 199u, c.T0);
        }
        mem.WriteWordRight(c.SP + 196u, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 196u, c.T0);
        }
        mem.WriteWordLeft(c.SP + 203u, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 203u, c.T1);
        }
        mem.WriteWordRight(c.SP + 200u, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 200u, c.T1);
        }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint tableHigh4 = c.V0;
        
        // The fourth block, base+3964 (3944+20), is 10 bytes and goes to SP+208..217. It is later
        // read one byte per index at SP+208+S4.
        c.T3 = c.V0 + 3964u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(11, 2, unchecked((short)3964), c.T3, tableHigh4);
        }
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = mem.ReadWordRight(c.T0, c.T3 + 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        // The byte is read sign-extended, but only its low 8 bits are stored back, so the sign
        // extension has no effect on the copied data.
        c.T2 = (uint)(sbyte)mem.ReadU8(c.T3 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        mem.WriteWordLeft(c.SP + 211u, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 211u, c.T0);
        }
        mem.WriteWordRight(c.SP + 208u, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 208u, c.T0);
        }
        mem.WriteWordLeft(c.SP + 215u, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 215u, c.T1);
        }
        mem.WriteWordRight(c.SP + 212u, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 212u, c.T1);
        }
        mem.WriteU8(c.SP + 216u, (byte)c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 216u, c.T2);
        }
        // The tenth byte is copied the same way. It is the last byte of the 10-byte block.
        c.T0 = (uint)(sbyte)mem.ReadU8(c.T3 + 9u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        mem.WriteU8(c.SP + 217u, (byte)c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 217u, c.T0);
        }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint tableHigh5 = c.V0;
        
        // The fifth block, base+3976, is 20 bytes and goes to SP+224..243. Its 2-byte pairs are
        // indexed by S4*2 plus the byte at S5+6.
        c.T3 = c.V0 + 3976u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(11, 2, unchecked((short)3976), c.T3, tableHigh5);
        }
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = mem.ReadWordRight(c.T0, c.T3 + 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = mem.ReadWordLeft(c.T2, c.T3 + 11u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = mem.ReadWordRight(c.T2, c.T3 + 8u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        mem.WriteWordLeft(c.SP + 227u, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 227u, c.T0);
        }
        mem.WriteWordRight(c.SP + 224u, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 224u, c.T0);
        }
        mem.WriteWordLeft(c.SP + 231u, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 231u, c.T1);
        }
        mem.WriteWordRight(c.SP + 228u, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 228u, c.T1);
        }
        mem.WriteWordLeft(c.SP + 235u, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 235u, c.T2);
        }
        mem.WriteWordRight(c.SP + 232u, c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 232u, c.T2);
        }
        // Block offsets 12..19 go to SP+236..243, completing the fifth table.
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 15u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = mem.ReadWordRight(c.T0, c.T3 + 12u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 19u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        mem.WriteWordLeft(c.SP + 239u, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 239u, c.T0);
        }
        mem.WriteWordRight(c.SP + 236u, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 236u, c.T0);
        }
        mem.WriteWordLeft(c.SP + 243u, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 243u, c.T1);
        }
        mem.WriteWordRight(c.SP + 240u, c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 240u, c.T1);
        }
        // The object base is the only argument set for func_80027134. Its V0 result decides below
        // whether anything is drawn.
        c.A0 = c.S5;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 21, c.A0);
        }
        // RA is set to a fixed value before each call, so the callee sees the same return value it
        // would expect. The reload from SP+284 at the end restores the caller's own RA.
        c.RA = 2148603912u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80027134(c, m);
        // 4294967295 is 0xFFFFFFFF, that is -1 as a signed word, and is the sentinel compared
        // against the call's result.
        c.V1 = 4294967295u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(3, c.V1);
        }
        // On a -1 result the method only sets A2 and falls through to the register restore. No
        // sprite is drawn.
        if (c.V0 == c.V1) {
            uint spForA2a = c.SP;
            
            c.A2 = c.SP + 248u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 29, unchecked((short)248), c.A2, spForA2a);
            }
        }
        else {
            uint spForA2b = c.SP;
            
            c.A2 = c.SP + 248u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 29, unchecked((short)248), c.A2, spForA2b);
            }
            // The words at S5+88 and S5+92 become the first two arguments. The addresses SP+248
            // and SP+252 are passed in A2 and A3, and the halfwords there are read after the call
            // as the base X and base Y.
            c.A0 = mem.ReadU32(c.S5 + 88u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S5 + 88u, c.A0);
            }
            c.A1 = mem.ReadU32(c.S5 + 92u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.S5 + 92u, c.A1);
            }
            uint spForA3 = c.SP;
            
            c.A3 = c.SP + 252u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(7, 29, unchecked((short)252), c.A3, spForA3);
            }
            c.RA = 2148603940u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // The call may overwrite scratch registers, so everything needed afterwards is reread
            // from S5 or from the frame.
            CastlevaniaChronicles_main.func_80028638(c, m);
            // A zero byte at S5+2 ends the method here with V1 = 64 and no draw. Any nonzero value
            // takes the drawing path.
            c.V0 = mem.ReadU8(c.S5 + 2u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            if (c.V0 == 0u) {
                c.V1 = 64u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(3, c.V1);
                }
            }
            else {
                c.V1 = 64u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(3, c.V1);
                }
                c.V0 = 28u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // Descriptor setup: word SP+16 = 64 and halfword SP+28 = 28. The word at SP+16 is
                // rewritten just below depending on the S5+6 byte.
                mem.WriteU32(c.SP + 16u, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                }
                mem.WriteU16(c.SP + 28u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                }
                // The byte at S5+6 chooses between the two X placements used throughout. Here it
                // also decides whether bit 23 is set in the word at SP+16.
                c.V0 = mem.ReadU8(c.S5 + 6u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                if (c.V0 == 0u) {
                    c.V0 = 8388608u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // When the byte is zero, SP+16 keeps the plain value 64. The 0x800000 loaded
                    // into V0 is not used on this path.
                    mem.WriteU32(c.SP + 16u, c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                    }
                }
                else {
                    c.V0 = 8388608u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    uint flipFlag = c.V0;
                    uint baseMode = c.V1;
                    
                    // 8388608 is 0x800000. ORed with 64 it gives 0x800040 (8388672), the value in
                    // the word at SP+16 when S5+6 is nonzero.
                    c.V0 = flipFlag | baseMode;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Bitwise(2, 2, 3, c.V0, flipFlag, baseMode);
                    }
                    mem.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    }
                }
                // S4 is the table index for every lookup below. It comes from the object's word at
                // +116 and is kept in S4 so it survives the draw calls.
                c.S4 = mem.ReadU32(c.S5 + 116u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(20, c.S5 + 116u, c.S4);
                }
                c.V0 = 48u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // SP+32 = 48 and SP+34 = 493 are used for the first sprite. The last sprite
                // rewrites SP+34 with 491.
                mem.WriteU16(c.SP + 32u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                }
                c.V0 = 493u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                uint spForV1 = c.SP;
                
                c.V1 = c.SP + 120u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 29, unchecked((short)120), c.V1, spForV1);
                }
                mem.WriteU16(c.SP + 34u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                }
                uint count1 = c.S4;
                
                // A3 = S4*2 indexes the 2-byte pair tables. V0 becomes (S4*2+S4)*2 = S4*6, the
                // offset of a 6-byte entry. For S4 = 4 that gives A3 = 8 and an entry at SP+120+24
                // = SP+144.
                c.A3 = c.S4 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(7, 20, 1, c.A3, count1);
                }
                uint countTwice1 = c.A3;
                uint countAdd1 = c.S4;
                
                c.V0 = countTwice1 + countAdd1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 7, 20, c.V0, countTwice1, countAdd1);
                }
                uint countThrice1 = c.V0;
                
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 1, c.V0, countThrice1);
                }
                uint tableStart1 = c.V1;
                uint entryOffset1 = c.V0;
                
                // A2 points at the selected 6-byte entry in the second table and stays there until
                // both bytes 4 and 5 have been read.
                c.A2 = tableStart1 + entryOffset1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(6, 3, 2, c.A2, tableStart1, entryOffset1);
                }
                // Entry bytes 0 and 1 are zero-extended into halfwords at SP+40 and SP+42, and
                // bytes 2 and 3 go to the single bytes at SP+30 and SP+31. The index is not
                // range-checked: S4 must select an entry inside the 60-byte table (S4 from 0 to 9)
                // or bytes beyond it are read.
                c.V0 = mem.ReadU8(c.A2 + 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                mem.WriteU16(c.SP + 40u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 40u, c.V0);
                }
                c.V0 = mem.ReadU8(c.A2 + 1u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                mem.WriteU16(c.SP + 42u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 42u, c.V0);
                }
                c.V0 = mem.ReadU8(c.A2 + 2u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                mem.WriteU8(c.SP + 30u, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                c.V0 = mem.ReadU8(c.A2 + 3u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                mem.WriteU8(c.SP + 31u, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                c.V0 = mem.ReadU8(c.S5 + 6u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                // This branch computes X at SP+20 from the base X at SP+248 and the pair at
                // SP+184+S4*2. On both paths the pair's second byte is left in V0 for the Y step
                // that follows.
                if (c.V0 == 0u) {
                    uint spForA1c = c.SP;
                    
                    c.A1 = c.SP + 184u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 29, unchecked((short)184), c.A1, spForA1c);
                    }
                    uint spForA0b = c.SP;
                    
                    c.A0 = c.SP + 184u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, unchecked((short)184), c.A0, spForA0b);
                    }
                    uint offsetBase1 = c.A0;
                    uint offsetIndex1 = c.A3;
                    
                    c.A0 = offsetBase1 + offsetIndex1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(4, 4, 7, c.A0, offsetBase1, offsetIndex1);
                    }
                    // The first pair byte is a signed X offset. Shifting left 24 and then
                    // arithmetically right 24 sign-extends it, so 0xFC becomes -4.
                    c.V0 = mem.ReadU8(c.A0 + 0u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    c.V1 = mem.ReadU16(c.SP + 248u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 248u, c.V1);
                    }
                    uint offsetX1 = c.V0;
                    
                    c.V0 = c.V0 << 24;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 24, c.V0, offsetX1);
                    }
                    uint offsetX2 = c.V0;
                    
                    c.V0 = (uint)((int)c.V0 >> 24);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 24, c.V0, offsetX2);
                    }
                    uint posX1 = c.V1;
                    uint offsetX3 = c.V0;
                    
                    // Unflipped X = base X + offset. For base X 100 and offset byte 0xFC the
                    // stored X is 96.
                    c.V1 = posX1 + offsetX3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, posX1, offsetX3);
                    }
                    mem.WriteU16(c.SP + 20u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                    }
                    // The pair's second byte is loaded into V0 here, and the shared code after the
                    // branch sign-extends and adds it to Y.
                    c.V0 = mem.ReadU8(c.A0 + 1u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                }
                else {
                    uint spForA1d = c.SP;
                    
                    c.A1 = c.SP + 184u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5, 29, unchecked((short)184), c.A1, spForA1d);
                    }
                    uint offsetBase2 = c.A1;
                    uint offsetIndex2 = c.A3;
                    
                    c.A1 = offsetBase2 + offsetIndex2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(5, 5, 7, c.A1, offsetBase2, offsetIndex2);
                    }
                    uint spForWidth = c.SP;
                    uint widthIndex = c.S4;
                    
                    // V0 = SP + S4, so the read at +208 takes the byte for this index from the
                    // 10-byte table at SP+208.
                    c.V0 = spForWidth + widthIndex;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 29, 20, c.V0, spForWidth, widthIndex);
                    }
                    c.A0 = mem.ReadU8(c.A1 + 0u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(4);
                    }
                    c.V0 = mem.ReadU8(c.V0 + 208u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    c.V1 = mem.ReadU16(c.SP + 248u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 248u, c.V1);
                    }
                    uint offsetX4 = c.A0;
                    
                    c.A0 = c.A0 << 24;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(4, 4, 24, c.A0, offsetX4);
                    }
                    uint offsetX5 = c.A0;
                    
                    // Both the offset byte and the byte from SP+208 are sign-extended the same way
                    // before use.
                    c.A0 = (uint)((int)c.A0 >> 24);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(4, 4, 24, c.A0, offsetX5);
                    }
                    uint width1 = c.V0;
                    
                    c.V0 = c.V0 << 24;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 24, c.V0, width1);
                    }
                    uint width2 = c.V0;
                    
                    c.V0 = (uint)((int)c.V0 >> 24);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 24, c.V0, width2);
                    }
                    uint posX2 = c.V1;
                    uint offsetX6 = c.A0;
                    
                    // Flipped X = base X - offset + the byte from SP+208. For base X 100, offset
                    // 0xFC (-4) and that byte 12, the stored X is 100 + 4 + 12 = 116.
                    c.V1 = posX2 - offsetX6;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(3, 3, 4, c.V1, posX2, offsetX6);
                    }
                    uint width3 = c.V0;
                    uint posX3 = c.V1;
                    
                    c.V0 = width3 + posX3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, width3, posX3);
                    }
                    mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                    }
                    c.V0 = mem.ReadU8(c.A1 + 1u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                }
                // Y = base Y + the sign-extended second pair byte, which either branch left in V0.
                // For base Y 80 and byte 0x02 the stored Y at SP+22 is 82.
                c.V1 = mem.ReadU16(c.SP + 252u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 252u, c.V1);
                }
                uint offsetY1 = c.V0;
                
                c.V0 = c.V0 << 24;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 24, c.V0, offsetY1);
                }
                uint offsetY2 = c.V0;
                
                c.V0 = (uint)((int)c.V0 >> 24);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 24, c.V0, offsetY2);
                }
                uint posY1 = c.V1;
                uint offsetY3 = c.V0;
                
                c.V1 = posY1 + offsetY3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, posY1, offsetY3);
                }
                mem.WriteU16(c.SP + 22u, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                }
                // Entry bytes 4 and 5 are zero-extended into the halfwords at SP+24 and SP+26,
                // completing the descriptor for this draw.
                c.V0 = mem.ReadU8(c.A2 + 4u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                mem.WriteU16(c.SP + 24u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                }
                c.V0 = mem.ReadU8(c.A2 + 5u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                mem.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                }
                uint spForSprite1 = c.SP;
                
                // The descriptor address SP+16, the saved target from S6 and the constant 13 are
                // the three arguments. The same three are used for every GsSortFlipSprite call
                // here.
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, spForSprite1);
                }
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 22, c.A1);
                }
                c.A2 = 13u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                c.RA = 2148604260u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                uint count2 = c.S4;
                
                // This is a signed compare: for S4 below 7 no repeat pieces are drawn and control
                // goes straight to the last sprite. Both outcomes leave V0 = 48 for the SP+32
                // store.
                c.V0 = (uint)((int)c.S4 < 7 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 20, unchecked((short)7), c.V0, count2);
                }
                if (c.V0 != 0u) {
                    c.V0 = 48u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else {
                    c.V0 = 48u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // The repeat pieces use fixed values: halfwords SP+40 = 16 and SP+42 = 8,
                    // bytes SP+30 = 208 and SP+31 = 64. The bit chosen at SP+16 is left in place.
                    c.V0 = 16u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU16(c.SP + 40u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 40u, c.V0);
                    }
                    c.V0 = 8u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU16(c.SP + 42u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 42u, c.V0);
                    }
                    c.V0 = 208u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 30u, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                    }
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 31u, (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                    }
                    uint count3 = c.S4;
                    
                    // The number of repeat pieces is S4 - 6. For S4 = 9 that is three pieces.
                    c.V0 = c.S4 - 6u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 20, unchecked((short)(-6)), c.V0, count3);
                    }
                    // When S4 - 6 is not positive, S0 is just cleared and no repeat piece is
                    // drawn.
                    if ((int)c.V0 <= 0) {
                        c.S0 = 0u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(16, 0, c.S0);
                        }
                    }
                    else {
                        c.S0 = 0u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(16, 0, c.S0);
                        }
                        // S3 = 16 is written to both SP+24 and SP+26 for every piece. S2 = 26 and
                        // S1 = 42 are the starting distances for the unflipped and flipped
                        // placements, and each grows by 16 per piece.
                        c.S3 = 16u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(19, c.S3);
                        }
                        c.S2 = 26u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(18, c.S2);
                        }
                        c.S1 = 42u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(17, c.S1);
                        }
                        // S0 counts the pieces drawn. S0, S1, S2 and S3 are saved registers, so
                        // they keep their values across the GsSortFlipSprite call inside the loop.
                        while (true) {
                            Interrupts.Poll(c, m);
                            // The flip byte is read from the object again on every pass rather
                            // than kept in a register.
                            c.V0 = mem.ReadU8(c.S5 + 6u);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Invalidate(2);
                            }
                            // Flipped pieces go right of base X: X = base X + S1. For base X 100
                            // the three pieces of S4 = 9 land at 142, 158 and 174.
                            if (c.V0 != 0u) {
                                c.V0 = mem.ReadU16(c.SP + 248u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.SP + 248u, c.V0);
                                }
                                c.V1 = mem.ReadU16(c.SP + 252u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(3, c.SP + 252u, c.V1);
                                }
                                mem.WriteU16(c.SP + 24u, (ushort)c.S3);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(19, c.SP + 24u, c.S3);
                                }
                                mem.WriteU16(c.SP + 26u, (ushort)c.S3);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(19, c.SP + 26u, c.S3);
                                }
                                uint segmentX1 = c.V0;
                                uint segmentStep1 = c.S1;
                                
                                c.V0 = segmentX1 + segmentStep1;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Add(2, 2, 17, c.V0, segmentX1, segmentStep1);
                                }
                            }
                            else {
                                // Unflipped pieces go left of base X: X = base X - S2. For base X
                                // 100 they land at 74, 58 and 42.
                                c.V0 = mem.ReadU16(c.SP + 248u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(2, c.SP + 248u, c.V0);
                                }
                                c.V1 = mem.ReadU16(c.SP + 252u);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Lh(3, c.SP + 252u, c.V1);
                                }
                                mem.WriteU16(c.SP + 24u, (ushort)c.S3);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(19, c.SP + 24u, c.S3);
                                }
                                mem.WriteU16(c.SP + 26u, (ushort)c.S3);
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sh(19, c.SP + 26u, c.S3);
                                }
                                uint segmentX2 = c.V0;
                                uint segmentStep2 = c.S2;
                                
                                c.V0 = segmentX2 - segmentStep2;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Sub(2, 2, 18, c.V0, segmentX2, segmentStep2);
                                }
                            }
                            uint segmentY = c.V1;
                            
                            // Every piece is placed one line above base Y. For base Y 80 that is
                            // 79.
                            c.V1 = c.V1 - 1u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(3, 3, unchecked((short)(-1)), c.V1, segmentY);
                            }
                            mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                            }
                            mem.WriteU16(c.SP + 22u, (ushort)c.V1);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                            }
                            uint spForSprite2 = c.SP;
                            
                            c.A0 = c.SP + 16u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, spForSprite2);
                            }
                            c.A1 = c.S6;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(5, 22, c.A1);
                            }
                            c.A2 = 13u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(6, c.A2);
                            }
                            c.RA = 2148604416u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(31, c.RA);
                            }
                            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                            uint leftStep = c.S2;
                            
                            // S2 advances on every pass. S1 advances only when the loop continues,
                            // so both distances stay in step for the next piece.
                            c.S2 = c.S2 + 16u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(18, 18, unchecked((short)16), c.S2, leftStep);
                            }
                            uint segmentIndex = c.S0;
                            
                            c.S0 = c.S0 + 1u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, segmentIndex);
                            }
                            uint count4 = c.S4;
                            
                            // The piece count S4 - 6 is recomputed each pass, and the signed
                            // compare S0 < S4-6 decides whether another piece follows.
                            c.V0 = c.S4 - 6u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 20, unchecked((short)(-6)), c.V0, count4);
                            }
                            uint segmentsDone = c.S0;
                            uint segmentsTotal = c.V0;
                            
                            c.V0 = (uint)((int)segmentsDone < (int)segmentsTotal ? 1 : 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slt(2, 16, 2, c.V0, segmentsDone, segmentsTotal);
                            }
                            if (c.V0 == 0u) {
                                break;
                            }
                            uint rightStep = c.S1;
                            
                            c.S1 = c.S1 + 16u;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Addi(17, 17, unchecked((short)16), c.S1, rightStep);
                            }
                        }
                        uint rightStepLast = c.S1;
                        
                        c.S1 = c.S1 + 16u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(17, 17, unchecked((short)16), c.S1, rightStepLast);
                        }
                    }
                    c.V0 = 48u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                // Final sprite: SP+32 = 48 again and SP+34 = 491. Its entry comes from the SP+56
                // table at offset S4*6, and V1 = S4*2 is kept for the pair lookup.
                mem.WriteU16(c.SP + 32u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                }
                c.V0 = 491u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                uint count5 = c.S4;
                
                c.V1 = c.S4 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 20, 1, c.V1, count5);
                }
                mem.WriteU16(c.SP + 34u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                }
                uint countTwice2 = c.V1;
                uint countAdd2 = c.S4;
                
                c.V0 = countTwice2 + countAdd2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 3, 20, c.V0, countTwice2, countAdd2);
                }
                uint countThrice2 = c.V0;
                
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 1, c.V0, countThrice2);
                }
                uint spForA2c = c.SP;
                
                c.A2 = c.SP + 56u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 29, unchecked((short)56), c.A2, spForA2c);
                }
                uint tableStart2 = c.A2;
                uint entryOffset2 = c.V0;
                
                // A2 = SP+56 + S4*6. For S4 = 4 that is SP+80. Bytes 0..3 fill SP+40, SP+42, SP+30
                // and SP+31 as for the first sprite.
                c.A2 = tableStart2 + entryOffset2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(6, 6, 2, c.A2, tableStart2, entryOffset2);
                }
                c.V0 = mem.ReadU8(c.A2 + 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                mem.WriteU16(c.SP + 40u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 40u, c.V0);
                }
                c.V0 = mem.ReadU8(c.A2 + 1u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                mem.WriteU16(c.SP + 42u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 42u, c.V0);
                }
                c.V0 = mem.ReadU8(c.A2 + 2u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                mem.WriteU8(c.SP + 30u, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                c.V0 = mem.ReadU8(c.A2 + 3u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                mem.WriteU8(c.SP + 31u, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                // The flip byte is added directly to the pair index. A value of 1 selects the
                // second byte of the pair at SP+224+S4*2, and a value of 0 selects the first.
                c.V0 = mem.ReadU8(c.S5 + 6u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                uint spForSprite3 = c.SP;
                
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, spForSprite3);
                }
                uint flipIndex = c.V0;
                uint endIndex = c.V1;
                
                c.V0 = flipIndex + endIndex;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, flipIndex, endIndex);
                }
                uint spForEnd = c.SP;
                uint endOffset = c.V0;
                
                c.V0 = spForEnd + endOffset;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 29, 2, c.V0, spForEnd, endOffset);
                }
                // For S4 = 3 and flip byte 1 this reads SP+224+6+1 = SP+231. The byte is
                // sign-extended and added to base X.
                c.V1 = mem.ReadU8(c.V0 + 224u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = mem.ReadU16(c.SP + 252u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.SP + 252u, c.V0);
                }
                uint endX1 = c.V1;
                
                c.V1 = c.V1 << 24;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3, 3, 24, c.V1, endX1);
                }
                // The final sprite's Y is base Y with no offset, unlike the first sprite and the
                // repeat pieces.
                mem.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                c.V0 = mem.ReadU16(c.SP + 248u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.SP + 248u, c.V0);
                }
                uint endX2 = c.V1;
                
                c.V1 = (uint)((int)c.V1 >> 24);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(3, 3, 24, c.V1, endX2);
                }
                uint posX4 = c.V0;
                uint endX3 = c.V1;
                
                // X = base X + the sign-extended byte. For base X 100 and byte 0xF0 (-16) the
                // stored X is 84.
                c.V0 = posX4 + endX3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, posX4, endX3);
                }
                mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                }
                c.V0 = mem.ReadU8(c.A2 + 4u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                // The argument setup is interleaved with the last stores. A2 still points at the
                // entry until byte 5 has been read, and only then is it replaced by the constant
                // 13, so moving that assignment earlier would read the wrong address.
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 22, c.A1);
                }
                mem.WriteU16(c.SP + 24u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                }
                c.V0 = mem.ReadU8(c.A2 + 5u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                c.A2 = 13u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                mem.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                }
                c.RA = 2148604600u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            }
        }
        // The restore mirrors the entry spills slot for slot: RA from 284, S6..S1 from 280..260
        // and S0 from 256. It runs on every path, including the early exits.
        c.RA = mem.ReadU32(c.SP + 284u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 284u, c.RA);
        }
        c.S6 = mem.ReadU32(c.SP + 280u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(22, c.SP + 280u, c.S6);
        }
        c.S5 = mem.ReadU32(c.SP + 276u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(21, c.SP + 276u, c.S5);
        }
        c.S4 = mem.ReadU32(c.SP + 272u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, c.SP + 272u, c.S4);
        }
        c.S3 = mem.ReadU32(c.SP + 268u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 268u, c.S3);
        }
        c.S2 = mem.ReadU32(c.SP + 264u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 264u, c.S2);
        }
        c.S1 = mem.ReadU32(c.SP + 260u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 260u, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 256u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 256u, c.S0);
        }
        uint spExit = c.SP;
        
        // Releasing the 288-byte frame returns SP to its entry value. The stack tables and
        // descriptor at SP+16..252 are not cleared.
        c.SP = c.SP + 288u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)288), c.SP, spExit);
        }
    }
}
