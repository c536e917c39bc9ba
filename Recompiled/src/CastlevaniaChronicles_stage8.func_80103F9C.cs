/*
 * Runs one step for an object whose address arrives in A0 and stays in S1 for the whole body. If
 * byte 5 of the object is already 1, it only advances a 16-bit counter at offset 84 and calls
 * func_80029720 when that counter reaches 256. Otherwise, if byte 2 is zero, it calls
 * func_80016348, sets byte 5 to 1, turns the words at offsets 88 and 92 into a column and a row by
 * dividing by 2048, makes the func_80028910 calls chosen by byte 9, and zeroes a 2x2 or 6x2 block
 * of a byte grid around that cell. Every path leaves through L1, which restores the saved
 * registers and the 72-byte stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>
    /// Takes its object pointer in c.A0. Only S0–S3, RA and SP are restored on return; V0, V1,
    /// A0–A3, T0–T3, HI and LO come back changed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103F9C(CpuContext c, IMemory m)
    {
        // The memory passed in must be a PSMemory, or this cast throws before any register is
        // touched.
        PSMemory ps = (PSMemory)m;
        uint T3;
        uint prev_sp;

        // prev_sp is kept only so the PGXP hook below can see both the old and the new stack
        // pointer.
        prev_sp = c.SP;
        c.SP -= 72u;
        // Each PgxpCpu call repeats the step just above on the tracker's registers, which use MIPS
        // register numbers (29 is SP, 17 is S1). Byte loads call Invalidate instead, which drops
        // the tracked value for that register.
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, unchecked((short)0xFFB8), c.SP, prev_sp);
        // S0–S3 and RA go into frame slots 48–64 before they are reused. L1 reloads them from the
        // same offsets, so the two sets of offsets must stay in step.
        ps.WriteU32(c.SP + 52u, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 52u, c.S1);
        // The object pointer moves to S1 because A0 is overwritten by every call argument set up
        // below.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(17, 4, c.S1);
        // lui $v0, 0x8010
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        ps.WriteU32(c.SP + 64u, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 64u, c.RA);
        ps.WriteU32(c.SP + 60u, c.S3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(19, c.SP + 60u, c.S3);
        ps.WriteU32(c.SP + 56u, c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(18, c.SP + 56u, c.S2);
        ps.WriteU32(c.SP + 48u, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 48u, c.S0);

        // Copies four words (16 bytes) from 0x80100254 (0x80100000 + 596) into frame slots 32–44.
        T3 = c.V0;
        c.T3 = c.V0 + 596u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(11, 2, unchecked((short)596), c.T3, T3);
        c.T0 = ps.ReadU32(c.T3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(8, c.T3, c.T0);
        c.T1 = ps.ReadU32(c.T3 + 4u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(9, c.T3 + 4u, c.T1);
        c.T2 = ps.ReadU32(c.T3 + 8u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(10, c.T3 + 8u, c.T2);
        ps.WriteU32(c.SP + 32u, c.T0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(8, c.SP + 32u, c.T0);
        ps.WriteU32(c.SP + 36u, c.T1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(9, c.SP + 36u, c.T1);
        ps.WriteU32(c.SP + 40u, c.T2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(10, c.SP + 40u, c.T2);
        c.T0 = ps.ReadU32(c.T3 + 12u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(8, c.T3 + 12u, c.T0);
        ps.WriteU32(c.SP + 44u, c.T0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(8, c.SP + 44u, c.T0);
        // S0 = 1 serves both as the value compared with byte 5 and as the value later stored into
        // byte 5.
        c.V0 = ps.ReadU8(c.S1 + 5u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
        c.S0 = 1u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(16, c.S0);
        if (c.V0 != c.S0)
        {
            c.V1 = 256u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(3, c.V1);
        }
        else
        {
            c.V1 = 256u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(3, c.V1);
            // The halfword is loaded, incremented and stored back as 16 bits, and the mask makes
            // the compare see the stored value. For example, 255 becomes 256 and triggers the
            // call; 65535 wraps to 0 and does not, so the call fires each time the counter steps
            // from 255 to 256.
            c.V0 = ps.ReadU16(c.S1 + 84u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.S1 + 84u, c.V0);
            {
                uint _t = c.V0;
                uint _o = c.S0;
                c.V0 = _t + _o;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 16, c.V0, _t, _o);
            }
            ps.WriteU16(c.S1 + 84u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.S1 + 84u, c.V0);
            {
                uint _i = c.V0;
                c.V0 = c.V0 & 65535u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(2, 2, 65535, c.V0, _i);
            }
            if (c.V0 == c.V1)
            {
                // jal func_80029720
                c.RA = 0x80104018;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                func_80029720(c, m);
            }
            goto L1;
        }
        // A nonzero byte 2 skips all setup and leaves byte 5 unchanged, so this path is tried
        // again on a later call.
        c.V0 = ps.ReadU8(c.S1 + 2u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
        if (c.V0 != 0u)
        {
            goto L1;
        }

        // addiu $a0, $zero, 0x17
        c.A0 = 23u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(4, c.A0);
        // jal func_80016348
        c.RA = 2148548664u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        func_80016348(c, m);
        c.V1 = ps.ReadU32(c.S1 + 88u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
        // Both branches set byte 5 to 1, so the next call takes the counter path. Only negative
        // values get 2047 added, which makes the arithmetic shift by 11 round toward zero like a
        // signed division by 2048. For example, -1 becomes 2046 and then 0; -4096 becomes -2049
        // and then -2; 5000 shifts to 2.
        if ((int)c.V1 >= 0)
        {
            ps.WriteU8(c.S1 + 5u, (byte)c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.S1 + 5u, c.S0);
        }
        else
        {
            ps.WriteU8(c.S1 + 5u, (byte)c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.S1 + 5u, c.S0);
            {
                uint _t = c.V1;
                c.V1 = c.V1 + 2047u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 3, unchecked((short)2047), c.V1, _t);
            }
        }
        // The word at offset 92 gets the same negative bias in V0 before its shift into S3.
        c.V0 = ps.ReadU32(c.S1 + 92u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
        if ((int)c.V0 >= 0)
        {
            uint _t = c.V1;
            c.S2 = (uint)((int)c.V1 >> 11);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(18, 3, 11, c.S2, _t);
        }
        else
        {
            uint _t = c.V1;
            c.S2 = (uint)((int)c.V1 >> 11);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(18, 3, 11, c.S2, _t);
            {
                uint _t2 = c.V0;
                c.V0 = c.V0 + 2047u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, unchecked((short)2047), c.V0, _t2);
            }
        }
        // S2 now holds the column (from offset 88) and S3 the row (from offset 92); both loops
        // below index the grid with them.
        uint _at = c.V0;
        c.S3 = (uint)((int)c.V0 >> 11);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(19, 2, 11, c.S3, _at);
        // A byte 9 of 13 picks the base 0x80120000 - 22020 and a first A3 of 762. Any other value
        // uses a base 72 bytes higher and 140. Both paths then call func_80028910 a second time
        // with base + 768 and A3 = 59, always with A1 = 4 and A2 = 960.
        c.V1 = ps.ReadU8(c.S1 + 9u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(3);
        c.V0 = 13u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0)
        {
            // lui $s0, 0x8012
            c.S0 = 2148663296u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(16, c.S0);
        }
        else
        {
            // lui $s0, 0x8012
            c.S0 = 2148663296u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(16, c.S0);
            c.S0 = 2148663296u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(16, c.S0);
            uint _t = c.S0;
            c.S0 = c.S0 - 22020u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 16, unchecked((short)43516), c.S0, _t);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 4u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.A2 = 960u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            c.A3 = 762u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(7, c.A3);
            // jal func_80028910
            c.RA = 0x80104090;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80028910(c, m);
            uint _adr = c.S0;
            c.A0 = c.S0 + 768u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 16, (short)768, c.A0, _adr);
            c.A1 = 4u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            c.A2 = 960u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            c.A3 = 59u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(7, c.A3);
            // jal func_80028910
            c.RA = 0x801040A4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80028910(c, m);
            // Only the byte-9 = 13 case calls func_80029658, with 14, the words at offsets 88 and
            // 92 re-read unshifted from the object, and 13. It then jumps to L0.
            c.A0 = 14u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(4, c.A0);
            c.A1 = ps.ReadU32(c.S1 + 88u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.S1 + 88u, c.A1);
            c.A2 = ps.ReadU32(c.S1 + 92u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(6, c.S1 + 92u, c.A2);
            c.A3 = 13u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(7, c.A3);
            // jal func_80029658
            c.RA = 0x801040B8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_80029658(c, m);
            goto L0;
        }
        uint _tmp = c.S0;

        c.S0 = c.S0 - 21948u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(16, 16, unchecked((short)43588), c.S0, _tmp);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 16, c.A0);
        c.A1 = 4u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(5, c.A1);
        c.A2 = 960u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        c.A3 = 140u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(7, c.A3);
        // jal func_80028910
        c.RA = 0x801040D8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        func_80028910(c, m);
        uint _adr17 = c.S0;
        c.A0 = c.S0 + 768u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 16, (short)768, c.A0, _adr17);
        c.A1 = 4u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(5, c.A1);
        c.A2 = 960u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        c.A3 = 59u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(7, c.A3);
        // jal func_80028910
        c.RA = 0x801040EC;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        func_80028910(c, m);
        // Bit 7 of byte 8 picks the size of the cleared block. When set, six rows (S3-3 through
        // S3+2) are cleared; when clear, two rows (S3-1 and S3). Both cases clear columns S2-1 and
        // S2.
        L0:
        c.V0 = ps.ReadU8(c.S1 + 8u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
        {
            uint _t = c.V0;
            c.V0 = c.V0 & 128u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, 128, c.V0, _t);
        }
        if (c.V0 == 0u)
        {
            c.A0 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 0, c.A0);
        }
        else
        {
            c.A0 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 0, c.A0);
            // A3 = 0x80060000 - 7088 is the grid base. A2 keeps 0x80060000 so the row width can be
            // read from A2 - 27884 on every inner pass.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            uint _lui = c.V0;
            c.A3 = c.V0 - 7088u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(7, 2, unchecked((short)58448), c.A3, _lui);
            c.A2 = 2147876864u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(6, c.A2);
            c.V1 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(3, 0, c.V1);
            // The outer loop runs A0 from 0 to 5 and leaves through goto L1 when A0 reaches 6. V1
            // is reset at the bottom so each row starts at column offset 0.
            while (true)
            {
                // Interrupts.Poll runs at the top of every pass of both loops, so emulated
                // interrupts are still checked while the block is cleared.
                Interrupts.Poll(c, m);
                uint _a = c.S3;
                uint _cpu = c.A0;
                c.V0 = _a + _cpu;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 19, 4, c.V0, _a, _cpu);
                uint _t = c.V0;
                // The row is S3 + A0 - 3; with S3 = 5 the six passes use rows 2 through 7.
                c.A1 = c.V0 - 3u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(5, 2, unchecked((short)65533), c.A1, _t);
                do
                {
                    Interrupts.Poll(c, m);
                    c.V0 = ps.ReadU16(c.A2 - 27884u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A2 - 27884u, c.V0);
                    {
                        uint _a2 = c.A1;
                        uint _b = c.V0;
                        // A signed 64-bit product of row and width is split into HI and LO. Only
                        // LO, the low 32 bits, is used as the row offset.
                        long _ch = (long)(int)_a2 * (long)(int)_b;
                        c.LO = (uint)_ch;
                        c.HI = (uint)(_ch >> 32);
                    }
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Mult(5, 2, c.HI, c.LO, c.A1, c.V0, true);
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Mflo(8, c.T0, c.LO);
                    {
                        // index = row * width + S2 + column, then A3 is added and 1 subtracted, so
                        // column offsets 0 and 1 hit grid columns S2-1 and S2.
                        uint _m = c.T0;
                        uint _g = c.S2;
                        c.V0 = _m + _g;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 8, 18, c.V0, _m, _g);
                    }
                    {
                        uint _s = c.V0;
                        uint _j = c.V1;
                        c.V0 = _s + _j;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 3, c.V0, _s, _j);
                    }
                    uint _t2 = c.V1;
                    // V1 is incremented after its old value has been added, so the index uses
                    // columns 0 and 1, and the loop test below sees 1, then 2.
                    c.V1 = c.V1 + 1u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 3, 1, c.V1, _t2);
                    {
                        uint _mx = c.V0;
                        uint _py = c.A3;
                        c.V0 = _mx + _py;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 7, c.V0, _mx, _py);
                    }
                    // Zeroing a byte past either end of the grid is not guarded against here; row,
                    // width and S2 alone decide the address.
                    ps.WriteU8(c.V0 - 1u, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.V0 - 1u, 0);
                    uint _u = c.V1;
                    c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(2, 3, 2, c.V0, _u);
                } while (c.V0 != 0u);
                uint _v = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, 1, c.A0, _v);
                uint _w = c.A0;
                c.V0 = ((int)c.A0 < 6) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 4, 6, c.V0, _w);
                // Reaching A0 = 6 ends the six-row path by jumping straight to the shared exit.
                if (c.V0 == 0u)
                    goto L1;
                c.V1 = 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(3, 0, c.V1);
            }
        }
        // On the bit-clear path A0 is already 0, and the same grid base and width address are set
        // up as above.
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        uint _z = c.V0;
        c.A3 = c.V0 - 7088u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(7, 2, unchecked((short)58448), c.A3, _z);
        c.A2 = 2147876864u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(6, c.A2);
        do
        {
            Interrupts.Poll(c, m);
            // Here V1 is reset at the top of each row rather than at the bottom.
            c.V1 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(3, 0, c.V1);
            uint _a = c.S3;
            uint _cpu = c.A0;
            c.V0 = _a + _cpu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 19, 4, c.V0, _a, _cpu);
            uint _t = c.V0;
            // The row is S3 + A0 - 1. For example, S3 = 5, width 40 and S2 = 10 clear bytes
            // A3+169, A3+170, A3+209 and A3+210.
            c.A1 = c.V0 - 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(5, 2, unchecked((short)65535), c.A1, _t);
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = ps.ReadU16(c.A2 - 27884u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.A2 - 27884u, c.V0);
                {
                    uint _a2 = c.A1;
                    uint _b = c.V0;
                    long _ch = (long)(int)_a2 * (long)(int)_b;
                    c.LO = (uint)_ch;
                    c.HI = (uint)(_ch >> 32);
                }
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mult(5, 2, c.HI, c.LO, c.A1, c.V0, true);
                c.T0 = c.LO;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mflo(8, c.T0, c.LO);
                {
                    uint _m = c.T0;
                    uint _g = c.S2;
                    c.V0 = _m + _g;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 8, 18, c.V0, _m, _g);
                }
                {
                    uint _s = c.V0;
                    uint _j = c.V1;
                    c.V0 = _s + _j;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 3, c.V0, _s, _j);
                }
                uint _t2 = c.V1;
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 3, 1, c.V1, _t2);
                {
                    uint _mx = c.V0;
                    uint _py = c.A3;
                    c.V0 = _mx + _py;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 7, c.V0, _mx, _py);
                }
                ps.WriteU8(c.V0 - 1u, 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.V0 - 1u, 0);
                uint _u = c.V1;
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 3, 2, c.V0, _u);
            } while (c.V0 != 0u);
            uint _v = c.A0;
            c.A0 = c.A0 + 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, 1, c.A0, _v);
            uint _w = c.A0;
            // Only two rows run on this path, A0 = 0 and 1, before control falls through to L1.
            c.V0 = ((int)c.A0 < 2) ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 4, 2, c.V0, _w);
        } while (c.V0 != 0u);
        // L1 is the single exit for all paths, including the early counter path and the byte-2
        // skip.
        L1:
        // lw $ra, 0x40($sp)
        c.RA = ps.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 64u, c.RA);
        c.S3 = ps.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 60u, c.S3);
        c.S2 = ps.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 56u, c.S2);
        c.S1 = ps.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 52u, c.S1);
        c.S0 = ps.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 48u, c.S0);

        {
            uint _t = c.SP;
            // Pops the 72 bytes reserved on entry; SP must match the caller's value after the
            // saved registers are reloaded.
            c.SP = c.SP + 72u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 72, c.SP, _t);
        }
        return;
    }
}
