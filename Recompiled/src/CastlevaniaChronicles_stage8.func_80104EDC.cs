/*
 * Walks 84 fixed-size records, 180 bytes apart, starting at the address passed in A1. For each
 * record whose byte at offset 4 equals 1, it uses the byte at offset 1 to pick a word from a table
 * and runs the matching handler with the caller's A0 and the record's address. MIPS-style
 * registers live in CpuContext and memory is accessed through PSMemory; when PGXP CPU tracking is
 * on, each register or memory write is also reported to PgxpCpu. The local helpers work on the
 * same context: PrepareCall loads the arguments for handlers, and three table words instead build
 * a pair of offsets with RandomOffsets and PackOffsets, call an effect routine and return early. A
 * table word with no case goes to Dispatcher.Call and also ends the scan; otherwise the loop
 * finishes and the epilogue restores the saved registers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Recompiled;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Stack frame is 40 bytes. S0 is the current record pointer, S1 keeps the caller's A0 for
        /// every handler, S2 is the record pointer plus 8, S3 counts records and S4 holds the jump
        /// table base. On return, RA and S0 to S4 hold the values they had on entry, read back from
        /// the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104EDC_stage8(CpuContext c, IMemory m)
        {
            // Byte, word and store access below goes through PSMemory, so the IMemory passed in
            // must be a PSMemory or this cast throws.
            var mem = (PSMemory) m;

            // Prologue
            uint _oldSP = c.SP;
            // Reserves 40 bytes. The callee-saved registers and RA go to SP+16 through SP+36
            // before any of them is reused, and the epilogue reads them back from the same slots.
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) -40, c.SP, _oldSP);
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // A0 is copied into S1 because each handler call overwrites A0. PrepareCall reloads A0
            // from S1 before every call.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            mem.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            // S3 is the record index and runs from 0 up to 83.
            c.S3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP + 32u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            uint _in_v0 = c.V0;
            // Table base is the upper constant loaded just above plus 1260. Entries are 4-byte
            // words indexed by (type byte - 16).
            c.S4 = c.V0 + 1260u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, (short) 1260, c.S4, _in_v0);
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            uint _in_s0 = c.S0;
            // S2 leads S0 by 8 and both advance by 180 per record, so S2-4, S2-7 and S2 address
            // offsets 4, 1 and 8 of the current record.
            c.S2 = c.S0 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 16, (short) 8, c.S2, _in_s0);
            mem.WriteU32(c.SP + 36u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);

            // Only a break after the 84th record leaves this loop normally. Default and effect
            // cases return from inside it and skip the epilogue.
            while (true)
            {
                // Interrupts are polled once per record, before the record is read.
                Interrupts.Poll(c, m);
                // Byte at offset 4 of the record; only the value 1 sends the record to the table
                // lookup, and any other value just moves on to the next record.
                c.V1 = mem.ReadU8(c.S2 - 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    // Byte at offset 1 of the record selects the handler.
                    c.V0 = mem.ReadU8(c.S2 - 7u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint _in_v0_2 = c.V0;
                    // Subtracting 16 and doing one unsigned compare against 152 accepts type bytes
                    // 16 to 167 only. For example 15 gives 0xFFFFFFFF, which fails the compare;
                    // 167 gives 151, which passes.
                    c.V1 = c.V0 - 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short) -16, c.V1, _in_v0_2);
                    uint _in_v1 = c.V1;
                    c.V0 = (c.V1 < 152u) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort) 152, c.V0, _in_v1);
                    // Out-of-range type: the shift result is not used and the record is skipped
                    // without any call.
                    if (c.V0 == 0u)
                    {
                        uint _in_v1_2 = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _in_v1_2);
                    }
                    else
                    {
                        uint _in_v1_3 = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _in_v1_3);
                        uint _in_v0_3 = c.V0;
                        uint _in_s4 = c.S4;
                        // Index times 4 plus the table base. For example type 20 gives index 4 and
                        // reads the word at base+16.
                        c.V0 = _in_v0_3 + _in_s4;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, _in_v0_3, _in_s4);
                        uint _address = c.V0;
                        c.V0 = mem.ReadU32(_address);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _address, c.V0);

                        // Jump table on the object's type
                        switch (c.V0)
                        {
                            // Each ordinary case calls PrepareCall (A0 = caller's A0, A1 = record
                            // address, RA set to the given return value) and then the handler. The
                            // break leads to the record advance, so the scan goes on after the
                            // handler.
                            case 2148552524u:
                                PrepareCall(2148552536u);
                                func_8010E804(c, m);
                                break;
                            case 2148552544u:
                                PrepareCall(2148552556u);
                                func_801041D4(c, m);
                                break;
                            case 2148552564u:
                                PrepareCall(2148552576u);
                                func_80110AC8(c, m);
                                break;
                            case 2148552584u:
                                PrepareCall(2148552596u);
                                func_8010FC50(c, m);
                                break;
                            case 2148552604u:
                                PrepareCall(2148552616u);
                                func_8010DB80(c, m);
                                break;
                            case 2148552624u:
                                PrepareCall(2148552636u);
                                func_80111550(c, m);
                                break;
                            case 2148552644u:
                                PrepareCall(2148552656u);
                                func_80102D1C(c, m);
                                break;
                            case 2148552664u:
                                PrepareCall(2148552676u);
                                func_80103380(c, m);
                                break;
                            case 2148552684u:
                                PrepareCall(2148552696u);
                                func_80113254(c, m);
                                break;
                            case 2148552704u:
                                PrepareCall(2148552716u);
                                func_8010EDE0(c, m);
                                break;
                            case 2148552724u:
                                PrepareCall(2148552736u);
                                func_8010EA60(c, m);
                                break;
                            case 2148552744u:
                                c.V0 = mem.ReadU8(c.S2);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                uint _in_v0_4 = c.V0;
                                c.V0 = (c.V0 < 160u) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort) 160, c.V0, _in_v0_4);
                                // Byte at offset 8 of the record chooses between two handlers:
                                // values below 160 go to func_80104A74, and 160 to 255 go to
                                // func_801048F8.
                                if (c.V0 != 0u)
                                {
                                    PrepareCall(2148552788u);
                                    func_80104A74(c, m);
                                }
                                else
                                {
                                    PrepareCall(2148552772u);
                                    func_801048F8(c, m);
                                }
                                break;
                            case 2148552796u:
                                PrepareCall(2148552808u);
                                func_80113F94(c, m);
                                break;
                            case 2148552816u:
                                PrepareCall(2148552828u);
                                func_80114F18(c, m);
                                break;
                            case 2148552836u:
                                PrepareCall(2148552848u);
                                CastlevaniaChronicles_main.func_800214CC(c, m);
                                break;
                            case 2148552856u:
                                PrepareCall(2148552868u);
                                func_801038CC(c, m);
                                break;
                            case 2148552876u:
                                PrepareCall(2148552888u);
                                func_80103DE8(c, m);
                                break;
                            case 2148552896u:
                                PrepareCall(2148552908u);
                                CastlevaniaChronicles_main.func_80026204(c, m);
                                break;
                            // This table word does nothing and the scan moves to the next record.
                            case 2148552908u:
                                break;
                            // The three cases from here on differ only in mask and biases
                            // (127/64/64, 31/16/24, 63/32/32) and in the A0 and A3 values they
                            // set. Each ends with RestoreCallerFrame and a return, so the
                            // remaining records are not scanned.
                            case 2148553348u:
                                RandomOffsets(2148553356u, 2148553388u, 127u, 64u, 64u);
                                c.A0 = 15u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                PackOffsets();
                                c.A3 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                                SpawnEffect();
                                RestoreCallerFrame();
                                return;
                            // Unlike the other two effect cases, A0 points at a block on the stack
                            // at SP+16. The word and two bytes written just after fill part of
                            // that block before func_8002959C is called.
                            case 2148553444u:
                                RandomOffsets(2148553452u, 2148553484u, 31u, 16u, 24u);
                                uint _in_sp = c.SP;
                                c.A0 = c.SP + 16u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short) 16, c.A0, _in_sp);
                                PackOffsets();
                                c.A3 = 2u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                                c.V0 = 15u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                mem.WriteU32(c.SP + 20u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                                c.V0 = 31u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                mem.WriteU8(c.SP + 26u, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 26u, c.V0);
                                mem.WriteU8(c.SP + 27u, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27u, c.V0);
                                c.RA = 2148553560u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_8002959C(c, m);
                                RestoreCallerFrame();
                                return;
                            case 2148553568u:
                                RandomOffsets(2148553576u, 2148553608u, 63u, 32u, 32u);
                                c.A0 = 15u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                PackOffsets();
                                c.A3 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                                SpawnEffect();
                                RestoreCallerFrame();
                                return;
                            // A table word with no matching case is handed to Dispatcher.Call as
                            // an address. The method then returns at once, so no further records
                            // are scanned and the epilogue below does not run.
                            default:
                                Dispatcher.Call(c, m, c.V0);
                                return;
                        }
                    }
                }

                // Both record pointers must advance together, and S2 moves before the count test
                // while S0 moves after it.
                uint _in_s2 = c.S2;
                c.S2 = c.S2 + 180u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short) 180, c.S2, _in_s2);
                uint _in_s3 = c.S3;
                c.S3 = c.S3 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short) 1, c.S3, _in_s3);
                uint _in_s3_2 = c.S3;
                // Signed compare against 84; after the 84th record S3 becomes 84 and the loop
                // breaks.
                c.V0 = ((int)c.S3 < 84) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short) 84, c.V0, _in_s3_2);
                if (c.V0 == 0u) break;
                uint _in_s0_2 = c.S0;
                c.S0 = c.S0 + 180u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short) 180, c.S0, _in_s0_2);
            }

            // The break skips the in-loop S0 step, so S0 is stepped once more here to match S2.
            uint _in_s0_3 = c.S0;
            c.S0 = c.S0 + 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short) 180, c.S0, _in_s0_3);

            // Epilogue
            c.RA = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S4 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            c.S3 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint _epilogueSP = c.SP;
            // Pops the 40-byte frame reserved in the prologue, so SP is back to its value on
            // entry.
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) 40, c.SP, _epilogueSP);
            return;

            // All handlers get the same A0 (the caller's first argument, kept in S1) and the
            // current record address in A1. returnAddress only sets RA for whatever the callee
            // does with it.
            void PrepareCall(uint returnAddress)
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = returnAddress;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            }

            // Builds two offsets from two calls to func_80014754. Each uses V0 masked by mask
            // minus a bias, plus a word from the object at S1 divided by 256. The X result goes to
            // S0 and the Y result goes to A2. S0 no longer points at a record afterwards, which
            // does not matter because every caller returns soon after.
            void RandomOffsets(uint firstReturn, uint secondReturn, uint mask, uint biasX, uint biasY)
            {
                c.RA = firstReturn;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                // Word at S1+88 is the X input; its scaled value is added to the masked value.
                c.V1 = mem.ReadU32(c.S1 + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88u, c.V1);
                uint _in_v0_x = c.V0;
                c.V0 = c.V0 & mask;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort) mask, c.V0, _in_v0_x);
                uint _in_v0_x2 = c.V0;
                // With mask 127 and biasX 64, masked values 0..127 become -64..63.
                c.A0 = c.V0 - biasX;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short) -(int) biasX, c.A0, _in_v0_x2);
                // Adding 255 to a negative value before the arithmetic shift makes the shift
                // divide by 256 rounding toward zero. For example -300 becomes -45, and -45 >> 8
                // gives -1 rather than -2.
                if ((int)c.V1 < 0)
                {
                    uint _in_v1_x = c.V1;
                    c.V1 = c.V1 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short) 255, c.V1, _in_v1_x);
                }
                uint _in_v1_x2 = c.V1;
                c.V0 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, _in_v1_x2);
                uint _in_a0_x = c.A0;
                uint _in_v0_x3 = c.V0;
                // X result, for example masked 70 with bias 64 gives 6, and a word of 4736 gives
                // 18, so S0 = 24.
                c.S0 = _in_a0_x + _in_v0_x3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 4, 2, c.S0, _in_a0_x, _in_v0_x3);

                // Second call repeats the same steps for Y. It runs after S0 is set, so the first
                // result survives the call only through S0.
                c.RA = secondReturn;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                // Word at S1+92 is the Y input, loaded into A0, which is free again because the X
                // result has already been moved into S0.
                c.A0 = mem.ReadU32(c.S1 + 92u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 92u, c.A0);
                uint _in_v0_y = c.V0;
                c.V0 = c.V0 & mask;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort) mask, c.V0, _in_v0_y);
                uint _in_v0_y2 = c.V0;
                c.V1 = c.V0 - biasY;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short) -(int) biasY, c.V1, _in_v0_y2);
                if ((int)c.A0 < 0)
                {
                    uint _in_a0_y = c.A0;
                    c.A0 = c.A0 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short) 255, c.A0, _in_a0_y);
                }
                uint _in_a0_y2 = c.A0;
                c.V0 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, _in_a0_y2);
                uint _in_v1_y = c.V1;
                uint _in_v0_y3 = c.V0;
                c.A2 = _in_v1_y + _in_v0_y3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 2, c.A2, _in_v1_y, _in_v0_y3);
            }

            // Takes the low 16 bits of each offset and shifts them up by 8 into A1 and A2. For
            // example 24 becomes 6144, and -3 becomes 0xFFFD00 because masking first drops the
            // upper sign bits.
            void PackOffsets()
            {
                uint _in_s0_p = c.S0;
                c.A1 = c.S0 & 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 16, (ushort) 65535, c.A1, _in_s0_p);
                uint _in_a1_p = c.A1;
                c.A1 = c.A1 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, _in_a1_p);
                uint _in_a2_p = c.A2;
                c.A2 = c.A2 & 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, (ushort) 65535, c.A2, _in_a2_p);
                uint _in_a2_p2 = c.A2;
                c.A2 = c.A2 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 8, c.A2, _in_a2_p2);
            }

            // Call made by the first and third effect cases, with A0 to A3 already set by the
            // steps before it.
            void SpawnEffect()
            {
                c.RA = 2148553668u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029658(c, m);
            }

            // Reads RA, S1 and S0 from SP+40, SP+36 and SP+32 and raises SP by 48. The effect
            // cases return straight after this, so the loop epilogue with its own 40-byte pop does
            // not run on those paths.
            void RestoreCallerFrame()
            {
                c.RA = mem.ReadU32(c.SP + 40u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
                c.S1 = mem.ReadU32(c.SP + 36u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
                c.S0 = mem.ReadU32(c.SP + 32u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
                uint _restoreSP = c.SP;
                c.SP = c.SP + 48u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) 48, c.SP, _restoreSP);
            }
        }
    }
}
