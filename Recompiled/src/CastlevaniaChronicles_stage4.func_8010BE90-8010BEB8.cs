/*
 * Copies a 36-byte constant block into the stack frame, then fills six records in a second fixed
 * region from the first six words of that copy. func_8010BE90 carries out each emulated MIPS step
 * on the CpuContext registers and PSMemory. When CpuTracking is on, it repeats the same step to
 * PgxpCpu so the tracker sees matching register and memory values. The caller's RA and S0–S3 are
 * spilled at entry and reloaded at exit, which frees those registers to hold the loop index, word
 * pointer and record base across the GetClut call. func_8010BEB8 performs only the two loads that
 * open the copy loop, then continues through Dispatcher.Call.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        // Function: func_8010BE90
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010BE90(CpuContext c, IMemory m) {
            // Every access goes through the concrete PSMemory; the cast throws
            // InvalidCastException if m is any other IMemory.
            PSMemory _ = (PSMemory)m;
            uint prev;
            uint lhs;
            uint rhs;
            uint sp;
            prev = c.SP;
            // Opens an 80-byte frame: SP+16..SP+51 receives the 36-byte copy, and SP+56..SP+75
            // holds S0, S1, S2, S3 and RA.
            c.SP = c.SP - (uint)80;
            // Each CpuTracking line repeats the step just done for PgxpCpu, using MIPS register
            // numbers (29 is SP, 3 is V1, 2 is V0) plus the before and after values, so keep it
            // beside the step it mirrors.
            if (CpuTracking) PgxpCpu.Addi(29, 29, (short)-80, c.SP, prev);
            sp = c.SP;
            c.V1 = c.SP + 16;
            if (CpuTracking) PgxpCpu.Addi(3, 29, (short)16, c.V1, sp);
            // V0 = 2148532224 + 2996 is the source of the copy, and A0 = V0 + 32 is the loop's end
            // marker, so the loop moves exactly two 16-byte blocks.
            c.V0 = 2148532224;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 = c.V0 + (uint)2996;
            if (CpuTracking) PgxpCpu.Addi(2, 2, (short)2996, c.V0, prev);
            prev = c.V0;
            c.A0 = c.V0 + (uint)32;
            if (CpuTracking) PgxpCpu.Addi(4, 2, (short)32, c.A0, prev);
            // The reloads at the end must read these same five offsets for the caller to get its
            // registers back.
            _.WriteU32(c.SP + (uint)72, c.RA);
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)72, c.RA);
            _.WriteU32(c.SP + (uint)68, c.S3);
            if (CpuTracking) PgxpCpu.Sw(19, c.SP + (uint)68, c.S3);
            _.WriteU32(c.SP + (uint)64, c.S2);
            if (CpuTracking) PgxpCpu.Sw(18, c.SP + (uint)64, c.S2);
            _.WriteU32(c.SP + (uint)60, c.S1);
            if (CpuTracking) PgxpCpu.Sw(17, c.SP + (uint)60, c.S1);
            _.WriteU32(c.SP + (uint)56, c.S0);
            if (CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)56, c.S0);
            // Copies four words per pass. V0 is tested against A0 right after its increment and
            // before V1 advances, so on exit V1 still points at the last block written.
            while (true) {
                Interrupts.Poll(c, m);
                c.A2 = _.ReadU32(c.V0);
                if (CpuTracking) PgxpCpu.Lw(6, c.V0, c.A2);
                c.A3 = _.ReadU32(c.V0 + (uint)4);
                if (CpuTracking) PgxpCpu.Lw(7, c.V0 + (uint)4, c.A3);
                c.T0 = _.ReadU32(c.V0 + (uint)8);
                if (CpuTracking) PgxpCpu.Lw(8, c.V0 + (uint)8, c.T0);
                c.T1 = _.ReadU32(c.V0 + (uint)12);
                if (CpuTracking) PgxpCpu.Lw(9, c.V0 + (uint)12, c.T1);
                _.WriteU32(c.V1, c.A2);
                if (CpuTracking) PgxpCpu.Sw(6, c.V1, c.A2);
                _.WriteU32(c.V1 + (uint)4, c.A3);
                if (CpuTracking) PgxpCpu.Sw(7, c.V1 + (uint)4, c.A3);
                _.WriteU32(c.V1 + (uint)8, c.T0);
                if (CpuTracking) PgxpCpu.Sw(8, c.V1 + (uint)8, c.T0);
                _.WriteU32(c.V1 + (uint)12, c.T1);
                if (CpuTracking) PgxpCpu.Sw(9, c.V1 + (uint)12, c.T1);
                prev = c.V0;
                c.V0 = c.V0 + (uint)16;
                if (CpuTracking) PgxpCpu.Addi(2, 2, (short)16, c.V0, prev);
                if (c.V0 == c.A0) break;
                prev = c.V1;
                c.V1 = c.V1 + (uint)16;
                if (CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, prev);
            }
            // Moves V1 on to SP+48 and copies the ninth word (source + 32), completing 36 bytes at
            // SP+16.
            prev = c.V1;
            c.V1 = c.V1 + (uint)16;
            if (CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, prev);
            c.A2 = _.ReadU32(c.V0);
            if (CpuTracking) PgxpCpu.Lw(6, c.V0, c.A2);
            _.WriteU32(c.V1, c.A2);
            if (CpuTracking) PgxpCpu.Sw(6, c.V1, c.A2);
            // S1 is the entry index 0..5, and S3 = 2148597760 - 3936 is the base of the
            // destination records. Both sit in registers this function saves and restores because
            // they are needed after GetClut returns.
            c.S1 = 0;
            if (CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.V0 = 2148597760;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.S3 = c.V0 - (uint)3936;
            if (CpuTracking) PgxpCpu.Addi(19, 2, (short)-3936, c.S3, prev);
            prev = c.S1;
            c.V1 = c.S1 << 2;
            if (CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, prev);
            while (true) {
                Interrupts.Poll(c, m);
                sp = c.SP;
                // S2 = SP+16 + S1*4 points at word S1 of the local copy; the word is reread from
                // S2 after each use because A1 and V1 are scratch.
                c.V0 = c.SP + 16;
                if (CpuTracking) PgxpCpu.Addi(2, 29, (short)16, c.V0, sp);
                lhs = c.V0;
                rhs = c.V1;
                c.S2 = lhs + rhs;
                if (CpuTracking) PgxpCpu.Add(18, 2, 3, c.S2, lhs, rhs);
                c.A1 = _.ReadU32(c.S2);
                if (CpuTracking) PgxpCpu.Lw(5, c.S2, c.A1);
                // Record index = S1%2 + (S1/2 + 3)*96 + 27. S1 + (S1>>31) shifted right by 1 is a
                // signed divide by 2 truncated toward zero, and S1 - 2*(S1/2) is the remainder.
                // E.g. S1=0 gives 315, S1=1 gives 316, S1=2 gives 411, S1=5 gives 508.
                prev = c.S1;
                c.V1 = c.S1 >> 31;
                if (CpuTracking) PgxpCpu.Srl(3, 17, 31, c.V1, prev);
                lhs = c.S1;
                rhs = c.V1;
                c.V1 = lhs + rhs;
                if (CpuTracking) PgxpCpu.Add(3, 17, 3, c.V1, lhs, rhs);
                prev = c.V1;
                c.V1 = (uint)((int)c.V1 >> 1);
                if (CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, prev);
                prev = c.V1;
                c.A0 = c.V1 << 1;
                if (CpuTracking) PgxpCpu.Sll(4, 3, 1, c.A0, prev);
                lhs = c.S1;
                rhs = c.A0;
                c.A0 = lhs - rhs;
                if (CpuTracking) PgxpCpu.Sub(4, 17, 4, c.A0, lhs, rhs);
                prev = c.V1;
                c.V1 = c.V1 + (uint)3;
                if (CpuTracking) PgxpCpu.Addi(3, 3, (short)3, c.V1, prev);
                prev = c.V1;
                c.V0 = c.V1 << 1;
                if (CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 << 5;
                if (CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 + (uint)27;
                if (CpuTracking) PgxpCpu.Addi(2, 2, (short)27, c.V0, prev);
                lhs = c.A0;
                rhs = c.V0;
                c.A0 = lhs + rhs;
                if (CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
                // Scaled by 8 and added to S3 to give the record address, e.g. 315*8 = 2520 bytes
                // past S3 for S1=0; the fields written below lie at S0+16488..S0+16495.
                prev = c.A0;
                c.A0 = c.A0 << 3;
                if (CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, prev);
                // For a negative word, adding 63 before the arithmetic shift by 6 turns the shift
                // into a signed divide by 64 truncated toward zero; both branches compute the same
                // S0.
                if ((int)c.A1 >= 0) {
                    lhs = c.A0;
                    rhs = c.S3;
                    c.S0 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(16, 4, 19, c.S0, lhs, rhs);
                } else {
                    lhs = c.A0;
                    rhs = c.S3;
                    c.S0 = lhs + rhs;
                    if (CpuTracking) PgxpCpu.Add(16, 4, 19, c.S0, lhs, rhs);
                    prev = c.A1;
                    c.A1 = c.A1 + (uint)63;
                    if (CpuTracking) PgxpCpu.Addi(5, 5, (short)63, c.A1, prev);
                }
                prev = c.A1;
                // Halfword at S0+16494 = word/64 + 23, e.g. word 77 gives 1 + 23 = 24; only the
                // low 16 bits are stored.
                c.V0 = (uint)((int)c.A1 >> 6);
                if (CpuTracking) PgxpCpu.Sra(2, 5, 6, c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 + (uint)23;
                if (CpuTracking) PgxpCpu.Addi(2, 2, (short)23, c.V0, prev);
                _.WriteU16(c.S0 + (uint)16494, (ushort)c.V0);
                if (CpuTracking) PgxpCpu.Sh(2, c.S0 + (uint)16494, c.V0);
                // A1 holds the word and A0 holds 992 as arguments. RA is loaded with a fixed
                // return address as a jal would, then GetClut is called directly and the V0 it
                // leaves is stored as the halfword at S0+16490.
                c.A1 = _.ReadU32(c.S2);
                if (CpuTracking) PgxpCpu.Lw(5, c.S2, c.A1);
                c.A0 = 992;
                if (CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2148581216;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GetClut(c, m);
                _.WriteU16(c.S0 + (uint)16490, (ushort)c.V0);
                if (CpuTracking) PgxpCpu.Sh(2, c.S0 + (uint)16490, c.V0);
                // Byte at S0+16488 = ((word % 64) % 8) * 32. Each remainder comes from truncated
                // division, so it keeps the word's sign. E.g. word 77: 77 % 64 = 13, 13 % 8 = 5,
                // 5*32 = 160. The cast keeps only the low 8 bits, so negative results wrap.
                c.V1 = _.ReadU32(c.S2);
                if (CpuTracking) PgxpCpu.Lw(3, c.S2, c.V1);
                if ((int)c.V1 >= 0) {
                    c.V0 = c.V1;
                    if (CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                } else {
                    c.V0 = c.V1;
                    if (CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                    prev = c.V1;
                    c.V0 = c.V1 + (uint)63;
                    if (CpuTracking) PgxpCpu.Addi(2, 3, (short)63, c.V0, prev);
                }
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 6);
                if (CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 << 6;
                if (CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs - rhs;
                if (CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                if ((int)c.V1 >= 0) {
                    c.V0 = c.V1;
                    if (CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                } else {
                    c.V0 = c.V1;
                    if (CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                    prev = c.V1;
                    c.V0 = c.V1 + (uint)7;
                    if (CpuTracking) PgxpCpu.Addi(2, 3, (short)7, c.V0, prev);
                }
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 3);
                if (CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 << 3;
                if (CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V0 = lhs - rhs;
                if (CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 << 5;
                if (CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
                // Byte stores are reported to PGXP through InvalidateMem rather than a tracked
                // store.
                _.WriteU8(c.S0 + (uint)16488, (byte)c.V0);
                if (CpuTracking) PgxpCpu.InvalidateMem(c.S0 + (uint)16488, c.V0);
                // Byte at S0+16489 = ((word % 64) / 8) * 32, using the same round-toward-zero
                // steps; word 77 gives 13/8 = 1, stored as 32.
                c.A1 = _.ReadU32(c.S2);
                if (CpuTracking) PgxpCpu.Lw(5, c.S2, c.A1);
                if ((int)c.A1 >= 0) {
                    c.V0 = c.A1;
                    if (CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                } else {
                    c.V0 = c.A1;
                    if (CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                    prev = c.A1;
                    c.V0 = c.A1 + (uint)63;
                    if (CpuTracking) PgxpCpu.Addi(2, 5, (short)63, c.V0, prev);
                }
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 6);
                if (CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 << 6;
                if (CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, prev);
                lhs = c.A1;
                rhs = c.V0;
                c.V0 = lhs - rhs;
                if (CpuTracking) PgxpCpu.Sub(2, 5, 2, c.V0, lhs, rhs);
                if ((int)c.V0 < 0) {
                    prev = c.V0;
                    c.V0 = c.V0 + (uint)7;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, (short)7, c.V0, prev);
                }
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 3);
                if (CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 << 5;
                if (CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
                _.WriteU8(c.S0 + (uint)16489, (byte)c.V0);
                if (CpuTracking) PgxpCpu.InvalidateMem(c.S0 + (uint)16489, c.V0);
                // The loop ends once S1 reaches 6, so it processes words 0..5 of the copy, one
                // record each.
                prev = c.S1;
                c.S1 = c.S1 + (uint)1;
                if (CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, prev);
                prev = c.S1;
                c.V0 = (uint)((int)c.S1 < 6 ? 1 : 0);
                if (CpuTracking) PgxpCpu.Slti(2, 17, (short)6, c.V0, prev);
                if (c.V0 == 0) break;
                prev = c.S1;
                c.V1 = c.S1 << 2;
                if (CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, prev);
            }
            prev = c.S1;
            c.V1 = c.S1 << 2;
            if (CpuTracking) PgxpCpu.Sll(3, 17, 2, c.V1, prev);
            // Restores RA and S0–S3 from the slots written at entry and releases the 80-byte
            // frame, leaving SP as the caller had it.
            c.RA = _.ReadU32(c.SP + (uint)72);
            if (CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)72, c.RA);
            c.S3 = _.ReadU32(c.SP + (uint)68);
            if (CpuTracking) PgxpCpu.Lw(19, c.SP + (uint)68, c.S3);
            c.S2 = _.ReadU32(c.SP + (uint)64);
            if (CpuTracking) PgxpCpu.Lw(18, c.SP + (uint)64, c.S2);
            c.S1 = _.ReadU32(c.SP + (uint)60);
            if (CpuTracking) PgxpCpu.Lw(17, c.SP + (uint)60, c.S1);
            c.S0 = _.ReadU32(c.SP + (uint)56);
            if (CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)56, c.S0);
            sp = c.SP;
            c.SP = c.SP + (uint)80;
            if (CpuTracking) PgxpCpu.Addi(29, 29, (short)80, c.SP, sp);
        }
        
        // Function: func_8010BEB8
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010BEB8(CpuContext c, IMemory m) {
            // Loads the first two words of a 16-byte block at V0 into A2 and A3, the same two
            // loads that open the copy loop in func_8010BE90. It then continues through
            // Dispatcher.Call at a fixed code address, with those registers and the rest of the
            // context passed on unchanged.
            PSMemory _ = (PSMemory)m;
            c.A2 = _.ReadU32(c.V0);
            if (CpuTracking) PgxpCpu.Lw(6, c.V0, c.A2);
            c.A3 = _.ReadU32(c.V0 + (uint)4);
            if (CpuTracking) PgxpCpu.Lw(7, c.V0 + (uint)4, c.A3);
            Dispatcher.Call(c, m, 2148581056);
        }
    }
}
