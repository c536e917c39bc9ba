/*
 * Three routines walk the same four-entry list of 32-bit indices stored at offsets 116 to 128 of
 * the structure in A0. Each index selects a 180-byte record in one fixed table, whose base is
 * 0x80060000 minus 22456. func_8010E014 adds one record's +160 word to the +152 word of every
 * listed record. func_8010E0A0 turns each +152 value into a signed 16-bit result through
 * func_8001468C and stores it at +148, with its sign forced by flag bit 16 of the +144 word.
 * func_8010E188 rescales each +148 value into +96, so a change at +152 reaches +96 only after the
 * second and third routines have both run; records with flag bit 32 set are skipped by the first
 * two. When Pgxp.CpuTracking is on, every register operation is mirrored to PgxpCpu using MIPS
 * register numbers.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static Recompiled.CastlevaniaChronicles_main;
using static Recompiled.CastlevaniaChronicles_stage3;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage3 {
        /// <summary>
        /// Adds one amount to the +152 word of each listed record. The amount is the +160 word of
        /// the record chosen by the list entry at A0+124, which is the third of the four entries
        /// the loop reads. On return A0 has moved 16 bytes, A2 is 4 and V0 is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010E014(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            //a2 = 0
            c.A2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            //v0 = 0x80060000
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            //v0 = v0 - 22456
            uint value_379 = c.V0;
            // T0 keeps this table base for the whole routine, because V0 is reused as scratch
            // right afterwards.
            c.V0 = c.V0 - 22456;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22456, c.V0, value_379);
            //a1 = mem[a0 + 124]
            c.A1 = mem.ReadU32(c.A0 + 124);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 124, c.A1);
            //t0 = v0
            c.T0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
            //v1 = a1 << 1
            uint value_380 = c.A1;
            // These shifts, adds and subtractions multiply the index by 180 without a multiply:
            // idx*3, then *16 minus itself gives idx*45, then <<2 gives idx*180. For example,
            // index 2 gives 6, then 90, then 360.
            c.V1 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, value_380);
            //v1 = v1 + a1
            uint value_381 = c.V1;
            uint value_382 = c.A1;
            c.V1 = value_381 + value_382;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, value_381, value_382);
            //v0 = v1 << 4
            uint value_383 = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, value_383);
            //v0 = v0 - v1
            uint value_384 = c.V0;
            uint value_385 = c.V1;
            c.V0 = value_384 - value_385;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, value_384, value_385);
            //v0 = v0 << 2
            uint value_386 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, value_386);
            //v1 = v0 + t0
            uint value_387 = c.V0;
            uint value_388 = c.T0;
            c.V1 = value_387 + value_388;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 8, c.V1, value_387, value_388);
            //a3 = mem[v1 + 160]
            c.A3 = mem.ReadU32(c.V1 + 160);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 160, c.A3);
            // Runs exactly four passes. A2 counts passes and A0 steps by 4, so the read at A0+116
            // takes the next list entry on each pass.
            while (true) {
                Interrupts.Poll(c, m);
                //a1 = mem[a0 + 116]
                c.A1 = mem.ReadU32(c.A0 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 116, c.A1);
                //v0 = a1 << 1
                uint value_396 = c.A1;
                c.V0 = c.A1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, value_396);
                //v0 = v0 + a1
                uint value_397 = c.V0;
                uint value_398 = c.A1;
                c.V0 = value_397 + value_398;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, value_397, value_398);
                //v1 = v0 << 4
                uint value_399 = c.V0;
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, value_399);
                //v1 = v1 - v0
                uint value_400 = c.V1;
                uint value_401 = c.V0;
                c.V1 = value_400 - value_401;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, value_400, value_401);
                //v1 = v1 << 2
                uint value_402 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, value_402);
                //v1 = v1 + t0
                uint value_403 = c.V1;
                uint value_404 = c.T0;
                c.V1 = value_403 + value_404;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, value_403, value_404);
                //v0 = mem[v1 + 144]
                c.V0 = mem.ReadU32(c.V1 + 144);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 144, c.V0);
                //v0 = v0 & 32
                uint value_405 = c.V0;
                c.V0 = c.V0 & 32;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32, c.V0, value_405);
                // Only records whose +144 flag word has bit 32 clear are changed. An index that
                // appears twice in the list gets the amount added twice.
                if ((int)c.V0 == 0) {
                    //v0 = mem[v1 + 152]
                    c.V0 = mem.ReadU32(c.V1 + 152);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 152, c.V0);
                    //v0 = v0 + a3
                    uint value_406 = c.V0;
                    uint value_407 = c.A3;
                    // Plain unsigned 32-bit addition, so a sum past 0xFFFFFFFF wraps silently.
                    c.V0 = value_406 + value_407;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, value_406, value_407);
                    //mem[v1 + 152] = v0
                    mem.WriteU32(c.V1 + 152, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 152, c.V0);
                }
                //a2 = a2 + 1
                uint value_408 = c.A2;
                c.A2 = c.A2 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1, c.A2, value_408);
                //v0 = (i32)a2 < 4
                uint value_409 = c.A2;
                c.V0 = (int)c.A2 < 4 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, 4, c.V0, value_409);
                // The break comes before the A0 step, so the trailing step below is what brings
                // the total advance of A0 to 16 bytes.
                if (c.V0 == 0) {
                    break;
                }
                //a0 = a0 + 4
                uint value_410 = c.A0;
                c.A0 = c.A0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, value_410);
            }
            //a0 = a0 + 4
            uint value_412 = c.A0;
            c.A0 = c.A0 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, value_412);
        }

        /// <summary>
        /// For each listed record whose flag bit 32 is clear, derives a signed 16-bit value from
        /// its +152 word through func_8001468C. Flag bit 16 forces that value non-negative or
        /// non-positive, and the result is stored as a 32-bit word at +148.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010E0A0(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            //sp = sp - 48
            uint value_413 = c.SP;
            // 48-byte frame. S0 to S3 and RA are saved at +24 to +40, and the halfwords at +16 and
            // +18 are scratch slots whose addresses are handed to func_8001468C.
            c.SP = c.SP - 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x30, c.SP, value_413);
            //mem[sp + 32] = s2
            mem.WriteU32(c.SP + 32, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
            //s2 = 0
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            //v0 = 0x80060000
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            //mem[sp + 36] = s3
            mem.WriteU32(c.SP + 36, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
            //s3 = v0 - 22456
            uint value_414 = c.V0;
            // The table base lives in S3, and the list pointer in S1, because these callee-saved
            // registers survive the call. A0 is overwritten with the call argument.
            c.S3 = c.V0 - 22456;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, -22456, c.S3, value_414);
            //mem[sp + 28] = s1
            mem.WriteU32(c.SP + 28, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
            //s1 = a0
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            //mem[sp + 40] = ra
            mem.WriteU32(c.SP + 40, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
            //mem[sp + 24] = s0
            mem.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
            while (true) {
                Interrupts.Poll(c, m);
                //v0 = mem[s1 + 116]
                c.V0 = mem.ReadU32(c.S1 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
                //v1 = v0 << 1
                uint value_415 = c.V0;
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, value_415);
                //v1 = v1 + v0
                uint value_416 = c.V1;
                uint value_417 = c.V0;
                c.V1 = value_416 + value_417;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, value_416, value_417);
                //v0 = v1 << 4
                uint value_418 = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, value_418);
                //v0 = v0 - v1
                uint value_419 = c.V0;
                uint value_440 = c.V1;
                c.V0 = value_419 - value_440;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, value_419, value_440);
                //v0 = v0 << 2
                uint value_420 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, value_420);
                //s0 = v0 + s3
                uint value_421 = c.V0;
                uint value_441 = c.S3;
                c.S0 = value_421 + value_441;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 19, c.S0, value_421, value_441);
                //v0 = mem[s0 + 144]
                c.V0 = mem.ReadU32(c.S0 + 144);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 144, c.V0);
                //v0 = v0 & 32
                uint value_422 = c.V0;
                c.V0 = c.V0 & 32;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32, c.V0, value_422);
                // With flag bit 32 set, only A1 is assigned; nothing is stored and the record is
                // skipped.
                if (c.V0 != 0) {
                    //a1 = sp + 16
                    uint value_442 = c.SP;
                    c.A1 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, value_442);
                } else {
                    //a1 = sp + 16
                    uint value_443 = c.SP;
                    c.A1 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, value_443);
                    //a0 = mem[s0 + 152]
                    c.A0 = mem.ReadU32(c.S0 + 152);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 152, c.A0);
                    //a2 = sp + 18
                    uint value_444 = c.SP;
                    c.A2 = c.SP + 18;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 18, c.A2, value_444);
                    //a0 = (i32)a0 >> 8
                    uint value_445 = c.A0;
                    // Arithmetic shift, so the argument is floor(word / 256): 0x12345 gives 0x123
                    // (291), and -256 gives -1.
                    c.A0 = (uint)((int)c.A0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, value_445);
                    //ra = 0x8010E10C
                    c.RA = 2148589836u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8001468C(c, m);
                    //v0 = mem[s0 + 144]
                    c.V0 = mem.ReadU32(c.S0 + 144);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 144, c.V0);
                    //v0 = v0 & 16
                    uint value_423 = c.V0;
                    c.V0 = c.V0 & 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, value_423);
                    // Flag bit 16 clear makes the halfword at sp+16 its absolute value, for
                    // example -5 becomes 5.
                    if (c.V0 == 0) {
                        //v0 = h[sp + 16]
                        c.V0 = (uint)(short)mem.ReadU16(c.SP + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 16, c.V0);
                        if ((int)c.V0 < 0) {
                            //v0 = 0 - v0
                            uint value_425 = 0;
                            uint value_426 = c.V0;
                            // The negation is done in 32 bits but stored as 16. So -32768 is
                            // written back as 0x8000 and reads back as -32768, not as a positive
                            // value.
                            c.V0 = value_425 - value_426;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, value_425, value_426);
                        }
                        //h[sp + 16] = v0
                        mem.WriteU16(c.SP + 16, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16, c.V0);
                    } else {
                        //v0 = h[sp + 16]
                        c.V0 = (uint)(short)mem.ReadU16(c.SP + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 16, c.V0);
                        // Flag bit 16 set forces a value that is not positive. A positive value is
                        // negated and stored (7 becomes -7), while zero or a negative value stays
                        // in the slot unchanged (-3 stays -3).
                        if ((int)c.V0 <= 0) {
                            //v0 = 0 - v0
                            uint value_430 = 0;
                            uint value_431 = c.V0;
                            // This negation is never stored, and V0 is reloaded from the slot
                            // afterwards, so it has no effect on the result.
                            c.V0 = value_430 - value_431;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, value_430, value_431);
                        } else {
                            //v0 = 0 - v0
                            uint value_432 = 0;
                            uint value_433 = c.V0;
                            c.V0 = value_432 - value_433;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, value_432, value_433);
                            //h[sp + 16] = v0
                            mem.WriteU16(c.SP + 16, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16, c.V0);
                        }
                    }
                    //v0 = h[sp + 16]
                    c.V0 = (uint)(short)mem.ReadU16(c.SP + 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 16, c.V0);
                    //mem[s0 + 148] = v0
                    mem.WriteU32(c.S0 + 148, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                }
                //s2 = s2 + 1
                uint value_434 = c.S2;
                c.S2 = c.S2 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, value_434);
                //v0 = (i32)s2 < 4
                uint value_435 = c.S2;
                c.V0 = (int)c.S2 < 4 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 4, c.V0, value_435);
                if (c.V0 == 0) {
                    break;
                }
                //s1 = s1 + 4
                uint value_436 = c.S1;
                c.S1 = c.S1 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, value_436);
            }
            //s1 = s1 + 4
            uint value_438 = c.S1;
            // This final step of S1 has no lasting effect, because S1 is restored from the frame a
            // few lines later.
            c.S1 = c.S1 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 4, c.S1, value_438);
            //ra = mem[sp + 40]
            c.RA = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
            //s3 = mem[sp + 36]
            c.S3 = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
            //s2 = mem[sp + 32]
            c.S2 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
            //s1 = mem[sp + 28]
            c.S1 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
            //s0 = mem[sp + 24]
            c.S0 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            //sp = sp + 48
            uint value_439 = c.SP;
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, value_439);
        }

        /// <summary>
        /// Writes a rescaled copy of each listed record's +148 word to its +96 word, with no
        /// flag-32 skip. A byte at A0+5 equal to 1 selects a plain shift; any other value biases
        /// the word by 16383 toward the sign chosen by flag bit 16 before shifting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010E188(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            //a3 = 0
            c.A3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            //v0 = 0x80060000
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            //t1 = v0 - 22456
            uint value_440 = c.V0;
            c.T1 = c.V0 - 22456;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, -22456, c.T1, value_440);
            //t0 = 1
            c.T0 = 1;
            // T0 holds the constant 1, which the byte at A0+5 is compared against on every pass.
            if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            //a2 = a0
            c.A2 = c.A0;
            // A2 walks the list while A0 stays fixed, so the byte at A0+5 is the same on all four
            // passes.
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            while (true) {
                Interrupts.Poll(c, m);
                //a1 = mem[a2 + 116]
                c.A1 = mem.ReadU32(c.A2 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 116, c.A1);
                //v0 = a1 << 1
                uint value_441 = c.A1;
                c.V0 = c.A1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, value_441);
                //v0 = v0 + a1
                uint value_442 = c.V0;
                uint value_443 = c.A1;
                c.V0 = value_442 + value_443;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, value_442, value_443);
                //v1 = v0 << 4
                uint value_444 = c.V0;
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, value_444);
                //v1 = v1 - v0
                uint value_445 = c.V1;
                uint value_446 = c.V0;
                c.V1 = value_445 - value_446;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, value_445, value_446);
                //v1 = v1 << 2
                uint value_447 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, value_447);
                //v1 = v1 + t1
                uint value_448 = c.V1;
                uint value_449 = c.T1;
                c.V1 = value_448 + value_449;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 9, c.V1, value_448, value_449);
                //v0 = bu[a0 + 5]
                c.V0 = mem.ReadU8(c.A0 + 5);
                // The byte load is not tracked precisely, so the tracked value for V0 is
                // invalidated instead.
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                //a1 = mem[v1 + 148]
                c.A1 = mem.ReadU32(c.V1 + 148);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 148, c.A1);
                // Byte equal to 1: the result is the +148 word arithmetically shifted right by 4,
                // with no bias. For example, 100 gives 6 and -1 gives -1.
                if (c.V0 == c.T0) {
                    //v0 = (i32)a1 >> 4
                    uint value_450 = c.A1;
                    c.V0 = (uint)((int)c.A1 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 4, c.V0, value_450);
                } else {
                    //v0 = (i32)a1 >> 4
                    uint value_451 = c.A1;
                    // This result is overwritten before use; the value stored comes from the shift
                    // after the bias.
                    c.V0 = (uint)((int)c.A1 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 4, c.V0, value_451);
                    //v0 = mem[v1 + 144]
                    c.V0 = mem.ReadU32(c.V1 + 144);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 144, c.V0);
                    //v0 = v0 & 16
                    uint value_460 = c.V0;
                    c.V0 = c.V0 & 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16, c.V0, value_460);
                    // Flag bit 16 clear adds 16383 and set subtracts it, before the floor shift by
                    // 4. For example, 100 gives 16483 >> 4 = 1030 with the flag clear, and -16283
                    // >> 4 = -1018 with it set.
                    if (c.V0 == 0) {
                        //a1 = a1 + 16383
                        uint value_461 = c.A1;
                        // Unsigned addition, so a +148 value close to the largest positive int
                        // wraps to negative before the arithmetic shift.
                        c.A1 = c.A1 + 16383;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 16383, c.A1, value_461);
                    } else {
                        //a1 = a1 - 16383
                        uint value_462 = c.A1;
                        c.A1 = c.A1 - 16383;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -16383, c.A1, value_462);
                    }
                    //v0 = (i32)a1 >> 4
                    uint value_463 = c.A1;
                    c.V0 = (uint)((int)c.A1 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 4, c.V0, value_463);
                }
                //mem[v1 + 96] = v0
                mem.WriteU32(c.V1 + 96, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 96, c.V0);
                //a3 = a3 + 1
                uint value_465 = c.A3;
                c.A3 = c.A3 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, value_465);
                //v0 = (i32)a3 < 4
                uint value_466 = c.A3;
                c.V0 = (int)c.A3 < 4 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 4, c.V0, value_466);
                if (c.V0 == 0) {
                    break;
                }
                //a2 = a2 + 4
                uint value_467 = c.A2;
                c.A2 = c.A2 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, value_467);
            }
            //a2 = a2 + 4
            uint value_469 = c.A2;
            // On return A2 is 16 past the original A0, A3 is 4 and V0 is 0.
            c.A2 = c.A2 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, value_469);
        }
    }
}
