/*
 * When V0 is 30720 or more on entry, the object at S0 is passed to func_80029720 instead.
 * Otherwise the 16-bit counter at S0+86 is decremented. On each decrement that leaves its low
 * three bits zero, the code runs the same placement step twice: it writes fixed base values to
 * S0+148 and S0+156 and random offsets from them to S0+152 and S0+160. It then claims the first
 * free 48-byte entry of an 80-entry table and calls the routine at 2148535112 with S0 in A0. Each
 * register or memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

using System.Runtime.CompilerServices;

using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101E38_ending(CpuContext c, IMemory m) {
        // The memory is cast to PSMemory for its sized reads and writes. This assumes every caller
        // passes that implementation; any other IMemory throws here.
        var mem = (PSMemory)m;
        // V0 is compared as a signed value, so a negative V0 counts as below 30720 and takes the
        // counter path. The old V0 is kept only for the Pgxp call.
        uint t0 = c.V0;
        c.V0 = (uint)((int)c.V0 < 30720 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 30720, c.V0, t0); }
        // These scratch locals hold a register's old value so each Pgxp call gets both the before
        // and after value. Each is assigned only on the path that uses it.
        uint t1;
        uint t2;
        uint t3;
        uint t4;
        uint t5;
        uint t6;
        uint t7;
        uint t8;
        uint t9;
        uint t10;
        uint t11;
        uint t12;
        uint t13;
        uint t14;
        uint t15;
        uint t16;
        uint t17;
        uint t18;
        uint t19;
        uint t20;
        uint t21;
        uint t22;
        uint t23;
        uint t24;
        uint t25;
        uint t26;
        uint t27;
        uint t28;
        uint t29;
        uint t30;
        uint t31;
        uint t32;
        uint t33;
        uint t34;
        uint t35;
        uint t36;
        uint t37;
        uint t38;
        uint t39;
        uint t40;
        uint t41;
        uint t42;
        uint t43;
        uint t44;
        uint t45;
        uint t46;
        uint t47;
        uint t48;
        uint t49;
        uint t50;
        // A V0 of zero here means the input was 30720 or more. In that case the counter is not
        // touched.
        if (c.V0 == 0u) {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            // RA is loaded with a fixed return address before every nested call, so code that
            // inspects RA sees the same value it would at this call site.
            c.RA = 2148539984;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80029720(c, m);
        } else {
            // The counter is read zero-extended from 16 bits.
            c.V0 = mem.ReadU16(c.S0 + 86u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 86u, c.V0); }
            // A counter already at zero only has V0 set to 0xFFFFFFFF and is not written back, so
            // it stays at zero and triggers nothing further.
            if (c.V0 == 0u) {
                t1 = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, t1); }
            } else {
                t2 = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, t2); }
                // Only the low 16 bits are stored, so the counter wraps within a halfword.
                mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 86u, c.V0); }
                t3 = c.V0;
                c.V0 = c.V0 & 7u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 7, c.V0, t3); }
                // Placement happens only when the new counter value is a multiple of 8. For
                // example, counter 17 becomes 16, 16 & 7 is 0, and placement runs; 16 becomes 15,
                // which is skipped.
                if (c.V0 != 0u) {
                    t4 = 0u;
                    c.V0 = 46592u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 46592, c.V0, t4); }
                } else {
                    t5 = 0u;
                    c.V0 = 46592u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 46592, c.V0, t5); }
                    // This base value is written first because the sum below reads it back from
                    // S0+148 rather than from the register.
                    mem.WriteU32(c.S0 + 148u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 148u, c.V0); }
                    c.V0 = 26112u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU32(c.S0 + 156u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 156u, c.V0); }
                    c.RA = 2148540040;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // func_80014754 is expected to leave a value in V0. Only its low bits are used
                    // below.
                    func_80014754(c, m);
                    t6 = c.V0;
                    c.V0 = c.V0 & 7u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 7, c.V0, t6); }
                    t7 = c.V0;
                    // Masking with 7 gives 0..7, and subtracting 3 gives -3..4. After the shift by
                    // 8 this is -768..1024. Example: a result ending in 5 gives 5-3=2, 2<<8=512,
                    // and 46592+512=47104 is stored at S0+152.
                    c.V1 = c.V0 - 3u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, -3, c.V1, t7); }
                    c.V0 = mem.ReadU32(c.S0 + 148u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 148u, c.V0); }
                    t8 = c.V1;
                    c.V1 = c.V1 << 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, t8); }
                    t9 = c.V0;
                    t10 = c.V1;
                    c.V0 = t9 + t10;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t9, t10); }
                    mem.WriteU32(c.S0 + 152u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 152u, c.V0); }
                    c.RA = 2148540068;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_80014754(c, m);
                    t11 = c.V0;
                    // Masking with 3 and subtracting 1 gives -1..2, shifted to -256..512. That
                    // yields 25856..26624 at S0+160 in this first pass.
                    c.V0 = c.V0 & 3u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 3, c.V0, t11); }
                    t12 = c.V0;
                    c.V1 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, -1, c.V1, t12); }
                    // A1 is the table index, starting at 0. A2 holds the free marker 255 for the
                    // loop compare.
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                    c.A2 = 255u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    c.V0 = 2148597760;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    t13 = c.V0;
                    // A0 starts at the first entry of the table at 2148597760+11200 and steps 48
                    // bytes per entry.
                    c.A0 = c.V0 + 11200u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, 11200, c.A0, t13); }
                    c.V0 = mem.ReadU32(c.S0 + 156u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 156u, c.V0); }
                    t14 = c.V1;
                    c.V1 = c.V1 << 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, t14); }
                    t15 = c.V0;
                    t16 = c.V1;
                    c.V0 = t15 + t16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t15, t16); }
                    mem.WriteU32(c.S0 + 160u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 160u, c.V0); }
                    // The loop scans entries in order and stops at the first one whose first byte
                    // equals 255. It exits with A1 as that entry's index, or with A1 at 0xFFFFFFFF
                    // after all 80 entries are checked.
                    while (true) {
                        // Interrupts are polled once per iteration, so pending interrupts are
                        // serviced during a scan of up to 80 entries.
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU8(c.A0);
                        // A byte load gives Pgxp no value to track, so V0 is marked unknown.
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        if (c.V0 == c.A2) {
                            c.V0 = 4294967295u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            goto L291f2c_0;
                        }
                        c.V0 = 4294967295u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        t17 = c.A1;
                        c.A1 = c.A1 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, t17); }
                        t18 = c.A1;
                        // The index is tested after incrementing, so the 80th entry (index 79) is
                        // the last one read. On reaching 80 the loop breaks without advancing A0
                        // again inside the loop.
                        c.V0 = (uint)((int)c.A1 < 80 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 80, c.V0, t18); }
                        if (c.V0 == 0u) {
                            goto break_291f14;
                        }
                        t19 = c.A0;
                        c.A0 = c.A0 + 48u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 48, c.A0, t19); }
                    }
                    // Past the loop, A1 and V0 are both set to 0xFFFFFFFF so the equality test
                    // below treats the whole table as full.
                    break_291f14:;
                    t20 = c.A0;
                    c.A0 = c.A0 + 48u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 48, c.A0, t20); }
                    c.A1 = 4294967295u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    c.V0 = 4294967295u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    L291f2c_0:;
                    // A1 equal to V0 (both 0xFFFFFFFF) means no free entry, so the entry write and
                    // the dispatcher call are skipped.
                    if (c.A1 == c.V0) {
                        c.V0 = 2148597760;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    } else {
                        c.V0 = 2148597760;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        t21 = c.V0;
                        c.V0 = c.V0 + 11200u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 11200, c.V0, t21); }
                        t22 = c.A1;
                        // The entry address is recomputed from the index: (A1*2+A1)<<4 is A1*48.
                        // For example, index 3 gives 6, then 9, then 144, so the byte at table
                        // base+144 is written.
                        c.V1 = c.A1 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 1, c.V1, t22); }
                        t23 = c.V1;
                        t24 = c.A1;
                        c.V1 = t23 + t24;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, t23, t24); }
                        t25 = c.V1;
                        c.V1 = c.V1 << 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 4, c.V1, t25); }
                        t26 = c.V1;
                        t27 = c.V0;
                        c.V1 = t26 + t27;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, t26, t27); }
                        c.V0 = 80u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // Writing 80 over the 255 marker claims the entry, so the next scan will
                        // not pick it again.
                        mem.WriteU8(c.V1, (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1, c.V0); }
                        // At the call, A0 is S0, A1 still holds the claimed index, and V1 holds
                        // that entry's address.
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        c.RA = 2148540192;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // The call goes through the dispatcher by address instead of directly to a
                        // named method.
                        Dispatcher.Call(c, m, 2148535112u);
                    }
                    // The second pass repeats the same steps with base values 51200 and 22528.
                    // This gives 50432..52224 at S0+152 and 22272..23040 at S0+160, and it fills a
                    // second free entry independently of the first.
                    t28 = 0u;
                    c.V0 = 51200u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 51200, c.V0, t28); }
                    mem.WriteU32(c.S0 + 148u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 148u, c.V0); }
                    c.V0 = 22528u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU32(c.S0 + 156u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 156u, c.V0); }
                    c.RA = 2148540212;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // The first pass's call may have changed V0, V1 and the A registers, so every
                    // value used here is rebuilt from constants and memory.
                    func_80014754(c, m);
                    t29 = c.V0;
                    c.V0 = c.V0 & 7u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 7, c.V0, t29); }
                    t30 = c.V0;
                    c.V1 = c.V0 - 3u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, -3, c.V1, t30); }
                    c.V0 = mem.ReadU32(c.S0 + 148u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 148u, c.V0); }
                    t31 = c.V1;
                    c.V1 = c.V1 << 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, t31); }
                    t32 = c.V0;
                    t33 = c.V1;
                    c.V0 = t32 + t33;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t32, t33); }
                    mem.WriteU32(c.S0 + 152u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 152u, c.V0); }
                    c.RA = 2148540240;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_80014754(c, m);
                    t34 = c.V0;
                    c.V0 = c.V0 & 3u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 3, c.V0, t34); }
                    t35 = c.V0;
                    c.V1 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, -1, c.V1, t35); }
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                    c.A2 = 255u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    c.V0 = 2148597760;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    t36 = c.V0;
                    c.A0 = c.V0 + 11200u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, 11200, c.A0, t36); }
                    c.V0 = mem.ReadU32(c.S0 + 156u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 156u, c.V0); }
                    t37 = c.V1;
                    c.V1 = c.V1 << 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, t37); }
                    t38 = c.V0;
                    t39 = c.V1;
                    c.V0 = t38 + t39;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t38, t39); }
                    mem.WriteU32(c.S0 + 160u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 160u, c.V0); }
                    // This scan starts again at index 0. If the first pass claimed an entry, that
                    // entry now begins with 80, so this scan finds a different one.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU8(c.A0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        if (c.V0 == c.A2) {
                            c.V0 = 4294967295u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            goto L2920cc_0;
                        }
                        c.V0 = 4294967295u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        t40 = c.A1;
                        c.A1 = c.A1 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 1, c.A1, t40); }
                        t41 = c.A1;
                        c.V0 = (uint)((int)c.A1 < 80 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 80, c.V0, t41); }
                        if (c.V0 == 0u) {
                            goto break_2920b4;
                        }
                        t42 = c.A0;
                        c.A0 = c.A0 + 48u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 48, c.A0, t42); }
                    }
                    break_2920b4:;
                    t43 = c.A0;
                    c.A0 = c.A0 + 48u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 48, c.A0, t43); }
                    c.A1 = 4294967295u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    c.V0 = 4294967295u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    L2920cc_0:;
                    // A full table skips only this second call. The first pass's claimed entry and
                    // call are not undone.
                    if (c.A1 == c.V0) {
                        c.V0 = 2148597760;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    } else {
                        c.V0 = 2148597760;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        t44 = c.V0;
                        c.V0 = c.V0 + 11200u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 11200, c.V0, t44); }
                        t45 = c.A1;
                        c.V1 = c.A1 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 1, c.V1, t45); }
                        t46 = c.V1;
                        t47 = c.A1;
                        c.V1 = t46 + t47;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, t46, t47); }
                        t48 = c.V1;
                        c.V1 = c.V1 << 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 4, c.V1, t48); }
                        t49 = c.V1;
                        t50 = c.V0;
                        c.V1 = t49 + t50;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, t49, t50); }
                        c.V0 = 80u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        mem.WriteU8(c.V1, (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1, c.V0); }
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        c.RA = 2148540364;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Dispatcher.Call(c, m, 2148535112u);
                    }
                }
            }
        }
        // RA and S0 are restored from SP+20 and SP+16 and SP is raised by 24 on every path. This
        // includes the func_80029720 path and the path that only decremented the counter.
        c.RA = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        uint t51 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, t51); }
    }
}
