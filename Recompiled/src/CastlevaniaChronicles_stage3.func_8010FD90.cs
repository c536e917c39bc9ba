/*
 * Advances one object record, whose address arrives in A0, by one step using the emulated CPU
 * registers and memory. func_80027134 runs first: a result of -1 hands the record to func_80029498
 * and returns, and any other result lets the byte at offset 8 choose a state machine driven by the
 * byte at offset 5. Types 0 and 1 set up, wait, then drift the word at offset 88 and react when
 * the byte at offset 2 drops. Types 2 and 3 take step values from an 8-byte table copied to the
 * stack and move the words at offsets 88 and 92. Most paths end in a shared tail that advances the
 * halfword counter at offset 84, which wraps after 256.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage3 { 
        /// <summary>
        /// Expects A0 to hold the address of an object record. It uses S0, S1, S2 and RA, and each
        /// of these is saved in the frame and restored at block_172 before the method ends. Its
        /// effects are the writes it makes to the record, to its own stack frame and through the
        /// functions it calls. All callees share this same CpuContext and memory, so any register
        /// they change stays changed unless this method reloads it. V0 at exit holds whatever the
        /// last step left there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010FD90(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is not a PSMemory. Every read and write
            // below goes through mem, including the unaligned left and right word accessors. Each
            // callee is passed the original m.
            PSMemory mem = (PSMemory)m;
            uint tmpAddr;
            // Sets up a 64-byte frame with this layout. SP+16 to SP+26 is an argument block passed
            // to func_8002921C. SP+32 to SP+39 holds a copy of an 8-byte table. SP+40 and SP+44
            // take out-values from func_80028638, and SP+40 is later reused as scratch. S0, S1, S2
            // and RA are saved at SP+48, 52, 56 and 60. tmpAddr keeps the old SP so the tracking
            // call sees both the old and the new value.
            tmpAddr = c.SP; 
            c.SP = c.SP - 64;
            // Each PgxpCpu call mirrors the operation just before it for PGXP tracking and runs
            // only when Pgxp.CpuTracking is set. The small integers are MIPS register indices: 1
            // At, 2 V0, 3 V1, 4 to 7 A0 to A3, 8 and 9 T0 and T1, 11 T3, 12 T4, 16 to 18 S0 to S2,
            // 29 SP and 31 RA. Byte loads and unaligned accesses are reported with Invalidate or
            // InvalidateMem rather than a value-carrying call.
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, tmpAddr);
            // S0, RA, S2 and S1 are stored before any of them is overwritten, so block_172 can
            // hand the caller back its own values.
            mem.WriteU32(c.SP + 48, c.S0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 48), c.S0);
            c.V0 = 0x80100000u;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP + 60, c.RA);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 60), c.RA);
            mem.WriteU32(c.SP + 56, c.S2);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 56), c.S2);
            mem.WriteU32(c.SP + 52, c.S1);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 52), c.S1);
            // Each tmpReg variable copies a source register before the assignment. The tracking
            // call still needs the old value when the destination is the same register, as in V1 =
            // V1 - 2 or V0 = V0 + 1.
            uint tmpReg0;
            tmpReg0 = c.V0;
            // T3 becomes 0x80100000 + 2564 = 0x80100A04, the start of the 8 bytes copied onto the
            // stack below.
            c.T3 = c.V0 + 2564;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 2564, c.T3, tmpReg0);
            // Each ReadWordLeft/ReadWordRight pair fills one register from an address with no
            // alignment requirement. The left access uses address +3 and the right access uses
            // address +0, and each merges only part of the word into the value it is given. Both
            // halves must run before the register is used. T0 receives table bytes 0 to 3 and T1
            // receives bytes 4 to 7.
            c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = mem.ReadWordRight(c.T0, c.T3);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            // The matching WriteWordLeft/WriteWordRight pairs store T0 and T1 to SP+32 through
            // SP+39. This gives the type 2 and 3 setup a local copy that it indexes through S1 =
            // SP+32. No other store in this method targets that range.
            mem.WriteWordLeft(c.SP + 35, c.T0);
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 35, c.T0);
            mem.WriteWordRight(c.SP + 32, c.T0);
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 32, c.T0);
            mem.WriteWordLeft(c.SP + 39, c.T1);
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39, c.T1);
            mem.WriteWordRight(c.SP + 36, c.T1);
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.T1);
            // S0 keeps the record address for the rest of the method, because A0 is reused as an
            // argument register for every call below.
            c.S0 = c.A0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // RA is set to a fixed value before each call and so overwrites the caller's RA. That
            // is why the caller's RA was saved at SP+60 first and is reloaded at block_172.
            c.RA = 0x8010FDD4;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80027134 receives the record in A0, and the V0 it leaves decides the route.
            // 0xFFFFFFFF sends the record to func_80029498 and ends the method. Any other value
            // continues into the per-type update.
            CastlevaniaChronicles_main.func_80027134(c, m);
            // S2 = 0xCF00 (52992) is the signed limit that the word at offset 92 is compared with
            // in the type 2 and 3 path. The hit loop for types 0 and 1 later reuses S2 as the
            // constant 1.
            c.S2 = 0x0000CF00;
            if(Pgxp.CpuTracking) PgxpCpu.Ori(18, 0, 0xCF00, c.S2, 0u);
            c.V1 = 0xFFFFFFFFu;
            if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // S1 is pointed at the stack copy of the table in both branches, so it is ready for
            // the type 2 and 3 setup.
            if (c.V0 != c.V1) {
                uint tmpReg1 = c.SP;
                c.S1 = c.SP + 32;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 32, c.S1, tmpReg1);
            }
            else {
                uint tmpReg2 = c.SP;
                c.S1 = c.SP + 32;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 32, c.S1, tmpReg2);
                // A0 is reloaded from S0 so that func_80029498 receives the record whatever
                // func_80027134 left in A0. The jump to block_172 skips the shared tail, so the
                // offset 84 counter does not advance on this path.
                c.A0 = c.S0;
                if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x8010FDEC;
                if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029498(c, m);
                goto block_172;
            }
            // The byte at offset 8 selects the path. Values 0 and 1 enter the else branch below.
            // For any other value V0 is set to the type minus 2 and tested after that branch, so
            // types 2 and 3 take the second state machine and types 4 to 255 go straight to the
            // shared tail. For example, a type of 3 gives 1, which passes the < 2 test, while 7
            // gives 5, which fails it.
            c.V1 = mem.ReadU8(c.S0 + 8);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint tmpReg3 = c.V1;
            c.A1 = c.V1 & 0xFF;
            if(Pgxp.CpuTracking) PgxpCpu.Andi(5, 3, (ushort)255, c.A1, tmpReg3);
            uint tmpReg4 = c.A1;
            // SLTIU is an unsigned compare against 2 on the masked byte, so only the type values 0
            // and 1 set V0 to 1.
            c.V0 = c.A1 < 0x2 ? 1u : 0u;
            if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 5, 2, c.V0, tmpReg4);
            if (c.V0 == 0) {
                uint tmpReg5 = c.V1;
                c.V0 = c.V1 - 2;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -2, c.V0, tmpReg5);
            }
            else {
                uint tmpReg6 = c.V1;
                c.V0 = c.V1 - 2;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -2, c.V0, tmpReg6);
                // For types 0 and 1 the byte at offset 5 is the state. 0 runs setup, 1 waits and
                // counts, and 2 drifts and reacts. Any other value only reaches the shared tail.
                c.V0 = mem.ReadU8(c.S0 + 5);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0) {
                    c.V0 = 0x80060000u;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else {
                    c.V0 = 0x80060000u;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The halfword at 0x80060000 - 27876 gates this state machine: setup, the
                    // state 1 counting and the state 2 movement run only while it reads 0. When it
                    // is nonzero, states 0 and 1 pass through to the shared tail, and state 2
                    // skips its movement and goes to the hit check alone.
                    uint address1 = c.V0 - 27876;
                    c.V0 = mem.ReadU16(address1);
                    if(Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
                    if (c.V0 != 0) {
                        uint tmpReg7 = c.SP;
                        c.A2 = c.SP + 40;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 40, c.A2, tmpReg7);
                    }
                    else {
                        uint tmpReg8 = c.SP;
                        c.A2 = c.SP + 40;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 40, c.A2, tmpReg8);
                        // func_80028638 is called with the offset 88 and 92 words in A0 and A1 and
                        // the addresses SP+40 and SP+44 in A2 and A3. Only the word it leaves at
                        // SP+40 is read back.
                        c.A0 = mem.ReadU32(c.S0 + 88);
                        if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
                        c.A1 = mem.ReadU32(c.S0 + 92);
                        if(Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
                        uint tmpReg9 = c.SP;
                        c.A3 = c.SP + 44;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 44, c.A3, tmpReg9);
                        c.RA = 0x8010FE3C;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80028638(c, m);
                        c.V0 = mem.ReadU32(c.SP + 40);
                        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 40, c.V0);
                        uint tmpReg10 = c.V0;
                        // SLTIU compares unsigned, so setup goes ahead only when the value at
                        // SP+40 is 0 to 256. For example, 200 passes and 300 fails. A negative
                        // value such as -1 reads as 0xFFFFFFFF and also fails, which leaves the
                        // record in state 0 for the next call.
                        c.V0 = c.V0 < 0x101 ? 1u : 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 257, c.V0, tmpReg10);
                        if (c.V0 == 0) {
                            c.V0 = 1;
                            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            goto block_126;
                        }
                        c.V0 = 1;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // The byte at offset 2 is read before the stores so that it can be copied
                        // into offset 10 last. That copy is the baseline the hit check later
                        // compares offset 2 against. Setup enters state 1 by writing 1 to offset
                        // 5, and it sets offset 7 to 10.
                        c.V1 = mem.ReadU8(c.S0 + 2);
                        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        mem.WriteU8(c.S0 + 5, (byte)c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                        c.V0 = 10;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.S0 + 7, (byte)c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 7, c.V0);
                        c.V0 = 16;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Also clears the count at offset 9, the halfword counters at 84 and 82
                        // and the drop count word at 156. It then starts the wait halfword at 86
                        // at 16.
                        mem.WriteU8(c.S0 + 9, (byte)0);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9, 0u);
                        mem.WriteU16(c.S0 + 84, (ushort)0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84, 0u);
                        mem.WriteU16(c.S0 + 82, (ushort)0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 82, 0u);
                        mem.WriteU32(c.S0 + 156, 0u);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 156, 0u);
                        mem.WriteU16(c.S0 + 86, (ushort)c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                        mem.WriteU8(c.S0 + 10, (byte)c.V1);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.V1);
                        goto block_126;
                    }
                }
                c.A1 = mem.ReadU8(c.S0 + 5);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                c.V0 = 1;
                if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.A1 != c.V0) {
                    c.V0 = 0x80060000u;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else {
                    c.V0 = 0x80060000u;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint address2 = c.V0 - 27876;
                    c.V0 = mem.ReadU16(address2);
                    if(Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
                    if (c.V0 == 0) {
                        // The halfword at offset 86 is a wait counter. While it is nonzero it is
                        // decremented and the method returns through block_172, which skips the
                        // shared tail and the offset 84 increment. Starting from the 16 set during
                        // setup, the next 16 calls only count down from 16 to 0, and the 17th call
                        // continues below.
                        c.V0 = mem.ReadU16(c.S0 + 86);
                        if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
                        if (c.V0 == 0) {
                            uint tmpReg11 = c.V0;
                            c.V0 = c.V0 - 1;
                            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, tmpReg11);
                        }
                        else {
                            uint tmpReg12 = c.V0;
                            c.V0 = c.V0 - 1;
                            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, tmpReg12);
                            mem.WriteU16(c.S0 + 86, (ushort)c.V0);
                            if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                            goto block_172;
                        }
                        // The count at offset 9 advances on calls where the low three bits of the
                        // offset 84 counter are zero, that is, when the counter is a multiple of 8
                        // such as 8, 16 or 24. Offset 7 is set to 10 either way.
                        c.V0 = mem.ReadU16(c.S0 + 84);
                        if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                        c.V1 = 10;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        uint tmpReg13 = c.V0;
                        c.V0 = c.V0 & 7;
                        if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, tmpReg13);
                        if (c.V0 != 0) {
                            mem.WriteU8(c.S0 + 7, (byte)c.V1);
                            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 7, c.V1);
                        }
                        else {
                            mem.WriteU8(c.S0 + 7, (byte)c.V1);
                            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 7, c.V1);
                            c.V0 = mem.ReadU8(c.S0 + 9);
                            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            uint tmpReg14 = c.V0;
                            c.V0 = c.V0 + 1;
                            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tmpReg14);
                            mem.WriteU8(c.S0 + 9, (byte)c.V0);
                            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9, c.V0);
                        }
                        // Until the count at offset 9 reaches 6, the record stays in state 1 and
                        // the method continues to the shared tail.
                        c.V0 = mem.ReadU8(c.S0 + 9);
                        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint tmpReg15 = c.V0;
                        c.V0 = c.V0 < 0x6 ? 1u : 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 6, c.V0, tmpReg15);
                        if (c.V0 != 0) {
                            c.A0 = 0x80060000u;
                            if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            goto block_126;
                        }
                        c.A0 = 0x80060000u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        // The word at 0x80060000 - 22520 is compared, signed, with the record's
                        // offset 88 word. If the record's word is less, offset 6 is set to 1.
                        // Otherwise offset 6 is cleared, and the second compare in that branch
                        // reads the same two words and reaches block_31. Both outcomes then set
                        // offset 3 to 3 and offset 5 to 2, which enters state 2.
                        c.V1 = mem.ReadU32(c.A0 - 22520);
                        if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 - 22520, c.V1);
                        c.V0 = mem.ReadU32(c.S0 + 88);
                        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                        uint tmpReg16 = c.V0;
                        uint tmpReg17 = c.V1;
                        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmpReg16, tmpReg17);
                        if (c.V0 == 0) {
                            mem.WriteU8(c.S0 + 6, (byte)0);
                            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, 0u);
                            c.V1 = mem.ReadU32(c.A0 - 22520);
                            if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 - 22520, c.V1);
                            c.V0 = mem.ReadU32(c.S0 + 88);
                            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                            uint tmpReg18 = c.V0;
                            uint tmpReg19 = c.V1;
                            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                            if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmpReg18, tmpReg19);
                            if (c.V0 == 0) {
                                c.V0 = 3;
                                if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                goto block_31;
                            }
                            c.V0 = 3;
                            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        // A1 still holds the state byte loaded from offset 5, which is 1 on this
                        // path, so the direction flag becomes 1.
                        mem.WriteU8(c.S0 + 6, (byte)c.A1);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, c.A1);
                        c.V0 = 3;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    block_31:
                        mem.WriteU8(c.S0 + 3, (byte)c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
                        c.V0 = 2;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.S0 + 5, (byte)c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                        goto block_126;
                    }
                }
                // From here only state 2 continues. Any other state that reaches this test jumps
                // to the shared tail.
                c.V1 = mem.ReadU8(c.S0 + 5);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 2;
                if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) {
                    c.V0 = 0x80060000u;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto block_126;
                }
                c.V0 = 0x80060000u;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint address3 = c.V0 - 27876;
                c.V0 = mem.ReadU16(address3);
                if(Pgxp.CpuTracking) PgxpCpu.Lh(2, address3, c.V0);
                if (c.V0 == 0) {
                    // Computes the offset 84 counter modulo 20 without a divide. Multiplying by
                    // 0xCCCCCCCD and keeping the high word gives about 0.8 times the value.
                    // Shifting right by 4 then divides that by 16, so A0 holds the value divided
                    // by 20. Next, (A0 * 4 + A0) * 4 = 20 * A0 is subtracted from the counter. For
                    // example, 45 gives a high word of 36, so A0 = 2 and the remainder is 45 - 40
                    // = 5. A value of 40 leaves remainder 0.
                    c.V1 = mem.ReadU16(c.S0 + 84);
                    if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84, c.V1);
                    c.V0 = 0xCCCC0000u;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint tmpReg20 = c.V0;
                    c.V0 = c.V0 | 0xCCCD;
                    if(Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 52429, c.V0, tmpReg20);
                    // The product is formed in 64 bits from the zero-extended operands. LO and HI
                    // receive its low and high words, and only HI is used.
                    c.LO = (uint)((ulong)c.V1 * (ulong)c.V0);
                    c.HI = (uint)(((ulong)c.V1 * (ulong)c.V0) >> 32);
                    if(Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, false);
                    c.T0 = c.HI;
                    if(Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                    uint tmpReg21 = c.T0;
                    c.A0 = c.T0 >> 4;
                    if(Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 4, c.A0, tmpReg21);
                    uint tmpReg22 = c.A0;
                    c.V0 = c.A0 << 2;
                    if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, tmpReg22);
                    uint tmpReg23 = c.V0;
                    uint tmpReg24 = c.A0;
                    c.V0 = c.V0 + c.A0;
                    if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, tmpReg23, tmpReg24);
                    uint tmpReg25 = c.V0;
                    c.V0 = c.V0 << 2;
                    if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmpReg25);
                    uint tmpReg26 = c.V1;
                    uint tmpReg27 = c.V0;
                    c.V1 = c.V1 - c.V0;
                    if(Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, tmpReg26, tmpReg27);
                    uint tmpReg28 = c.V1;
                    c.V1 = c.V1 & 0xFFFF;
                    if(Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, tmpReg28);
                    // The count at offset 9 advances when the remainder is 0, so once every 20
                    // steps of the offset 84 counter (at 0, 20, 40 and so on).
                    if (c.V1 == 0) {
                        c.V0 = mem.ReadU8(c.S0 + 9);
                        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint tmpReg29 = c.V0;
                        c.V0 = c.V0 + 1;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tmpReg29);
                        mem.WriteU8(c.S0 + 9, (byte)c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9, c.V0);
                    }
                    // When the count reaches 11 it is set back to 7. In state 2 it therefore rises
                    // from its entry value of 6 up to 10 and then cycles through 7, 8, 9 and 10.
                    c.V0 = mem.ReadU8(c.S0 + 9);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint tmpReg30 = c.V0;
                    c.V0 = c.V0 < 0xB ? 1u : 0u;
                    if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 11, c.V0, tmpReg30);
                    if (c.V0 != 0) {
                        c.V0 = 7;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else {
                        c.V0 = 7;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.S0 + 9, (byte)c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9, c.V0);
                    }
                    // Adding 2047 to a negative word before the arithmetic shift by 11 makes the
                    // division by 2048 round toward zero instead of down. For example, -1 becomes
                    // 2046, which shifts to 0, and -4096 becomes -2049, which shifts to -2. A1
                    // keeps the unshifted word for the ±50 step below.
                    c.A1 = mem.ReadU32(c.S0 + 88);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 88, c.A1);
                    if ((int)c.A1 >= 0) {
                        c.A0 = c.A1;
                        if(Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                    }
                    else {
                        c.A0 = c.A1;
                        if(Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                        uint tmpReg31 = c.A1;
                        c.A0 = c.A1 + 2047;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, 2047, c.A0, tmpReg31);
                    }
                    // Offset 6 is the direction flag set on entering state 2. With 0, the code
                    // tests the byte at the computed index minus 1 and steps the offset 88 word by
                    // -50. With any nonzero value it goes to block_55, which acts only when the
                    // flag is 1.
                    c.V0 = mem.ReadU8(c.S0 + 6);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 != 0) {
                        uint tmpReg32 = c.A0;
                        c.A0 = (uint)((int)c.A0 >> 11);
                        if(Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 11, c.A0, tmpReg32);
                    }
                    else {
                        uint tmpReg33 = c.A0;
                        c.A0 = (uint)((int)c.A0 >> 11);
                        if(Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 11, c.A0, tmpReg33);
                        c.V0 = 0x80060000u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // V1 is the halfword at 0x80060000 - 27880, and the constant 16 is divided
                        // by it as a signed value. With a zero divisor, LO and HI keep their
                        // previous values and Bios.Break is invoked after the tracking call. Only
                        // the remainder 16 % V1 is used, taken from HI below.
                        c.V1 = mem.ReadU16(c.V0 - 27880);
                        if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 27880, c.V1);
                        c.V0 = 16;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 != 0) {
                            // The one quotient that does not fit in 32 bits (0x80000000 / -1) is
                            // given LO = 0x80000000 and HI = 0 instead of being computed. This
                            // keeps the C# division from throwing.
                            if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
                        }
                        if(Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, c.V0, c.V1, true);
                        if (c.V1 == 0) {
                            Bios.Break(c, m);
                        }
                        c.At = 0xFFFFFFFFu;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                        if (c.V1 != c.At) {
                            c.At = 0x80000000u;
                            if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        }
                        else {
                            c.At = 0x80000000u;
                            if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            if (c.V0 == c.At) {
                                Bios.Break(c, m);
                            }
                        }
                        c.V1 = c.HI;
                        if(Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                        c.V0 = 0x80060000u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // The remainder is multiplied, signed, by the halfword at 0x80060000 -
                        // 27884. The low word of that product is added to the shifted position in
                        // A0 and to the base 0x80060000 - 7088. The byte read is therefore at base
                        // + (16 % V1) * halfword + (word88 >> 11) - 1. For example, a remainder of
                        // 2, a halfword of 40 and a shifted position of 5 read base + 84.
                        uint address4 = c.V0 - 27884;
                        c.V0 = mem.ReadU16(address4);
                        if(Pgxp.CpuTracking) PgxpCpu.Lh(2, address4, c.V0);
                        // Both operands are sign-extended to 64 bits, so a halfword above 0x7FFF
                        // still multiplies as a positive number here, because ReadU16 zero-extends
                        // it.
                        c.LO = (uint)((long)(int)c.V1 * (long)(int)c.V0);
                        c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.V0) >> 32);
                        if(Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
                        c.V1 = 0x80060000u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        uint tmpReg34 = c.V1;
                        c.V1 = c.V1 - 7088;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -7088, c.V1, tmpReg34);
                        c.T4 = c.LO;
                        if(Pgxp.CpuTracking) PgxpCpu.Mflo(12, c.T4, c.LO);
                        uint tmpReg35 = c.T4;
                        uint tmpReg36 = c.A0;
                        c.V0 = c.T4 + c.A0;
                        if(Pgxp.CpuTracking) PgxpCpu.Add(2, 12, 4, c.V0, tmpReg35, tmpReg36);
                        uint tmpReg37 = c.V0;
                        uint tmpReg38 = c.V1;
                        c.V0 = c.V0 + c.V1;
                        if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmpReg37, tmpReg38);
                        // The -1 offset selects the byte just before the computed index for
                        // direction 0. block_55 uses +4 for direction 1.
                        c.V0 = mem.ReadU8(c.V0 - 1);
                        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // A nonzero byte moves the offset 88 word by -50 and keeps the direction.
                        // A zero byte leaves the word unchanged, sets offset 6 to 1 and falls into
                        // block_55, so the opposite direction is tested in this same call.
                        if (c.V0 != 0) {
                            uint tmpReg39 = c.A1;
                            c.V0 = c.A1 - 50;
                            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -50, c.V0, tmpReg39);
                        }
                        else {
                            uint tmpReg40 = c.A1;
                            c.V0 = c.A1 - 50;
                            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -50, c.V0, tmpReg40);
                            c.V0 = 1;
                            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU8(c.S0 + 6, (byte)c.V0);
                            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, c.V0);
                            goto block_55;
                        }
                        mem.WriteU32(c.S0 + 88, c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
                    }
                // block_55 repeats the lookup for direction 1 with the same A0, reading base +
                // product + (word88 >> 11) + 4. A nonzero byte adds 50 to the offset 88 word. A
                // zero byte clears offset 6, and that direction is not retested until the next
                // call.
                block_55:
                    c.V1 = mem.ReadU8(c.S0 + 6);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0) {
                        c.V0 = 0x80060000u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else {
                        c.V0 = 0x80060000u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = mem.ReadU16(c.V0 - 27880);
                        if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 27880, c.V1);
                        c.V0 = 16;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 != 0) {
                            if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
                        }
                        if(Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, c.V0, c.V1, true);
                        if (c.V1 == 0) {
                            Bios.Break(c, m);
                        }
                        c.At = 0xFFFFFFFFu;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                        if (c.V1 != c.At) {
                            c.At = 0x80000000u;
                            if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        }
                        else {
                            c.At = 0x80000000u;
                            if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            if (c.V0 == c.At) {
                                Bios.Break(c, m);
                            }
                        }
                        c.V1 = c.HI;
                        if(Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                        c.V0 = 0x80060000u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint address5 = c.V0 - 27884;
                        c.V0 = mem.ReadU16(address5);
                        if(Pgxp.CpuTracking) PgxpCpu.Lh(2, address5, c.V0);
                        c.LO = (uint)((long)(int)c.V1 * (long)(int)c.V0);
                        c.HI = (uint)(((long)(int)c.V1 * (long)(int)c.V0) >> 32);
                        if(Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
                        c.V1 = 0x80060000u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        uint tmpReg41 = c.V1;
                        c.V1 = c.V1 - 7088;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -7088, c.V1, tmpReg41);
                        c.T4 = c.LO;
                        if(Pgxp.CpuTracking) PgxpCpu.Mflo(12, c.T4, c.LO);
                        uint tmpReg42 = c.T4;
                        uint tmpReg43 = c.A0;
                        c.V0 = c.T4 + c.A0;
                        if(Pgxp.CpuTracking) PgxpCpu.Add(2, 12, 4, c.V0, tmpReg42, tmpReg43);
                        uint tmpReg44 = c.V0;
                        uint tmpReg45 = c.V1;
                        c.V0 = c.V0 + c.V1;
                        if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmpReg44, tmpReg45);
                        // The same divide, multiply and base sum is recomputed rather than reused,
                        // so V0 and V1 are free again afterwards.
                        c.V0 = mem.ReadU8(c.V0 + 4);
                        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == 0) {
                            mem.WriteU8(c.S0 + 6, (byte)0);
                            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, 0u);
                        }
                        else {
                            c.V0 = mem.ReadU32(c.S0 + 88);
                            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                            uint tmpReg46 = c.V0;
                            c.V0 = c.V0 + 50;
                            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 50, c.V0, tmpReg46);
                            mem.WriteU32(c.S0 + 88, c.V0);
                            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
                        }
                    }
                }
                // The hit check compares the byte at offset 2 with its copy at offset 10,
                // unsigned. When offset 2 is lower, the word at offset 156 counts one more drop.
                c.V0 = mem.ReadU8(c.S0 + 2);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = mem.ReadU8(c.S0 + 10);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                uint tmpReg47 = c.V0;
                uint tmpReg48 = c.V1;
                c.V0 = c.V0 < c.V1 ? 1u : 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, tmpReg47, tmpReg48);
                if (c.V0 != 0) {
                    c.V0 = mem.ReadU32(c.S0 + 156);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 156, c.V0);
                    uint tmpReg49 = c.V0;
                    c.V0 = c.V0 + 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tmpReg49);
                    mem.WriteU32(c.S0 + 156, c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                }
                // The word at offset 176 is staged by that drop count. Below 5 (signed) it is set
                // to 15. At 5 bit 3 is cleared, at 6 bit 2 is cleared, at 7 it becomes 0, and from
                // 8 up it is left alone. Traced from 15, count 5 gives 7, count 6 gives 3 and
                // count 7 gives 0.
                c.V1 = mem.ReadU32(c.S0 + 156);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 156, c.V1);
                uint tmpReg50 = c.V1;
                c.V0 = (int)c.V1 < 0x5 ? 1u : 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 5, c.V0, tmpReg50);
                uint tmpReg51;
                uint tmpReg52;
                if (c.V0 == 0) {
                    c.V0 = 15;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else {
                    c.V0 = 15;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // While the count is below 5, the 15 is rewritten on every call that reaches
                    // this point, not only on a drop.
                    mem.WriteU32(c.S0 + 176, c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 176, c.V0);
                    goto block_66;
                }
                c.V0 = 5;
                if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) {
                    c.V0 = 6;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else {
                    c.V0 = 6;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = mem.ReadU32(c.S0 + 176);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 176, c.V0);
                    c.V1 = 0xFFFFFFF7u;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    goto block_74;
                }
                if (c.V1 != c.V0) {
                    c.V0 = 7;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    goto block_75;
                }
                c.V0 = 7;
                if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = mem.ReadU32(c.S0 + 176);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 176, c.V0);
                c.V1 = 0xFFFFFFFBu;
                if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // block_74 is the shared AND for counts 5 and 6, with the mask already chosen in V1
            // (0xFFFFFFF7 or 0xFFFFFFFB). The result is written back and control goes to block_66.
            block_74:
                tmpReg51 = c.V0;
                tmpReg52 = c.V1;
                c.V0 = c.V0 & c.V1;
                if(Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, tmpReg51, tmpReg52);
                mem.WriteU32(c.S0 + 176, c.V0);
                if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 176, c.V0);
                goto block_66;
            // Reached with V0 = 7 for counts of 7 or more. Only a count of exactly 7 zeroes offset
            // 176.
            block_75:
                if (c.V1 == c.V0) {
                    mem.WriteU32(c.S0 + 176, 0u);
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 176, 0u);
                }
            // Repeats the offsets 2 and 10 comparison, which none of the intervening stores
            // change. When offset 2 is still below offset 10, the reaction that follows ends by
            // copying offset 2 into offset 10, so each drop triggers one reaction.
            block_66:
                c.V0 = mem.ReadU8(c.S0 + 2);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = mem.ReadU8(c.S0 + 10);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                uint tmpReg53 = c.V0;
                uint tmpReg54 = c.V1;
                c.V0 = c.V0 < c.V1 ? 1u : 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, tmpReg53, tmpReg54);
                if (c.V0 == 0) {
                    c.V0 = 16;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else {
                    c.V0 = 16;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S0 + 7, (byte)c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 7, c.V0);
                    // S1 becomes the loop counter and S2 the constant 1 that is compared with the
                    // type byte. Both were saved in the prologue, so reusing them here does not
                    // reach the caller.
                    c.S1 = 0;
                    if(Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    c.S2 = 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                    c.V0 = 0x80u;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Runs four times, with S1 going from 0 to 3. Each pass polls interrupts, then
                    // rebuilds the argument block at SP+16 from the current record fields before
                    // passing its address to func_8002921C. The block is rewritten in full on
                    // every pass, including the 0x80 at SP+20.
                    while (true) {
                        Interrupts.Poll(c, m);
                        mem.WriteU32(c.SP + 20, c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                        c.V0 = mem.ReadU32(c.S0 + 88);
                        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                        // Divides the offset 88 word by 256, rounding toward zero by adding 255 to
                        // negative values first. For example, -300 becomes -45, which shifts to
                        // -1, while 300 shifts to 1. The result is stored as the word at SP+16.
                        if ((int)c.V0 < 0) {
                            uint tmpReg55 = c.V0;
                            c.V0 = c.V0 + 255;
                            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, tmpReg55);
                        }
                        uint tmpReg56 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmpReg56);
                        mem.WriteU32(c.SP + 16, c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        c.V0 = mem.ReadU32(c.S0 + 92);
                        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                        // The offset 92 word is divided by 512 the same way, with a bias of 511,
                        // and only its low byte is kept at SP+24. For example, 70000 / 512 = 136
                        // fits, while 140000 / 512 = 273 is stored as 17.
                        if ((int)c.V0 < 0) {
                            uint tmpReg57 = c.V0;
                            c.V0 = c.V0 + 511;
                            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 511, c.V0, tmpReg57);
                        }
                        uint tmpReg58 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 9);
                        if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, tmpReg58);
                        mem.WriteU8(c.SP + 24, (byte)c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, c.V0);
                        // SP+25 is 2, or 3 when the type byte at offset 8 equals 1 (the value now
                        // in S2).
                        c.V0 = 2;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.SP + 25, (byte)c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 25, c.V0);
                        c.V0 = mem.ReadU8(c.S0 + 8);
                        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 != c.S2) {
                            c.V0 = 3;
                            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else {
                            c.V0 = 3;
                            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU8(c.SP + 25, (byte)c.V0);
                            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 25, c.V0);
                        }
                        // SP+26 is 0, or 1 when the drop count at offset 156 equals 8.
                        mem.WriteU8(c.SP + 26, (byte)0);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 26, 0u);
                        c.V1 = mem.ReadU32(c.S0 + 156);
                        if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 156, c.V1);
                        c.V0 = 8;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0) {
                            mem.WriteU8(c.SP + 26, (byte)c.S2);
                            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 26, c.S2);
                        }
                        uint tmpReg59 = c.SP;
                        c.A0 = c.SP + 16;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tmpReg59);
                        c.RA = 0x8011020C;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // A0 carries the address of the argument block, not the record.
                        // func_8002921C reads the block's fields through that pointer.
                        CastlevaniaChronicles_main.func_8002921C(c, m);
                        uint tmpReg60 = c.S1;
                        // The counter is tested through its low byte with SLTIU against 4. After
                        // the fourth call S1 is 4 and the loop exits.
                        c.S1 = c.S1 + 1;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, tmpReg60);
                        uint tmpReg61 = c.S1;
                        c.V0 = c.S1 & 0xFF;
                        if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 255, c.V0, tmpReg61);
                        uint tmpReg62 = c.V0;
                        c.V0 = c.V0 < 0x4 ? 1u : 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 4, c.V0, tmpReg62);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.V0 = 0x80u;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    c.V0 = 0x80u;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 0x80110228;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // After the four calls, func_80015C88 is called with A0 = 1. The byte at
                    // offset 2 is then read and written to offset 10, so the comparison above
                    // stays false until offset 2 drops again.
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                    c.V1 = mem.ReadU8(c.S0 + 2);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 17;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Setting halfword 82 to 17 (bits 0 and 4 set) starts the stepped sequence
                    // handled next.
                    mem.WriteU16(c.S0 + 82, (ushort)c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 82, c.V0);
                    mem.WriteU8(c.S0 + 10, (byte)c.V1);
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.V1);
                }
                // Halfword 82 is read as an unsigned 16-bit value. The stepping below runs only
                // when bits 0 and 4 are both set, as they are after the hit reaction stores 17;
                // otherwise the method goes to the shared tail. The value 1, left by the reset
                // branch, has bit 4 clear and so stops the sequence, and the 0 from setup has bit
                // 0 clear.
                c.V1 = mem.ReadU16(c.S0 + 82);
                if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 82, c.V1);
                uint tmpReg63 = c.V1;
                c.V0 = c.V1 & 0x1;
                if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 1, c.V0, tmpReg63);
                if (c.V0 == 0) {
                    uint tmpReg64 = c.V1;
                    c.V0 = c.V1 & 0x10;
                    if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 16, c.V0, tmpReg64);
                    goto block_126;
                }
                uint tmpReg65 = c.V1;
                c.V0 = c.V1 & 0x10;
                if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 16, c.V0, tmpReg65);
                if (c.V0 == 0) {
                    uint tmpReg66 = c.V1;
                    c.V0 = c.V1 + 256;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 256, c.V0, tmpReg66);
                    goto block_126;
                }
                // Each call adds 256 and stores the result. Starting from 17, the stored values go
                // 273, 529 and so on, and the low byte stays 0x11. The 30th addition gives 7697,
                // which still continues to the movement below. The 31st gives 7953, the first
                // value not below 7937, and takes the reset branch.
                uint tmpReg67 = c.V1;
                c.V0 = c.V1 + 256;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 256, c.V0, tmpReg67);
                mem.WriteU16(c.S0 + 82, (ushort)c.V0);
                if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 82, c.V0);
                uint tmpReg68 = c.V0;
                c.V0 = c.V0 << 16;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, tmpReg68);
                uint tmpReg69 = c.V0;
                // Shifting left then arithmetic right by 16 sign-extends the halfword, so the <
                // 7937 test is a signed 16-bit comparison.
                c.V0 = (uint)((int)c.V0 >> 16);
                if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, tmpReg69);
                uint tmpReg70 = c.V0;
                c.V0 = (int)c.V0 < 0x1F01 ? 1u : 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 7937, c.V0, tmpReg70);
                if (c.V0 != 0) {
                    c.V0 = 0x80060000u;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else {
                    c.V0 = 0x80060000u;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU8(c.S0 + 6);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 != 0) {
                        c.V0 = 0x80060000u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else {
                        c.V0 = 0x80060000u;
                        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = mem.ReadU32(c.S0 + 88);
                        if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88, c.V1);
                        uint address6 = c.V0 - 22520;
                        c.V0 = mem.ReadU32(address6);
                        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, address6, c.V0);
                        uint tmpReg71 = c.V1;
                        uint tmpReg72 = c.V0;
                        c.V1 = (int)c.V1 < (int)c.V0 ? 1u : 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, tmpReg71, tmpReg72);
                        if (c.V1 == 0) {
                            c.V0 = 1;
                            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else {
                            c.V0 = 1;
                            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU8(c.S0 + 6, (byte)c.V0);
                            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, c.V0);
                            goto block_105;
                        }
                    }
                    // Reached when the flag was nonzero, or when it was 0 and the record's word
                    // was not less. Only a flag of exactly 1 is tested for turning back to 0.
                    c.V1 = mem.ReadU8(c.S0 + 6);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0) {
                        c.V0 = 1;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto block_106;
                    }
                    c.V0 = 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 0x80060000u;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = mem.ReadU32(c.S0 + 88);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88, c.V1);
                    uint address7 = c.V0 - 22520;
                    c.V0 = mem.ReadU32(address7);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, address7, c.V0);
                    uint tmpReg73 = c.V0;
                    uint tmpReg74 = c.V1;
                    c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                    if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, tmpReg73, tmpReg74);
                    if (c.V0 == 0) {
                        c.V0 = 1;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto block_106;
                    }
                    c.V0 = 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S0 + 6, (byte)0);
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, 0u);
                block_105:
                    c.V0 = 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                block_106:
                    mem.WriteU16(c.S0 + 82, (ushort)c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 82, c.V0);
                    goto block_126;
                }
                // While the sequence runs and the gate halfword at 0x80060000 - 27876 reads 0, the
                // offset 88 word moves by 25 per call. It moves +25 when offset 6 is 0 and -25 for
                // any other value.
                uint address8 = c.V0 - 27876;
                c.V0 = mem.ReadU16(address8);
                if(Pgxp.CpuTracking) PgxpCpu.Lh(2, address8, c.V0);
                if (c.V0 == 0) {
                    c.V0 = mem.ReadU8(c.S0 + 6);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == 0) {
                        c.V0 = mem.ReadU32(c.S0 + 88);
                        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                        uint tmpReg75 = c.V0;
                        c.V0 = c.V0 + 25;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 25, c.V0, tmpReg75);
                    }
                    else {
                        c.V0 = mem.ReadU32(c.S0 + 88);
                        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                        uint tmpReg76 = c.V0;
                        c.V0 = c.V0 - 25;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -25, c.V0, tmpReg76);
                    }
                    mem.WriteU32(c.S0 + 88, c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
                }
                // Whatever the gate reads, the low two bits of the offset 84 counter add a
                // back-and-forth step. The word moves +512 when they are 0, -512 when they are 2,
                // and not at all for 1 or 3. Over four consecutive counter values the two steps
                // cancel.
                c.V0 = mem.ReadU16(c.S0 + 84);
                if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                uint tmpReg77 = c.V0;
                c.V1 = c.V0 & 0x3;
                if(Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 3, c.V1, tmpReg77);
                if (c.V1 != 0) {
                    c.V0 = 2;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else {
                    c.V0 = 2;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = mem.ReadU32(c.S0 + 88);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                    uint tmpReg78 = c.V0;
                    c.V0 = c.V0 + 512;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 512, c.V0, tmpReg78);
                    mem.WriteU32(c.S0 + 88, c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
                    goto block_126;
                }
                // V0 holds 2 here, so only a low-bits value of 2 reaches the -512 step.
                if (c.V1 != c.V0) {
                    goto block_126;
                }
                c.V0 = mem.ReadU32(c.S0 + 88);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                uint tmpReg79 = c.V0;
                c.V0 = c.V0 - 512;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -512, c.V0, tmpReg79);
                mem.WriteU32(c.S0 + 88, c.V0);
                if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
                goto block_126;
            }
            // The type minus 2, masked to a byte, is below 2 only for types 2 and 3. Types 4 to
            // 255 skip to the shared tail. Types 0 and 1 never get here, because their branch ends
            // in a jump.
            uint tmpReg80 = c.V0;
            c.V0 = c.V0 & 0xFF;
            if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, tmpReg80);
            uint tmpReg81 = c.V0;
            c.V0 = c.V0 < 0x2 ? 1u : 0u;
            if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, tmpReg81);
            if (c.V0 != 0) {
                // For types 2 and 3, offset 5 is again a state. 0 runs the setup below and ends in
                // state 1, 1 runs the movement, and any other value does nothing here.
                c.A0 = mem.ReadU8(c.S0 + 5);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                if (c.A0 != 0) {
                    c.V0 = 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else {
                    c.V0 = 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Setup sets offset 2 to 255 and clears offset 3. It then calls func_80014754
                    // five times and uses only masked low bits of each V0, so each result is
                    // limited to a small fixed range.
                    c.V0 = 255;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.S0 + 2, (byte)c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, c.V0);
                    mem.WriteU8(c.S0 + 3, (byte)0);
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0u);
                    c.RA = 0x80110388;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Offset 10 becomes (V0 & 31) + 32, a countdown in the range 32 to 63. For
                    // example, 0x47 gives 7 + 32 = 39.
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    uint tmpReg82 = c.V0;
                    c.V0 = c.V0 & 0x1F;
                    if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 31, c.V0, tmpReg82);
                    uint tmpReg83 = c.V0;
                    c.V0 = c.V0 + 32;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 32, c.V0, tmpReg83);
                    mem.WriteU8(c.S0 + 10, (byte)c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.V0);
                    c.RA = 0x80110398;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // V0 & 6 gives an even index of 0, 2, 4 or 6 into the 8-byte stack copy at S1.
                    // The signed bytes at that index and the next one are widened into the words
                    // at offsets 116 and 120. For example, index 4 reads SP+36 and SP+37.
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    uint tmpReg84 = c.V0;
                    c.V0 = c.V0 & 0x6;
                    if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 6, c.V0, tmpReg84);
                    uint tmpReg85 = c.S1;
                    uint tmpReg86 = c.V0;
                    c.V1 = c.S1 + c.V0;
                    if(Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 2, c.V1, tmpReg85, tmpReg86);
                    mem.WriteU32(c.SP + 40, c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40, c.V0);
                    uint tmpReg87 = c.V0;
                    c.V0 = c.V0 + 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tmpReg87);
                    // The (sbyte) cast sign-extends the byte, so a stored 0xFE becomes -2 and 0x03
                    // stays 3.
                    c.V1 = (uint)(sbyte)mem.ReadU8(c.V1);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    uint tmpReg88 = c.S1;
                    uint tmpReg89 = c.V0;
                    c.V0 = c.S1 + c.V0;
                    if(Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, tmpReg88, tmpReg89);
                    mem.WriteU32(c.S0 + 116, c.V1);
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 116, c.V1);
                    c.V0 = (uint)(sbyte)mem.ReadU8(c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    mem.WriteU32(c.S0 + 120, c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120, c.V0);
                    c.RA = 0x801103C0;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The next two calls build a value of 0, 1 or -1 at SP+40. The first call
                    // supplies bit 0, and the second negates that value when its own bit 0 is set.
                    // So 0 stays 0, and 1 may become -1.
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    uint tmpReg90 = c.V0;
                    c.V0 = c.V0 & 0x1;
                    if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, tmpReg90);
                    mem.WriteU32(c.SP + 40, c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40, c.V0);
                    c.RA = 0x801103CC;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    uint tmpReg91 = c.V0;
                    c.V0 = c.V0 & 0x1;
                    if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, tmpReg91);
                    if (c.V0 != 0) {
                        c.V0 = mem.ReadU32(c.SP + 40);
                        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 40, c.V0);
                        uint tmpReg92 = c.V0;
                        c.V0 = 0u - c.V0;
                        if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, tmpReg92);
                        mem.WriteU32(c.SP + 40, c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40, c.V0);
                    }
                    // The word at offset 132 is set to -256 (0xFFFFFF00), and offset 128 to (value
                    // + 2) << 8. The values -1, 0 and 1 therefore give 256, 512 and 768. These are
                    // the per-call steps that state 1 applies to the words at offsets 92 and 88.
                    c.V0 = mem.ReadU32(c.SP + 40);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 40, c.V0);
                    c.V1 = 0xFFFFFF00u;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    mem.WriteU32(c.S0 + 132, c.V1);
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 132, c.V1);
                    uint tmpReg93 = c.V0;
                    c.V0 = c.V0 + 2;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2, c.V0, tmpReg93);
                    uint tmpReg94 = c.V0;
                    c.V0 = c.V0 << 8;
                    if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, tmpReg94);
                    mem.WriteU32(c.S0 + 128, c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 128, c.V0);
                    c.RA = 0x80110404;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The fifth call stores bit 0 of its result at offset 124.
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    uint tmpReg95 = c.V0;
                    c.V0 = c.V0 & 0x1;
                    if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, tmpReg95);
                    mem.WriteU32(c.S0 + 124, c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 124, c.V0);
                    // Offset 136 becomes 1 when the byte at 0x80060000 - 22484 is nonzero, and 0
                    // otherwise. In state 1 this flag chooses whether the offset 128 step is added
                    // to or subtracted from offset 88.
                    c.V0 = 0x80060000u;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU8(c.V0 - 22484);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 != 0) {
                        c.V0 = 1;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else {
                        c.V0 = 1;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU32(c.S0 + 136, 0u);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 136, 0u);
                        goto block_120;
                    }
                    mem.WriteU32(c.S0 + 136, c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 136, c.V0);
                block_120:
                    c.V0 = 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Setup always ends by entering state 1 and going to the shared tail, so
                    // movement begins on the next call.
                    mem.WriteU8(c.S0 + 5, (byte)c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                    goto block_126;
                }
                // State 1 dispatch, using the count at offset 9 and the type in A1. A count of 0
                // takes the countdown path, and a count of 1 takes block_136 for either type. Any
                // other count takes the countdown path for type 2 and goes straight to block_160
                // for type 3.
                if (c.A0 == c.V0) {
                    c.V1 = mem.ReadU8(c.S0 + 9);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    if (c.V1 == 0) {
                        c.V0 = 2;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else {
                        c.V0 = 2;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // A1 still holds the type byte masked in the type dispatch, since nothing
                        // on the types 2 and 3 path has reassigned it.
                        if (c.A1 != c.V0) {
                            goto block_134;
                        }
                        if (c.V1 == c.A0) {
                            goto block_136;
                        }
                    }
                    // Countdown path. With offset 10 at 0, the bytes at offsets 4, 3 and 1 are
                    // cleared and nothing moves. Otherwise the record moves one step and offset 10
                    // is decremented. Because setup started the countdown at 32 to 63, that many
                    // moving calls come before the clear.
                    c.V0 = mem.ReadU8(c.S0 + 10);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == 0) {
                        mem.WriteU8(c.S0 + 4, (byte)0);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, 0u);
                        mem.WriteU8(c.S0 + 3, (byte)0);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0u);
                        mem.WriteU8(c.S0 + 1, (byte)0);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1, 0u);
                    }
                    else {
                        // The horizontal step is applied only while offset 116 is not negative.
                        // With offset 136 at 0 the offset 128 step is subtracted from offset 88;
                        // otherwise it is added. Offset 116 rises by 1 per call at block_160, so a
                        // starting byte of -3 holds the step back for three calls.
                        c.V0 = mem.ReadU32(c.S0 + 116);
                        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
                        if ((int)c.V0 >= 0) {
                            c.V0 = mem.ReadU32(c.S0 + 136);
                            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 136, c.V0);
                            if (c.V0 == 0) {
                                c.V0 = mem.ReadU32(c.S0 + 88);
                                if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                                c.V1 = mem.ReadU32(c.S0 + 128);
                                if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 128, c.V1);
                                uint tmpReg96 = c.V0;
                                uint tmpReg97 = c.V1;
                                c.V0 = c.V0 - c.V1;
                                if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmpReg96, tmpReg97);
                            }
                            else {
                                c.V0 = mem.ReadU32(c.S0 + 88);
                                if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                                c.V1 = mem.ReadU32(c.S0 + 128);
                                if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 128, c.V1);
                                uint tmpReg98 = c.V0;
                                uint tmpReg99 = c.V1;
                                c.V0 = c.V0 + c.V1;
                                if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmpReg98, tmpReg99);
                            }
                            mem.WriteU32(c.S0 + 88, c.V0);
                            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
                        }
                        // The offset 132 step is added to offset 92, and the countdown at offset
                        // 10 drops by one. The step starts at -256 and block_160 can raise it by
                        // 32 per call, so after eight such raises it reaches 0 and then starts
                        // increasing offset 92.
                        c.V0 = mem.ReadU32(c.S0 + 92);
                        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                        c.A0 = mem.ReadU32(c.S0 + 132);
                        if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 132, c.A0);
                        c.V1 = mem.ReadU8(c.S0 + 10);
                        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        uint tmpReg100 = c.V0;
                        uint tmpReg101 = c.A0;
                        c.V0 = c.V0 + c.A0;
                        if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, tmpReg100, tmpReg101);
                        uint tmpReg102 = c.V1;
                        c.V1 = c.V1 - 1;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, tmpReg102);
                        mem.WriteU32(c.S0 + 92, c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);
                        mem.WriteU8(c.S0 + 10, (byte)c.V1);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.V1);
                    }
                    // When offset 92, compared signed, reaches S2 = 0xCF00 (52992) or more, bytes
                    // 4, 3 and 1 are cleared and func_80029720 is called with the record. Either
                    // way, the per-call counters at block_160 are updated.
                    c.V0 = mem.ReadU32(c.S0 + 92);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                    uint tmpReg103 = c.V0;
                    uint tmpReg104 = c.S2;
                    c.V0 = (int)c.V0 < (int)c.S2 ? 1u : 0u;
                    if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 18, c.V0, tmpReg103, tmpReg104);
                    if (c.V0 != 0) {
                        c.A0 = c.S0;
                        if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        goto block_160;
                    }
                    c.A0 = c.S0;
                    if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    mem.WriteU8(c.S0 + 4, (byte)0);
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, 0u);
                    mem.WriteU8(c.S0 + 3, (byte)0);
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0u);
                    mem.WriteU8(c.S0 + 1, (byte)0);
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1, 0u);
                    c.RA = 0x80110504;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029720(c, m);
                    goto block_160;
                // block_134 handles type 3 with a nonzero count. A count of 1 falls into
                // block_136, and any other count skips movement and only updates the counters.
                block_134:
                    if (c.V1 != c.A0) {
                        goto block_160;
                    }
                block_136:
                    c.V0 = mem.ReadU32(c.S0 + 116);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
                    if ((int)c.V0 >= 0) {
                        c.V0 = mem.ReadU32(c.S0 + 136);
                        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 136, c.V0);
                        if (c.V0 == 0) {
                            c.V0 = mem.ReadU32(c.S0 + 88);
                            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                            c.V1 = mem.ReadU32(c.S0 + 128);
                            if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 128, c.V1);
                            uint tmpReg105 = c.V0;
                            uint tmpReg106 = c.V1;
                            c.V0 = c.V0 - c.V1;
                            if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmpReg105, tmpReg106);
                        }
                        else {
                            c.V0 = mem.ReadU32(c.S0 + 88);
                            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                            c.V1 = mem.ReadU32(c.S0 + 128);
                            if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 128, c.V1);
                            uint tmpReg107 = c.V0;
                            uint tmpReg108 = c.V1;
                            c.V0 = c.V0 + c.V1;
                            if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmpReg107, tmpReg108);
                        }
                        mem.WriteU32(c.S0 + 88, c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
                    }
                    // The new offset 92 value (the old value plus the offset 132 step) is stored
                    // first. Both coordinates are then divided by 2048 toward zero. The bias for
                    // A0 depends on the sign of offset 88, and the bias for V0 on the sign of the
                    // new offset 92 value.
                    c.V1 = mem.ReadU32(c.S0 + 92);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92, c.V1);
                    c.V0 = mem.ReadU32(c.S0 + 132);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 132, c.V0);
                    c.A0 = mem.ReadU32(c.S0 + 88);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
                    uint tmpReg109 = c.V1;
                    uint tmpReg110 = c.V0;
                    c.V1 = c.V1 + c.V0;
                    if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmpReg109, tmpReg110);
                    if ((int)c.A0 >= 0) {
                        mem.WriteU32(c.S0 + 92, c.V1);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 92, c.V1);
                    }
                    else {
                        mem.WriteU32(c.S0 + 92, c.V1);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 92, c.V1);
                        uint tmpReg111 = c.A0;
                        c.A0 = c.A0 + 2047;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2047, c.A0, tmpReg111);
                    }
                    // S1 receives the vertical quotient, so it is still available after the call
                    // for the below-16 test.
                    c.V0 = c.V1;
                    if(Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                    if ((int)c.V0 >= 0) {
                        uint tmpReg112 = c.A0;
                        c.A0 = (uint)((int)c.A0 >> 11);
                        if(Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 11, c.A0, tmpReg112);
                    }
                    else {
                        uint tmpReg113 = c.A0;
                        c.A0 = (uint)((int)c.A0 >> 11);
                        if(Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 11, c.A0, tmpReg113);
                        uint tmpReg114 = c.V0;
                        c.V0 = c.V0 + 2047;
                        if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2047, c.V0, tmpReg114);
                    }
                    uint tmpReg115 = c.V0;
                    c.S1 = (uint)((int)c.V0 >> 11);
                    if(Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, 11, c.S1, tmpReg115);
                    uint tmpReg116 = c.S1;
                    // func_80028780 receives word88 / 2048 in A0 and word92 / 2048 + 3 in A1. For
                    // example, offsets 88 and 92 holding 10240 and 20480 give 5 and 10, so A1 =
                    // 13.
                    c.A1 = c.S1 + 3;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 3, c.A1, tmpReg116);
                    c.RA = 0x80110590;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028780(c, m);
                    // A zero result leaves the record as it is. A nonzero result triggers a
                    // response below that depends on the type byte.
                    if (c.V0 == 0) {
                        c.V0 = 3;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else {
                        c.V0 = 3;
                        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V1 = mem.ReadU8(c.S0 + 8);
                        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        // For type 3 a nonzero result does nothing more. For type 2, bytes 4 and 1
                        // are cleared, func_80029720 is called with the record, and the count at
                        // offset 9 is reset to 0, so the next call takes the countdown path.
                        if (c.V1 == c.V0) {
                            c.A0 = c.S0;
                            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        }
                        else {
                            c.A0 = c.S0;
                            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            mem.WriteU8(c.S0 + 4, (byte)0);
                            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, 0u);
                            mem.WriteU8(c.S0 + 1, (byte)0);
                            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1, 0u);
                            c.RA = 0x801105B4;
                            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80029720(c, m);
                            uint tmpReg117 = c.S1;
                            // When S1 (offset 92 / 2048) is below 16, the code also builds the
                            // SP+16 argument block once and calls func_8002921C. The block is
                            // built as in the hit loop, except that SP+25 = 1 and SP+26 = 0. At 16
                            // or more, only the count is reset. For example, an offset 92 of 30000
                            // gives 14, which is below 16.
                            c.V0 = (int)c.S1 < 0x10 ? 1u : 0u;
                            if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 16, c.V0, tmpReg117);
                            if (c.V0 == 0) {
                                mem.WriteU8(c.S0 + 9, (byte)0);
                                if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9, 0u);
                            }
                            else {
                                mem.WriteU8(c.S0 + 9, (byte)0);
                                if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9, 0u);
                                c.V0 = 128;
                                if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                mem.WriteU32(c.SP + 20, c.V0);
                                if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                                c.V0 = mem.ReadU32(c.S0 + 88);
                                if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                                if ((int)c.V0 < 0) {
                                    uint tmpReg118 = c.V0;
                                    c.V0 = c.V0 + 255;
                                    if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, tmpReg118);
                                }
                                uint tmpReg119 = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 8);
                                if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmpReg119);
                                mem.WriteU32(c.SP + 16, c.V0);
                                if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                                c.V0 = mem.ReadU32(c.S0 + 92);
                                if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                                if ((int)c.V0 >= 0) {
                                    uint tmpReg120 = c.SP;
                                    c.A0 = c.SP + 16;
                                    if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tmpReg120);
                                }
                                else {
                                    uint tmpReg121 = c.SP;
                                    c.A0 = c.SP + 16;
                                    if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, tmpReg121);
                                    uint tmpReg122 = c.V0;
                                    c.V0 = c.V0 + 511;
                                    if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 511, c.V0, tmpReg122);
                                }
                                uint tmpReg123 = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 9);
                                if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 9, c.V0, tmpReg123);
                                // As in the hit loop, only the low byte of word92 / 512 is stored
                                // at SP+24.
                                mem.WriteU8(c.SP + 24, (byte)c.V0);
                                if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, c.V0);
                                c.V0 = 1;
                                if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                mem.WriteU8(c.SP + 25, (byte)c.V0);
                                if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 25, c.V0);
                                mem.WriteU8(c.SP + 26, (byte)0);
                                if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 26, 0u);
                                c.RA = 0x80110610;
                                if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_8002921C(c, m);
                            }
                        }
                    }
                    // After the block_136 movement, a signed offset 92 value of 52992 or more
                    // clears bytes 4, 3 and 1, without calling func_80029720 here.
                    c.V0 = mem.ReadU32(c.S0 + 92);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                    uint tmpReg124 = c.V0;
                    uint tmpReg125 = c.S2;
                    c.V0 = (int)c.V0 < (int)c.S2 ? 1u : 0u;
                    if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 18, c.V0, tmpReg124, tmpReg125);
                    if (c.V0 == 0) {
                        mem.WriteU8(c.S0 + 4, (byte)0);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, 0u);
                        mem.WriteU8(c.S0 + 3, (byte)0);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0u);
                        mem.WriteU8(c.S0 + 1, (byte)0);
                        if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1, 0u);
                    }
                // block_160 runs on every state 1 call for types 2 and 3. Offset 116 goes up by 1.
                // Offset 132 goes up by 32 when offset 120 is not negative, or when it is negative
                // but offset 10 is below 16. Offset 120 then goes up by 1.
                block_160:
                    c.V0 = mem.ReadU32(c.S0 + 116);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
                    c.V1 = mem.ReadU32(c.S0 + 120);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 120, c.V1);
                    uint tmpReg126 = c.V0;
                    c.V0 = c.V0 + 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tmpReg126);
                    if ((int)c.V1 >= 0) {
                        mem.WriteU32(c.S0 + 116, c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                    }
                    else {
                        mem.WriteU32(c.S0 + 116, c.V0);
                        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                        c.V0 = mem.ReadU8(c.S0 + 10);
                        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint tmpReg127 = c.V0;
                        c.V0 = c.V0 < 0x10 ? 1u : 0u;
                        if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 16, c.V0, tmpReg127);
                        if (c.V0 == 0) {
                            goto block_164;
                        }
                    }
                    // The 32-per-call raise of the vertical step is what turns the initial -256
                    // into an increasing movement over later calls.
                    c.V0 = mem.ReadU32(c.S0 + 132);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 132, c.V0);
                    uint tmpReg128 = c.V0;
                    c.V0 = c.V0 + 32;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 32, c.V0, tmpReg128);
                    mem.WriteU32(c.S0 + 132, c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 132, c.V0);
                block_164:
                    c.V0 = mem.ReadU32(c.S0 + 120);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 120, c.V0);
                    uint tmpReg129 = c.V0;
                    c.V0 = c.V0 + 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tmpReg129);
                    mem.WriteU32(c.S0 + 120, c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120, c.V0);
                }
            }
        // Shared tail. When the drop count at offset 156 equals 8 and the type is 0 or 1,
        // func_80015C88 is called with 1. Then func_80029658 is called with 15, the offset 88 and
        // 92 words, and 1. Bytes 4 and 9 are cleared, and func_800193B8 is called with 500. The
        // count is not changed here, so this repeats on each call that reaches it while the count
        // stays 8.
        block_126:
            c.V1 = mem.ReadU32(c.S0 + 156);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 156, c.V1);
            c.V0 = 8;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
                c.V0 = mem.ReadU8(c.S0 + 8);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint tmpReg130 = c.V0;
                c.V0 = c.V0 < 0x2 ? 1u : 0u;
                if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, tmpReg130);
                if (c.V0 != 0) {
                    c.A0 = 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 0x801106A4;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                    c.A0 = 15;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    // A1 and A2 are read from the record just before the call, so they include any
                    // movement made earlier in this same call.
                    c.A1 = mem.ReadU32(c.S0 + 88);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 88, c.A1);
                    c.A2 = mem.ReadU32(c.S0 + 92);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 92, c.A2);
                    c.A3 = 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.RA = 0x801106B8;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029658(c, m);
                    // 0x1F4 is 500, passed in A0. Bytes 4 and 9 are cleared between loading the
                    // argument and the call.
                    c.A0 = 0x1F4;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    mem.WriteU8(c.S0 + 4, (byte)0);
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, 0u);
                    mem.WriteU8(c.S0 + 9, (byte)0);
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9, 0u);
                    c.RA = 0x801106C8;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_800193B8(c, m);
                }
            }
            // The offset 84 counter advances by one per call and wraps from 256 to 0. For example,
            // 255 becomes 256 and is kept, while 256 becomes 257, fails the unsigned < 257 test
            // and is stored as 0. Its values 0 to 256 feed the multiple-of-8, modulo-20 and
            // low-two-bit tests above.
            c.V0 = mem.ReadU16(c.S0 + 84);
            if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
            uint tmpReg131 = c.V0;
            c.V0 = c.V0 + 1;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, tmpReg131);
            mem.WriteU16(c.S0 + 84, (ushort)c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
            uint tmpReg132 = c.V0;
            c.V0 = c.V0 & 0xFFFF;
            if(Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, tmpReg132);
            uint tmpReg133 = c.V0;
            c.V0 = c.V0 < 0x101 ? 1u : 0u;
            if(Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 257, c.V0, tmpReg133);
            if (c.V0 == 0) {
                mem.WriteU16(c.S0 + 84, (ushort)0);
                if(Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84, 0u);
            }
        // block_172 is the single exit. RA, S2, S1 and S0 are reloaded from the frame and SP is
        // raised by 64, which undoes the prologue for every path, including the two early jumps.
        block_172:
            c.RA = mem.ReadU32(c.SP + 60);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60, c.RA);
            c.S2 = mem.ReadU32(c.SP + 56);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56, c.S2);
            c.S1 = mem.ReadU32(c.SP + 52);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52, c.S1);
            c.S0 = mem.ReadU32(c.SP + 48);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48, c.S0);
            uint tmpReg134 = c.SP;
            c.SP = c.SP + 64;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, tmpReg134);
        }
    }
}
