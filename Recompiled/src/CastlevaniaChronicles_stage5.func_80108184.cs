// CastlevaniaChronicles — MIPS → C# static recompilation
// This file contains a recompiled stage5 CPU function for Castlevania Chronicles (PS1).
namespace Recompiled
{
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;

    public static partial class CastlevaniaChronicles_stage5
    {
        // -----------------------------------------------------------------------
        // FUN_80108184
        // Ghidra name : FUN_80108184
        // Address     : 0x80108184
        // -----------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80108184(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory, so any other IMemory implementation throws
            // InvalidCastException here, before any guest memory is read or written. S1 must
            // already hold the address of a structure that has a 32-bit word at offset 116, a
            // 32-bit word at offset 96 and a byte at offset 6.
            PSMemory mem = (PSMemory)m;
            // The poll runs once, at entry, so anything it changes is in place before the word at
            // S1+116 is read to choose a path.
            Interrupts.Poll(c, m); // safepoint

            // lw v0, 116(s1)
            c.V0 = mem.ReadU32(c.S1 + 116);
            // Each guarded PgxpCpu call runs only while Pgxp.CpuTracking is set. It receives the
            // MIPS register numbers (2 is V0, 3 V1, 4 A0, 5 A1, 6 A2, 17 S1, 31 RA), the address
            // and the result of the instruction above it. Byte loads pass only the destination
            // register to Invalidate.
            if (Pgxp.CpuTracking) PgxpCpu.Lw( 2,
                 c.S1 + 116,  c.V0);

            // andi v0, v0, 32
            {
                uint _pv = c.V0;
                // Only bit 5 (0x20) survives the mask. When it is set, the upper block writes 4 to
                // the shared state and calls func_80107C60. When it is clear, the lower block
                // compares the halfword at 0x8011B3B6 with 3.
                c.V0 = c.V0 & (uint)32;
                if (Pgxp.CpuTracking) PgxpCpu.Andi( 2,  2,  32,  c.V0,  _pv);
            }

            if (c.V0 != 0)
            {
                // lui v0, 0x8012
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui( 2,  c.V0);
                // lui v1, 0x8012
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui( 3,  c.V1);
                // sb $zero, -19484(v0)
                mem.WriteU8(c.V0 - 19484, (byte) 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem( c.V0 - 19484,  (uint) (byte) 0);
                // addiu v0, $zero, 4
                c.V0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const( 2,  c.V0);
                // sb v0, -19483(v1)
                mem.WriteU8(c.V1 - 19483, (byte) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem( c.V1 - 19483,  c.V0);
                // lui v1, 0x8012
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui( 3,  c.V1);
                // addiu v0, $zero, 4
                c.V0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const( 2,  c.V0);
                // lui a0, 0x8012
                c.A0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui( 4,  c.A0);
                // sh v0, -19530(v1)
                mem.WriteU16(c.V1 - 19530, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh( 2,  c.V1 - 19530,  c.V0);
                // lhu v0, -19554(a0)
                c.V0 = mem.ReadU16(c.A0 - 19554);
                if (Pgxp.CpuTracking) PgxpCpu.Lh( 2,  c.A0 - 19554,  c.V0);
                // lw v1, 116(s1)
                c.V1 = mem.ReadU32(c.S1 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw( 3,  c.S1 + 116,  c.V1);
                // addiu v0, v0, 1
                {
                    uint _pa = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi( 2,  2,  1,  c.V0,  _pa);
                }
                // sh v0, -19554(a0)
                mem.WriteU16(c.A0 - 19554, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh( 2,  c.A0 - 19554,  c.V0);
                // andi v0, v1, 16383
                {
                    uint _pu2 = c.V1;
                    c.V0 = c.V1 & (uint)16383;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi( 2,  3,  16383,  c.V0,  _pu2);
                }
                // andi v1, v1, 32
                {
                    uint _pv = c.V1;
                    c.V1 = c.V1 & (uint)32;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi( 3,  3,  32,  c.V1,  _pv);
                }
                // The re-read bit 5 chooses the table. If it is clear, the base is 0x80110000 -
                // 6828 = 0x8010E554. If it is set, the base is 0x80110000 - 6644 = 0x8010E60C.
                if (c.V1 == 0)
                {
                    // sw v0, 116(s1)
                    mem.WriteU32(c.S1 + 116, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 116,  c.V0);
                    // lui v1, 0x8011
                    c.V1 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui( 3,  c.V1);
                    // addiu v0, v1, -6828
                    {
                        uint _pv2 = c.V1;
                        c.V0 = c.V1 - 6828;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi( 2,  3,  -6828,  c.V0,  _pv2);
                    }
                    // lui a2, 0x8012
                    c.A2 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui( 6,  c.A2);
                    // lui a1, 0x8012
                    c.A1 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui( 5,  c.A1);
                    // addiu a0, $zero, 1
                    c.A0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const( 4,  c.A0);
                    // sw v0, -19524(a2)
                    mem.WriteU32(c.A2 - 19524, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.A2 - 19524,  c.V0);
                    // lbu v0, -6828(v1)
                    c.V0 = mem.ReadU8(c.V1 - 6828);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                }
                else
                {
                    // sw v0, 116(s1)
                    mem.WriteU32(c.S1 + 116, c.V0);
                    // This arm matches the one above except for the table offset and the point
                    // where A0 is set to 1.
                    if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 116,  c.V0);
                    // lui v1, 0x8011
                    c.V1 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui( 3,  c.V1);
                    // addiu v0, v1, -6644
                    {
                        uint _pv1 = c.V1;
                        c.V0 = c.V1 - 6644;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi( 2,  3,  -6644,  c.V0,  _pv1);
                    }
                    // lui a2, 0x8012
                    c.A2 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui( 6,  c.A2);
                    // lui a1, 0x8012
                    c.A1 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui( 5,  c.A1);
                    // sw v0, -19524(a2)
                    mem.WriteU32(c.A2 - 19524, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.A2 - 19524,  c.V0);
                    // lbu v0, -6644(v1)
                    c.V0 = mem.ReadU8(c.V1 - 6644);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // addiu a0, $zero, 1
                    c.A0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const( 4,  c.A0);
                }
                // lui v1, 0x8012
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui( 3,  c.V1);
                // sh $zero, -19466(a1)
                mem.WriteU16(c.A1 - 19466, (ushort) 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh( 0,  c.A1 - 19466,  (uint) (ushort) 0);

                // andi v0, v0, 128
                {
                    uint _pv3 = c.V0;
                    c.V0 = c.V0 & (uint)128;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi( 2,  2,  128,  c.V0,  _pv3);
                }
                // Both arms store A0 (1) to halfword 0x8011B3C4. Only a table byte with bit 7 set
                // also rewrites the byte at S1+6.
                if (c.V0 == 0)
                {
                    // sh a0, -19516(v1)
                    mem.WriteU16(c.V1 - 19516, (ushort) c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh( 4,  c.V1 - 19516,  c.A0);
                }
                else
                {
                    // sh a0, -19516(v1)
                    mem.WriteU16(c.V1 - 19516, (ushort) c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh( 4,  c.V1 - 19516,  c.A0);
                    // lbu v0, 6(s1)
                    c.V0 = mem.ReadU8(c.S1 + 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // sltu v0, v0, a0
                    {
                        uint _u0 = c.V0;
                        uint _u1 = c.A0;
                        // With A0 equal to 1, sltu yields 1 only when the byte is 0. The byte at
                        // S1+6 therefore becomes a logical NOT of itself: 0 becomes 1, and 5
                        // becomes 0.
                        c.V0 = (uint)(_u0 < _u1 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu( 2,  2,  4,  c.V0,  _u0,  _u1);
                    }
                    // sb v0, 6(s1)
                    mem.WriteU8(c.S1 + 6, (byte) c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem( c.S1 + 6,  c.V0);
                }
                // lh v0, -19466(a1)
                c.V0 = (uint)(short)mem.ReadU16(c.A1 - 19466);
                // lh sign-extends the index, and the shift by 1 makes each entry two bytes. Index
                // 0 addresses the table base, and index 3 would address base + 6.
                if (Pgxp.CpuTracking) PgxpCpu.Lh( 2,  c.A1 - 19466,  c.V0);
                // lw v1, -19524(a2)
                c.V1 = mem.ReadU32(c.A2 - 19524);
                if (Pgxp.CpuTracking) PgxpCpu.Lw( 3,  c.A2 - 19524,  c.V1);
                // sll v0, v0, 1
                {
                    uint _um = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll( 2,  2,  1,  c.V0,  _um);
                }
                // addu v0, v0, v1
                {
                    uint _x0 = c.V0;
                    uint _x1 = c.V1;
                    c.V0 = _x0 + _x1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add( 2,  2,  3,  c.V0,  _x0,  _x1);
                }
                // lbu a0, 0(v0)
                c.A0 = mem.ReadU8(c.V0);
                // Entry byte 0 is zero-extended into halfword 0x8011B3B4, and entry byte 1 into
                // halfword 0x8011B3C2. With index 0, byte 0 is the same byte whose bit 7 was just
                // tested.
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                // lui v1, 0x8012
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui( 3,  c.V1);
                // sh a0, -19532(v1)
                mem.WriteU16(c.V1 - 19532, (ushort) c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh( 4,  c.V1 - 19532,  c.A0);
                // lbu v1, 1(v0)
                c.V1 = mem.ReadU8(c.V0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // lui v0, 0x8012
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui( 2,  c.V0);
                // sh v1, -19518(v0)
                mem.WriteU16(c.V0 - 19518, (ushort) c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh( 3,  c.V0 - 19518,  c.V1);

                // move a0, s1
                c.A0 = c.S1;
                // S1 is passed in A0, and RA is set to the guest return address 0x801085F4 before
                // the direct C# call. Control comes back here when func_80107C60 returns.
                if (Pgxp.CpuTracking) PgxpCpu.Move( 4,  17,  c.A0);
                c.RA = 2148566516u; // return to 0x801085f4
                if (Pgxp.CpuTracking) PgxpCpu.Const( 31,  c.RA);

                func_80107C60(c, m);

                // lui v0, 0x8012
                c.V0 = 2148663296u;
                // The shared store after the if/else uses V0 as its base, so V0 is set to
                // 0x80120000 again after the call.
                if (Pgxp.CpuTracking) PgxpCpu.Lui( 2,  c.V0);
            }
            else
            {
                // lui v0, 0x8012
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui( 2,  c.V0);
                // lui a0, 0x8012
                c.A0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui( 4,  c.A0);
                // lhu v0, -19530(a0)
                c.V0 = mem.ReadU16(c.A0 - 19530);
                // lhu zero-extends, so the test against 3 compares the full 16-bit value at
                // 0x8011B3B6 with no sign effects.
                if (Pgxp.CpuTracking) PgxpCpu.Lh( 2,  c.A0 - 19530,  c.V0);
                // addiu v1, $zero, 3
                c.V1 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const( 3,  c.V1);

                // A value of 3 means the reset below has already run since the last write of 4.
                // Only V0 is loaded, and execution goes straight to the shared tail.
                if (c.V0 == c.V1)
                {
                    // lui v0, 0x8012
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui( 2,  c.V0);
                }
                else
                {
                    // lui v0, 0x8012
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui( 2,  c.V0);
                    // sb $zero, -19484(v0)
                    mem.WriteU8(c.V0 - 19484, (byte) 0);
                    // Byte 0x8011B3E4 is cleared, and V1 (3) is written to byte 0x8011B3E5 and to
                    // halfword 0x8011B3B6. The next call with bit 5 still clear then finds 3 and
                    // skips this block.
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem( c.V0 - 19484,  (uint) (byte) 0);
                    // lui v0, 0x8012
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui( 2,  c.V0);
                    // sb v1, -19483(v0)
                    mem.WriteU8(c.V0 - 19483, (byte) c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem( c.V0 - 19483,  c.V1);
                    // sh v1, -19530(a0)
                    mem.WriteU16(c.A0 - 19530, (ushort) c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh( 3,  c.A0 - 19530,  c.V1);
                    // lui v1, 0x8011
                    c.V1 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui( 3,  c.V1);
                    // addiu v0, v1, -6836
                    {
                        uint _pv1 = c.V1;
                        c.V0 = c.V1 - 6836;
                        // This table base, 0x80110000 - 6836 = 0x8010E54C, lies 8 bytes below the
                        // 0x8010E554 base that the upper block uses when the re-read bit 5 is
                        // clear.
                        if (Pgxp.CpuTracking) PgxpCpu.Addi( 2,  3,  -6836,  c.V0,  _pv1);
                    }
                    // lui a2, 0x8012
                    c.A2 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui( 6,  c.A2);
                    // lui a1, 0x8012
                    c.A1 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui( 5,  c.A1);
                    // sw v0, -19524(a2)
                    mem.WriteU32(c.A2 - 19524, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.A2 - 19524,  c.V0);
                    // lw v0, 116(s1)
                    c.V0 = mem.ReadU32(c.S1 + 116);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw( 2,  c.S1 + 116,  c.V0);
                    // addiu a0, $zero, 1
                    c.A0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const( 4,  c.A0);
                    // sw $zero, 96(s1)
                    mem.WriteU32(c.S1 + 96, (uint) 0);
                    // The word at S1+96 is cleared only on this reset path.
                    if (Pgxp.CpuTracking) PgxpCpu.Sw( 0,  c.S1 + 96,  (uint) 0);
                    // sh $zero, -19466(a1)
                    mem.WriteU16(c.A1 - 19466, (ushort) 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh( 0,  c.A1 - 19466,  (uint) (ushort) 0);
                    // andi v0, v0, 16383
                    {
                        uint _pu = c.V0;
                        c.V0 = c.V0 & (uint)16383;
                        // Bits 14 to 31 of the word read from S1+116 are dropped before it is
                        // stored back, as in the upper block. Bit 5 was clear at entry.
                        if (Pgxp.CpuTracking) PgxpCpu.Andi( 2,  2,  16383,  c.V0,  _pu);
                    }
                    // sw v0, 116(s1)
                    mem.WriteU32(c.S1 + 116, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw( 2,  c.S1 + 116,  c.V0);
                    // lbu v0, -6836(v1)
                    c.V0 = mem.ReadU8(c.V1 - 6836);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // lui v1, 0x8012
                    c.V1 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui( 3,  c.V1);
                    // andi v0, v0, 128
                    {
                        uint _pv = c.V0;
                        c.V0 = c.V0 & (uint)128;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi( 2,  2,  128,  c.V0,  _pv);
                    }
                    // The bit 7 handling matches the upper block: store 1 to 0x8011B3C4, and if
                    // bit 7 is set, turn the byte at S1+6 into 1 if it is zero and 0 otherwise.
                    if (c.V0 == 0)
                    {
                        // sh a0, -19516(v1)
                        mem.WriteU16(c.V1 - 19516, (ushort) c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh( 4,  c.V1 - 19516,  c.A0);
                    }
                    else
                    {
                        // sh a0, -19516(v1)
                        mem.WriteU16(c.V1 - 19516, (ushort) c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh( 4,  c.V1 - 19516,  c.A0);
                        // lbu v0, 6(s1)
                        c.V0 = mem.ReadU8(c.S1 + 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // sltu v0, v0, a0
                        {
                            uint _u0 = c.V0;
                            uint _u1 = c.A0;
                            c.V0 = (uint)(_u0 < _u1 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltu( 2,  2,  4,  c.V0,  _u0,  _u1);
                        }
                        // sb v0, 6(s1)
                        mem.WriteU8(c.S1 + 6, (byte) c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem( c.S1 + 6,  c.V0);
                    }
                    // lh v0, -19466(a1)
                    c.V0 = (uint)(short)mem.ReadU16(c.A1 - 19466);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh( 2,  c.A1 - 19466,  c.V0);
                    // lw v1, -19524(a2)
                    c.V1 = mem.ReadU32(c.A2 - 19524);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw( 3,  c.A2 - 19524,  c.V1);
                    // sll v0, v0, 1
                    {
                        uint _um = c.V0;
                        c.V0 = c.V0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll( 2,  2,  1,  c.V0,  _um);
                    }
                    // addu v0, v0, v1
                    {
                        uint _x0 = c.V0;
                        uint _x1 = c.V1;
                        c.V0 = _x0 + _x1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add( 2,  2,  3,  c.V0,  _x0,  _x1);
                    }
                    // lbu a0, 0(v0)
                    c.A0 = mem.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    // lui v1, 0x8012
                    c.V1 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui( 3,  c.V1);
                    // sh a0, -19532(v1)
                    mem.WriteU16(c.V1 - 19532, (ushort) c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh( 4,  c.V1 - 19532,  c.A0);
                    // lbu v1, 1(v0)
                    c.V1 = mem.ReadU8(c.V0 + 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    // lui v0, 0x8012
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui( 2,  c.V0);
                    // sh v1, -19518(v0)
                    mem.WriteU16(c.V0 - 19518, (ushort) c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh( 3,  c.V0 - 19518,  c.V1);
                }
                // lui v0, 0x8012
                c.V0 = 2148663296u;
                // This reloads the base for the shared store below, after both the equal-to-3 and
                // reset cases.
                if (Pgxp.CpuTracking) PgxpCpu.Lui( 2,  c.V0);
            }

            // sh $zero, -19512(v0)
            mem.WriteU16(c.V0 - 19512, (ushort) 0);
            // Every path ends here: halfword 0x8011B3C8 is cleared.
            if (Pgxp.CpuTracking) PgxpCpu.Sh( 0,  c.V0 - 19512,  (uint) (ushort) 0);
            // func_8010A6D4 is then called with the register state left by whichever path ran.
            // Unlike the earlier call, nothing sets RA just before it.
            func_8010A6D4(c, m);
        }
    }
}
