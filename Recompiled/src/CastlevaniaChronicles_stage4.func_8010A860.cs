/*
 * Fills a twelve-entry table of 36-byte records and then queues up to thirteen 16 by 16 sprites,
 * running one guest MIPS routine against emulated PlayStation memory. It first stores a 16-byte
 * record at the caller's V0 minus 18560 and a block of stack locals, then clears a run of words at
 * A2. Next it copies the first two words at 0x8011B780 into each of the twelve records at
 * 0x8011B5D0, and runs a chain of calls that share the area at SP+64. Last, it walks thirteen
 * signed halfwords at 0x8011B558: a value of zero or less goes to the routine at 0x80108694, while
 * a positive value n picks record n-1, passes its coordinates through func_80028638 and sorts a
 * sprite built at SP+24 with GsSortFlipSprite. The caller's V0, V1, A1, A2, S1 and S3 must be set,
 * and SP must point at a 288-byte frame that this method pops.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Host;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    /// <summary>Aggregated C# methods for game 'CastlevaniaChronicles' stage 4</summary>
    public static partial class CastlevaniaChronicles_stage4
    {
        /// <summary>
        /// The guest routine runs as a sequence of register and memory operations on c; m must be a
        /// PSMemory, because the explicit cast below throws InvalidCastException for any other
        /// IMemory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A860_stage4(CpuContext c, IMemory m)
        {
            var pm = (PSMemory)m;
            // Word 0 of the record at V0-18560 gets the caller's V1; this store has to come before
            // V1 is reloaded below, or the caller's value is lost.
            pm.WriteU32((uint)(c.V0 - 18560u), (uint)c.V1);
            // Each PGXP call mirrors the step just carried out, so the tracker's per-register
            // state stays in step; the first number is the MIPS register written or stored (0 =
            // zero register, 2 = V0, 3 = V1, 4–7 = A0–A3, 16–22 = S0–S6, 29 = SP, 31 = RA).
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.V0 - 18560u, (uint)c.V1);
            }
            uint tmpAddi_8010A860 = c.V0;
            // From here on V0 points at the record itself, so the offsets +4, +8 and +12 below
            // fill its other three words.
            c.V0 = c.V0 - 18560u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, unchecked((short)-18560), c.V0, tmpAddi_8010A860);
            }
            // 13107200 is 0x00C80000, so only its upper halfword, 200, is nonzero; if this word
            // reaches a table record's +4 slot unchanged, the draw loop reads 200 there and shifts
            // it to 51200.
            c.V1 = 13107200u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            pm.WriteU32((uint)(c.V0 + 8u), 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.V0 + 8u, 0u);
            }
            pm.WriteU32((uint)(c.V0 + 4u), (uint)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.V0 + 4u, (uint)c.V1);
            }
            pm.WriteU32((uint)(c.V0 + 12u), 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.V0 + 12u, 0u);
            }
            // These are stack locals for the rest of the routine; the byte at SP+70 is read back
            // just before the draw loop and becomes bit 23 of the sprite's attribute word.
            c.V0 = (uint)(1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            pm.WriteU8((uint)(c.SP + 70u), (byte)c.V0);
            // Byte stores are reported to PGXP as InvalidateMem rather than as a tracked store.
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 70u, c.V0);
            }
            c.V0 = (uint)(16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // The words from SP+212 to SP+240 end up holding 16, 239, 0, 24, 231, 0, 0, 0, the
            // same sequence the table loop later writes as bytes +24 to +31 of each record.
            pm.WriteU32((uint)(c.SP + 212u), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 212u, c.V0);
            }
            c.V0 = (uint)(239);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            pm.WriteU32((uint)(c.SP + 216u), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 216u, c.V0);
            }
            c.V0 = (uint)(24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            pm.WriteU32((uint)(c.SP + 224u), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 224u, c.V0);
            }
            // 231 stays in V0 through the next four stores, which all write zero, until SP+228
            // takes it.
            c.V0 = (uint)(231);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            pm.WriteU8((uint)(c.SP + 69u), (byte)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 69u, (uint)0);
            }
            pm.WriteU32((uint)(c.SP + 184u), 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.SP + 184u, 0u);
            }
            pm.WriteU8((uint)(c.SP + 67u), (byte)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 67u, (uint)0);
            }
            pm.WriteU32((uint)(c.SP + 220u), 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.SP + 220u, 0u);
            }
            pm.WriteU32((uint)(c.SP + 228u), c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 228u, c.V0);
            }
            pm.WriteU32((uint)(c.SP + 232u), 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.SP + 232u, 0u);
            }
            pm.WriteU32((uint)(c.SP + 236u), 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.SP + 236u, 0u);
            }
            pm.WriteU32((uint)(c.SP + 240u), 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.SP + 240u, 0u);
            }
            // Each pass clears one 32-bit slot at A2 as two zero halfwords, with S1 counting up
            // from the caller's value to 208. The body runs before the test, so at least one slot
            // is cleared even if S1 already starts at 208 or above. Starting from S1 = 0, the
            // slots for S1 = 0 to 207 are cleared, 208 in all, or 832 bytes.
            while (true) {
                // All three loops here poll at the top of every pass, which gives pending
                // interrupts a chance to be handled during a long loop.
                Interrupts.Poll(c, m);
                pm.WriteU16((uint)(c.A2), (ushort)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.A2, 0u);
                }
                pm.WriteU16((uint)(c.A2 + 2u), (ushort)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.A2 + 2u, 0u);
                }
                uint prevS1 = c.S1;
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(17, 17, 1, c.S1, prevS1);
                }
                // The compare is signed, as in the slti it mirrors, so a negative S1 also keeps
                // the loop going.
                c.V0 = (uint)((int)(c.S1) < 208 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 17, 208, c.V0, c.S1);
                }
                if (c.V0 == 0) {
                    break;
                }
                // A2 advances only when the loop goes on, so on exit it still points at the last
                // slot cleared.
                uint prevA2 = c.A2;
                c.A2 = c.A2 + 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 6, 4, c.A2, prevA2);
                }
            }
            uint tmpAddi_8010A8D0 = c.A2;
            c.A2 = c.A2 + 4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 6, 4, c.A2, tmpAddi_8010A8D0);
            }
            // These are the starting values for the table loop. A2 = 45056 (0xB000) and A0 = 64
            // step by 512 and 3072 per record, while T3, T2, T1 and T0 hold the fixed bytes 16,
            // 239, 24 and 231.
            c.A2 = (uint)(45056);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(6, 0, 45056, c.A2, 0u);
            }
            c.A0 = (uint)(64);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(4, c.A0);
            }
            c.S1 = (uint)(0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 0, c.S1);
            }
            // 2148663296 is 0x80120000, so T4 = 0x8011B780 is the source record read on every
            // pass, and V1 below starts at 0x8011B5D0.
            c.A3 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(7, c.A3);
            }
            uint prevA3 = c.A3;
            c.T4 = c.A3 - 18560u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(12, 7, unchecked((short)-18560), c.T4, prevA3);
            }
            c.T3 = (uint)(16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(11, c.T3);
            }
            c.T2 = (uint)(239);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(10, c.T2);
            }
            c.T1 = (uint)(24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(9, c.T1);
            }
            c.T0 = (uint)(231);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(8, c.T0);
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // Twelve 36-byte records starting at 0x8011B5D0 take 432 bytes and end exactly at
            // 0x8011B780, so the table sits directly before the source record.
            uint tableBase = c.V0;
            c.V1 = c.V0 - 18992u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 2, unchecked((short)-18992), c.V1, tableBase);
            }
            // Each pass fills one 36-byte record at V1. S1 counts 1 to 12, and the loop exits
            // right after the twelfth record is written, before V1 moves on.
            while (true) {
                Interrupts.Poll(c, m);
                // Words 0 and 4 are copied from 0x8011B780 and 0x8011B784 on every pass, so all
                // twelve records start with the same pair; A3-18560 and T4 name the same address.
                c.V0 = pm.ReadU32((uint)(c.A3 - 18560u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.A3 - 18560u, c.V0);
                }
                pm.WriteU32((uint)(c.V1), c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.V1, c.V0);
                }
                // This value stays in V0 through the stores below and is written to +4 only at the
                // end of the pass.
                c.V0 = pm.ReadU32((uint)(c.T4 + 4u));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.T4 + 4u, c.V0);
                }
                uint prevS1 = c.S1;
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(17, 17, 1, c.S1, prevS1);
                }
                // Halfword +18 gets 45056 + 512·k for record k, counting from 0: record 0 gets
                // 45056 and record 11 gets 50688.
                pm.WriteU16((uint)(c.V1 + 18u), (ushort)c.A2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(6, c.V1 + 18u, c.A2);
                }
                uint prevA2 = c.A2;
                c.A2 = c.A2 + 512u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(6, 6, 512, c.A2, prevA2);
                }
                // Halfword +22 gets 64 + 3072·k: record 11 gets 33856, which still fits in 16
                // bits.
                pm.WriteU16((uint)(c.V1 + 22u), (ushort)c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(4, c.V1 + 22u, c.A0);
                }
                uint prevA0 = c.A0;
                c.A0 = c.A0 + 3072u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, 3072, c.A0, prevA0);
                }
                // Words +8 and +12 and halfwords +16 and +20 are zeroed, so +18 and +22 are the
                // only fields that differ between records.
                pm.WriteU32((uint)(c.V1 + 8u), 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.V1 + 8u, 0u);
                }
                pm.WriteU32((uint)(c.V1 + 12u), 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(0, c.V1 + 12u, 0u);
                }
                pm.WriteU16((uint)(c.V1 + 16u), (ushort)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.V1 + 16u, 0u);
                }
                pm.WriteU16((uint)(c.V1 + 20u), (ushort)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(0, c.V1 + 20u, 0u);
                }
                // Bytes +24 to +31 become 16, 239, 0, 24, 231, 0, 0, 0 in every record.
                pm.WriteU8((uint)(c.V1 + 24u), (byte)c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V1 + 24u, c.T3);
                }
                pm.WriteU8((uint)(c.V1 + 25u), (byte)c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V1 + 25u, c.T2);
                }
                pm.WriteU8((uint)(c.V1 + 26u), (byte)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V1 + 26u, (uint)0);
                }
                pm.WriteU8((uint)(c.V1 + 27u), (byte)c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V1 + 27u, c.T1);
                }
                pm.WriteU8((uint)(c.V1 + 28u), (byte)c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V1 + 28u, c.T0);
                }
                pm.WriteU8((uint)(c.V1 + 29u), (byte)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V1 + 29u, (uint)0);
                }
                pm.WriteU8((uint)(c.V1 + 30u), (byte)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V1 + 30u, (uint)0);
                }
                pm.WriteU8((uint)(c.V1 + 31u), (byte)0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V1 + 31u, (uint)0);
                }
                pm.WriteU32((uint)(c.V1 + 4u), c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.V1 + 4u, c.V0);
                }
                // Both A2 and A0 step before this test, so after the twelfth pass A2 = 51200 and
                // A0 = 36928, and those values are still in the registers when func_801056EC is
                // called.
                c.V0 = (uint)((int)(c.S1) < 12 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 17, 12, c.V0, c.S1);
                }
                if (c.V0 == 0) {
                    break;
                }
                uint prevV1 = c.V1;
                c.V1 = c.V1 + 36u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, 36, c.V1, prevV1);
                }
            }
            uint lastEntry = c.V1;
            c.V1 = c.V1 + 36u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, 36, c.V1, lastEntry);
            }
            // S2 and S6 both hold 509. S2 becomes each sprite's halfword at SP+42, and both are
            // passed on the stack to the routine at 0x80108694.
            c.S2 = (uint)(509);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(18, c.S2);
            }
            c.S6 = c.S2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(22, 18, c.S6);
            }
            // The halfword at A1+84 in the caller's structure is read zero-extended, incremented
            // and written back, and the new value is also kept at SP+148; 65535 wraps to 0 in both
            // 16-bit stores.
            c.V0 = (uint)(pm.ReadU16((uint)(c.A1 + 84u)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.A1 + 84u, c.V0);
            }
            c.S1 = (uint)(0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 0, c.S1);
            }
            uint counter = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, 1, c.V0, counter);
            }
            pm.WriteU16((uint)(c.A1 + 84u), (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.A1 + 84u, c.V0);
            }
            pm.WriteU16((uint)(c.SP + 148u), (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 148u, c.V0);
            }
            // Every call in the method is preceded by loading RA with the guest return address, so
            // the callee sees the same link register a guest jal would leave.
            c.RA = 2148575620u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // At this call A0, A1, A2 and A3 still hold 36928, the caller's A1, 51200 and
            // 0x80120000.
            func_801056EC(c, m);
            // S0 holds SP+64 across the three calls below, and A0 is reloaded from it before each
            // one because a callee may change A0.
            uint spForS0 = c.SP;
            c.S0 = c.SP + 64u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 29, 64, c.S0, spForS0);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2148575632u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // Dispatcher.Call reaches a guest address by number, here 0x80105574, rather than
            // through a direct C# method.
            Dispatcher.Call(c, m, 2148554100u);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2148575640u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_801050D0(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2148575648u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_80108468(c, m);
            // A2 and A3 point at the stack words SP+248 and SP+252, which the draw loop reads back
            // after its own calls to func_80028638; A0 and A1 come from the words at SP+152 and
            // SP+156.
            uint spForA2 = c.SP;
            c.A2 = c.SP + 248u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 29, 248, c.A2, spForA2);
            }
            c.A0 = pm.ReadU32((uint)(c.SP + 152u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.SP + 152u, c.A0);
            }
            c.A1 = pm.ReadU32((uint)(c.SP + 156u));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.SP + 156u, c.A1);
            }
            uint spForA3 = c.SP;
            c.A3 = c.SP + 252u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(7, 29, 252, c.A3, spForA3);
            }
            c.RA = 2148575668u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80028638(c, m);
            // This calls 0x80104CF0 with the caller's S3 in A0 and the SP+64 area in A1.
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 19, c.A0);
            }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 16, c.A1);
            }
            c.RA = 2148575680u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            Dispatcher.Call(c, m, 2148551920u);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // S5 = 0x8011B5D0 is the table built above, S4 = 0x80100968 is a byte table indexed by
            // the selector value, and S0 = 0x8011B558 is the first of the thirteen signed
            // halfwords that choose what each pass draws.
            uint baseForS5 = c.V0;
            c.S5 = c.V0 - 18992u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(21, 2, unchecked((short)-18992), c.S5, baseForS5);
            }
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint baseForS4 = c.V0;
            c.S4 = c.V0 + 2408u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(20, 2, 2408, c.S4, baseForS4);
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint baseForS0 = c.V0;
            c.S0 = c.V0 - 19112u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 2, unchecked((short)-19112), c.S0, baseForS0);
            }
            // The sprite record at SP+24 follows the libgs GsSPRITE layout: attribute word at +0,
            // x and y at +4 and +6, w and h at +8 and +10, tpage at +12, u and v at +14 and +15,
            // cx and cy at +16 and +18, and mx and my at +24 and +26.
            c.V1 = (uint)(pm.ReadU8((uint)(c.SP + 70u)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = (uint)(29);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // tpage = 29 and mx = my = 0 are set once here, outside the loop, and stay the same
            // for all thirteen sprites.
            pm.WriteU16((uint)(c.SP + 36u), (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 36u, c.V0);
            }
            pm.WriteU16((uint)(c.SP + 50u), (ushort)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.SP + 50u, 0u);
            }
            pm.WriteU16((uint)(c.SP + 48u), (ushort)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.SP + 48u, 0u);
            }
            // If the SP+70 byte still holds 1, the attribute becomes (1 << 23) | 64 = 8388672, or
            // 0x00800040; a byte of 0 gives just 64.
            uint flagValue = c.V1;
            c.V1 = c.V1 << 23;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 3, 23, c.V1, flagValue);
            }
            uint shiftedFlag = c.V1;
            c.V1 = c.V1 | 64u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(3, 3, 64, c.V1, shiftedFlag);
            }
            pm.WriteU32((uint)(c.SP + 24u), c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.SP + 24u, c.V1);
            }
            // The loop runs exactly thirteen passes, one for each halfword at S0, and both
            // branches advance S0 by 2, so 26 bytes of selectors are read in all.
            do {
                Interrupts.Poll(c, m);
                // cx and cy are rewritten on every pass, as 832 and S2 (509 when set above).
                c.V0 = (uint)(832);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                pm.WriteU16((uint)(c.SP + 40u), (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 40u, c.V0);
                }
                pm.WriteU16((uint)(c.SP + 42u), (ushort)c.S2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(18, c.SP + 42u, c.S2);
                }
                c.V1 = (uint)(int)(short)pm.ReadU16((uint)(c.S0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.S0, c.V1);
                }
                // Zero or a negative value takes this branch. The halfword is sign-extended above,
                // so raw values 0x8000 to 0xFFFF count as negative here.
                if ((int)c.V1 <= 0) {
                    uint spA2 = c.SP;
                    c.A2 = c.SP + 248u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6, 29, 248, c.A2, spA2);
                    }
                    c.A0 = pm.ReadU32((uint)(c.SP + 152u));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(4, c.SP + 152u, c.A0);
                    }
                    c.A1 = pm.ReadU32((uint)(c.SP + 156u));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(5, c.SP + 156u, c.A1);
                    }
                    uint spA3 = c.SP;
                    c.A3 = c.SP + 252u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(7, 29, 252, c.A3, spA3);
                    }
                    c.RA = 2148575916u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // This is the same call as before the loop, with A0 and A1 taken again from
                    // SP+152 and SP+156.
                    CastlevaniaChronicles_main.func_80028638(c, m);
                    uint spA0 = c.SP;
                    c.A0 = c.SP + 64u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, 64, c.A0, spA0);
                    }
                    // Unlike the other branch, this one passes the contents of SP+248 and SP+252
                    // in A2 and A3, rather than their addresses, with A0 = SP+64 and A1 = S3.
                    c.A2 = pm.ReadU32((uint)(c.SP + 248u));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(6, c.SP + 248u, c.A2);
                    }
                    c.A3 = pm.ReadU32((uint)(c.SP + 252u));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(7, c.SP + 252u, c.A3);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    // The fifth and sixth arguments go on the stack at SP+16 and SP+20, following
                    // the MIPS O32 convention, and carry S2 and S6.
                    pm.WriteU32((uint)(c.SP + 16u), c.S2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(18, c.SP + 16u, c.S2);
                    }
                    pm.WriteU32((uint)(c.SP + 20u), c.S6);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(22, c.SP + 20u, c.S6);
                    }
                    c.RA = 2148575944u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    Dispatcher.Call(c, m, 0x80108694u);
                    uint prevS0 = c.S0;
                    c.S0 = c.S0 + 2u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, 2, c.S0, prevS0);
                    }
                } else {
                    uint spA2 = c.SP;
                    c.A2 = c.SP + 248u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6, 29, 248, c.A2, spA2);
                    }
                    uint spA3 = c.SP;
                    c.A3 = c.SP + 252u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(7, 29, 252, c.A3, spA3);
                    }
                    // A positive value n selects table record n-1, with the offset built as
                    // ((n-1)·8 + (n-1))·4 = (n-1)·36. For n = 3: 2·8 = 16, plus 2 is 18, times 4
                    // is 72, so V0 = 0x8011B5D0 + 72. Values 1 to 12 land on the records built
                    // above.
                    uint index = c.V1;
                    c.V1 = c.V1 - 1u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, -1, c.V1, index);
                    }
                    uint indexForShift = c.V1;
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 3, c.V0, indexForShift);
                    }
                    uint timesEight = c.V0;
                    uint indexForAdd = c.V1;
                    c.V0 = timesEight + indexForAdd;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, timesEight, indexForAdd);
                    }
                    uint timesNine = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 2, c.V0, timesNine);
                    }
                    uint entryOffset = c.V0;
                    uint entryTable = c.S5;
                    c.V0 = entryOffset + entryTable;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 21, c.V0, entryOffset, entryTable);
                    }
                    // Offsets +2 and +6 are the upper halfwords of words 0 and 4 in little-endian
                    // memory. Both are sign-extended and shifted left by 8, so an upper half of
                    // 200 becomes 51200 and -1 becomes -256.
                    c.A0 = (uint)(int)(short)pm.ReadU16((uint)(c.V0 + 2u));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(4, c.V0 + 2u, c.A0);
                    }
                    c.A1 = (uint)(int)(short)pm.ReadU16((uint)(c.V0 + 6u));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(5, c.V0 + 6u, c.A1);
                    }
                    uint rawX = c.A0;
                    c.A0 = c.A0 << 8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(4, 4, 8, c.A0, rawX);
                    }
                    uint rawY = c.A1;
                    c.A1 = c.A1 << 8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(5, 5, 8, c.A1, rawY);
                    }
                    c.RA = 2148575808u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // func_80028638 gets the shifted pair in A0 and A1 and the addresses of SP+248
                    // and SP+252 in A2 and A3; the sprite's x and y below are read from those two
                    // words.
                    CastlevaniaChronicles_main.func_80028638(c, m);
                    uint spA0 = c.SP;
                    c.A0 = c.SP + 24u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, 24, c.A0, spA0);
                    }
                    // In the libgs signature GsSortFlipSprite(sprite, ordering table, priority),
                    // A0 is the sprite at SP+24, A1 is the caller's S3 and A2 is the priority 13.
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.A2 = (uint)(13);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(6, c.A2);
                    }
                    // The selector n is reloaded from S0 because the registers that held it were
                    // reused for the record lookup; it now indexes the byte table at S4.
                    c.A3 = (uint)(int)(short)pm.ReadU16((uint)(c.S0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(7, c.S0, c.A3);
                    }
                    // x and y come from the low halfwords at SP+248 and SP+252, read
                    // zero-extended, and subtracting 8 moves the 16 by 16 image half its width
                    // left and half its height up. A value of 5 gives 65533 as a full word, the
                    // 16-bit store keeps 0xFFFD, and the sprite field reads that as -3.
                    c.V1 = (uint)(pm.ReadU16((uint)(c.SP + 248u)));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 248u, c.V1);
                    }
                    // v = 208 and w = h = 16 are the same for every sprite, but they are rewritten
                    // on each pass.
                    c.V0 = (uint)(208);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    pm.WriteU8((uint)(c.SP + 39u), (byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 39u, c.V0);
                    }
                    c.V0 = (uint)(16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    pm.WriteU16((uint)(c.SP + 32u), (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                    }
                    pm.WriteU16((uint)(c.SP + 34u), (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                    }
                    c.V0 = (uint)(pm.ReadU16((uint)(c.SP + 252u)));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.SP + 252u, c.V0);
                    }
                    uint screenX = c.V1;
                    c.V1 = c.V1 - 8u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, -8, c.V1, screenX);
                    }
                    // The frame byte for selector n is at S4 + n - 1: A3 is set to S4 + n and the
                    // load reads one byte below it, so n = 1 reads S4 itself.
                    uint frameIndex = c.A3;
                    uint frameTable = c.S4;
                    c.A3 = frameIndex + frameTable;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(7, 7, 20, c.A3, frameIndex, frameTable);
                    }
                    pm.WriteU16((uint)(c.SP + 28u), (ushort)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.SP + 28u, c.V1);
                    }
                    c.V1 = (uint)(pm.ReadU8((uint)(c.A3 - 1u)));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    uint screenY = c.V0;
                    c.V0 = c.V0 - 8u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, -8, c.V0, screenY);
                    }
                    pm.WriteU16((uint)(c.SP + 30u), (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 30u, c.V0);
                    }
                    // u = frame·16 + 64, cut to a byte: frame 2 gives 96, frame 11 gives 240, and
                    // frame 12 gives 256, which is stored as 0.
                    uint frame = c.V1;
                    c.V1 = c.V1 << 4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3, 3, 4, c.V1, frame);
                    }
                    uint frameOffset = c.V1;
                    c.V1 = c.V1 + 64u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, 64, c.V1, frameOffset);
                    }
                    pm.WriteU8((uint)(c.SP + 38u), (byte)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 38u, c.V1);
                    }
                    c.RA = 2148575892u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // The record at SP+24 is shared by all passes, and its x, y and u fields are
                    // rewritten before each later call.
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    uint prevS0 = c.S0;
                    c.S0 = c.S0 + 2u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(16, 16, 2, c.S0, prevS0);
                    }
                }
                // S1 counts passes from 0, and the loop continues while the count is below 13.
                uint prevCount = c.S1;
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(17, 17, 1, c.S1, prevCount);
                }
                c.V0 = (uint)((int)(c.S1) < 13 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 17, 13, c.V0, c.S1);
                }
            } while (c.V0 != 0);
            // These loads restore RA and S0 to S6 from SP+256 through SP+284. The method expects
            // SP to arrive pointing at a 288-byte frame that already holds those saved registers.
            c.RA = (uint)(pm.ReadU32((uint)(c.SP + 284u)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 284u, c.RA);
            }
            c.S6 = (uint)(pm.ReadU32((uint)(c.SP + 280u)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(22, c.SP + 280u, c.S6);
            }
            c.S5 = (uint)(pm.ReadU32((uint)(c.SP + 276u)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(21, c.SP + 276u, c.S5);
            }
            c.S4 = (uint)(pm.ReadU32((uint)(c.SP + 272u)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 272u, c.S4);
            }
            c.S3 = (uint)(pm.ReadU32((uint)(c.SP + 268u)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 268u, c.S3);
            }
            c.S2 = (uint)(pm.ReadU32((uint)(c.SP + 264u)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 264u, c.S2);
            }
            c.S1 = (uint)(pm.ReadU32((uint)(c.SP + 260u)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 260u, c.S1);
            }
            c.S0 = (uint)(pm.ReadU32((uint)(c.SP + 256u)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 256u, c.S0);
            }
            // The frame is popped only after all the restores, so each load above still reads its
            // slot at the old SP.
            uint prevSP = c.SP;
            c.SP = c.SP + 288u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 288, c.SP, prevSP);
            }
        }
    }
}
