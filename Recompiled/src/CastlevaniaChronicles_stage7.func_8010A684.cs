/*
 * Advances a small per-object state machine and then runs three per-frame helpers on the same
 * object, with every CPU operation mirrored into the PGXP shadow tracker while Pgxp.CpuTracking is
 * on. The object pointer arrives in A0 and is kept in S0, which is saved and restored around the
 * body along with RA. Two constant byte tables are first copied from fixed memory into the local
 * stack frame, and a 180-byte record is located from the object's byte at offset 8. The state byte
 * at S0+5 then chooses a branch: the counter at S0+86 counts down, and when it runs out the state
 * advances, global halfwords are written and the record's fields are updated from the copied
 * tables. The word at S0+176 is then bumped and a global flag mirrors bit 4096 of S0+144 before
 * the three helpers are called in a fixed order.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A684(CpuContext c, IMemory m) { PSMemory mem = (PSMemory)m; uint oldSP = c.SP; c.SP -= 48u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-48), c.SP, oldSP); }
            // S0 must be saved before it is overwritten, because the caller expects it back
            // unchanged and it is reloaded from SP+40 just before returning.
            mem.WriteU32(c.SP + 40u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 40u, c.S0); }
            // S0 keeps the object pointer for the whole call. A0 cannot hold it because A0 is
            // reused for arguments and table indices and may be changed by each callee.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // RA is saved because every call below overwrites it. It is reloaded from SP+44 just
            // before the frame is released.
            mem.WriteU32(c.SP + 44u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 44u, c.RA); }
            uint ormTemp = c.V0;
            // T3 points at the first constant table, which is 6 bytes long: one unaligned word
            // plus two single bytes.
            c.T3 = c.V0 + 3284u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, (short)3284, c.T3, ormTemp); }
            // The left/right partial reads together form one unaligned 32-bit load. Each read
            // merges into the existing register value, which is why the old T0 is passed in. The
            // PGXP entry is invalidated because no precise value is tracked for partial loads.
            c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            c.T0 = mem.ReadWordRight(c.T0, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            // Bytes are read sign-extended, but they are stored back as single bytes, so the
            // extension has no effect on the stack copy.
            c.T1 = (uint)(sbyte)mem.ReadU8(c.T3 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T2 = (uint)(sbyte)mem.ReadU8(c.T3 + 5u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            // The same left/right pair writes the word unaligned, so the 6-byte table lands intact
            // at SP+16..21 whatever the source alignment.
            mem.WriteWordLeft(c.SP + 19u, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 19u, c.T0); }
            mem.WriteWordRight(c.SP + 16u, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 16u, c.T0); }
            mem.WriteU8(c.SP + 20u, (byte)c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 20u, c.T1); }
            mem.WriteU8(c.SP + 21u, (byte)c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 21u, c.T2); }
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint ormTemp1 = c.V0;
            // T3 now points at the second table, 8 bytes past the first. It is 10 bytes long and
            // is copied to SP+24..33. Later code reads it as pairs of signed bytes indexed by 2*i
            // and 2*i+1.
            c.T3 = c.V0 + 3292u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, (short)3292, c.T3, ormTemp1); }
            c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            c.T0 = mem.ReadWordRight(c.T0, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            // The ninth and tenth bytes are copied one at a time, completing the 10-byte table.
            // With pairs of bytes, entries exist for indices 0 to 4.
            c.T2 = (uint)(sbyte)mem.ReadU8(c.T3 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            mem.WriteWordLeft(c.SP + 27u, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 27u, c.T0); }
            mem.WriteWordRight(c.SP + 24u, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 24u, c.T0); }
            mem.WriteWordLeft(c.SP + 31u, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.T1); }
            mem.WriteWordRight(c.SP + 28u, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 28u, c.T1); }
            mem.WriteU8(c.SP + 32u, (byte)c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 32u, c.T2); }
            c.T0 = (uint)(sbyte)mem.ReadU8(c.T3 + 9u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            mem.WriteU8(c.SP + 33u, (byte)c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 33u, c.T0); }
            // A0 is the object's byte at offset 8, used only to locate a record. A1 is the state
            // byte at offset 5, which selects the branch below. Both reads are zero-extended, so
            // A1 ranges from 0 to 255.
            c.A0 = mem.ReadU8(c.S0 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            c.A1 = mem.ReadU8(c.S0 + 5u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
            // Multiplies the index by 180 without a multiply instruction. The steps are 2a, then
            // 3a, then 48a, then 45a, then 180a. For a = 2 the values are 4, 6, 96, 90 and finally
            // 360.
            uint shlLLTemp = c.A0;
            c.V0 = (uint)c.A0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, shlLLTemp); }
            uint addLOprLTemp = c.V0;
            uint addROprRTemp = c.A0;
            c.V0 = addLOprLTemp + addROprRTemp;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, addLOprLTemp, addROprRTemp); }
            uint shlLLTemp1 = c.V0;
            c.V1 = (uint)c.V0 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, shlLLTemp1); }
            uint subLOprLTemp = c.V1;
            uint subROprRTemp = c.V0;
            c.V1 = subLOprLTemp - subROprRTemp;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, subLOprLTemp, subROprRTemp); }
            uint shlLLTemp2 = c.V1;
            c.V1 = (uint)c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, shlLLTemp2); }
            // Builds the base of a table of 180-byte records from an upper half plus a negative
            // 16-bit offset.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint ormTemp2 = c.V0;
            c.V0 = c.V0 - 22456u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-22456), c.V0, ormTemp2); }
            uint addLOprLTemp1 = c.V1;
            uint addROprRTemp1 = c.V0;
            // A2 holds the address of record number a, which is the base plus 180*a. It stays live
            // until the record fields at offsets 116, 148, 156 and 160 are used in the countdown
            // branch.
            c.A2 = addLOprLTemp1 + addROprRTemp1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 3, 2, c.A2, addLOprLTemp1, addROprRTemp1); }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // States 0 and 1 share the countdown code that follows the branch chain. This flag
            // stands in for that shared tail.
            bool runCountdown = false;
            // State 1 goes straight to the countdown. The slti result computed here is not used on
            // this path.
            if (c.A1 == c.V0) {
                uint sltLTemp = c.A1;
                c.V0 = ((int)c.A1 < 2) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, (short)2, c.V0, sltLTemp); }
                runCountdown = true;
            }
            else {
                // Because A1 is an unsigned byte, a signed compare against 2 separates states 0
                // and 1 from states 2 and above.
                uint sltLTemp1 = c.A1;
                c.V0 = ((int)c.A1 < 2) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, (short)2, c.V0, sltLTemp1); }
                if (c.V0 == 0u) {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // State 2 runs its own countdown on the same halfword at S0+86.
                    if (c.A1 == c.V0) {
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // The halfword is read zero-extended, decremented and masked to 16 bits. A
                        // counter of 1 becomes 0 and fires. A counter of 0 wraps to 65535 and does
                        // not fire.
                        c.V0 = mem.ReadU16(c.S0 + 86u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 86u, c.V0); }
                        uint addLOprLTemp13 = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, addLOprLTemp13); }
                        mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 86u, c.V0); }
                        uint andLOprLTemp1 = c.V0;
                        c.V0 = (uint)c.V0 & 65535u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, andLOprLTemp1); }
                        // While the counter is still non-zero, only A0 is set and nothing else
                        // changes for this state.
                        if (c.V0 != 0u) {
                            c.A0 = 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        }
                        else {
                            c.A0 = 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                            // When the counter expires, it is reloaded with 224 frames' worth of
                            // ticks, the state advances from 2 to 3, and bit 512 is set in the
                            // flag word at S0+144.
                            c.V0 = 224u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 86u, c.V0); }
                            c.V0 = mem.ReadU8(c.S0 + 5u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            c.V1 = mem.ReadU32(c.S0 + 144u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 144u, c.V1); }
                            uint addLOprLTemp14 = c.V0;
                            uint addROprRTemp8 = c.A0;
                            // A0 is 1 on this path, so this adds one to the state byte that was
                            // just re-read.
                            c.V0 = addLOprLTemp14 + addROprRTemp8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, addLOprLTemp14, addROprRTemp8); }
                            uint ormTemp7 = c.V1;
                            c.V1 = c.V1 | 512u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, (ushort)512, c.V1, ormTemp7); }
                            mem.WriteU8(c.S0 + 5u, (byte)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0); }
                            c.V0 = 2148663296u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            mem.WriteU32(c.S0 + 144u, c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 144u, c.V1); }
                            // A1 still holds the state value 2 here, and it is stored as a
                            // halfword at a fixed global address. The countdown branch writes 1 to
                            // the same address.
                            mem.WriteU16(c.V0 + 3298u, (ushort)c.A1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.V0 + 3298u, c.A1); }
                            // RA is loaded with a fixed value before each call. That is why RA was
                            // saved on entry.
                            c.RA = 2148575408u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_80015C88(c, m);
                            uint ormTemp9 = 0u;
                            // The constant 40000 is passed in A0 to the second callee. It is built
                            // with an OR against zero, so it is zero-extended rather than
                            // sign-extended.
                            c.A0 = (uint)40000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 0, (ushort)40000, c.A0, ormTemp9); }
                            c.RA = 2148575416u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_800193B8(c, m);
                        }
                    }
                    else {
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // State 3 counts down on S0+86 as well. States above 3 fall through the
                        // chain without any change.
                        if (c.A1 == c.V0) {
                            c.V0 = mem.ReadU16(c.S0 + 86u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 86u, c.V0); }
                            uint addLOprLTemp16 = c.V0;
                            c.V0 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, addLOprLTemp16); }
                            mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 86u, c.V0); }
                            uint andLOprLTemp3 = c.V0;
                            c.V0 = (uint)c.V0 & 65535u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, andLOprLTemp3); }
                            // When the state-3 counter reaches zero, S0 is passed to one routine
                            // and then four constants are passed to another. This branch does not
                            // reload the counter and does not change the state byte.
                            if (c.V0 == 0u) {
                                // A0 must be set again from S0 because the previous value in A0
                                // was the record index, not the object.
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                c.RA = 2148575460u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                CastlevaniaChronicles_main.func_80029720(c, m);
                                // A0 through A3 carry the four arguments 43, 32768, 15360 and 23.
                                // The value 32768 is built with OR so it stays positive rather
                                // than being sign-extended from 16 bits.
                                c.A0 = 43u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                uint ormTemp10 = 0u;
                                c.A1 = (uint)32768u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 0, (ushort)32768, c.A1, ormTemp10); }
                                c.A2 = 15360u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                                c.A3 = 23u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                                c.RA = 2148575480u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                CastlevaniaChronicles_main.func_80029658(c, m);
                            }
                        }
                    }
                }
                else {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // State 0 clears a global byte, advances the state to 1 and joins the shared
                    // countdown in the same call. Example: state 0 becomes state 1, then the
                    // countdown runs immediately.
                    if (c.A1 == 0u) {
                        c.V0 = 2148663296u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        mem.WriteU8(c.V0 - 531u, (byte)0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 - 531u, 0u); }
                        c.V0 = mem.ReadU8(c.S0 + 5u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        uint addLOprLTemp2 = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, addLOprLTemp2); }
                        mem.WriteU8(c.S0 + 5u, (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0); }
                        runCountdown = true;
                    }
                    else {
                        c.V0 = 2148663296u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    }
                }
            }
            // Shared countdown for states 0 and 1. The word at S0+124 drops by 12 each call, but
            // never goes below 48.
            if (runCountdown) {
                c.V0 = mem.ReadU32(c.S0 + 124u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 124u, c.V0); }
                uint addLOprLTemp3 = c.V0;
                c.V0 = c.V0 - 12u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-12), c.V0, addLOprLTemp3); }
                mem.WriteU32(c.S0 + 124u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 124u, c.V0); }
                uint sltLTemp2 = c.V0;
                // The compare is signed. Example: 56 becomes 44, which is below 48, so the word is
                // clamped to 48. A value of 60 becomes 48, which is not below 48, and stays as it
                // is.
                c.V0 = ((int)c.V0 < 48) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)48, c.V0, sltLTemp2); }
                if (c.V0 == 0u) {
                    c.V0 = 48u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else {
                    c.V0 = 48u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // The clamp is written back only when the new value fell below 48. Otherwise
                    // the value stored above already holds.
                    mem.WriteU32(c.S0 + 124u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 124u, c.V0); }
                }
                // Same 16-bit countdown on S0+86 as in states 2 and 3. It wraps from 0 to 65535
                // instead of firing.
                c.V0 = mem.ReadU16(c.S0 + 86u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 86u, c.V0); }
                uint addLOprLTemp4 = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, addLOprLTemp4); }
                mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 86u, c.V0); }
                uint andLOprLTemp = c.V0;
                c.V0 = (uint)c.V0 & 65535u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, andLOprLTemp); }
                if (c.V0 != 0u) {
                    c.V0 = 48u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                else {
                    // When the counter expires, it is reset to 48, S0+124 is set to 1024 and the
                    // state byte is advanced by one. From state 1 this moves to state 2.
                    c.V0 = 48u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 86u, c.V0); }
                    c.V0 = mem.ReadU8(c.S0 + 5u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    c.V1 = 1024u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    mem.WriteU32(c.S0 + 124u, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 124u, c.V1); }
                    c.V1 = 2148663296u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    uint addLOprLTemp5 = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, addLOprLTemp5); }
                    mem.WriteU8(c.S0 + 5u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0); }
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Stores 1 to the global halfword that the state-2 expiry path sets to 2, and
                    // stores 3 to a second global halfword nearby.
                    mem.WriteU16(c.V1 + 3298u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 3298u, c.V0); }
                    c.V1 = 2148663296u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU16(c.V1 - 526u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 - 526u, c.V0); }
                    // The record is changed only if its word at offset 148 equals 2. In that case
                    // the word is set to 5, so the update runs once per transition.
                    c.V1 = mem.ReadU32(c.A2 + 148u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 + 148u, c.V1); }
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 != c.V0) {
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    else {
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // A0 is the record's word at offset 116. It is used as an index into both
                        // stack tables, so its meaningful range is 0 to 5 for the first table and
                        // 0 to 4 for the pair table.
                        c.A0 = mem.ReadU32(c.A2 + 116u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A2 + 116u, c.A0); }
                        mem.WriteU32(c.A2 + 148u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 + 148u, c.V0); }
                        uint addLOprLTemp6 = c.SP;
                        uint addROprRTemp2 = c.A0;
                        c.V0 = addLOprLTemp6 + addROprRTemp2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 4, c.V0, addLOprLTemp6, addROprRTemp2); }
                        // The record's word at 116 is replaced by the signed byte at SP+16+A0. The
                        // old value in A0 is still used below as the pair index.
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 16u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        mem.WriteU32(c.A2 + 116u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 + 116u, c.V0); }
                        // The object's byte at offset 6 chooses the sign. When it is non-zero, the
                        // first byte of the pair is subtracted from the word at record offset 156.
                        // When it is zero, that byte is added.
                        c.V0 = mem.ReadU8(c.S0 + 6u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        if (c.V0 != 0u) {
                            uint shlLLTemp3 = c.A0;
                            c.V0 = (uint)c.A0 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, shlLLTemp3); }
                            uint addLOprLTemp9 = c.SP;
                            uint addROprRTemp5 = c.V0;
                            c.V0 = addLOprLTemp9 + addROprRTemp5;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, addLOprLTemp9, addROprRTemp5); }
                            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 24u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            c.V1 = mem.ReadU32(c.A2 + 156u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 + 156u, c.V1); }
                            uint shlLLTemp6 = c.V0;
                            // The sign-extended byte is shifted into the upper 16 bits. Example: a
                            // byte of -3 becomes 0xFFFFFFFD, then 0xFFFD0000, so adding it lowers
                            // the upper half by 3 and leaves the lower half unchanged.
                            c.V0 = (uint)c.V0 << 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, shlLLTemp6); }
                            uint subLOprLTemp1 = c.V1;
                            uint subROprRTemp1 = c.V0;
                            c.V1 = subLOprLTemp1 - subROprRTemp1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, subLOprLTemp1, subROprRTemp1); }
                        }
                        else {
                            uint shlLLTemp4 = c.A0;
                            c.V0 = (uint)c.A0 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, shlLLTemp4); }
                            uint addLOprLTemp7 = c.SP;
                            uint addROprRTemp3 = c.V0;
                            c.V0 = addLOprLTemp7 + addROprRTemp3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, addLOprLTemp7, addROprRTemp3); }
                            c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 24u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            c.V1 = mem.ReadU32(c.A2 + 156u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 + 156u, c.V1); }
                            uint shlLLTemp5 = c.V0;
                            c.V0 = (uint)c.V0 << 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, shlLLTemp5); }
                            uint addLOprLTemp8 = c.V1;
                            uint addROprRTemp4 = c.V0;
                            c.V1 = addLOprLTemp8 + addROprRTemp4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, addLOprLTemp8, addROprRTemp4); }
                        }
                        // Both sign branches leave their result in V1, so one store covers either
                        // case.
                        mem.WriteU32(c.A2 + 156u, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A2 + 156u, c.V1); }
                        // The second byte of the pair, at SP+24+2*A0+1, is always added to the
                        // word at record offset 160, whatever the value of the byte at offset 6.
                        uint shlLLTemp7 = c.A0;
                        c.V0 = (uint)c.A0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 1, c.V0, shlLLTemp7); }
                        uint addLOprLTemp10 = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, addLOprLTemp10); }
                        uint addLOprLTemp11 = c.SP;
                        uint addROprRTemp6 = c.V0;
                        c.V0 = addLOprLTemp11 + addROprRTemp6;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, addLOprLTemp11, addROprRTemp6); }
                        c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 24u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        c.V1 = mem.ReadU32(c.A2 + 160u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2 + 160u, c.V1); }
                        uint shlLLTemp8 = c.V0;
                        c.V0 = (uint)c.V0 << 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, shlLLTemp8); }
                        uint addLOprLTemp12 = c.V1;
                        uint addROprRTemp7 = c.V0;
                        c.V1 = addLOprLTemp12 + addROprRTemp7;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, addLOprLTemp12, addROprRTemp7); }
                        mem.WriteU32(c.A2 + 160u, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A2 + 160u, c.V1); }
                    }
                }
            }
            // Runs on every call, whatever the state: the word at S0+176 is incremented, and a
            // global byte is set to 1 or 0 according to bit 4096 of S0+144.
            c.V0 = mem.ReadU32(c.S0 + 176u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 176u, c.V0); }
            c.V1 = mem.ReadU32(c.S0 + 144u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 144u, c.V1); }
            uint addLOprLTemp15 = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, addLOprLTemp15); }
            uint andLOprLTemp2 = c.V1;
            c.V1 = (uint)c.V1 & 4096u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)4096, c.V1, andLOprLTemp2); }
            // Both branches store the same incremented value. They differ only in whether the flag
            // byte is written as 0 or 1.
            if (c.V1 == 0u) {
                mem.WriteU32(c.S0 + 176u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 176u, c.V0); }
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                mem.WriteU8(c.V0 - 532u, (byte)0u);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 - 532u, 0u); }
            }
            else {
                mem.WriteU32(c.S0 + 176u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 176u, c.V0); }
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU8(c.V1 - 532u, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 532u, c.V0); }
            }
            // The three helpers run in this order, each with the object in A0. A0 is reloaded from
            // S0 before every call because a callee may change it.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2148575536u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80109264(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2148575544u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_801090C0(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 2148575552u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8010A174(c, m);
            // The saved RA and S0 are restored before SP is raised again. The stack area they are
            // read from is still inside this frame until SP is released.
            c.RA = mem.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 44u, c.RA); }
            c.S0 = mem.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 40u, c.S0); }
            uint addrTemp = c.SP;
            c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)48, c.SP, addrTemp); }
            return;
        }
    }
}
