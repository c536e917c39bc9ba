/*
 * Three entry points into one guest routine work on a shared CpuContext register file and
 * PSMemory. When Pgxp.CpuTracking is on, each register and memory step is mirrored to PgxpCpu.
 * func_80103B60 stores V1 into the object at A0. It then either tail-calls func_80103B18 on A0+40,
 * or builds a small block on the stack from the words at S0+88 and S0+92 and passes it to
 * CastlevaniaChronicles_main.func_8002921C. A result of -1 is kept as 0xFFFF in the halfword at
 * 0x801EFB28; any other result is kept there and used as an index into 180-byte records at
 * 0x8004A848. func_80103B9C_stage7 repeats that work from the S0+92 value already in V0, and
 * func_80103C48 only restores RA and S0 and pops the 40-byte frame the caller must have built.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Needs V0, V1, A0, S0 and a 40-byte frame holding RA at SP+36 and S0 at SP+32; a non-zero
        /// V0 selects the tail call, zero selects the stack-block path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103B60(CpuContext c, IMemory m)
        {
            // Explicit cast to PSMemory, so any other IMemory implementation throws
            // InvalidCastException before any guest state changes.
            var e = (PSMemory)m;
            e.WriteU32(c.A0 + 24, c.V1);
            // Pgxp calls use MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 16 = S0, 29 =
            // SP, 31 = RA) and repeat the operands of the step just done, so tracking sees the
            // same values.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 24, c.V1);
            if (c.V0 != 0)
            {
                var t0 = c.A0; c.A0 = c.A0 + 40;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 40, c.A0, t0);
                // This path returns without the RA and S0 restore and the frame pop done at the
                // end of the method.
                func_80103B18(c, m);
                return;
            }
            else
            {
                {
                    var t0 = c.A0; c.A0 = c.A0 + 40;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 40, c.A0, t0);
                }
                // The word 134 at SP+20 becomes part of the block whose address SP+16 is later
                // passed in A0.
                c.V0 = 134;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU32(c.SP + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                c.V0 = e.ReadU32(c.S0 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                // Adding 255 before the arithmetic shift makes the divide by 256 round toward
                // zero: -300 becomes -45 and then -1, where a plain shift would give -2.
                if ((int)c.V0 < 0) { var t0 = c.V0; c.V0 = c.V0 + 255; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, t0); }
                { var t0 = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t0); }
                { var t0 = c.V0; c.V0 = c.V0 - 12; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -12, c.V0, t0); }
                // SP+16 receives ([S0+88] / 256) - 12; for 0x5000 (20480) that is 80 - 12 = 68.
                e.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.V0 = e.ReadU32(c.S0 + 92);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                // Same rounded divide for [S0+92]; A0 is set to SP+16 on both arms, so
                // func_8002921C receives the block address either way.
                if ((int)c.V0 >= 0)
                {
                    var t0 = c.SP; c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t0);
                }
                else
                {
                    var t0 = c.SP; c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t0);
                    { var t1 = c.V0; c.V0 = c.V0 + 255; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, t1); }
                }
                { var t0 = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t0); }
                { var t0 = c.V0; c.V0 = c.V0 - 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t0); }
                { var t0 = c.V0; c.V1 = c.V0 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, t0); }
                { var t0 = c.V0; var t1 = c.V1; c.V0 = t0 + t1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t0, t1); }
                { var t0 = c.V0; c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t0); }
                // Byte at SP+24 is (([S0+92] / 256) - 4) / 2 with both divides rounding toward
                // zero: adding the sign bit before shifting by one turns -3 into -1, not -2;
                // 0x1000 gives 16 - 4 = 12, then 6.
                e.WriteU8(c.SP + 24, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, c.V0);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Byte at SP+25 is set to 1, the last field written into the block before the
                // call.
                e.WriteU8(c.SP + 25, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 25, c.V0);
                // RA is given the guest return address of this call site before the C# call is
                // made.
                c.RA = 0x8001E40C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8002921C(c, m); // func_8002921C
                // The result moves to V1 so V0 can hold the -1 (0xFFFFFFFF) it is compared with.
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.A1 = 0x801F0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    c.V0 = 0x801F0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Stores 0xFFFF, the low half of -1, at 0x801EFB28, and leaves every table
                    // record untouched.
                    e.WriteU16(c.V0 - 1240, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 1240, c.V1);
                }
                else
                {
                    c.A1 = 0x801F0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    // 0x80050000 - 22456 = 0x8004A848, the base address of the 180-byte records.
                    c.A0 = 0x80050000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    { var t0 = c.A0; c.A0 = c.A0 - 22456; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22456, c.A0, t0); }
                    { var t0 = c.V1; c.V0 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, t0); }
                    { var t0 = c.V0; c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, t0); }
                    // The result's low 16 bits are stored at 0x801EFB28; V0 already holds them
                    // sign-extended for use as the index.
                    e.WriteU16(c.A1 - 1240, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A1 - 1240, c.V1);
                    { var t0 = c.V0; c.V1 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, t0); }
                    { var t2 = c.V1; var t0 = c.V0; c.V1 = t2 + t0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t2, t0); }
                    { var t0 = c.V1; c.V0 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, t0); }
                    { var t2 = c.V0; var t0 = c.V1; c.V0 = t2 - t0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t2, t0); }
                    { var t0 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t0); }
                    { var t2 = c.V0; var t0 = c.A0; c.V0 = t2 + t0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t2, t0); }
                    // The shifts and adds compute index * 180: 3i, then 48i - 3i = 45i, then
                    // shifted left by 2; index 2 gives 360, so byte 16 of the record at 0x8004A848
                    // + 360 is cleared.
                    e.WriteU8(c.V0 + 16, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 16, 0);
                    // The stored halfword is read back as signed, and the same index * 180 offset
                    // is computed again from it.
                    c.V0 = (uint)(short)e.ReadU16(c.A1 - 1240);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 - 1240, c.V0);
                    { var t0 = c.V0; c.V1 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, t0); }
                    { var t2 = c.V1; var t0 = c.V0; c.V1 = t2 + t0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t2, t0); }
                    { var t0 = c.V1; c.V0 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, t0); }
                    { var t2 = c.V0; var t0 = c.V1; c.V0 = t2 - t0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t2, t0); }
                    { var t0 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t0); }
                    c.V1 = e.ReadU32(c.S0 + 88);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88, c.V1);
                    { var t2 = c.V0; var t0 = c.A0; c.V0 = t2 + t0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t2, t0); }
                    // The words at S0+88 and S0+92 are copied unchanged into the record at the
                    // same offsets.
                    e.WriteU32(c.V0 + 88, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 88, c.V1);
                    c.V1 = e.ReadU32(c.S0 + 92);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92, c.V1);
                    e.WriteU32(c.V0 + 92, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 92, c.V1); }
                }
            }
            // Reached by both paths that do not tail-call: RA comes from SP+36 and S0 from SP+32,
            // then the 40-byte frame is released.
            c.RA = e.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S0 = e.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            { var t0 = c.SP; c.SP = c.SP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, t0); }
        }

        /// <summary>
        /// Enters partway into func_80103B60's zero-V0 path. V0 must already hold the word from
        /// S0+92, and SP+16 and SP+20 must already be written, because only bytes 24 and 25 of the
        /// block are set here before its address is passed on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103B9C_stage7(CpuContext c, IMemory m)
        {
            var e = (PSMemory)m;
            // Same sign-biased divide by 256 as in func_80103B60; a value of -256 gives -1 and 255
            // gives 0.
            if ((int)c.V0 >= 0)
            {
                var t0 = c.SP; c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t0);
            }
            else
            {
                var t0 = c.SP; c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t0);
                { var t1 = c.V0; c.V0 = c.V0 + 255; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, t1); }
            }
            { var t0 = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t0); }
            { var t0 = c.V0; c.V0 = c.V0 - 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t0); }
            { var t0 = c.V0; c.V1 = c.V0 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, t0); }
            { var t0 = c.V0; var t1 = c.V1; c.V0 = t0 + t1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t0, t1); }
            { var t0 = c.V0; c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t0); }
            e.WriteU8(c.SP + 24, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, c.V0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 25, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 25, c.V0);
            c.RA = 0x8001E40C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Same call, -1 test and record update as in func_80103B60, using the same halfword
            // and table addresses.
            CastlevaniaChronicles_main.func_8002921C(c, m); // func_8002921C
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.A1 = 0x801F0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.V0 = 0x801F0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                e.WriteU16(c.V0 - 1240, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 1240, c.V1);
            }
            else
            {
                c.A1 = 0x801F0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.A0 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                { var t0 = c.A0; c.A0 = c.A0 - 22456; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22456, c.A0, t0); }
                { var t0 = c.V1; c.V0 = c.V1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, t0); }
                { var t0 = c.V0; c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, t0); }
                e.WriteU16(c.A1 - 1240, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A1 - 1240, c.V1);
                { var t0 = c.V0; c.V1 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, t0); }
                { var t2 = c.V1; var t0 = c.V0; c.V1 = t2 + t0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t2, t0); }
                { var t0 = c.V1; c.V0 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, t0); }
                { var t2 = c.V0; var t0 = c.V1; c.V0 = t2 - t0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t2, t0); }
                { var t0 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t0); }
                { var t2 = c.V0; var t0 = c.A0; c.V0 = t2 + t0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t2, t0); }
                // Clears byte 16 of the record at 0x8004A848 + index * 180.
                e.WriteU8(c.V0 + 16, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 16, 0);
                c.V0 = (uint)(short)e.ReadU16(c.A1 - 1240);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 - 1240, c.V0);
                { var t0 = c.V0; c.V1 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, t0); }
                { var t2 = c.V1; var t0 = c.V0; c.V1 = t2 + t0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t2, t0); }
                { var t0 = c.V1; c.V0 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, t0); }
                { var t2 = c.V0; var t0 = c.V1; c.V0 = t2 - t0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t2, t0); }
                { var t0 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t0); }
                c.V1 = e.ReadU32(c.S0 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88, c.V1);
                { var t2 = c.V0; var t0 = c.A0; c.V0 = t2 + t0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t2, t0); }
                // Record words 88 and 92 take the values of S0's words at the same offsets.
                e.WriteU32(c.V0 + 88, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 88, c.V1);
                c.V1 = e.ReadU32(c.S0 + 92);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92, c.V1);
                e.WriteU32(c.V0 + 92, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 92, c.V1); }
            }
            // Restores RA and S0 and pops the 40-byte frame on both result branches.
            c.RA = e.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S0 = e.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            { var t0 = c.SP; c.SP = c.SP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, t0); }
        }

        /// <summary>
        /// Only the shared epilogue: RA is reloaded from SP+36, S0 from SP+32, and SP rises by 40,
        /// so a correctly laid-out frame must be present.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103C48(CpuContext c, IMemory m)
        {
            var e = (PSMemory)m;
            c.RA = e.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S0 = e.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            { var t0 = c.SP; c.SP = c.SP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, t0); }
        }
    }
}
