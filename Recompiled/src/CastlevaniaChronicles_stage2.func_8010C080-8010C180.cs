/*
 * These routines update fields of a structure whose base address arrives in register A0. Each step
 * carries out the MIPS instruction quoted above it on the CpuContext registers and PSMemory, and
 * repeats that step to PgxpCpu only when Pgxp.CpuTracking is on. Two pairs of routines step signed
 * word counters. One pair works on offsets 116 and 120, the other on offsets 156 and 160; each
 * pair has one routine that raises the words up to a ceiling and one that lowers them down to a
 * floor of zero. A fifth routine zeroes the sixteen words from offset 116 through 176, which
 * covers all four counters. It then writes one of two fixed presets into halfword, byte and word
 * fields, chosen by the byte at offset 8.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage2 {
        /// <summary>
        /// Raises the word at base+116 by 2 and the word at base+120 by 4, capping them at 64 and
        /// 128.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010C080(CpuContext c, IMemory m)
        {
            // m must really be a PSMemory, because this cast throws InvalidCastException for any
            // other IMemory.
            var ram = (PSMemory)m;
            // lw v0,116(a0)
            c.V0 = ram.ReadU32(c.A0 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 116, c.V0);
            // addiu v0,v0,2
            uint tmp_30 = c.V0;
            // The add runs on uint and wraps silently, and the following test reads the result as
            // a signed int.
            c.V0 = c.V0 + 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2, c.V0, tmp_30);
            // sw v0,116(a0)
            ram.WriteU32(c.A0 + 116, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 116, c.V0);
            // slti v0,v0,$0041
            uint tmp_40 = c.V0;
            // The test is signed, so the cap fires when the new value is 65 or more: 63 becomes 65
            // and is rewritten as 64, while 62 becomes 64 and is kept.
            c.V0 = ((int)c.V0 < 65) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 65, c.V0, tmp_40);
            // bnez v0
            if (c.V0 != 0) {
                // addiu v0,$0000,$0040
                c.V0 = 64;
                // V0 ends as 64 on both paths, but only the over-limit path writes it back to
                // memory.
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }  else  {
                // addiu v0,$0000,$0040
                c.V0 = 64;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sw v0,116(a0)
                ram.WriteU32(c.A0 + 116, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 116, c.V0);
            }
            // lw v0,120(a0)
            c.V0 = ram.ReadU32(c.A0 + 120);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 120, c.V0);
            // addiu v0,v0,4
            uint tmp_31 = c.V0;
            c.V0 = c.V0 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, tmp_31);
            // sw v0,120(a0)
            ram.WriteU32(c.A0 + 120, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 120, c.V0);
            // slti v0,v0,$0081
            uint tmp_41 = c.V0;
            // For example, 126 plus 4 is 130, which fails the test against 129, so 128 is stored
            // in its place.
            c.V0 = ((int)c.V0 < 129) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 129, c.V0, tmp_41);
            // bnez v0
            if (c.V0 != 0) {
                // addiu v0,$0000,$0080
                c.V0 = 128;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // This early return skips the store, so an in-range value stays as written, and V0
                // still ends as 128.
                return;
            }
            // addiu v0,$0000,$0080
            c.V0 = 128;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // sw v0,120(a0)
            ram.WriteU32(c.A0 + 120, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 120, c.V0);
        }
        
        /// <summary>
        /// Lowers the word at base+116 by 2 and the word at base+120 by 4, with a floor of zero for
        /// each.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010C0C8(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            // lw v0,116(a0)
            c.V0 = ram.ReadU32(c.A0 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 116, c.V0);
            // addiu v0,v0,-2
            uint tmp_32 = c.V0;
            c.V0 = c.V0 - 2;
            // The subtraction wraps as uint, and bgez then reads the result as signed, so a field
            // holding 1 yields -1.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, tmp_32);
            // bgez v0
            if ((int)c.V0 >= (int)(0)) {
                // sw v0,116(a0)
                ram.WriteU32(c.A0 + 116, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 116, c.V0);
            }
            else {
                // sw v0,116(a0)
                ram.WriteU32(c.A0 + 116, c.V0);
                // A negative result is written first and then replaced by zero, so memory ends at
                // 0. V0 keeps the negative value.
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 116, c.V0);
                // sw zero,116(a0)
                ram.WriteU32(c.A0 + 116, 0);
                // Register index 0 tells PGXP that the stored value came from the zero register.
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 116, 0);
            }
            // lw v0,120(a0)
            c.V0 = ram.ReadU32(c.A0 + 120);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 120, c.V0);
            // addiu v0,v0,-4
            uint tmp_33 = c.V0;
            c.V0 = c.V0 - 4;
            // The same floor logic applies here: 3 minus 4 gives -1, which is written and then
            // overwritten with 0.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, tmp_33);
            // bgez v0
            if ((int)c.V0 >= (int)(0)) {
                // sw v0,120(a0)
                ram.WriteU32(c.A0 + 120, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 120, c.V0);
                // On a non-negative result the field keeps the decremented value and no zero store
                // happens.
                return;
            }
            // sw v0,120(a0)
            ram.WriteU32(c.A0 + 120, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 120, c.V0);
            // sw zero,120(a0)
            ram.WriteU32(c.A0 + 120, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 120, 0);
        }
        
        /// <summary>
        /// Raises the word at base+156 by 256 and the word at base+160 by 768, capping them at 8192
        /// and 20224.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010C100(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            // lw v0,156(a0)
            c.V0 = ram.ReadU32(c.A0 + 156);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 156, c.V0);
            // addiu v0,v0,256
            uint tmp_34 = c.V0;
            c.V0 = c.V0 + 256;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 256, c.V0, tmp_34);
            // sw v0,156(a0)
            ram.WriteU32(c.A0 + 156, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 156, c.V0);
            // slti v0,v0,$2001
            uint tmp_42 = c.V0;
            // For example, 8000 plus 256 is 8256, which is not below 8193, so 8192 is written over
            // it. 7936 plus 256 lands exactly on 8192 and is kept.
            c.V0 = ((int)c.V0 < 8193) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 8193, c.V0, tmp_42);
            // bnez v0
            if (c.V0 != 0) {
                // addiu v0,$0000,$2000
                c.V0 = 8192;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }  else  {
                // addiu v0,$0000,$2000
                c.V0 = 8192;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sw v0,156(a0)
                ram.WriteU32(c.A0 + 156, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 156, c.V0);
            }
            // lw v0,160(a0)
            c.V0 = ram.ReadU32(c.A0 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 160, c.V0);
            // addiu v0,v0,768
            uint tmp_35 = c.V0;
            c.V0 = c.V0 + 768;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 768, c.V0, tmp_35);
            // sw v0,160(a0)
            ram.WriteU32(c.A0 + 160, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 160, c.V0);
            // slti v0,v0,$4f01
            uint tmp_43 = c.V0;
            // 19712 plus 768 is 20480, which fails the test against 20225, so 20224 is stored.
            // 19456 plus 768 equals 20224 and stays as written.
            c.V0 = ((int)c.V0 < 20225) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 20225, c.V0, tmp_43);
            // bnez v0
            if (c.V0 != 0) {
                // addiu v0,$0000,$4f00
                c.V0 = 20224;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // This early return skips the store, so an in-range value is kept, and V0 still
                // holds 20224.
                return;
            }
            // addiu v0,$0000,$4f00
            c.V0 = 20224;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // sw v0,160(a0)
            ram.WriteU32(c.A0 + 160, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 160, c.V0);
        }
        
        /// <summary>
        /// Lowers the word at base+156 by 256 and the word at base+160 by 768, with a floor of zero
        /// for each.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010C148(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            // lw v0,156(a0)
            c.V0 = ram.ReadU32(c.A0 + 156);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 156, c.V0);
            // addiu v0,v0,-256
            uint tmp_36 = c.V0;
            c.V0 = c.V0 - 256;
            // The result is read as signed, so 100 minus 256 gives -156. That value is written and
            // then overwritten with 0.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -256, c.V0, tmp_36);
            // bgez v0
            if ((int)c.V0 >= (int)(0)) {
                // sw v0,156(a0)
                ram.WriteU32(c.A0 + 156, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 156, c.V0);
            }
            else {
                // sw v0,156(a0)
                ram.WriteU32(c.A0 + 156, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 156, c.V0);
                // sw zero,156(a0)
                ram.WriteU32(c.A0 + 156, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 156, 0);
            }
            // lw v0,160(a0)
            c.V0 = ram.ReadU32(c.A0 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 160, c.V0);
            // addiu v0,v0,-768
            uint tmp_37 = c.V0;
            c.V0 = c.V0 - 768;
            // For example, 500 minus 768 is -268, which takes the fall-through path and ends as 0
            // in memory. V0 keeps -268.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -768, c.V0, tmp_37);
            // bgez v0
            if ((int)c.V0 >= (int)(0)) {
                // sw v0,160(a0)
                ram.WriteU32(c.A0 + 160, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 160, c.V0);
                return;
            }
            // sw v0,160(a0)
            ram.WriteU32(c.A0 + 160, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 160, c.V0);
            // sw zero,160(a0)
            ram.WriteU32(c.A0 + 160, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 160, 0);
        }
        
        /// <summary>
        /// Clears a block of counter words, then fills size and flag fields with one of two presets
        /// selected by the byte at base+8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010C180(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            // or a1,a0,zero
            c.A1 = c.A0;
            // A1 holds the base for the rest of the method, because A0 is reused later for a
            // constant.
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            // addiu v1,$0000,$000f
            c.V1 = 15;
            // V1 counts down from 15 and the loop ends when it drops below zero, so the body
            // stores exactly 16 times.
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // addiu v0,a1,$003c
            uint tmp_38 = c.A1;
            c.V0 = c.A1 + 60;
            // V0 starts at base+60, so the first store hits base+176. Each pass moves 4 bytes
            // lower, and the last pass, with V0 at base, hits base+116. This range includes
            // offsets 116, 120, 156 and 160.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 60, c.V0, tmp_38);
            do {
                // Pending interrupts are polled once per pass, before each of the 16 stores.
                Interrupts.Poll(c, m); // Poll for interrupts
                // sw zero,116(v0)
                ram.WriteU32(c.V0 + 116, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 116, 0);
                // addiu v1,v1,-1
                uint tmp_39 = c.V1;
                c.V1 = c.V1 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, tmp_39);
                // bgez v1
                if ((int)c.V1 < (int)(0)) {
                    // The exit comes after the sixteenth store and skips that pass's pointer step.
                    break;
                }
                // addiu v0,v0,-4
                uint tmp_40 = c.V0;
                c.V0 = c.V0 - 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, tmp_40);
            } while (true);
            // addiu v0,v0,-4
            uint tmp_41 = c.V0;
            c.V0 = c.V0 - 4;
            // This leaves V0 at base-4, but V0 is overwritten with 254 before anything reads it.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, tmp_41);
            // lbu v1,8(a1)
            c.V1 = ram.ReadU8(c.A1 + 8);
            // A byte load has no tracked value, so PGXP drops tracking for register 3 instead of
            // recording it.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // addiu v0,$0000,$00fe
            c.V0 = 254;
            // Only the value 254 at base+8 selects the first preset. Every other byte value falls
            // through to the second.
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // bne v1,v0
            if (c.V1 != c.V0) {
                // lui v1,$000e
                c.V1 = 917504;
                // V1 gets 0xE0000 on both paths, but only the fall-through path ORs in 0x3000 and
                // stores the result.
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else {
                // lui v1,$000e
                c.V1 = 917504;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // addiu v0,$0000,$fff0
                c.V0 = 4294967280;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sh v0,18(a1)
                ram.WriteU16(c.A1 + 18, (ushort)c.V0);
                // -16 is truncated to 16 bits and stored as 0xFFF0.
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 18, c.V0);
                // addiu v0,$0000,$0008
                c.V0 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sh v0,20(a1)
                ram.WriteU16(c.A1 + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 20, c.V0);
                // addiu v0,$0000,$0020
                c.V0 = 32;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sh v0,22(a1)
                ram.WriteU16(c.A1 + 22, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 22, c.V0);
                // sh v0,24(a1)
                ram.WriteU16(c.A1 + 24, (ushort)c.V0);
                // V0 still holds 32, so offsets 22 and 24 both receive 32.
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 24, c.V0);
                // addiu v0,$0000,$0001
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sb v0,4(a1)
                ram.WriteU8(c.A1 + 4, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 4, c.V0);
                // addiu v0,$0000,$007f
                c.V0 = 127;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sb v0,2(a1)
                ram.WriteU8(c.A1 + 2, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 2, c.V0);
                // sb zero,11(a1)
                ram.WriteU8(c.A1 + 11, 0);
                // This preset clears bytes 11 and 3 and words 96 and 100. It leaves offsets 5, 6,
                // 84, 86 and 88 through 108 as they were, unlike the other path.
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 11, 0);
                // sb zero,3(a1)
                ram.WriteU8(c.A1 + 3, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 3, 0);
                // sw zero,96(a1)
                ram.WriteU32(c.A1 + 96, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 96, 0);
                // sw zero,100(a1)
                ram.WriteU32(c.A1 + 100, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 100, 0);
                // The method returns here with V0 left at 127 and V1 at 0xE0000.
                return;
            }
            // ori v1,v1,$3000
            uint tmp_42 = c.V1;
            c.V1 = c.V1 | 12288;
            // 0xE0000 OR 0x3000 gives 0xE3000.
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 12288, c.V1, tmp_42);
            // lui a0,$0003
            c.A0 = 196608;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // ori a0,a0,$d000
            uint tmp_43 = c.A0;
            c.A0 = c.A0 | 53248;
            // 0x30000 OR 0xD000 gives 0x3D000. This overwrites the caller's base in A0, which is
            // why stores go through A1.
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 53248, c.A0, tmp_43);
            // addiu v0,$0000,$fff8
            c.V0 = 4294967288;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // sh v0,18(a1)
            ram.WriteU16(c.A1 + 18, (ushort)c.V0);
            // This preset writes halfwords -8, -16, 16 and 48 to offsets 18, 20, 22 and 24, where
            // the other preset writes -16, 8, 32 and 32.
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 18, c.V0);
            // addiu v0,$0000,$fff0
            c.V0 = 4294967280;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // sh v0,20(a1)
            ram.WriteU16(c.A1 + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 20, c.V0);
            // addiu v0,$0000,$0010
            c.V0 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // sh v0,22(a1)
            ram.WriteU16(c.A1 + 22, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 22, c.V0);
            // addiu v0,$0000,$0030
            c.V0 = 48;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // sh v0,24(a1)
            ram.WriteU16(c.A1 + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 24, c.V0);
            // addiu v0,$0000,$0001
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // sb v0,4(a1)
            ram.WriteU8(c.A1 + 4, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 4, c.V0);
            // addiu v0,$0000,$007f
            c.V0 = 127;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // sb v0,2(a1)
            ram.WriteU8(c.A1 + 2, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 2, c.V0);
            // lui v0,$8011
            c.V0 = 2148597760;
            // V0 takes the upper half 0x80110000 only to form the absolute address used by the
            // final store.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // sh zero,84(a1)
            ram.WriteU16(c.A1 + 84, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 + 84, 0);
            // sb zero,5(a1)
            ram.WriteU8(c.A1 + 5, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 5, 0);
            // sb zero,11(a1)
            ram.WriteU8(c.A1 + 11, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 11, 0);
            // sb zero,3(a1)
            ram.WriteU8(c.A1 + 3, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 3, 0);
            // sh zero,86(a1)
            ram.WriteU16(c.A1 + 86, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 + 86, 0);
            // sb zero,6(a1)
            ram.WriteU8(c.A1 + 6, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 6, 0);
            // sw zero,96(a1)
            ram.WriteU32(c.A1 + 96, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 96, 0);
            // sw zero,100(a1)
            ram.WriteU32(c.A1 + 100, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 100, 0);
            // sw v1,104(a1)
            ram.WriteU32(c.A1 + 104, c.V1);
            // The pair 0xE3000 and 0x3D000 is written twice, to words 104 and 108 and again to
            // words 88 and 92.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 104, c.V1);
            // sw v1,88(a1)
            ram.WriteU32(c.A1 + 88, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 88, c.V1);
            // sw a0,108(a1)
            ram.WriteU32(c.A1 + 108, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 108, c.A0);
            // sw a0,92(a1)
            ram.WriteU32(c.A1 + 92, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 92, c.A0);
            // sb zero,-5624(v0)
            ram.WriteU8(c.V0 - 5624, 0);
            // 0x80110000 minus 5624 is 0x8010EA08, a fixed address independent of the base, and
            // the byte there is cleared.
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 5624, 0);
        }
    }
}
