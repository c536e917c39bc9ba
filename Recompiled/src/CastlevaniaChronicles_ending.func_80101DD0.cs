/*
 * Runs one step of the behaviour for a record whose address arrives in c.A0 and stays in c.S0 for
 * the whole call, steered by a global word. Below 576 it does nothing. At exactly 576 it writes
 * the record's starting fields, including a countdown of 64, and calls func_80015C88. Above 576 it
 * either hands the record to func_80029720 or ticks the countdown, and on every eighth tick it
 * claims up to two entries in an 80-entry table of 48-byte slots and dispatches a call for each
 * claimed one. Every register and memory step is also reported to PgxpCpu when Pgxp.CpuTracking is
 * on, using register numbers such as 2 for V0, 16 for S0 and 29 for SP, and all paths restore the
 * saved S0 and RA from a 24-byte stack frame.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending
{
    // func_80101DD0
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80101DD0(CpuContext c, IMemory m)
    {
        // e is the same memory object viewed as PSMemory so the sized reads and writes below are
        // available, while m is what gets passed on to every callee.
        PSMemory e = (PSMemory)m;
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // The controlling word is read from a fixed address computed as 2147876864 - 27912 =
        // 2147848952, and c.V1 keeps it for both the range test and the later equality test with
        // 576.
        c.V1 = e.ReadU32(c.V0 - 27912u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 27912u, c.V1); }
        // Opens a 24-byte frame with S0 at SP+16 and RA at SP+20, matching the reads in the
        // epilogue; t0 holds the old SP only for the tracking record.
        uint t0 = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, t0); }

        e.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        // c.S0 holds the record pointer across every call below, which is why the caller's S0 is
        // saved to the frame first.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        // The comparison is signed because the word is cast to int, so a value with the top bit
        // set counts as negative and takes the early-exit path just like any value below 576.
        uint t0_v = c.V1; c.V0 = unchecked((uint)((((int)(c.V1)) < unchecked((int)576)) ? 1 : 0));
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)576), c.V0, t0_v); }
        if (c.V0 != 0u)
        {
            // RA is saved on every path before any call can replace it; the early-exit path makes
            // no call but still stores it so the shared epilogue reads back a consistent value.
            e.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
        }
        else
        {
            e.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
            c.V0 = 576u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Values above 576 run the per-step logic here, while exactly 576 falls to the setup
            // branch further down.
            if (c.V1 != c.V0)
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                // The signed word at record offset 92 picks the path: 30720 or more passes the
                // record (c.A0 = c.S0) to func_80029720 and nothing else happens, and a smaller
                // value runs the countdown.
                c.V0 = e.ReadU32(c.S0 + 92u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 92u, c.V0); }
                uint t1_0190 = c.V0; c.V0 = unchecked((uint)((((int)(c.V0)) < unchecked((int)30720)) ? 1 : 0));
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)30720), c.V0, t1_0190); }
                if (c.V0 == 0u)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    // Each direct call is preceded by loading c.RA with the return address of that
                    // call site.
                    c.RA = 2148539984u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_80029720(c, m);
                }
                else
                {
                    // The countdown halfword at offset 86 is read with ReadU16, so the zero test
                    // below sees only the 16 stored bits.
                    c.V0 = e.ReadU16(c.S0 + 86u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 86u, c.V0); }
                    // At zero the decrement only changes c.V0 and is never stored, so the counter
                    // stays at 0 and later calls create no more entries.
                    if (c.V0 == 0u)
                    {
                        uint t1_0256 = c.V0; c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, t1_0256); }
                    }
                    else
                    {
                        // Non-zero counts are decremented and written back before the
                        // low-three-bit test, so the test sees the new value. Example: starting
                        // from 64 the stored values run 63, 62 and so on, and the claiming branch
                        // fires at 56, 48, 40, 32, 24, 16, 8 and 0, eight times in all.
                        uint t1_0266 = c.V0; c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, t1_0266); }
                        e.WriteU16(c.S0 + 86u, unchecked((ushort)c.V0));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 86u, c.V0); }
                        uint t1_0027 = c.V0; c.V0 = c.V0 & 7u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)7), c.V0, t1_0027); }
                        // Seven ticks out of every eight end here with only c.V0 set to 46592.
                        if (c.V0 != 0u)
                        {
                            uint t1_0033 = 0u;
                            c.V0 = 46592u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, unchecked((ushort)46592), c.V0, t1_0033); }
                        }
                        else
                        {
                            uint t1_0035 = 0u;
                            c.V0 = 46592u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, unchecked((ushort)46592), c.V0, t1_0035); }
                            // First entry: base values 46592 at offset 148 and 26112 at offset 156
                            // are stored before any offset is added, and the sums go to offsets
                            // 152 and 160, so the base fields stay as written.
                            e.WriteU32(c.S0 + 148u, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 148u, c.V0); }
                            c.V0 = 26112u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            e.WriteU32(c.S0 + 156u, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 156u, c.V0); }
                            c.RA = 2148540040u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            // The result of func_80014754 in c.V0 is masked to 0..7, lowered by 3
                            // to -3..4 and scaled by 256, giving -768..1024. Example: a result of
                            // 13 gives 5, then 2, then 512, so offset 152 receives 46592 + 512 =
                            // 47104.
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint t1_0054 = c.V0; c.V0 = c.V0 & 7u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)7), c.V0, t1_0054); }
                            uint t1_0057 = c.V0; c.V1 = c.V0 - 3u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)(-3)), c.V1, t1_0057); }
                            c.V0 = e.ReadU32(c.S0 + 148u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 148u, c.V0); }
                            uint t2_0060 = c.V1; c.V1 = c.V1 << 8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, t2_0060); }
                            uint t1_0162 = c.V0; uint t2_0163 = c.V1; c.V0 = t1_0162 + t2_0163;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t1_0162, t2_0163); }
                            e.WriteU32(c.S0 + 152u, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 152u, c.V0); }
                            c.RA = 2148540068u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            // The second result is masked to 0..3, lowered by 1 to -1..2 and
                            // scaled by 256, giving -256..512. Example: a result of 6 gives 2,
                            // then 1, then 256, so offset 160 receives 26112 + 256 = 26368.
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint t1_0074 = c.V0; c.V0 = c.V0 & 3u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)3), c.V0, t1_0074); }
                            uint t1_0077 = c.V0; c.V1 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)(-1)), c.V1, t1_0077); }
                            // Search setup: c.A0 walks a table at 2148597760 + 11200 = 2148608960,
                            // c.A1 counts entries from 0, and c.A2 holds 255, the first-byte value
                            // the scan looks for.
                            c.A1 = 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                            c.A2 = 255u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                            c.V0 = 2148597760u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            uint t1_0239 = c.V0; c.A0 = c.V0 + 11200u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, unchecked((short)11200), c.A0, t1_0239); }
                            c.V0 = e.ReadU32(c.S0 + 156u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 156u, c.V0); }
                            uint t2_0419 = c.V1; c.V1 = c.V1 << 8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, t2_0419); }
                            uint t1_0366 = c.V0; uint t2_0367 = c.V1; c.V0 = t1_0366 + t2_0367;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t1_0366, t2_0367); }
                            e.WriteU32(c.S0 + 160u, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 160u, c.V0); }
                            // Linear scan for the first 48-byte entry whose first byte equals 255.
                            // On a match c.A1 is that entry's index, and after 80 entries without
                            // one c.A1 becomes 0xFFFFFFFF; both exits leave c.V0 at 0xFFFFFFFF so
                            // the test after the loop can compare against it.
                            while (true)
                            {
                                // Interrupts.Poll runs once per pass, so a full search polls up to
                                // 80 times.
                                Interrupts.Poll(c, m);
                                c.V0 = e.ReadU8(c.A0);
                                // The byte load is not mirrored as a tracked load; register 2 is
                                // only marked invalid.
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                if (c.V0 == c.A2)
                                {
                                    c.V0 = 4294967295u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    break;
                                }
                                c.V0 = 4294967295u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                // The index is advanced before the bound check, so the check sees
                                // 1..80, and reaching 80 means entries 0..79 were all examined.
                                uint t1_0379 = c.A1; c.A1 = c.A1 + 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, t1_0379); }
                                uint t1_0700 = c.A1; c.V0 = unchecked((uint)((((int)(c.A1)) < unchecked((int)80)) ? 1 : 0));
                                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, unchecked((short)80), c.V0, t1_0700); }
                                if (c.V0 == 0u)
                                {
                                    // On exhaustion c.A0 still steps past the last entry, and c.A1
                                    // is set to the same all-ones value as c.V0 to signal that no
                                    // entry matched.
                                    uint t1_0352 = c.A0; c.A0 = c.A0 + 48u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)48), c.A0, t1_0352); }
                                    c.A1 = 4294967295u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                                    c.V0 = 4294967295u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                    break;
                                }
                                uint t1_0705 = c.A0; c.A0 = c.A0 + 48u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)48), c.A0, t1_0705); }
                            }
                            // When no entry matched, nothing is written and no call is made; only
                            // c.V0 is reloaded before the second entry is prepared.
                            if (c.A1 == c.V0)
                            {
                                c.V0 = 2148597760u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            }
                            else
                            {
                                c.V0 = 2148597760u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                uint t1_0698 = c.V0; c.V0 = c.V0 + 11200u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)11200), c.V0, t1_0698); }
                                // The entry address is rebuilt from the index as base + index*48,
                                // computed as (index<<1 + index)<<4. Example: index 2 gives 4,
                                // then 6, then 96, so the byte at 2148608960 + 96 is written.
                                uint t1_0688 = c.A1; c.V1 = c.A1 << 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 1, c.V1, t1_0688); }
                                uint t2_0742 = c.V1; uint t1_0741 = c.A1; c.V1 = t2_0742 + t1_0741;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, t2_0742, t1_0741); }
                                uint t2_0745 = c.V1; c.V1 = c.V1 << 4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 4, c.V1, t2_0745); }
                                uint t2_0748 = c.V1; uint t1_0759 = c.V0; c.V1 = t2_0748 + t1_0759;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, t2_0748, t1_0759); }
                                c.V0 = 80u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                // Writing 80 over the 255 marker means this entry no longer
                                // matches the scan's test.
                                e.WriteU8(c.V1, unchecked((byte)c.V0));
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1, c.V0); }
                                // The record pointer goes in c.A0 to the routine at 2148535112,
                                // reached through Dispatcher.Call; c.V1 still holds the claimed
                                // entry's address and c.A1 its index at that point.
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                c.RA = 2148540192u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Dispatcher.Call(c, m, 2148535112u);
                            }
                            // Second entry: the same steps run with base values 51200 at offset
                            // 148 and 22528 at offset 156, overwriting the first entry's values at
                            // 148 through 160, so afterwards only the second set remains in the
                            // record.
                            uint t1_0753 = 0u;
                            c.V0 = 51200u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, unchecked((ushort)51200), c.V0, t1_0753); }
                            e.WriteU32(c.S0 + 148u, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 148u, c.V0); }
                            c.V0 = 22528u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            e.WriteU32(c.S0 + 156u, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 156u, c.V0); }
                            c.RA = 2148540212u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint t1_0827 = c.V0; c.V0 = c.V0 & 7u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)7), c.V0, t1_0827); }
                            uint t1_0830 = c.V0; c.V1 = c.V0 - 3u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)(-3)), c.V1, t1_0830); }
                            c.V0 = e.ReadU32(c.S0 + 148u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 148u, c.V0); }
                            uint t2_0833 = c.V1; c.V1 = c.V1 << 8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, t2_0833); }
                            uint t1_0835 = c.V0; uint t2_0836 = c.V1; c.V0 = t1_0835 + t2_0836;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t1_0835, t2_0836); }
                            e.WriteU32(c.S0 + 152u, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 152u, c.V0); }
                            c.RA = 2148540240u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            // As for the first entry, the second result is reduced to -256..512
                            // before being added to the base at offset 156.
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint t1_0847 = c.V0; c.V0 = c.V0 & 3u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)3), c.V0, t1_0847); }
                            uint t1_0850 = c.V0; c.V1 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)(-1)), c.V1, t1_0850); }
                            c.A1 = 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                            c.A2 = 255u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                            c.V0 = 2148597760u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            uint t1_0857 = c.V0; c.A0 = c.V0 + 11200u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, unchecked((short)11200), c.A0, t1_0857); }
                            c.V0 = e.ReadU32(c.S0 + 156u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 156u, c.V0); }
                            uint t2_0948 = c.V1; c.V1 = c.V1 << 8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, t2_0948); }
                            uint t1_0950 = c.V0; uint t2_0951 = c.V1; c.V0 = t1_0950 + t2_0951;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t1_0950, t2_0951); }
                            e.WriteU32(c.S0 + 160u, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 160u, c.V0); }
                            // The scan starts again at index 0 with the same 80-entry bound and
                            // the same all-ones signal as the first search.
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.V0 = e.ReadU8(c.A0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                if (c.V0 == c.A2)
                                {
                                    c.V0 = 4294967295u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    break;
                                }
                                c.V0 = 4294967295u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                uint t1_0976 = c.A1; c.A1 = c.A1 + 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, t1_0976); }
                                uint t1_0997 = c.A1; c.V0 = unchecked((uint)((((int)(c.A1)) < unchecked((int)80)) ? 1 : 0));
                                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, unchecked((short)80), c.V0, t1_0997); }
                                if (c.V0 == 0u)
                                {
                                    uint t1_0862 = c.A0; c.A0 = c.A0 + 48u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)48), c.A0, t1_0862); }
                                    c.A1 = 4294967295u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                                    c.V0 = 4294967295u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                    break;
                                }
                                uint t1_0999 = c.A0; c.A0 = c.A0 + 48u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)48), c.A0, t1_0999); }
                            }
                            // If the second search finds nothing, the record's offsets 148 through
                            // 160 are still set, but no byte is written and no call is made.
                            if (c.A1 == c.V0)
                            {
                                c.V0 = 2148597760u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            }
                            else
                            {
                                c.V0 = 2148597760u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                uint t1_1035 = c.V0; c.V0 = c.V0 + 11200u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)11200), c.V0, t1_1035); }
                                uint t1_1025 = c.A1; c.V1 = c.A1 << 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 1, c.V1, t1_1025); }
                                uint t2_1079 = c.V1; uint t1_1078 = c.A1; c.V1 = t2_1079 + t1_1078;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, t2_1079, t1_1078); }
                                uint t2_1082 = c.V1; c.V1 = c.V1 << 4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 4, c.V1, t2_1082); }
                                uint t2_1085 = c.V1; uint t1_1096 = c.V0; c.V1 = t2_1085 + t1_1096;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, t2_1085, t1_1096); }
                                c.V0 = 80u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                // The same claim as for the first entry: 80 replaces the marker,
                                // and the record is passed to the same dispatched routine.
                                e.WriteU8(c.V1, unchecked((byte)c.V0));
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1, c.V0); }
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                c.RA = 2148540364u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Dispatcher.Call(c, m, 2148535112u);
                            }
                        }
                    }
                }
            }
            else
            {
                // At exactly 576 the record gets its starting state: 14 at offset 140, 18 at
                // offset 100, zero at 132 and at halfword 84, the countdown at halfword 86 set to
                // 64, and bit 128 set in the word at 172 without touching its other bits.
                // func_80015C88 is then called with c.A0 = 0.
                c.A0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.V0 = 14u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                e.WriteU32(c.S0 + 140u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 140u, c.V0); }
                c.V0 = 18u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                e.WriteU32(c.S0 + 100u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 100u, c.V0); }
                c.V0 = e.ReadU32(c.S0 + 172u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 172u, c.V0); }
                c.V1 = 64u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                e.WriteU32(c.S0 + 132u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 132u, 0u); }
                e.WriteU16(c.S0 + 84u, unchecked((ushort)0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 84u, 0u); }
                e.WriteU16(c.S0 + 86u, unchecked((ushort)c.V1));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 86u, c.V1); }
                uint t1_0107 = c.V0; c.V0 = c.V0 | 128u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)128), c.V0, t1_0107); }
                e.WriteU32(c.S0 + 172u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 172u, c.V0); }
                c.RA = 2148539948u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80015C88(c, m);
            }
        }
        // Every path ends here: RA and S0 come back from the slots written at entry and the
        // 24-byte frame is released, so the caller's S0 and return address are intact.
        c.RA = e.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
        c.S0 = e.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        uint t1_1108 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, t1_1108); }
    }
}
