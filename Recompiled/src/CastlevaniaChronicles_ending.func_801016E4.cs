/*
 * Runs a once-per-call update for one object whose address arrives in A0, gated by a global word
 * at 0x800592F8. Below 592 nothing happens. At exactly 592 the object's fields are reset and a
 * countdown at offset 86 is set to 80. Above 592 the object either goes to func_80029720 (when its
 * word at +92 is 24576 or more) or ticks the countdown. On every eighth tick it writes base values
 * at +148 and +156, offsets them by two func_80014754 results into +152 and +160, claims the first
 * free 48-byte entry in an 80-entry table at 0x80112BC0, and calls 0x80100B48 with the object.
 * Each register change is mirrored to PgxpCpu while Pgxp.CpuTracking is on, and S0 and RA live in
 * a 24-byte stack frame that every path restores.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801016E4(CpuContext c, IMemory m)
        {
            // The cast assumes m is a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            var memory = (PSMemory)m;
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80060000 - 27912 is 0x800592F8, and the word loaded from there into V1 picks the
            // branch below.
            c.V1 = memory.ReadU32((uint)(c.V0 - 27912));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 27912, c.V1);
            var tmp3 = c.SP;
            // 4294967272 is 2^32 - 24, so with 32-bit wraparound this opens a 24-byte frame, which
            // the +24 in the epilogue closes.
            c.SP = c.SP + 4294967272;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, tmp3);
            // S0 is saved because it is overwritten with the object pointer next and reloaded from
            // SP+16 at the end.
            memory.WriteU32((uint)((c.SP + 16)), (uint)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 holds the object pointer for the rest of the method, and every field offset below
            // is relative to it.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            var tmp4 = c.V1;
            // This is a signed compare, so a global with its high bit set counts as negative and
            // also skips straight to the epilogue.
            c.V0 = (uint)((int)(c.V1) < (int)(592) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 592, c.V0, tmp4);
            if (c.V0 != 0)
            {
                // RA is stored on both sides of this branch because the epilogue always reloads it
                // from SP+20, and the calls below overwrite c.RA.
                memory.WriteU32((uint)(c.SP + 20), c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            }
            else
            {
                memory.WriteU32((uint)(c.SP + 20), c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
                c.V0 = 592;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Reaching here means the global is at least 592. Exactly 592 takes the reset
                // branch in the else, and anything larger runs the update below.
                if (c.V1 != c.V0)
                {
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.V0 = memory.ReadU32((uint)((c.S0 + 92)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                    var tmp6 = c.V0;
                    // The compare is signed. A word at +92 of 24576 or more hands the object to
                    // func_80029720 with its pointer in A0 and skips the countdown entirely.
                    c.V0 = (uint)((int)(c.V0) < (int)(24576) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 24576, c.V0, tmp6);
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80101764;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80029720(c, m);
                    }
                    else
                    {
                        // ReadU16 zero-extends, so the countdown is treated as an unsigned 16-bit
                        // value.
                        c.V0 = memory.ReadU16((uint)((c.S0 + 86)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
                        // When the countdown is already 0, the decrement below only changes V0 and
                        // is never stored. The counter therefore stays at 0 and nothing else
                        // happens.
                        if (c.V0 == 0)
                        {
                            var tmp7 = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, tmp7);
                        }
                        else
                        {
                            var tmp8 = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, tmp8);
                            // The new value is stored before the test below. Starting from the 80
                            // written by the reset branch, the stored values 72, 64, …, 8, 0 have
                            // their low three bits clear, giving ten trigger steps before the
                            // counter rests at 0.
                            memory.WriteU16((uint)((c.S0 + 86)), (ushort)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                            var tmp9 = c.V0;
                            c.V0 = c.V0 & 7;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, tmp9);
                            // On the seven non-trigger ticks, only V0 is set and no field is
                            // written.
                            if (c.V0 != 0)
                            {
                                c.V0 = 54272;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)54272, c.V0, 0);
                            }
                            else
                            {
                                c.V0 = 54272;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)54272, c.V0, 0);
                                // +148 and +156 are rewritten with fixed bases on each trigger, so
                                // +152 and +160 always derive from 54272 and 22016, not from
                                // earlier results.
                                memory.WriteU32((uint)((c.S0 + 148)), (uint)(c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                                c.V0 = 22016;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                memory.WriteU32((uint)((c.S0 + 156)), (uint)(c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                                c.RA = 0x8010179C;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // Only the low three bits of the return value are used: (r & 7) -
                                // 3 gives -3..4, which is shifted left by 8 and added to +148. For
                                // r = 5 the offset is 2 << 8 = 512, and +152 gets 54784.
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                var tmp10 = c.V0;
                                c.V0 = c.V0 & 7;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, tmp10);
                                var tmp11 = c.V0;
                                c.V1 = c.V0 - 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-3), c.V1, tmp11);
                                // This reads back the word just stored at +148 as the base for
                                // +152.
                                c.V0 = memory.ReadU32((uint)((c.S0 + 148)));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148, c.V0);
                                var tmp12 = c.V1;
                                c.V1 = c.V1 << 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, tmp12);
                                var tmp13 = c.V0;
                                var tmp14 = c.V1;
                                c.V0 = tmp13 + tmp14;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp13, tmp14);
                                memory.WriteU32((uint)((c.S0 + 152)), (uint)(c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 152, c.V0);
                                c.RA = 0x801017B8;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // The second result uses its low two bits: (r & 3) - 1 gives
                                // -1..2, which is shifted by 8 and added to +156. For r = 0, V1
                                // wraps to 0xFFFFFFFF, the shift gives 0xFFFFFF00, and the 32-bit
                                // sum stored at +160 is 21760.
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                var tmp15 = c.V0;
                                c.V0 = c.V0 & 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)3, c.V0, tmp15);
                                var tmp16 = c.V0;
                                c.V1 = c.V0 - 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-1), c.V1, tmp16);
                                // This sets up the scan: A1 is the entry index starting at 0, A2
                                // is 255 (the free marker), and A0 is the table base 0x80110000 +
                                // 11200 = 0x80112BC0.
                                c.A1 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                c.A2 = 255;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                c.V0 = 0x80110000;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                var tmp17 = c.V0;
                                c.A0 = c.V0 + 11200;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)11200, c.A0, tmp17);
                                c.V0 = memory.ReadU32((uint)((c.S0 + 156)));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 156, c.V0);
                                var tmp18 = c.V1;
                                c.V1 = c.V1 << 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, tmp18);
                                var tmp19 = c.V0;
                                var tmp20 = c.V1;
                                c.V0 = tmp19 + tmp20;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp19, tmp20);
                                memory.WriteU32((uint)((c.S0 + 160)), (uint)(c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160, c.V0);
                                // found tells a stop at a free entry apart from running off the
                                // end of the table.
                                var found = false;
                                while (true)
                                {
                                    // The runtime gets a chance to poll interrupts on every pass
                                    // of the scan.
                                    Interrupts.Poll(c, m);
                                    c.V0 = memory.ReadU8(c.A0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    // A first byte of 255 marks a free entry. On this break, A1
                                    // holds its index and A0 its address.
                                    if (c.V0 == c.A2)
                                    {
                                        c.V0 = 4294967295;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        found = true;
                                        break;
                                    }
                                    c.V0 = 4294967295;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    var tmp21 = c.A1;
                                    c.A1 = c.A1 + 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, tmp21);
                                    var tmp22 = c.A1;
                                    c.V0 = (uint)((int)(c.A1) < (int)(80) ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 80, c.V0, tmp22);
                                    // When A1 reaches 80 the table is exhausted. A0 only advances
                                    // while another entry remains.
                                    if (c.V0 == 0)
                                    {
                                        break;
                                    }
                                    var tmp23 = c.A0;
                                    c.A0 = c.A0 + 48;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)48, c.A0, tmp23);
                                }
                                // On exhaustion, A1 and V0 both become 0xFFFFFFFF so the test
                                // below takes the do-nothing side. A0 ends 80 × 48 bytes past the
                                // base, which nothing here reads.
                                if (!found)
                                {
                                    var tmp24 = c.A0;
                                    c.A0 = c.A0 + 48;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)48, c.A0, tmp24);
                                    c.A1 = 4294967295;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                    c.V0 = 4294967295;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                                // A -1 index means no free entry: nothing is claimed, but the
                                // values already written to +152 and +160 stay.
                                if (c.A1 == c.V0)
                                {
                                    c.V0 = 0x80110000;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 0x80110000;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    var tmp25 = c.V0;
                                    c.V0 = c.V0 + 11200;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)11200, c.V0, tmp25);
                                    var tmp26 = c.A1;
                                    // The entry address is rebuilt from the index as ((A1 << 1) +
                                    // A1) << 4 = A1 × 48 plus the base. Index 2 gives 96, which is
                                    // 0x80112C20.
                                    c.V1 = c.A1 << 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, tmp26);
                                    var tmp27 = c.V1;
                                    var tmp28 = c.A1;
                                    c.V1 = tmp27 + tmp28;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, tmp27, tmp28);
                                    var tmp29 = c.V1;
                                    c.V1 = c.V1 << 4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, tmp29);
                                    var tmp30 = c.V1;
                                    var tmp31 = c.V0;
                                    c.V1 = tmp30 + tmp31;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp30, tmp31);
                                    c.V0 = 80;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    // Writing 80 over the 255 marker makes later scans skip this
                                    // entry.
                                    memory.WriteU8((uint)((c.V1)), (byte)(c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                                    // 0x80100B48 is reached through Dispatcher.Call by address. It
                                    // gets the object in A0, with A1 still holding the entry index
                                    // and V1 the entry address.
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                    c.RA = 0x80101834;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    Dispatcher.Call(c, m, 0x80100B48);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // This is the reset path for a global of exactly 592. It writes 7 to +140 and
                    // 14 to +100, zeroes +132 and the halfword at +84, sets the countdown at +86
                    // to 80, and calls func_80015C88 with A0 = 0.
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                    c.V0 = 7;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    memory.WriteU32((uint)((c.S0 + 140)), (uint)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 140, c.V0);
                    c.V0 = 14;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    memory.WriteU32((uint)((c.S0 + 100)), (uint)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                    c.V0 = memory.ReadU32((uint)((c.S0 + 172)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 172, c.V0);
                    c.V1 = 80;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    memory.WriteU32((uint)((c.S0 + 132)), (uint)(0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 132, 0);
                    memory.WriteU16((uint)((c.S0 + 84)), (ushort)(0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84, 0);
                    memory.WriteU16((uint)((c.S0 + 86)), (ushort)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86, c.V1);
                    var tmp5 = c.V0;
                    // OR-ing in 128 sets bit 0x80 of the word at +172 while keeping its other
                    // bits.
                    c.V0 = c.V0 | 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)128, c.V0, tmp5);
                    memory.WriteU32((uint)((c.S0 + 172)), (uint)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 172, c.V0);
                    c.RA = 0x80101740;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                }
            }
            // Every path rejoins here. RA and S0 are reloaded from the frame after any call, and
            // then the 24 bytes are released.
            c.RA = memory.ReadU32((uint)((c.SP + 20)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = memory.ReadU32((uint)((c.SP + 16)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var tmp32 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, tmp32);
            return;
        }
    }
}
