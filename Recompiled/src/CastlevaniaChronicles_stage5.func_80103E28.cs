/*
 * Works on an object whose address arrives in c.A0, using its bytes at offsets 2, 5, 8 and 9, a
 * 16-bit counter at +84 and two words at +88 and +92. When byte 5 is already 1, it only bumps the
 * counter and calls func_80029720 when the counter reaches 256. Otherwise, if byte 2 is zero, it
 * runs a one-time setup: it calls func_80016348, sets byte 5 to 1, and divides the two words by
 * 2048 (rounding toward zero) to get a column in S2 and a row in S3. It then makes func_80028910
 * and func_80029658 calls chosen by bytes 8 and 9, and writes 1s or 0s into cells of a byte grid
 * at 0x8005E450 around that row and column. The grid's row stride is the halfword at 0x80059314.
 * Every register operation is mirrored to PgxpCpu when Pgxp.CpuTracking is on, and S0-S4 and RA
 * are saved in a 56-byte stack frame and restored at the one exit.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// Follows the MIPS calling convention on c: the object address comes in A0, and SP, RA and
        /// S0-S4 are restored before returning. m must be a PSMemory because of the cast below; any
        /// other IMemory makes the cast throw InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103E28(CpuContext c, IMemory m)
        {

            // Cast once so that all reads and writes below go through ps, while nested calls are
            // still handed the original m.
            PSMemory ps = (PSMemory)m;
            // The old SP is kept only to feed the PGXP trace of the frame allocation.
            uint var_80103E28 = c.SP;
            // The frame layout is S0 at +32, S1 at +36, S2 at +40, S3 at +44, S4 at +48 and RA at
            // +52; the low 32 bytes are not touched by this method.
            c.SP -= 56;

            // Each PgxpCpu call mirrors the operation just before it using MIPS register numbers
            // (2=V0, 3=V1, 4-7=A0-A3, 16-20=S0-S4, 29=SP, 31=RA), and is skipped entirely when
            // Pgxp.CpuTracking is off.
            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(29, 29, -56, c.SP, var_80103E28)
            ;
            // S1 is saved before it is overwritten from A0; each saved slot is read back at the
            // exit label, so the caller's S registers survive this method.
            ps.WriteU32(c.SP + 36, c.S1);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Sw(17, c.SP + 36, c.S1)
            ;
            // S1 holds the object address for the whole method because A0 is reused below as a
            // call argument and as a loop counter.
            c.S1 = c.A0;

            if (Pgxp.CpuTracking)
                PgxpCpu.Move(17, 4, c.S1)
            ;
            ps.WriteU32(c.SP + 52, c.RA);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Sw(31, c.SP + 52, c.RA)
            ;
            ps.WriteU32(c.SP + 48, c.S4);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Sw(20, c.SP + 48, c.S4)
            ;
            ps.WriteU32(c.SP + 44, c.S3);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Sw(19, c.SP + 44, c.S3)
            ;
            ps.WriteU32(c.SP + 40, c.S2);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Sw(18, c.SP + 40, c.S2)
            ;
            ps.WriteU32(c.SP + 32, c.S0);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Sw(16, c.SP + 32, c.S0)
            ;
            // Byte 5 selects the path: a value of 1 takes the counter branch, anything else goes
            // to setup. Byte loads are reported to PGXP as Invalidate rather than as a tracked
            // load.
            c.V0 = ps.ReadU8(c.S1 + 5);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Invalidate(2)
            ;
            // S0 = 1 is both the value byte 5 is compared with and, later, the value stored into
            // byte 5; V1 = 0x100 is the counter's trigger value.
            c.S0 = 1;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(16, c.S0)
            ;
            c.V1 = 0x100;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(3, c.V1)
            ;

            if (c.V0 != c.S0)
                goto L_80103F54;
            // Counter at +84: read, add 1, write back, then mask to 16 bits so the comparison sees
            // exactly what was stored. For example, 255 becomes 256 and triggers the call, while
            // 0xFFFF wraps to 0.
            c.V0 = ps.ReadU16(c.S1 + 84);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lh(2, c.S1 + 84, c.V0)
            ;
            uint var_80103F24 = c.V0;
            c.V0 = var_80103F24 + c.S0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Add(2, 2, 16, c.V0, var_80103F24, c.S0)
            ;
            // The add is 32-bit, but only the low 16 bits reach memory.
            ps.WriteU16(c.S1 + 84, (ushort)c.V0);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Sh(2, c.S1 + 84, c.V0)
            ;
            uint var_80103F3C = c.V0;
            c.V0 &= 0xFFFF;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Andi(2, 2, (ushort)0xFFFF, c.V0, var_80103F3C)
            ;

            // The call fires only on the increment that lands on exactly 256, and again only if
            // the 16-bit counter wraps back around to that value. Every other count returns
            // directly.
            if (c.V0 != c.V1)
                goto Lblock_14;
            // RA is loaded with the call's return address as a jal would; the saved RA is reloaded
            // from the frame at exit, so this overwrite does not reach the caller.
            c.RA = 0x80103E7C;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(31, 0x80103E7C)
            ;
            CastlevaniaChronicles_main.func_80029720(c, m);
            goto Lblock_14;
// Setup path, reached when byte 5 is not 1.
L_80103F54:
            c.V0 = ps.ReadU8(c.S1 + 2);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Invalidate(2)
            ;

            // A non-zero byte 2 skips all setup and returns without changing the object.
            if (c.V0 != 0)
                goto Lblock_14;
            // func_80016348 is called with A0 = 0x17; none of its result registers are read
            // afterwards, since V0, V1 and A0 are all reloaded below.
            c.A0 = 0x17;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(4, c.A0)
            ;
            c.RA = 0x80103E9C;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(31, 0x80103E9C)
            ;
            CastlevaniaChronicles_main.func_80016348(c, m);
            // The word at +88 is read after the call, so any change the call makes to it is seen
            // here.
            c.V1 = ps.ReadU32(c.S1 + 88);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lw(3, c.S1 + 88, c.V1)
            ;

            // Negative values add 2047 before the shift, so the arithmetic shift by 11 divides by
            // 2048 rounding toward zero. For example, -1 gives (-1+2047)>>11 = 0 and -4096 gives
            // -2049>>11 = -2; without the bias, -1>>11 would be -1.
            if ((int)c.V1 < 0)
                goto Lblock_21;
            // Byte 5 is set to S0's value (1, set above) on both branches, so the next call takes
            // the counter path instead of repeating this setup.
            ps.WriteU8(c.S1 + 5, (byte)c.S0);

            if (Pgxp.CpuTracking)
                 PgxpCpu.InvalidateMem(c.S1 + 5, (uint)c.S0)
            ;
            goto Lblock_24;
// Negative word at +88: the same byte-5 store, plus the 2047 bias on V1.
Lblock_21:
            ps.WriteU8(c.S1 + 5, (byte)c.S0);

            if (Pgxp.CpuTracking)
                 PgxpCpu.InvalidateMem(c.S1 + 5, (uint)c.S0)
            ;
            uint var_80103F98 = c.V1;
            c.V1 += 2047;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(3, 3, 2047, c.V1, var_80103F98)
            ;
// The word at +92 gets the same round-toward-zero treatment. Both branches compute S2 from V1
// unchanged and differ only in whether 2047 is added to V0.
Lblock_24:
            c.V0 = ps.ReadU32(c.S1 + 92);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lw(2, c.S1 + 92, c.V0)
            ;

            if ((int)c.V0 < 0)
                goto Lblock_25;
            uint var_80103FB0 = c.V1;
            // S2 = word88 / 2048 is the column index, because the grid loops add it directly to
            // the cell address (e.g. 10240 gives 5).
            c.S2 = (uint)((int)(c.V1) >> 11);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Sra(18, 3, 11, c.S2, var_80103FB0)
            ;
            goto Lblock_28;
Lblock_25:
            uint var_80103FBC = c.V1;
            c.S2 = (uint)((int)(c.V1) >> 11);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Sra(18, 3, 11, c.S2, var_80103FBC)
            ;
            uint var_80103FC4 = c.V0;
            c.V0 += 2047;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(2, 2, 2047, c.V0, var_80103FC4)
            ;
Lblock_28:
            uint var_80103FCC = c.V0;
            // S3 = word92 / 2048 is the row index, because the grid loops multiply it by the row
            // stride.
            c.S3 = (uint)((int)(c.V0) >> 11);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Sra(19, 2, 11, c.S3, var_80103FCC)
            ;
            // If byte 9 is 5, two func_80028910/func_80029658 pairs run. S0 is reloaded with
            // 0x80110000 before each such check because each branch body offsets it.
            c.V1 = ps.ReadU8(c.S1 + 9);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Invalidate(3)
            ;
            c.V0 = 5;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(2, c.V0)
            ;
            c.S0 = 0x80110000;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lui(16, 0x80110000)
            ;

            if (c.V1 != c.V0)
                goto Lblock_30;
            // S0 = 0x80110000 - 1092 = 0x8010FBBC is the first A0 for func_80028910. It is kept in
            // S0, a callee-saved register under the MIPS convention, so the second call can use S0
            // + 64 without recomputing.
            var var_80103FFC = c.S0;
            c.S0 -= 1092;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(16, 16, -1092, c.S0, var_80103FFC)
            ;
            c.A0 = c.S0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Move(4, 16, c.A0)
            ;
            // Arguments go in A0-A3: here (0x8010FBBC, 10, 0x3E0, 0xD6).
            c.A1 = 0xA;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(5, c.A1)
            ;
            c.A2 = 0x3E0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(6, c.A2)
            ;
            c.A3 = 0xD6;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(7, c.A3)
            ;
            c.RA = 0x80103EF0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(31, 0x80103EF0)
            ;
            CastlevaniaChronicles_main.func_80028910(c, m);
            // func_80029658 gets 0xE, the undivided words at +88 and +92 re-read from the object,
            // and 5, the same value byte 9 was matched against.
            c.A0 = 0xE;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(4, c.A0)
            ;
            c.A1 = ps.ReadU32(c.S1 + 88);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lw(5, c.S1 + 88, c.A1)
            ;
            c.A2 = ps.ReadU32(c.S1 + 92);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lw(6, c.S1 + 92, c.A2)
            ;
            c.A3 = 5;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(7, c.A3)
            ;
            c.RA = 0x80103F04;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(31, 0x80103F04)
            ;
            CastlevaniaChronicles_main.func_80029658(c, m);
            uint var_800040A4 = c.S0;
            // The second pair repeats the call shape 64 bytes further on, with 0xC2 in A3 instead
            // of 0xD6.
            c.A0 = c.S0 + 64;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(4, 16, 64, c.A0, var_800040A4)
            ;
            c.A1 = 0xA;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(5, c.A1)
            ;
            c.A2 = 0x3E0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(6, c.A2)
            ;
            c.A3 = 0xC2;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(7, c.A3)
            ;
            c.RA = 0x80103F18;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(31, 0x80103F18)
            ;
            CastlevaniaChronicles_main.func_80028910(c, m);
            c.A0 = 0xE;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(4, c.A0)
            ;
            c.A1 = ps.ReadU32(c.S1 + 88);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lw(5, c.S1 + 88, c.A1)
            ;
            c.A2 = ps.ReadU32(c.S1 + 92);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lw(6, c.S1 + 92, c.A2)
            ;
            c.A3 = 5;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(7, c.A3)
            ;
            c.RA = 0x80103F2C;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(31, 0x80103F2C)
            ;
            CastlevaniaChronicles_main.func_80029658(c, m);
// If byte 8 is 0x8A, two func_80028910 calls run. S4 is set to 0x8A here whether or not the branch
// is taken, and keeps it until the exit, so the grid-fill check below compares against S4 without
// reloading.
Lblock_30:
            c.V0 = ps.ReadU8(c.S1 + 8);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Invalidate(2)
            ;
            c.S4 = 0x8A;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(20, c.S4)
            ;
            c.S0 = 0x80110000;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lui(16, 0x80110000)
            ;

            if (c.V0 != c.S4)
                goto Lblock_31;
            // S0 = 0x80114388. The second call uses S0 + 0x280 = 0x80114608 and an A3 one higher
            // (0x1C9).
            var var_80104128 = c.S0;
            c.S0 += 0x4388;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(16, 16, 0x4388, c.S0, var_80104128)
            ;
            c.A0 = c.S0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Move(4, 16, c.A0)
            ;
            c.A1 = 6;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(5, c.A1)
            ;
            c.A2 = 0x3D0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(6, c.A2)
            ;
            c.A3 = 0x1C8;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(7, c.A3)
            ;
            c.RA = 0x80103F54;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(31, 0x80103F54)
            ;
            CastlevaniaChronicles_main.func_80028910(c, m);
            uint var_80104170 = c.S0;
            c.A0 = c.S0 + 0x280;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(4, 16, 0x280, c.A0, var_80104170)
            ;
            c.A1 = 6;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(5, c.A1)
            ;
            c.A2 = 0x3D0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(6, c.A2)
            ;
            c.A3 = 0x1C9;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(7, c.A3)
            ;
            c.RA = 0x80103F68;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(31, 0x80103F68)
            ;
            CastlevaniaChronicles_main.func_80028910(c, m);
// If byte 9 is 13, two func_80028910 calls and one func_80029658 call run. Byte 9 cannot equal
// both 5 and 13, so at most one of the two byte-9 groups runs.
Lblock_31:
            c.V1 = ps.ReadU8(c.S1 + 9);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Invalidate(3)
            ;
            c.V0 = 0xD;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(2, c.V0)
            ;
            c.S0 = 0x80110000;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lui(16, 0x80110000)
            ;

            if (c.V1 != c.V0)
                goto Lblock_33;
            // S0 = 0x80117B64; the second call uses S0 + 64 with 0xDD in A3.
            var var_80104264 = c.S0;
            c.S0 += 0x7B64;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(16, 16, 0x7B64, c.S0, var_80104264)
            ;
            c.A0 = c.S0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Move(4, 16, c.A0)
            ;
            c.A1 = 4;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(5, c.A1)
            ;
            c.A2 = 0x3C0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(6, c.A2)
            ;
            c.A3 = 0xDB;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(7, c.A3)
            ;
            c.RA = 0x80103F90;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(31, 0x80103F90)
            ;
            CastlevaniaChronicles_main.func_80028910(c, m);
            uint var_800042BC = c.S0;
            c.A0 = c.S0 + 64;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(4, 16, 64, c.A0, var_800042BC)
            ;
            c.A1 = 4;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(5, c.A1)
            ;
            c.A2 = 0x3C0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(6, c.A2)
            ;
            c.A3 = 0xDD;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(7, c.A3)
            ;
            c.RA = 0x80103FA4;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(31, 0x80103FA4)
            ;
            CastlevaniaChronicles_main.func_80028910(c, m);
            // This is the same func_80029658 call as in the byte-9 = 5 group, but with 0xD in A3.
            c.A0 = 0xE;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(4, c.A0)
            ;
            c.A1 = ps.ReadU32(c.S1 + 88);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lw(5, c.S1 + 88, c.A1)
            ;
            c.A2 = ps.ReadU32(c.S1 + 92);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lw(6, c.S1 + 92, c.A2)
            ;
            c.A3 = 0xD;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(7, c.A3)
            ;
            c.RA = 0x80103FB8;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(31, 0x80103FB8)
            ;
            CastlevaniaChronicles_main.func_80029658(c, m);
// Byte 8 is re-read after the calls above. If it equals S4 (0x8A), a block of 6 rows by 2 columns
// in the byte grid is set to 1.
Lblock_33:
            c.V0 = ps.ReadU8(c.S1 + 8);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Invalidate(2)
            ;
            c.A0 = 0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Move(4, 0, c.A0)
            ;

            if (c.V0 != c.S4)
                goto Lblock_38;
            // T0 = 0x80060000 - 0x1BB0 = 0x8005E450 is the grid base. A3 = 0x80060000, so A3 -
            // 0x6CEC = 0x80059314 addresses the halfword used as the row stride. A2 holds the
            // value 1 written to each cell.
            c.V0 = 0x80060000;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lui(2, 0x80060000)
            ;
            var var_80103CE0 = c.V0;
            c.T0 = c.V0 - 0x1BB0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(8, 2, -7088, c.T0, var_80103CE0)
            ;
            c.A3 = 0x80060000;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lui(7, 0x80060000)
            ;
            c.A2 = 1;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Const(6, c.A2)
            ;
            c.V1 = 0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Move(3, 0, c.V1)
            ;
// Poll is called at the top of every loop iteration, at each loop label in this method.
Lblock_35:
            Poll(c, m);
            // Outer loop: A0 runs 0..5, so A1 = S3 + A0 - 3 covers rows S3-3 through S3+2.
            uint var_80103D08 = c.S3;
            uint var_80103D08_1 = c.A0;
            c.V0 = var_80103D08 + var_80103D08_1;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Add(2, 19, 4, c.V0, var_80103D08, var_80103D08_1)
            ;
            uint var_80103D0C = c.V0;
            c.A1 = c.V0 - 3;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(5, 2, -3, c.A1, var_80103D0C)
            ;
Lblock_36:
            Poll(c, m);
            // The stride is re-read from memory on each inner iteration. The multiply is signed
            // and only LO is kept, so a negative row index (S3 < 3) gives an offset below the
            // base.
            c.V0 = ps.ReadU16(c.A3 - 0x6CEC);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lh(2, c.A3 - 0x6CEC, c.V0)
            ;
            var var_80103D28 = c.A1;
            var var_80103D28_1 = c.V0;
            long var_80103D28_2 = (long)(int)var_80103D28 * (long)(int)var_80103D28_1;
            c.LO = (uint)var_80103D28_2;
            c.HI = (uint)(var_80103D28_2 >> 32);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Mult(5, 2, c.HI, c.LO, var_80103D28, var_80103D28_1, true)
            ;
            c.T1 = c.LO;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Mflo(9, c.T1, c.LO)
            ;
            uint var_80103D38 = c.T1;
            uint var_80103D38_1 = c.S2;
            // Cell address = base + row*stride + S2 + V1 - 3, with V1 taken before its increment,
            // so the two columns written are S2-3 and S2-2. Example: with S2 = 5, S3 = 4 and
            // stride 32, the first write goes to 0x8005E450 + 1*32 + 2.
            c.V0 = var_80103D38 + var_80103D38_1;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Add(2, 9, 18, c.V0, var_80103D38, var_80103D38_1)
            ;
            uint var_80103D3C = c.V0;
            uint var_80103D3C_1 = c.V1;
            c.V0 = var_80103D3C + var_80103D3C_1;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Add(2, 2, 3, c.V0, var_80103D3C, var_80103D3C_1)
            ;
            uint var_80103D44 = c.V1;
            c.V1 += 1;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(3, 3, 1, c.V1, var_80103D44)
            ;
            uint var_80103D4C = c.V0;
            uint var_80103D4C_1 = c.T0;
            c.V0 = var_80103D4C + var_80103D4C_1;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Add(2, 2, 8, c.V0, var_80103D4C, var_80103D4C_1)
            ;
            // Writes the byte in A2 (1) into the cell; PGXP is told that this memory is no longer
            // tracked.
            ps.WriteU8(c.V0 - 3, (byte)c.A2);

            if (Pgxp.CpuTracking)
                 PgxpCpu.InvalidateMem(c.V0 - 3, c.A2)
            ;
            uint var_80103D98 = c.V1;
            // The inner loop ends once V1 reaches 2; the outer loop resets V1 to 0 before
            // restarting it.
            c.V0 = (uint)((int)(c.V1) < 2 ? 1 : 0);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Slti(2, 3, 2, c.V0, var_80103D98)
            ;

            if (c.V0 != 0)
                goto Lblock_36;
            uint var_80103D9C = c.A0;
            c.A0 += 1;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(4, 4, 1, c.A0, var_80103D9C)
            ;
            uint var_80103DA0 = c.A0;
            c.V0 = (uint)((int)(c.A0) < 6 ? 1 : 0);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Slti(2, 4, 6, c.V0, var_80103DA0)
            ;

            // After six rows A0 is 6, so the loop exits with V1 reset to 0 and falls into the
            // bit-0x80 check.
            if (c.V0 == 0)
                goto Lblock_37;
            c.V1 = 0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Move(3, 0, c.V1)
            ;
            goto Lblock_35;
Lblock_37:
            c.V1 = 0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Move(3, 0, c.V1)
            ;
// Bit 0x80 of byte 8 chooses between clearing a 6x2 block and clearing a 2x2 block. 0x8A has this
// bit set, so a byte 8 of 0x8A runs the fill above and then this clear on the adjacent columns.
Lblock_38:
            c.V0 = ps.ReadU8(c.S1 + 8);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Invalidate(2)
            ;
            uint var_80103DC4 = c.V0;
            c.V0 &= 0x80;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Andi(2, 2, (ushort)0x80, c.V0, var_80103DC4)
            ;
            c.A0 = 0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Move(4, 0, c.A0)
            ;

            if (c.V0 == 0)
                goto Lblock_47;
            // The setup matches the fill's, except that the base is in A3, the stride's address
            // base is in A2, and the value written is the constant 0.
            c.V0 = 0x80060000;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lui(2, 0x80060000)
            ;
            var var_80103DF4 = c.V0;
            c.A3 = c.V0 - 0x1BB0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(7, 2, -7088, c.A3, var_80103DF4)
            ;
            c.A2 = 0x80060000;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lui(6, 0x80060000)
            ;
            c.V1 = 0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Move(3, 0, c.V1)
            ;
Lblock_42:
            Poll(c, m);
            // Rows S3-3 through S3+2 again, as A0 runs 0..5.
            uint var_80103E24 = c.S3;
            uint var_80103E24_1 = c.A0;
            c.V0 = var_80103E24 + var_80103E24_1;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Add(2, 19, 4, c.V0, var_80103E24, var_80103E24_1)
            ;
            uint var_80103E28_1 = c.V0;
            c.A1 = c.V0 - 3;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(5, 2, -3, c.A1, var_80103E28_1)
            ;
Lblock_43:
            Poll(c, m);
            c.V0 = ps.ReadU16(c.A2 - 0x6CEC);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lh(2, c.A2 - 0x6CEC, c.V0)
            ;
            var var_80103E44 = c.A1;
            var var_80103E44_1 = c.V0;
            long var_80103E44_2 = (long)(int)var_80103E44 * (long)(int)var_80103E44_1;
            c.LO = (uint)var_80103E44_2;
            c.HI = (uint)(var_80103E44_2 >> 32);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Mult(5, 2, c.HI, c.LO, var_80103E44, var_80103E44_1, true)
            ;
            c.T1 = c.LO;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Mflo(9, c.T1, c.LO)
            ;
            uint var_80103E54 = c.T1;
            uint var_80103E54_1 = c.S2;
            c.V0 = var_80103E54 + var_80103E54_1;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Add(2, 9, 18, c.V0, var_80103E54, var_80103E54_1)
            ;
            uint var_80103E58 = c.V0;
            uint var_80103E58_1 = c.V1;
            c.V0 = var_80103E58 + var_80103E58_1;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Add(2, 2, 3, c.V0, var_80103E58, var_80103E58_1)
            ;
            uint var_80103E60 = c.V1;
            c.V1 += 1;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(3, 3, 1, c.V1, var_80103E60)
            ;
            uint var_80103E68 = c.V0;
            uint var_80103E68_1 = c.A3;
            // Writing at V0 - 1 instead of V0 - 3 shifts the columns to S2-1 and S2, next to the
            // two columns the fill loop set.
            c.V0 = var_80103E68 + var_80103E68_1;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Add(2, 2, 7, c.V0, var_80103E68, var_80103E68_1)
            ;
            ps.WriteU8(c.V0 - 1, 0);

            if (Pgxp.CpuTracking)
                 PgxpCpu.InvalidateMem(c.V0 - 1, 0)
            ;
            uint var_80103EB4 = c.V1;
            c.V0 = (uint)((int)(c.V1) < 2 ? 1 : 0);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Slti(2, 3, 2, c.V0, var_80103EB4)
            ;

            if (c.V0 != 0)
                goto Lblock_43;
            uint var_80103EB8 = c.A0;
            c.A0 += 1;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(4, 4, 1, c.A0, var_80103EB8)
            ;
            uint var_80103EBC = c.A0;
            c.V0 = (uint)((int)(c.A0) < 6 ? 1 : 0);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Slti(2, 4, 6, c.V0, var_80103EBC)
            ;

            // After the sixth row, this path returns directly and skips the 2x2 clear.
            if (c.V0 == 0)
                goto Lblock_14;
            c.V1 = 0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Move(3, 0, c.V1)
            ;
            goto Lblock_42;
// Taken when bit 0x80 of byte 8 is clear: it clears the 2x2 block at rows S3-1..S3 and columns
// S2-1..S2. For example, S2 = 5 and S3 = 4 clear the cells at (row, column) (3,4), (3,5), (4,4)
// and (4,5).
Lblock_47:
            c.V0 = 0x80060000;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lui(2, 0x80060000)
            ;
            var var_80103F24_1 = c.V0;
            c.A3 = c.V0 - 0x1BB0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(7, 2, -7088, c.A3, var_80103F24_1)
            ;
            c.A2 = 0x80060000;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lui(6, 0x80060000)
            ;
Lblock_49:
            Poll(c, m);
            // Here V1 is reset at the top of each outer iteration, rather than after the inner
            // loop as in the other two loops.
            c.V1 = 0;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Move(3, 0, c.V1)
            ;
            uint var_80103F5C = c.S3;
            uint var_80103F5C_1 = c.A0;
            c.V0 = var_80103F5C + var_80103F5C_1;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Add(2, 19, 4, c.V0, var_80103F5C, var_80103F5C_1)
            ;
            uint var_80103F60 = c.V0;
            c.A1 = c.V0 - 1;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(5, 2, -1, c.A1, var_80103F60)
            ;
Lblock_50:
            Poll(c, m);
            c.V0 = ps.ReadU16(c.A2 - 0x6CEC);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lh(2, c.A2 - 0x6CEC, c.V0)
            ;
            var var_80103F7C = c.A1;
            var var_80103F7C_1 = c.V0;
            long var_80103F7C_2 = (long)(int)var_80103F7C * (long)(int)var_80103F7C_1;
            c.LO = (uint)var_80103F7C_2;
            c.HI = (uint)(var_80103F7C_2 >> 32);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Mult(5, 2, c.HI, c.LO, var_80103F7C, var_80103F7C_1, true)
            ;
            c.T1 = c.LO;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Mflo(9, c.T1, c.LO)
            ;
            uint var_80103F8C = c.T1;
            uint var_80103F8C_1 = c.S2;
            c.V0 = var_80103F8C + var_80103F8C_1;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Add(2, 9, 18, c.V0, var_80103F8C, var_80103F8C_1)
            ;
            uint var_80103F90 = c.V0;
            uint var_80103F90_1 = c.V1;
            c.V0 = var_80103F90 + var_80103F90_1;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Add(2, 2, 3, c.V0, var_80103F90, var_80103F90_1)
            ;
            uint var_80103F98_1 = c.V1;
            c.V1 += 1;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(3, 3, 1, c.V1, var_80103F98_1)
            ;
            uint var_80103FA0 = c.V0;
            uint var_80103FA0_1 = c.A3;
            c.V0 = var_80103FA0 + var_80103FA0_1;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Add(2, 2, 7, c.V0, var_80103FA0, var_80103FA0_1)
            ;
            ps.WriteU8(c.V0 - 1, 0);

            if (Pgxp.CpuTracking)
                 PgxpCpu.InvalidateMem(c.V0 - 1, 0)
            ;
            uint var_80103FEC = c.V1;
            c.V0 = (uint)((int)(c.V1) < 2 ? 1 : 0);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Slti(2, 3, 2, c.V0, var_80103FEC)
            ;

            if (c.V0 != 0)
                goto Lblock_50;
            uint var_80103FF0 = c.A0;
            c.A0 += 1;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(4, 4, 1, c.A0, var_80103FF0)
            ;
            uint var_80103FF4 = c.A0;
            // Only two rows here: the loop ends when A0 reaches 2 and falls through to the exit.
            c.V0 = (uint)((int)(c.A0) < 2 ? 1 : 0);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Slti(2, 4, 2, c.V0, var_80103FF4)
            ;

            if (c.V0 != 0)
                goto Lblock_49;
// This is the single exit for every path. It restores RA and S0-S4 from the frame, so the caller
// sees its saved registers unchanged.
Lblock_14:
            c.RA = ps.ReadU32(c.SP + 52);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lw(31, c.SP + 52, c.RA)
            ;
            c.S4 = ps.ReadU32(c.SP + 48);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lw(20, c.SP + 48, c.S4)
            ;
            c.S3 = ps.ReadU32(c.SP + 44);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lw(19, c.SP + 44, c.S3)
            ;
            c.S2 = ps.ReadU32(c.SP + 40);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lw(18, c.SP + 40, c.S2)
            ;
            c.S1 = ps.ReadU32(c.SP + 36);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lw(17, c.SP + 36, c.S1)
            ;
            c.S0 = ps.ReadU32(c.SP + 32);

            if (Pgxp.CpuTracking)
                 PgxpCpu.Lw(16, c.SP + 32, c.S0)
            ;
            uint var_8010427C = c.SP;
            // Popping the 56 bytes returns SP to its value at entry.
            c.SP += 56;

            if (Pgxp.CpuTracking)
                 PgxpCpu.Addi(29, 29, 56, c.SP, var_8010427C)
            ;
        }
    }
}
