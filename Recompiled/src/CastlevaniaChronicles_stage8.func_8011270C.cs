/*
 * Updates one object per call: its base address arrives in A0 and stays in S0, and the byte at +5
 * chooses the path. Value 255 runs a short tick that moves the object and steps its own timers.
 * Value 254 hands the object to func_80112244. Other values run the general update: it keeps up to
 * two linked 180-byte table entries in step, runs countdowns, calls a per-state handler picked
 * through a six-entry address table, and then steps through two-byte records copied onto the
 * stack. While Pgxp.CpuTracking is on, register and memory operations are also reported to
 * PgxpCpu.
 */
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Address: 0x8011270C
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8011270C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // d is the same memory object cast to PSMemory, which the typed reads and writes below
            // need; an IMemory of any other type makes this cast throw InvalidCastException. The
            // locals t13, t14 and t44 keep an operand's value from before an update, so each
            // PgxpCpu call can be given both the inputs and the result. They carry no state from
            // one step to the next.
            RecompOne.Runtime.Memory.PSMemory d = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            uint t13, t14, t44;
            // The old SP goes into t13 only for the Pgxp record, then a 72-byte frame is reserved.
            // The frame is laid out as follows: SP+16 to SP+27 hold an argument block for
            // func_8002959C, SP+32 to SP+55 hold a 24-byte scratch block filled from tables near
            // 0x80100000, and SP+56 to SP+71 hold the saved S0, S1, S2 and RA.
            t13 = c.SP;
            c.SP = c.SP - 72;
            // Each PgxpCpu call names registers by their standard MIPS numbers: 2 and 3 are V0 and
            // V1, 4 to 7 are A0 to A3, 8 to 11 are T0 to T3, 16 to 18 are S0 to S2, 29 is SP and
            // 31 is RA. These calls run only while Pgxp.CpuTracking is set. They receive values
            // the c and d lines have already computed, and nothing in this method reads anything
            // back from them.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-72)), c.SP, t13);
            // S0, S1, S2 and RA are saved before S0 is overwritten and before any call, so
            // L_Return can give the caller back its own values. Each register has its own slot, so
            // the order of the four stores does not matter.
            d.WriteU32(c.SP + 56, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 56, c.S0);
            // From here on S0 is the object's base address, and every S0+n access is a field of
            // that object. A0 still holds the same address until it is reused, and the first
            // func_80027134 call relies on that.
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
            d.WriteU32(c.SP + 68, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 68, c.RA);
            d.WriteU32(c.SP + 64, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 64, c.S2);
            d.WriteU32(c.SP + 60, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 60, c.S1);
            // Byte +5 is read once here and compared with 255, which is held in A1. A1 keeps 255
            // until the byte +9 test in the general update, which compares against it without
            // reloading.
            c.V1 = d.ReadU8(c.S0 + 5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            c.A1 = 255;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            // Both arms load 254 into V0 first, so the 254 test after the 255 block can compare
            // against V0 directly. The else arm is the 255 case.
            if (c.V1 != c.A1) {
                c.V0 = 254;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 254;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // For the 255 tick, the word at +96 is added into the word at +88 as a wrapping
                // 32-bit sum; for example, 1000 plus -16 stores 984. The addition uses +96 as it
                // stood before this call changes it further down.
                c.V0 = d.ReadU32(c.S0 + 88);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                c.V1 = d.ReadU32(c.S0 + 96);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 96, c.V1);
                t13 = c.V0;
                t14 = c.V1;
                c.V0 = t13 + t14;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, t13, t14);
                d.WriteU32(c.S0 + 88, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 88, c.V0);
                // RA is loaded with the address just after the call site before every call, so the
                // callee sees the RA it would normally be handed. Here A0 still equals S0 and A1
                // is 255. func_80027134 returns its result in V0.
                c.RA = 0x8011274C;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80027134(c, m);
                c.V1 = 0xFFFFFFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                // A return value of 0xFFFFFFFF (-1) ends the tick at once. Bytes +1, +4 and +3 of
                // the object are cleared, and the timers and values below are left as they were.
                if (c.V0 == c.V1) {
                    d.WriteU8(c.S0 + 1, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 1, 0);
                    d.WriteU8(c.S0 + 4, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 4, 0);
                    d.WriteU8(c.S0 + 3, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                    goto L_Return;
                }
                // The word at +120 is a countdown, stepped once per call; while the decremented
                // value is non-zero it is just stored back. A value of 0 on entry wraps to
                // 0xFFFFFFFF and then needs 2^32 - 1 more calls to expire.
                c.V0 = d.ReadU32(c.S0 + 120);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 120, c.V0);
                t13 = c.V0;
                c.V0 = c.V0 - 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, t13);
                if (c.V0 != 0) {
                    d.WriteU32(c.S0 + 120, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 120, c.V0);
                } else {
                    d.WriteU32(c.S0 + 120, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 120, c.V0);
                    // On expiry the word at +116 steps up by one. A result of 6 is stored and then
                    // replaced by 4, so once +116 reaches 4 it alternates 4, 5, 4, 5. Values below
                    // 4 climb by one per expiry until they get there; for example, 5 becomes 6 and
                    // is written as 4.
                    c.V0 = d.ReadU32(c.S0 + 116);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 116, c.V0);
                    c.V1 = 6;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                    t13 = c.V0;
                    c.V0 = c.V0 + 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)1, c.V0, t13);
                    if (c.V0 != c.V1) {
                        d.WriteU32(c.S0 + 116, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                    } else {
                        d.WriteU32(c.S0 + 116, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                        c.V0 = 4;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        d.WriteU32(c.S0 + 116, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                    }
                    // The countdown restarts at 3 on both arms of the 6 test. After the first
                    // expiry, +116 therefore steps on every third call (3, 2, 1, 0).
                    c.V0 = 3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    d.WriteU32(c.S0 + 120, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 120, c.V0);
                }
                // The halfword at +86 is read twice: signed into V0 for the sign test, and
                // unsigned into V1 for the sum. Only a value of 0 or more gets 1024 added and
                // stored back as 16 bits; the negative arm computes the sum and discards it. For
                // example, 31744 becomes 32768, which reads back as -32768, so from then on the
                // field stops changing.
                c.V0 = (uint)(short)d.ReadU16(c.S0 + 86);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 86, c.V0);
                c.V1 = d.ReadU16(c.S0 + 86);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S0 + 86, c.V1);
                if ((int)c.V0 < 0) {
                    t13 = c.V1;
                    c.V0 = c.V1 + 1024;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, (short)1024, c.V0, t13);
                } else {
                    t13 = c.V1;
                    c.V0 = c.V1 + 1024;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, (short)1024, c.V0, t13);
                    d.WriteU16(c.S0 + 86, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                }
                // The word at +96 moves 16 further from zero each call: a negative value drops by
                // 16, and zero or a positive value rises by 16. For example, -32 becomes -48 and 0
                // becomes 16. Since +88 already had +96 added at the top of this call, the next
                // call moves +88 by the new value.
                c.V0 = d.ReadU32(c.S0 + 96);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 96, c.V0);
                if ((int)c.V0 < 0) {
                    t13 = c.V0;
                    c.V0 = c.V0 - 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-16)), c.V0, t13);
                    d.WriteU32(c.S0 + 96, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                } else {
                    t13 = c.V0;
                    c.V0 = c.V0 + 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)16, c.V0, t13);
                    d.WriteU32(c.S0 + 96, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                }
                // The 255 tick always leaves through L_Return and never reaches the general update
                // below.
                goto L_Return;
            }
            // V1 still holds byte +5 and V0 is 254 from either arm of the first test, so this
            // branch is taken only for 254. func_80112244 receives the object in A0, and then the
            // method returns; nothing else runs for that value.
            if (c.V1 == c.V0) {
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x801127EC;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_80112244(c, m);
            } else {
                // This is the general update, for byte +5 values other than 254 and 255. Byte +9
                // is an index into the 180-byte table, with 255 meaning none; it is compared with
                // A1, which is still 255. The shift in the 255 arm leaves a value in V0 that is
                // overwritten before any use.
                c.A0 = d.ReadU8(c.S0 + 9);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
                if (c.A0 == c.A1) {
                    t13 = c.A0;
                    c.V0 = c.A0 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, t13);
                } else {
                    // The entry address is 0x80060000 - 22456 + index * 180. The shifts form 180
                    // without a multiply: a*2 + a gives 3a, then 48a - 3a gives 45a, then 45a * 4
                    // gives 180a. For example, index 2 lands 360 bytes past the table start. S1
                    // keeps this address for the writes below and for handlers that later write
                    // through S1.
                    t13 = c.A0;
                    c.V0 = c.A0 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, t13);
                    t13 = c.V0;
                    t14 = c.A0;
                    c.V0 = t13 + t14;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, t13, t14);
                    t13 = c.V0;
                    c.V1 = c.V0 << 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 4, c.V1, t13);
                    t13 = c.V1;
                    t14 = c.V0;
                    c.V1 = t13 - t14;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, t13, t14);
                    t13 = c.V1;
                    c.V1 = c.V1 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, t13);
                    // The table base 0x80060000 - 22456 is 0x8005A848. The same base is rebuilt
                    // each time an entry address is needed instead of being kept in a register.
                    c.V0 = 0x80060000;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    t44 = c.V0;
                    c.V0 = c.V0 - 22456;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-22456)), c.V0, t44);
                    // The object's words at +88 and +92 are copied into the same offsets of the +9
                    // entry on every call that gets here. This happens before movement runs, so
                    // the entry holds the values from the end of the previous call.
                    c.A0 = d.ReadU32(c.S0 + 88);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 88, c.A0);
                    t13 = c.V1;
                    t14 = c.V0;
                    c.S1 = t13 + t14;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(17, 3, 2, c.S1, t13, t14);
                    d.WriteU32(c.S1 + 88, c.A0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.S1 + 88, c.A0);
                    c.V0 = d.ReadU32(c.S0 + 92);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                    d.WriteU32(c.S1 + 92, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 92, c.V0);
                    // Bit 0x4000 of the flags word at +136 guards a one-time hand-off below; once
                    // the bit is set, this block goes straight to the shared store at the bottom.
                    // The hand-off also needs byte +5 to be 3 and the entry's byte +11 to be
                    // non-zero.
                    c.V0 = d.ReadU32(c.S0 + 136);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 136, c.V0);
                    t13 = c.V0;
                    c.V0 = c.V0 & 16384;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)16384, c.V0, t13);
                    if (c.V0 != 0) {
                        c.V0 = 255;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 255;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        // Every arm of this chain loads 255 into V0, so the store after the chain
                        // always writes 255 into the entry's byte +2, whichever tests pass.
                        c.V1 = d.ReadU8(c.S0 + 5);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                        c.V0 = 3;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0) {
                            c.V0 = 255;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        } else {
                            c.V0 = 255;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            // The entry's byte +11 acts as a trigger. The hand-off clears it near
                            // its end, so each setting of the trigger runs the hand-off at most
                            // once. Bit 0x4000 then blocks further runs until one of the +136
                            // masks in handler L_80112C50 clears it.
                            c.V0 = d.ReadU8(c.S1 + 11);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                            // Both arms load 16 into V1. In the zero arm the value goes unused; in
                            // the other arm it is the value written to byte +7 of both the entry
                            // and the object.
                            if (c.V0 == 0) {
                                c.V1 = 16;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                            } else {
                                c.V1 = 16;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                                // Byte +176 is read before any field changes. The method ends by
                                // storing byte +2 as a whole word at +176, and in little-endian
                                // guest memory this byte is that word's low byte. The hand-off
                                // therefore sets byte +2 back to the value it had at the end of
                                // the last call that got that far.
                                c.V0 = d.ReadU8(c.S0 + 176);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                                // The object's byte +11 is cleared, and 16 goes into byte +7 of
                                // both the entry and the object. Byte +3 is also cleared further
                                // down, before the flags change.
                                d.WriteU8(c.S0 + 11, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 11, 0);
                                d.WriteU8(c.S0 + 2, (byte)c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 2, c.V0);
                                d.WriteU8(c.S1 + 7, (byte)c.V1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 7, c.V1);
                                c.V0 = d.ReadU32(c.S0 + 136);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 136, c.V0);
                                // A0 = 11 is the argument for func_80015C88. Nothing between here
                                // and the call writes A0, so it can be set this early.
                                c.A0 = 11;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                                d.WriteU8(c.S0 + 7, (byte)c.V1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 7, c.V1);
                                d.WriteU8(c.S0 + 3, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                                t13 = c.V0;
                                // Bit 0x4000 is set on the flags word read just above, and the
                                // word is stored before the call. func_80015C88 therefore sees the
                                // updated flags, and later calls skip this hand-off.
                                c.V0 = c.V0 | 16384;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)16384, c.V0, t13);
                                d.WriteU32(c.S0 + 136, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 136, c.V0);
                                c.RA = 0x80112894;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80015C88(c, m);
                                // The signed byte at +12 picks the new +96: a value above 0 gives
                                // 512, and zero or a negative value gives -512 (0xFFFFFE00). For
                                // example, a stored 0xFF reads as -1 and gives -512, and 0 also
                                // gives -512.
                                c.V0 = (uint)(sbyte)d.ReadU8(c.S0 + 12);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                                if ((int)c.V0 > 0) {
                                    c.V0 = 512;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                } else {
                                    c.V0 = 512;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                    c.V0 = 0xFFFFFE00;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                }
                                d.WriteU32(c.S0 + 96, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                                // Clearing the entry's byte +11 consumes the trigger tested above.
                                d.WriteU8(c.S1 + 11, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 11, 0);
                            }
                            c.V0 = 255;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        }
                    }
                    // This store is reached on every path where byte +9 is not 255. The entry's
                    // byte +2 becomes 255, because V0 holds 255 on each arm.
                    d.WriteU8(c.S1 + 2, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 2, c.V0);
                }
                // Byte +10 is a second optional index into the same 180-byte table. From here to
                // the end, S2 holds 255, both as the none marker to compare with and as the value
                // written when an index is released.
                c.A0 = d.ReadU8(c.S0 + 10);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
                c.S2 = 255;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
                if (c.A0 == c.S2) {
                    t13 = c.A0;
                    c.V0 = c.A0 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, t13);
                } else {
                    t13 = c.A0;
                    c.V0 = c.A0 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, t13);
                    t13 = c.V0;
                    t14 = c.A0;
                    c.V0 = t13 + t14;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, t13, t14);
                    t13 = c.V0;
                    c.V1 = c.V0 << 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 4, c.V1, t13);
                    t13 = c.V1;
                    t14 = c.V0;
                    c.V1 = t13 - t14;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, t13, t14);
                    t13 = c.V1;
                    c.V1 = c.V1 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, t13);
                    c.V0 = 0x80060000;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    t44 = c.V0;
                    c.V0 = c.V0 - 22456;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-22456)), c.V0, t44);
                    t13 = c.V1;
                    t14 = c.V0;
                    // When byte +10 is set, S1 moves to its entry, and only that entry's byte +2
                    // is set to 255. S1 therefore ends at the +10 entry when both indexes are set,
                    // at the +9 entry when only +9 is set, and keeps the caller's value when
                    // neither is. The handlers that later write S1+3 use whichever one it is.
                    c.S1 = t13 + t14;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(17, 3, 2, c.S1, t13, t14);
                    d.WriteU8(c.S1 + 2, (byte)c.S2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 2, c.S2);
                }
                // A non-zero byte +2 runs the active update. A zero byte +2 goes to the teardown
                // at the end, which acts only if byte +11 is set.
                c.V0 = d.ReadU8(c.S0 + 2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                if (c.V0 != 0) {
                    // func_80027134 is called a second time, now with A0 set back to S0, because
                    // A0 may have held a table index above. A -1 result releases the object below
                    // instead of updating it.
                    c.A0 = c.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x80112900;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80027134(c, m);
                    c.V1 = 0xFFFFFFFF;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                    if (c.V0 == c.V1) {
                        // Byte +9 is read before the object's bytes +2, +11 and +4 are cleared.
                        // Byte +3 is cleared on both arms. When +9 is set, its entry's bytes +1,
                        // +4 and +3 are cleared and +9 is reset to 255, so a later call will not
                        // touch that entry again.
                        c.A0 = d.ReadU8(c.S0 + 9);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
                        d.WriteU8(c.S0 + 2, 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 2, 0);
                        d.WriteU8(c.S0 + 11, 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 11, 0);
                        d.WriteU8(c.S0 + 4, 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 4, 0);
                        if (c.A0 == c.S2) {
                            d.WriteU8(c.S0 + 3, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                        } else {
                            d.WriteU8(c.S0 + 3, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                            t13 = c.A0;
                            c.V0 = c.A0 << 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, t13);
                            t13 = c.V0;
                            t14 = c.A0;
                            c.V0 = t13 + t14;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, t13, t14);
                            t13 = c.V0;
                            c.V1 = c.V0 << 4;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 4, c.V1, t13);
                            t13 = c.V1;
                            t14 = c.V0;
                            c.V1 = t13 - t14;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, t13, t14);
                            t13 = c.V1;
                            c.V1 = c.V1 << 2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, t13);
                            c.V0 = 0x80060000;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                            t44 = c.V0;
                            c.V0 = c.V0 - 22456;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-22456)), c.V0, t44);
                            t13 = c.V1;
                            t14 = c.V0;
                            c.S1 = t13 + t14;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(17, 3, 2, c.S1, t13, t14);
                            // Only bytes +1, +4 and +3 of the entry are cleared on this release.
                            // The teardown at the end of the method also clears +16.
                            d.WriteU8(c.S1 + 1, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 1, 0);
                            d.WriteU8(c.S1 + 4, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 4, 0);
                            d.WriteU8(c.S1 + 3, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                            d.WriteU8(c.S0 + 9, (byte)c.S2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 9, c.S2);
                        }
                        // The same release is done for byte +10. After that the method returns
                        // without running the countdowns, the handlers or the record update.
                        c.A0 = d.ReadU8(c.S0 + 10);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
                        if (c.A0 == c.S2) {
                            t13 = c.A0;
                            c.V0 = c.A0 << 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, t13);
                        } else {
                            t13 = c.A0;
                            c.V0 = c.A0 << 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, t13);
                            t13 = c.V0;
                            t14 = c.A0;
                            c.V0 = t13 + t14;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, t13, t14);
                            t13 = c.V0;
                            c.V1 = c.V0 << 4;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 4, c.V1, t13);
                            t13 = c.V1;
                            t14 = c.V0;
                            c.V1 = t13 - t14;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, t13, t14);
                            t13 = c.V1;
                            c.V1 = c.V1 << 2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, t13);
                            c.V0 = 0x80060000;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                            t44 = c.V0;
                            c.V0 = c.V0 - 22456;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-22456)), c.V0, t44);
                            t13 = c.V1;
                            t14 = c.V0;
                            c.S1 = t13 + t14;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(17, 3, 2, c.S1, t13, t14);
                            d.WriteU8(c.S1 + 1, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 1, 0);
                            d.WriteU8(c.S1 + 4, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 4, 0);
                            d.WriteU8(c.S1 + 3, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                            d.WriteU8(c.S0 + 10, (byte)c.S2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 10, c.S2);
                        }
                    } else {
                        c.V0 = d.ReadU8(c.S0 + 11);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                        if (c.V0 == 0) {
                            // A non-zero byte +11 starts a timed wait: byte +7 becomes 9, bytes
                            // +11 and +3 are cleared, the countdown at +148 is set to 9, and
                            // func_80016348 runs. A0 is loaded with 18 on both arms, but only this
                            // arm makes the call that uses it.
                            c.A0 = 18;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                        } else {
                            c.A0 = 18;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                            c.V0 = 9;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            d.WriteU8(c.S0 + 7, (byte)c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 7, c.V0);
                            c.V0 = 9;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            d.WriteU8(c.S0 + 11, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 11, 0);
                            // +148 is written before func_80016348 runs, and the countdown test
                            // just after the call reads it back from memory. The test therefore
                            // uses whatever +148 holds once the call returns.
                            d.WriteU32(c.S0 + 148, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                            d.WriteU8(c.S0 + 3, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                            c.RA = 0x801129C0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80016348(c, m);
                        }
                        // While +148 is non-zero, the update stops here. When set to 9 above, it
                        // drops to 8 in the same call. On the call that takes it from 1 to 0, byte
                        // +3 becomes 3 and the method still returns, so only the next call, with
                        // +148 already 0, carries on. In the zero arm the decremented value is
                        // dropped and +148 stays 0.
                        c.V0 = d.ReadU32(c.S0 + 148);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 148, c.V0);
                        if (c.V0 == 0) {
                            t13 = c.V0;
                            c.V0 = c.V0 - 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, t13);
                        } else {
                            t13 = c.V0;
                            c.V0 = c.V0 - 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, t13);
                            if (c.V0 != 0) {
                                d.WriteU32(c.S0 + 148, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                                goto L_Return;
                            }
                            d.WriteU32(c.S0 + 148, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                            c.V0 = 3;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            d.WriteU8(c.S0 + 3, (byte)c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
                            goto L_Return;
                        }
                        // A non-zero halfword at 0x80060000 - 27876 skips movement and the state
                        // handler and goes straight to L_LoadBase, so the table copies and the
                        // record update still run. A zero halfword lets the object move.
                        c.V0 = 0x80060000;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        uint address1 = c.V0 - 27876;
                        c.V0 = d.ReadU16(address1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, address1, c.V0);
                        if (c.V0 == 0) {
                            // Movement adds +96 into +88 and +100 into +92, both as wrapping
                            // 32-bit sums. All four words are read before either store.
                            c.V0 = d.ReadU32(c.S0 + 88);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                            c.A0 = d.ReadU32(c.S0 + 96);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 96, c.A0);
                            c.V1 = d.ReadU32(c.S0 + 92);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 92, c.V1);
                            c.A1 = d.ReadU32(c.S0 + 100);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 100, c.A1);
                            t13 = c.V0;
                            t14 = c.A0;
                            c.V0 = t13 + t14;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, t13, t14);
                            t13 = c.V1;
                            t14 = c.A1;
                            c.V1 = t13 + t14;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 5, c.V1, t13, t14);
                            // V0 is loaded with the 0x80060000 page between the two stores. +88 is
                            // read back from memory, so the comparison below uses the sum that was
                            // just stored.
                            d.WriteU32(c.S0 + 88, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 88, c.V0);
                            c.V0 = 0x80060000;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                            d.WriteU32(c.S0 + 92, c.V1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 92, c.V1);
                            // The new +88 is compared, signed, with the word at 0x80060000 -
                            // 22520; every handler below also measures against this reference
                            // value. Byte +6 becomes 0 when the reference is less than +88 and 1
                            // otherwise; for example, a reference of 100 with +88 at 200 gives 0.
                            c.V1 = d.ReadU32(c.S0 + 88);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 88, c.V1);
                            uint address2 = c.V0 - 22520;
                            c.V0 = d.ReadU32(address2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, address2, c.V0);
                            t13 = c.V0;
                            t14 = c.V1;
                            c.V0 = (((int)t13) < ((int)t14)) ? 1u : 0u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, t13, t14);
                            if (c.V0 == 0) {
                                c.V0 = 1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                d.WriteU8(c.S0 + 6, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 6, 0);
                                goto L_StateDispatch;
                            }
                            d.WriteU8(c.S0 + 6, (byte)c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 6, c.V0);
                            // Byte +5 is read again after movement. Only values 0 to 5 are
                            // dispatched; the unsigned test sends 6 and above to L_LoadBase with
                            // no handler.
                            L_StateDispatch:
                            c.V1 = d.ReadU8(c.S0 + 5);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                            t13 = c.V1;
                            c.V0 = (c.V1 < 6) ? 1u : 0u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 3, (ushort)6, c.V0, t13);
                            if (c.V0 == 0) {
                                c.V0 = 0x80100000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                            } else {
                                // The handler address is the word at 0x80100000 + 4048 + state *
                                // 4; for example, state 3 reads 0x80100FDC. The switch maps each
                                // address that belongs to this method to its label, so the
                                // handlers run inline and share this frame and S1.
                                c.V0 = 0x80100000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                t13 = c.V0;
                                c.V0 = c.V0 + 4048;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)4048, c.V0, t13);
                                t13 = c.V1;
                                c.V1 = c.V1 << 2;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, t13);
                                t13 = c.V1;
                                t14 = c.V0;
                                c.V1 = t13 + t14;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, t13, t14);
                                c.V0 = d.ReadU32(c.V1 + 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 0, c.V0);
                                switch (c.V0) {
                                    case 0x80112A70: goto L_80112A70;
                                    case 0x80112AFC: goto L_80112AFC;
                                    case 0x80112B8C: goto L_80112B8C;
                                    case 0x80112C50: goto L_80112C50;
                                    case 0x80112D28: goto L_80112D28;
                                    case 0x80112DF0: goto L_80112DF0;
                                }
                                // An address outside the six labels is passed to Dispatcher.Call,
                                // and the method returns at once. In that case the frame restore
                                // at L_Return does not run.
                                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                                return; // unresolved indirect jump

                                // Handler L_80112A70. func_80111DD4 runs first and may change byte
                                // +5; any non-zero value afterwards ends the handler. Every goto
                                // L_UpdateTables in the handlers first loads 0x80100000 into V0,
                                // because L_UpdateTables adds its table offset to V0.
                                L_80112A70:
                                c.A0 = c.S0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                                c.RA = 0x80112A78;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                                func_80111DD4(c, m);
                                c.V0 = d.ReadU8(c.S0 + 5);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                                if (c.V0 != 0) {
                                    c.V0 = 0x80100000;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                    goto L_UpdateTables;
                                }
                                c.V0 = 0x80100000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                c.V0 = 0x80060000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                // A1 is set to +224 when +88 is not below the reference word, and
                                // to -224 (4294967072) when it is. It is the candidate new +96,
                                // which L_NegateSpeed may flip.
                                c.A0 = d.ReadU32(c.S0 + 88);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 88, c.A0);
                                // The reference word is read straight from 0x80060000 - 22520 each
                                // time, the same address the movement comparison used. A value
                                // written to it by the callee above is therefore seen here.
                                c.V1 = d.ReadU32(c.V0 - 22520);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 - 22520, c.V1);
                                t13 = c.A0;
                                t14 = c.V1;
                                c.V0 = (((int)t13) < ((int)t14)) ? 1u : 0u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 3, c.V0, t13, t14);
                                if (c.V0 == 0) {
                                    c.A1 = 224;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                                } else {
                                    c.A1 = 224;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                                    c.A1 = 4294967072;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                                }
                                // The distance |+88 - reference| is divided by 256 with an
                                // arithmetic shift; for example, 131072 gives 512. Both arms shift
                                // first. The negative arm, reached only when the absolute step
                                // leaves 0x80000000 still negative, adds 255 and shifts again, so
                                // the division rounds toward zero.
                                t13 = c.A0;
                                t14 = c.V1;
                                c.V0 = t13 - t14;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 4, 3, c.V0, t13, t14);
                                if ((int)c.V0 < 0) {
                                    t13 = 0;
                                    t14 = c.V0;
                                    c.V0 = t13 - t14;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, t13, t14);
                                }
                                if ((int)c.V0 >= 0) {
                                    t13 = c.V0;
                                    c.A0 = (uint)((int)c.V0 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 2, 8, c.A0, t13);
                                } else {
                                    t13 = c.V0;
                                    c.A0 = (uint)((int)c.V0 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 2, 8, c.A0, t13);
                                    t13 = c.V0;
                                    c.V0 = c.V0 + 255;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)255, c.V0, t13);
                                    t13 = c.V0;
                                    c.A0 = (uint)((int)c.V0 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 2, 8, c.A0, t13);
                                }
                                // A0 = distance/256 - 16 - (+144). If |A0| < 33, the state stays
                                // and only the shared update runs. Otherwise byte +5 becomes 5 and
                                // +156 is zeroed. For example, 512 - 16 - 100 = 396, so state 5 is
                                // set; with +88 at or above the reference, A1 = 224 is flipped by
                                // L_NegateSpeed and -224 is stored into +96.
                                c.V1 = d.ReadU32(c.S0 + 144);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 144, c.V1);
                                t13 = c.A0;
                                c.V0 = c.A0 - 16;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, (short)(-16), c.V0, t13);
                                t13 = c.V0;
                                t14 = c.V1;
                                c.A0 = t13 - t14;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 2, 3, c.A0, t13, t14);
                                // Only the magnitude goes to the < 33 test. A0 keeps its sign,
                                // which L_NegateSpeed needs.
                                if ((int)c.A0 >= 0) {
                                    c.V0 = c.A0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 4, c.V0);
                                } else {
                                    c.V0 = c.A0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 4, c.V0);
                                    t13 = 0;
                                    t14 = c.V0;
                                    c.V0 = t13 - t14;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, t13, t14);
                                }
                                t13 = c.V0;
                                c.V0 = (((int)t13) < 33) ? 1u : 0u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, (short)33, c.V0, t13);
                                if (c.V0 != 0) {
                                    c.V0 = 0x80100000;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                    goto L_UpdateTables;
                                }
                                c.V0 = 0x80100000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                c.V0 = 5;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                d.WriteU8(c.S0 + 5, (byte)c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                                d.WriteU32(c.S0 + 156, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 156, 0u);
                                goto L_NegateSpeed;

                                // Handler L_80112AFC. It acts only when +132 is 1, which is the
                                // last call before the record countdown at the end of the method
                                // runs out, and then by the value of +128. A value of 3 calls
                                // func_80015C88 with 17; 4 sets bit 0x8000 and entry byte +3 to 2;
                                // 7 runs the reset below; any other value leaves only the shared
                                // update.
                                L_80112AFC:
                                c.A0 = d.ReadU32(c.S0 + 132);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 132, c.A0);
                                c.V0 = 1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                if (c.A0 != c.V0) {
                                    c.V0 = 0x80100000;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                    goto L_UpdateTables;
                                }
                                c.V0 = 0x80100000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                c.V1 = d.ReadU32(c.S0 + 128);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 128, c.V1);
                                c.V0 = 3;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                if (c.V1 == c.V0) {
                                    // A1 is loaded with 4 on both arms of the 3 test. It serves as
                                    // the compare value for the 4 test and, on the 7 path, as the
                                    // value stored into +124.
                                    c.A1 = 4;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                                    goto L_PlaySound17;
                                }
                                c.A1 = 4;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                                if (c.V1 == c.A1) {
                                    c.V0 = 7;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                    goto L_SetFlag32768;
                                }
                                c.V0 = 7;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                if (c.V1 != c.V0) {
                                    c.V0 = 0x80100000;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                    goto L_UpdateTables;
                                }
                                c.V0 = 0x80100000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                // For +128 equal to 7, bit 0x8000 of +136 is toggled with XOR
                                // rather than set, and the entry byte +3 written through S1 is
                                // cleared.
                                c.V0 = d.ReadU32(c.S0 + 136);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 136, c.V0);
                                c.V1 = 0x80060000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                                t13 = c.V0;
                                c.V0 = c.V0 ^ 32768;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)32768, c.V0, t13);
                                d.WriteU32(c.S0 + 136, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 136, c.V0);
                                d.WriteU8(c.S1 + 3, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                                // The halfword at +86 takes |+88 - reference| / 256, rounded
                                // toward zero with the same scaling as in L_80112A70; for example,
                                // 2560 gives 10. Only the low 16 bits are kept. L_80112C50
                                // decrements this halfword on each call it runs.
                                c.V0 = d.ReadU32(c.S0 + 88);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                                uint address3 = c.V1 - 22520;
                                c.V1 = d.ReadU32(address3);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, address3, c.V1);
                                t13 = c.V0;
                                t14 = c.V1;
                                c.V0 = t13 - t14;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, t13, t14);
                                if ((int)c.V0 < 0) {
                                    t13 = 0;
                                    t14 = c.V0;
                                    c.V0 = t13 - t14;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, t13, t14);
                                }
                                if ((int)c.V0 < 0) {
                                    t13 = c.V0;
                                    c.V0 = c.V0 + 255;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)255, c.V0, t13);
                                }
                                t13 = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 8);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, t13);
                                d.WriteU16(c.S0 + 86, (ushort)c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                                // V0 = 8 is kept for L_StoreAnimCounter, which stores it into
                                // +132. Byte +5 becomes 0, +156 takes A0 (1, from the +132 test),
                                // +116 and +120 are zeroed, and +124 takes A1 (4). The record list
                                // will therefore use the first four records at SP+32.
                                c.V0 = 8;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                d.WriteU8(c.S0 + 5, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, 0);
                                d.WriteU32(c.S0 + 156, c.A0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.S0 + 156, c.A0);
                                d.WriteU32(c.S0 + 116, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 116, 0u);
                                d.WriteU32(c.S0 + 120, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 120, 0u);
                                d.WriteU32(c.S0 + 124, c.A1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, c.S0 + 124, c.A1);
                                goto L_StoreAnimCounter;

                                // Handler L_80112B8C, also gated on +132 being 1. By +128: 3 calls
                                // func_80015C88 with 17; 5 sets bit 0x8000, sets entry byte +3 to
                                // 2 and calls func_80111FEC with the object; 7 runs the reset
                                // below; other values leave only the shared update.
                                L_80112B8C:
                                c.A0 = d.ReadU32(c.S0 + 132);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 132, c.A0);
                                c.V0 = 1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                if (c.A0 != c.V0) {
                                    c.V0 = 0x80100000;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                    goto L_UpdateTables;
                                }
                                c.V0 = 0x80100000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                c.V1 = d.ReadU32(c.S0 + 128);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 128, c.V1);
                                c.V0 = 3;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                // V0 is loaded with 5 on both arms of the 3 test, ready as the
                                // compare value for the 5 case.
                                if (c.V1 == c.V0) {
                                    c.V0 = 5;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                    goto L_PlaySound17;
                                }
                                c.V0 = 5;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                if (c.V1 != c.V0) {
                                    c.V0 = 7;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                } else {
                                    c.V0 = 7;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                    // For 5, the flag change and the entry write happen before
                                    // func_80111FEC runs, so it sees bit 0x8000 already set. A0 is
                                    // set to the object for that call.
                                    c.V0 = d.ReadU32(c.S0 + 136);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 136, c.V0);
                                    c.A0 = c.S0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                                    t13 = c.V0;
                                    c.V0 = c.V0 | 32768;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)32768, c.V0, t13);
                                    d.WriteU32(c.S0 + 136, c.V0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 136, c.V0);
                                    c.V0 = 2;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                    d.WriteU8(c.S1 + 3, (byte)c.V0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3, c.V0);
                                    c.RA = 0x80112BD0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                                    func_80111FEC(c, m);
                                    c.V0 = 0x80100000;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                    goto L_UpdateTables;
                                }
                                // V0 is 7 on both arms of the 5 test, so this sends every +128
                                // value other than 5 and 7 to the shared update.
                                if (c.V1 != c.V0) {
                                    c.V0 = 0x80100000;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                    goto L_UpdateTables;
                                }
                                c.V0 = 0x80100000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                // For 7, the reset matches L_80112AFC's with two differences:
                                // entry byte +3 becomes 2 instead of 0, and +124 is set from the
                                // constant 4 rather than from A1. +156 again takes A0, which is 1.
                                c.V0 = d.ReadU32(c.S0 + 136);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 136, c.V0);
                                c.V1 = 0x80060000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                                t13 = c.V0;
                                c.V0 = c.V0 ^ 32768;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)32768, c.V0, t13);
                                d.WriteU32(c.S0 + 136, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 136, c.V0);
                                c.V0 = 2;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                d.WriteU8(c.S1 + 3, (byte)c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3, c.V0);
                                c.V0 = d.ReadU32(c.S0 + 88);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                                uint address4 = c.V1 - 22520;
                                c.V1 = d.ReadU32(address4);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, address4, c.V1);
                                t13 = c.V0;
                                t14 = c.V1;
                                c.V0 = t13 - t14;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, t13, t14);
                                if ((int)c.V0 < 0) {
                                    t13 = 0;
                                    t14 = c.V0;
                                    c.V0 = t13 - t14;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, t13, t14);
                                }
                                if ((int)c.V0 < 0) {
                                    t13 = c.V0;
                                    c.V0 = c.V0 + 255;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)255, c.V0, t13);
                                }
                                t13 = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 8);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, t13);
                                d.WriteU16(c.S0 + 86, (ushort)c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                                c.V0 = 4;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                d.WriteU32(c.S0 + 124, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 124, c.V0);
                                c.V0 = 8;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                d.WriteU8(c.S0 + 5, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, 0);
                                d.WriteU32(c.S0 + 156, c.A0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.S0 + 156, c.A0);
                                d.WriteU32(c.S0 + 116, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 116, 0u);
                                d.WriteU32(c.S0 + 120, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 120, 0u);
                                // This is the shared end of the two 7 resets. +128 restarts at 0
                                // and +132 takes V0, which is 8 on both paths; the record update
                                // later in this same call decrements it to 7.
                                L_StoreAnimCounter:
                                d.WriteU32(c.S0 + 128, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 128, 0u);
                                d.WriteU32(c.S0 + 132, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 132, c.V0);
                                goto L_LoadBase;

                                // Handler L_80112C50. While bit 0x4000 of +136 is set, a non-zero
                                // +96 shrinks to three quarters each call, rounded toward zero.
                                // For example, 512 becomes 384, and -512 becomes -384 because
                                // -1536 + 3 = -1533 shifted right by 2 is -384. Zero is left
                                // alone.
                                L_80112C50:
                                c.V0 = d.ReadU32(c.S0 + 136);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 136, c.V0);
                                t13 = c.V0;
                                c.V0 = c.V0 & 16384;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)16384, c.V0, t13);
                                if (c.V0 != 0) {
                                    c.V1 = d.ReadU32(c.S0 + 96);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 96, c.V1);
                                    if (c.V1 == 0) {
                                        t13 = c.V1;
                                        c.V0 = c.V1 << 1;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, t13);
                                    } else {
                                        t13 = c.V1;
                                        c.V0 = c.V1 << 1;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, t13);
                                        t13 = c.V0;
                                        t14 = c.V1;
                                        c.V0 = t13 + t14;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, t13, t14);
                                        // The +3 applies only to a negative product, so the
                                        // arithmetic shift by 2 rounds toward zero rather than
                                        // down.
                                        if ((int)c.V0 < 0) {
                                            t13 = c.V0;
                                            c.V0 = c.V0 + 3;
                                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)3, c.V0, t13);
                                        }
                                        t13 = c.V0;
                                        c.V0 = (uint)((int)c.V0 >> 2);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 2, c.V0, t13);
                                        d.WriteU32(c.S0 + 96, c.V0);
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                                    }
                                }
                                // The halfword at +86 counts down by one per call, and while the
                                // 16-bit result is non-zero the handler stops here. A value of 0
                                // wraps to 0xFFFF and lasts another 65535 calls.
                                c.V0 = d.ReadU16(c.S0 + 86);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 86, c.V0);
                                t13 = c.V0;
                                c.V0 = c.V0 - 1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, t13);
                                d.WriteU16(c.S0 + 86, (ushort)c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                                t13 = c.V0;
                                c.V0 = c.V0 & 65535;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, t13);
                                if (c.V0 != 0) {
                                    c.V0 = 0x80100000;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                    goto L_UpdateTables;
                                }
                                c.V0 = 0x80100000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                // On expiry, byte +3 becomes 3, and the byte at the reference
                                // address + 45 decides the test. If that byte is zero, the record
                                // scan runs straight away. If it is non-zero, bit 0x1000 is set
                                // when the distance from +88 to the reference is under 30720 (for
                                // example 20000), and the scan runs when it is 30720 or more.
                                c.V0 = 3;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                c.V1 = 0x80060000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                                d.WriteU8(c.S0 + 3, (byte)c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
                                t13 = c.V1;
                                c.V0 = c.V1 - 22520;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, unchecked((short)(-22520)), c.V0, t13);
                                // A0 starts at 0 on both arms as the scan counter. The byte read
                                // here sits 45 bytes past the reference word's address.
                                c.V0 = d.ReadU8(c.V0 + 45);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                                if (c.V0 == 0) {
                                    c.A0 = 0;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
                                    goto L_ScanInit;
                                }
                                c.A0 = 0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
                                // This is the same |+88 - reference| distance, this time unscaled,
                                // and the 30720 limit is compared signed.
                                c.V0 = d.ReadU32(c.S0 + 88);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                                uint address5 = c.V1 - 22520;
                                c.V1 = d.ReadU32(address5);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, address5, c.V1);
                                t13 = c.V0;
                                t14 = c.V1;
                                c.V0 = t13 - t14;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, t13, t14);
                                if ((int)c.V0 < 0) {
                                    t13 = 0;
                                    t14 = c.V0;
                                    c.V0 = t13 - t14;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, t13, t14);
                                }
                                t13 = c.V0;
                                c.V0 = (((int)t13) < 30720) ? 1u : 0u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, (short)30720, c.V0, t13);
                                if (c.V0 == 0) {
                                    c.A1 = 1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                                    goto L_ScanStart;
                                }
                                c.A1 = 1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                                // L_SetFlag4096 is reached by the near-distance test and by a scan
                                // hit; it sets bit 0x1000 of +136 and goes on to L_CheckFlag4096.
                                // Interrupts.Poll is called here and at the head of the scan loop,
                                // the places control can jump back to.
                                L_SetFlag4096:
                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                c.V0 = d.ReadU32(c.S0 + 136);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 136, c.V0);
                                t13 = c.V0;
                                c.V0 = c.V0 | 4096;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)4096, c.V0, t13);
                                d.WriteU32(c.S0 + 136, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 136, c.V0);
                                // Once the flag is set, the scan is skipped entirely.
                                goto L_CheckFlag4096;
                                L_ScanInit:
                                c.A1 = 1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                                // The scan checks byte +1 of up to three records, 24 bytes apart,
                                // starting at 0x80060000 - 7200, so at offsets 1, 25 and 49. The
                                // first one equal to 1 (A1) jumps to L_SetFlag4096. A0 counts the
                                // records checked and is not read afterwards.
                                L_ScanStart:
                                c.V0 = 0x80060000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                t44 = c.V0;
                                c.V1 = c.V0 - 7200;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, (short)(-7200), c.V1, t44);
                                // Each pass tests one record, counts it in A0 and stops after
                                // three. V1 advances 24 bytes only when another pass follows.
                                while (true) {
                                    RecompOne.Runtime.Interrupts.Poll(c, m);
                                    c.V0 = d.ReadU8(c.V1 + 1);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                                    // The compare value is A1 = 1, which every path into the scan
                                    // loads.
                                    if (c.V0 == c.A1) {
                                        t13 = c.A0;
                                        c.A0 = c.A0 + 1;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)1, c.A0, t13);
                                        goto L_SetFlag4096;
                                    }
                                    t13 = c.A0;
                                    c.A0 = c.A0 + 1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)1, c.A0, t13);
                                    t13 = c.A0;
                                    c.V0 = (((int)t13) < 3) ? 1u : 0u;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 4, (short)3, c.V0, t13);
                                    if (c.V0 == 0)
                                        break;
                                    t13 = c.V1;
                                    c.V1 = c.V1 + 24;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)24, c.V1, t13);
                                }
                                // Without a hit, bit 0x1000 keeps whatever value +136 already had.
                                // This last step of V1 is overwritten at L_CheckFlag4096 before
                                // any use.
                                t13 = c.V1;
                                c.V1 = c.V1 + 24;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)24, c.V1, t13);
                                // Bit 0x1000 picks the outcome. When it is set: byte +5 becomes 3,
                                // +156 becomes 2, +86 becomes 0x1A (26), +124 becomes 4 and +132
                                // becomes 8, while +96, +116, +120, +128 and byte +3 are zeroed.
                                L_CheckFlag4096:
                                c.V1 = d.ReadU32(c.S0 + 136);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 136, c.V1);
                                t13 = c.V1;
                                c.V0 = c.V1 & 4096;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, (ushort)4096, c.V0, t13);
                                if (c.V0 == 0) {
                                    c.V0 = 3;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                } else {
                                    c.V0 = 3;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                    d.WriteU8(c.S0 + 5, (byte)c.V0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                                    c.V0 = 2;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                    d.WriteU32(c.S0 + 156, c.V0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                                    c.V0 = 0x1A;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                    d.WriteU16(c.S0 + 86, (ushort)c.V0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                                    c.V0 = 4;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                    d.WriteU32(c.S0 + 124, c.V0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 124, c.V0);
                                    c.V0 = 8;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                    d.WriteU32(c.S0 + 132, c.V0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 132, c.V0);
                                    c.V0 = c.V1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 3, c.V0);
                                    t13 = c.V0;
                                    // The mask 0x2FFF keeps bits 0 to 11 and bit 0x2000, so in one
                                    // step it clears 0x1000, 0x4000, 0x8000 and everything above
                                    // 0xFFFF. Clearing 0x4000 also re-enables the one-time
                                    // hand-off that bit guards.
                                    c.V0 = c.V0 & 12287;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)12287, c.V0, t13);
                                    // Byte +9 selects the entry to mark. The entry address is
                                    // rebuilt in V1 here, so S1 is not moved.
                                    c.V1 = d.ReadU8(c.S0 + 9);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                                    c.A0 = 1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                                    d.WriteU32(c.S0 + 96, 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 96, 0u);
                                    d.WriteU8(c.S0 + 3, 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                                    d.WriteU32(c.S0 + 116, 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 116, 0u);
                                    d.WriteU32(c.S0 + 120, 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 120, 0u);
                                    d.WriteU32(c.S0 + 128, 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 128, 0u);
                                    // The masked flags are written together with the zeroed record
                                    // fields. A0 = 1 is the value written into the entry's bytes
                                    // +4 and +16 below, and byte +3 gets 19.
                                    d.WriteU32(c.S0 + 136, c.V0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 136, c.V0);
                                    t13 = c.V1;
                                    c.V0 = c.V1 << 1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, t13);
                                    t13 = c.V0;
                                    t14 = c.V1;
                                    c.V0 = t13 + t14;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, t13, t14);
                                    t13 = c.V0;
                                    c.V1 = c.V0 << 4;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 4, c.V1, t13);
                                    t13 = c.V1;
                                    t14 = c.V0;
                                    c.V1 = t13 - t14;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, t13, t14);
                                    t13 = c.V1;
                                    c.V1 = c.V1 << 2;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, t13);
                                    c.V0 = 0x80060000;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                    t44 = c.V0;
                                    c.V0 = c.V0 - 22456;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-22456)), c.V0, t44);
                                    t13 = c.V1;
                                    t14 = c.V0;
                                    c.V1 = t13 + t14;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, t13, t14);
                                    c.V0 = 19;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                    d.WriteU8(c.V1 + 4, (byte)c.A0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 4, c.A0);
                                    d.WriteU8(c.V1 + 3, (byte)c.V0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 3, c.V0);
                                    d.WriteU8(c.V1 + 16, (byte)c.A0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 16, c.A0);
                                    goto L_LoadBase;
                                }
                                // When bit 0x1000 is clear, +136 loses only bit 0x4000 (mask
                                // 0xFFFFBFFF). +156 becomes 1, +124 becomes 4, +132 becomes 8 and
                                // byte +5 becomes 0, while +116, +120 and +128 are zeroed.
                                c.V0 = 4294950911;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                c.A0 = d.ReadU8(c.S0 + 9);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
                                t13 = c.V1;
                                t14 = c.V0;
                                c.V0 = t13 & t14;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 3, 2, c.V0, t13, t14);
                                d.WriteU32(c.S0 + 136, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 136, c.V0);
                                c.V0 = 1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                d.WriteU32(c.S0 + 156, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                                c.V0 = 4;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                d.WriteU32(c.S0 + 124, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 124, c.V0);
                                c.V0 = 8;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                d.WriteU8(c.S0 + 5, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, 0);
                                d.WriteU32(c.S0 + 116, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 116, 0u);
                                d.WriteU32(c.S0 + 120, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 120, 0u);
                                d.WriteU32(c.S0 + 128, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 128, 0u);
                                d.WriteU32(c.S0 + 132, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 132, c.V0);
                                // The +9 entry's address is rebuilt into S1 and its bytes +4, +3
                                // and +16 are cleared, so S1 points at that entry from here on.
                                t13 = c.A0;
                                c.V0 = c.A0 << 1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, t13);
                                t13 = c.V0;
                                t14 = c.A0;
                                c.V0 = t13 + t14;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, t13, t14);
                                t13 = c.V0;
                                c.V1 = c.V0 << 4;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 4, c.V1, t13);
                                t13 = c.V1;
                                t14 = c.V0;
                                c.V1 = t13 - t14;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, t13, t14);
                                t13 = c.V1;
                                c.V1 = c.V1 << 2;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, t13);
                                c.V0 = 0x80060000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                t44 = c.V0;
                                c.V0 = c.V0 - 22456;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-22456)), c.V0, t44);
                                t13 = c.V1;
                                t14 = c.V0;
                                c.S1 = t13 + t14;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(17, 3, 2, c.S1, t13, t14);
                                d.WriteU8(c.S1 + 4, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 4, 0);
                                d.WriteU8(c.S1 + 3, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                                d.WriteU8(c.S1 + 16, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 16, 0);
                                goto L_LoadBase;

                                // Handler L_80112D28. The +132 value is kept in A1 and must be 1.
                                // By +128: 3 calls func_80015C88 with 17; 4 sets bit 0x8000 and
                                // entry byte +3 to 2 through L_SetFlag32768; 7 runs the reset
                                // below; other values leave only the shared update.
                                L_80112D28:
                                c.A1 = d.ReadU32(c.S0 + 132);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 132, c.A1);
                                c.V0 = 1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                if (c.A1 != c.V0) {
                                    c.V0 = 0x80100000;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                    goto L_UpdateTables;
                                }
                                c.V0 = 0x80100000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                c.V1 = d.ReadU32(c.S0 + 128);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 128, c.V1);
                                c.A0 = 3;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                                // A0 is loaded with 3 for the compare; it is also the value the 7
                                // reset later stores into +156 and +132.
                                if (c.V1 != c.A0) {
                                    c.V0 = 4;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                    goto L_CheckFrame4;
                                }
                                c.V0 = 4;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                // L_PlaySound17 serves the three gated handlers when +128 is 3.
                                // func_80015C88 runs with A0 = 17, and then the shared update
                                // follows. V0 is reloaded after the call, because V0 carries the
                                // callee's result.
                                L_PlaySound17:
                                c.A0 = 17;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                                c.RA = 0x80112D50;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80015C88(c, m);
                                c.V0 = 0x80100000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                goto L_UpdateTables;
                                // V0 is 4 from both arms of the 3 test.
                                L_CheckFrame4:
                                if (c.V1 != c.V0) {
                                    c.V0 = 7;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                    goto L_CheckFrame7;
                                }
                                c.V0 = 7;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                // L_SetFlag32768 is shared by L_80112AFC and L_80112D28. Bit
                                // 0x8000 of +136 is set, and the entry byte +3 written through S1
                                // becomes 2.
                                L_SetFlag32768:
                                c.V0 = d.ReadU32(c.S0 + 136);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 136, c.V0);
                                t13 = c.V0;
                                c.V0 = c.V0 | 32768;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)32768, c.V0, t13);
                                d.WriteU32(c.S0 + 136, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 136, c.V0);
                                c.V0 = 2;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                d.WriteU8(c.S1 + 3, (byte)c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3, c.V0);
                                goto L_LoadBase;
                                // V0 is 7 from both arms of the 4 test, so this is the 7 check;
                                // any other +128 value goes to the shared update.
                                L_CheckFrame7:
                                if (c.V1 != c.V0) {
                                    c.V0 = 0x80100000;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                    goto L_UpdateTables;
                                }
                                c.V0 = 0x80100000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                // For 7, bit 0x8000 is toggled, entry byte +3 is cleared and +86
                                // gets the scaled distance. Byte +5 becomes 2, +156 and +132 take
                                // A0 (3), +124 becomes 8, and +116 and +128 are zeroed. Unlike the
                                // other two resets, +120 takes A1 (1), so the record list reads
                                // from SP+40 and wraps after eight records.
                                c.V0 = d.ReadU32(c.S0 + 136);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 136, c.V0);
                                c.V1 = 0x80060000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                                t13 = c.V0;
                                c.V0 = c.V0 ^ 32768;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)32768, c.V0, t13);
                                d.WriteU32(c.S0 + 136, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 136, c.V0);
                                d.WriteU8(c.S1 + 3, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                                c.V0 = d.ReadU32(c.S0 + 88);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                                uint address6 = c.V1 - 22520;
                                c.V1 = d.ReadU32(address6);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, address6, c.V1);
                                t13 = c.V0;
                                t14 = c.V1;
                                c.V0 = t13 - t14;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, t13, t14);
                                if ((int)c.V0 < 0) {
                                    t13 = 0;
                                    t14 = c.V0;
                                    c.V0 = t13 - t14;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, t13, t14);
                                }
                                if ((int)c.V0 < 0) {
                                    t13 = c.V0;
                                    c.V0 = c.V0 + 255;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)255, c.V0, t13);
                                }
                                t13 = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 8);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, t13);
                                d.WriteU16(c.S0 + 86, (ushort)c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                                c.V0 = 2;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                d.WriteU8(c.S0 + 5, (byte)c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                                c.V0 = 8;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                d.WriteU32(c.S0 + 156, c.A0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.S0 + 156, c.A0);
                                d.WriteU32(c.S0 + 116, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 116, 0u);
                                d.WriteU32(c.S0 + 120, c.A1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, c.S0 + 120, c.A1);
                                d.WriteU32(c.S0 + 124, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 124, c.V0);
                                d.WriteU32(c.S0 + 128, 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 128, 0u);
                                d.WriteU32(c.S0 + 132, c.A0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.S0 + 132, c.A0);
                                goto L_LoadBase;

                                // Handler L_80112DF0. After func_80111DD4, it acts only if byte +5
                                // is still 5. A1 becomes ±224 and A0 the scaled distance exactly
                                // as in L_80112A70, and then A0 = distance/256 - 16 - (+144).
                                L_80112DF0:
                                c.A0 = c.S0;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                                c.RA = 0x80112DF8;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                                func_80111DD4(c, m);
                                c.V1 = d.ReadU8(c.S0 + 5);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                                c.V0 = 5;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                if (c.V1 != c.V0) {
                                    c.V0 = 0x80100000;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                    goto L_UpdateTables;
                                }
                                c.V0 = 0x80100000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                c.V0 = 0x80060000;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                c.A0 = d.ReadU32(c.S0 + 88);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 88, c.A0);
                                c.V1 = d.ReadU32(c.V0 - 22520);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 - 22520, c.V1);
                                t13 = c.A0;
                                t14 = c.V1;
                                c.V0 = (((int)t13) < ((int)t14)) ? 1u : 0u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 3, c.V0, t13, t14);
                                if (c.V0 == 0) {
                                    c.A1 = 224;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                                } else {
                                    c.A1 = 224;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                                    c.A1 = 4294967072;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                                }
                                t13 = c.A0;
                                t14 = c.V1;
                                c.V0 = t13 - t14;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 4, 3, c.V0, t13, t14);
                                if ((int)c.V0 < 0) {
                                    t13 = 0;
                                    t14 = c.V0;
                                    c.V0 = t13 - t14;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, t13, t14);
                                }
                                if ((int)c.V0 >= 0) {
                                    t13 = c.V0;
                                    c.A0 = (uint)((int)c.V0 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 2, 8, c.A0, t13);
                                } else {
                                    t13 = c.V0;
                                    c.A0 = (uint)((int)c.V0 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 2, 8, c.A0, t13);
                                    t13 = c.V0;
                                    c.V0 = c.V0 + 255;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)255, c.V0, t13);
                                    t13 = c.V0;
                                    c.A0 = (uint)((int)c.V0 >> 8);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 2, 8, c.A0, t13);
                                }
                                // +144 is read after the scaled distance. The record block
                                // refreshes it every 255 calls in the shared update below.
                                c.V0 = d.ReadU32(c.S0 + 144);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 144, c.V0);
                                t13 = c.A0;
                                c.V1 = c.A0 - 16;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 4, (short)(-16), c.V1, t13);
                                t13 = c.V1;
                                t14 = c.V0;
                                c.A0 = t13 - t14;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 3, 2, c.A0, t13, t14);
                                // V0 = A0 + 32 splits three cases. If A0 is 0 or more, -A1 is
                                // stored into +96. If A0 is from -31 to -1, byte +5 goes to 0,
                                // +156 to 1 and +96 to 0, and the negation is dropped. If A0 is
                                // -32 or less, A1 is stored unchanged. With +144 = 0, a distance
                                // of 10240 gives 24 (first case) and a distance of 0 gives -16
                                // (second case); with +144 = 20, a distance of 0 gives -36 (third
                                // case).
                                t13 = c.A0;
                                c.V0 = c.A0 + 32;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, (short)32, c.V0, t13);
                                if ((int)c.V0 > 0) {
                                    if ((int)c.A0 >= 0) {
                                        t13 = 0;
                                        t14 = c.A1;
                                        c.A1 = t13 - t14;
                                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 0, 5, c.A1, t13, t14);
                                        goto L_StoreSpeed;
                                    }
                                    t13 = 0;
                                    t14 = c.A1;
                                    c.A1 = t13 - t14;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 0, 5, c.A1, t13, t14);
                                    c.V0 = 1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                    d.WriteU8(c.S0 + 5, 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, 0);
                                    d.WriteU32(c.S0 + 156, c.V0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                                    d.WriteU32(c.S0 + 96, 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 96, 0u);
                                    goto L_LoadBase;
                                }
                                // This is reached from L_80112A70 and from the third case of
                                // L_80112DF0. A1 is negated when A0 is 0 or more, and the result
                                // becomes the new +96.
                                L_NegateSpeed:
                                if ((int)c.A0 >= 0) {
                                    t13 = 0;
                                    t14 = c.A1;
                                    c.A1 = t13 - t14;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 0, 5, c.A1, t13, t14);
                                }
                                // This is the handlers' shared store of the computed value into
                                // +96. The middle case of L_80112DF0 writes 0 directly and
                                // bypasses it.
                                L_StoreSpeed:
                                d.WriteU32(c.S0 + 96, c.A1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, c.S0 + 96, c.A1);
                            }
                            // Every handler, skip and fall-through converges here with V0 =
                            // 0x80100000, set either at L_LoadBase or by the jumping code before
                            // each goto L_UpdateTables.
                            L_LoadBase:
                            c.V0 = 0x80100000;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                            L_UpdateTables:
                            t44 = c.V0;
                            // Each ReadWordLeft/ReadWordRight pair (offsets +3 and +0) assembles
                            // one 32-bit word from an address that need not be 4-aligned, in the
                            // manner of MIPS lwl/lwr, and the Write pairs store it the same way.
                            // Six words, bytes 3996 to 4019 past 0x80100000, are copied into the
                            // scratch block at SP+32 to SP+55.
                            c.T3 = c.V0 + 3996;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(11, 2, (short)3996, c.T3, t44);
                            c.T0 = d.ReadWordLeft(c.T0, c.T3 + 3);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
                            c.T0 = d.ReadWordRight(c.T0, c.T3 + 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
                            c.T1 = d.ReadWordLeft(c.T1, c.T3 + 7);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
                            c.T1 = d.ReadWordRight(c.T1, c.T3 + 4);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
                            c.T2 = d.ReadWordLeft(c.T2, c.T3 + 11);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
                            c.T2 = d.ReadWordRight(c.T2, c.T3 + 8);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
                            // The copy goes to the stack because the lookup below indexes from
                            // SP+32 through V1.
                            d.WriteWordLeft(c.SP + 35, c.T0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 35, c.T0);
                            d.WriteWordRight(c.SP + 32, c.T0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 32, c.T0);
                            d.WriteWordLeft(c.SP + 39, c.T1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 39, c.T1);
                            d.WriteWordRight(c.SP + 36, c.T1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 36, c.T1);
                            d.WriteWordLeft(c.SP + 43, c.T2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 43, c.T2);
                            d.WriteWordRight(c.SP + 40, c.T2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 40, c.T2);
                            // The second half of the copy moves bytes 4008 to 4019 to SP+44 to
                            // SP+55 with the same paired reads and writes.
                            c.T0 = d.ReadWordLeft(c.T0, c.T3 + 15);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
                            c.T0 = d.ReadWordRight(c.T0, c.T3 + 12);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
                            c.T1 = d.ReadWordLeft(c.T1, c.T3 + 19);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
                            c.T1 = d.ReadWordRight(c.T1, c.T3 + 16);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
                            c.T2 = d.ReadWordLeft(c.T2, c.T3 + 23);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
                            c.T2 = d.ReadWordRight(c.T2, c.T3 + 20);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
                            d.WriteWordLeft(c.SP + 47, c.T0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 47, c.T0);
                            d.WriteWordRight(c.SP + 44, c.T0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 44, c.T0);
                            d.WriteWordLeft(c.SP + 51, c.T1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 51, c.T1);
                            d.WriteWordRight(c.SP + 48, c.T1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 48, c.T1);
                            d.WriteWordLeft(c.SP + 55, c.T2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 55, c.T2);
                            d.WriteWordRight(c.SP + 52, c.T2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 52, c.T2);
                            // The word at +152 is a countdown, and V1 holds the scratch block
                            // address for the lookup that runs on expiry. A value of 0 on entry
                            // wraps to 0xFFFFFFFF and takes 2^32 - 1 more calls to expire.
                            c.V0 = d.ReadU32(c.S0 + 152);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 152, c.V0);
                            t13 = c.SP;
                            c.V1 = c.SP + 32;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 29, (short)32, c.V1, t13);
                            t13 = c.V0;
                            c.V0 = c.V0 - 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, t13);
                            if (c.V0 != 0) {
                                d.WriteU32(c.S0 + 152, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 152, c.V0);
                            } else {
                                d.WriteU32(c.S0 + 152, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 152, c.V0);
                                // On expiry, bit 0x800 of +136 is toggled and picks which signed
                                // halfword of a 4-byte scratch record goes to +144: if the bit is
                                // now set, the first; if clear, the second. The record index is
                                // the byte at 0x80060000 - 27924, times 4. Only indexes 0 to 5
                                // stay inside the 24 copied bytes; for example, 2 reads SP+40 or
                                // SP+42.
                                c.V0 = d.ReadU32(c.S0 + 136);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 136, c.V0);
                                t13 = c.V0;
                                c.V0 = c.V0 ^ 2048;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)2048, c.V0, t13);
                                d.WriteU32(c.S0 + 136, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 136, c.V0);
                                t13 = c.V0;
                                c.V0 = c.V0 & 2048;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)2048, c.V0, t13);
                                if (c.V0 == 0) {
                                    c.V0 = 0x80060000;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                } else {
                                    c.V0 = 0x80060000;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                                    c.V0 = d.ReadU8(c.V0 - 27924);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                                    t13 = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, t13);
                                    t13 = c.V1;
                                    t14 = c.V0;
                                    c.V0 = t13 + t14;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, t13, t14);
                                    uint address7 = c.V0 + 0;
                                    // The halfword at record offset 0 is read signed and
                                    // sign-extended to 32 bits before it goes into +144.
                                    c.V0 = (uint)(short)d.ReadU16(address7);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, address7, c.V0);
                                    d.WriteU32(c.S0 + 144, c.V0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 144, c.V0);
                                    goto L_ResetTimer;
                                }
                                c.V0 = d.ReadU8(c.V0 - 27924);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                                t13 = c.V0;
                                c.V0 = c.V0 << 2;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, t13);
                                t13 = c.V1;
                                t14 = c.V0;
                                c.V0 = t13 + t14;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, t13, t14);
                                uint address8 = c.V0 + 2;
                                c.V0 = d.ReadU16(address8);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, address8, c.V0);
                                // Shifting left and then arithmetically right by 16 sign-extends
                                // the unsigned halfword, matching the signed read in the other
                                // arm; for example, 0xFFF0 becomes -16.
                                t13 = c.V0;
                                c.V0 = c.V0 << 16;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, t13);
                                t13 = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, t13);
                                d.WriteU32(c.S0 + 144, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 144, c.V0);
                                // Reloading 255 makes the toggle happen every 255 calls: the next
                                // call stores 254, and the 255th call after this one reaches 0.
                                L_ResetTimer:
                                c.V0 = 0xFF;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                                d.WriteU32(c.S0 + 152, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 152, c.V0);
                            }
                            // The scratch block is refilled: 8 bytes from 0x80100000 + 4024 go to
                            // SP+32 to SP+39, and 16 bytes from + 4032 go to SP+40 to SP+55. It
                            // now holds bytes 4024 to 4047, which end where the handler table at
                            // 4048 begins. The earlier contents were needed only for the +144
                            // lookup above.
                            c.V0 = 0x80100000;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                            t44 = c.V0;
                            c.T3 = c.V0 + 4024;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(11, 2, (short)4024, c.T3, t44);
                            c.T0 = d.ReadWordLeft(c.T0, c.T3 + 3);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
                            c.T0 = d.ReadWordRight(c.T0, c.T3 + 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
                            c.T1 = d.ReadWordLeft(c.T1, c.T3 + 7);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
                            c.T1 = d.ReadWordRight(c.T1, c.T3 + 4);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
                            d.WriteWordLeft(c.SP + 35, c.T0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 35, c.T0);
                            d.WriteWordRight(c.SP + 32, c.T0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 32, c.T0);
                            d.WriteWordLeft(c.SP + 39, c.T1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 39, c.T1);
                            d.WriteWordRight(c.SP + 36, c.T1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 36, c.T1);
                            c.V0 = 0x80100000;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                            t44 = c.V0;
                            c.T3 = c.V0 + 4032;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(11, 2, (short)4032, c.T3, t44);
                            c.T0 = d.ReadWordLeft(c.T0, c.T3 + 3);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
                            c.T0 = d.ReadWordRight(c.T0, c.T3 + 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
                            c.T1 = d.ReadWordLeft(c.T1, c.T3 + 7);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
                            c.T1 = d.ReadWordRight(c.T1, c.T3 + 4);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
                            c.T2 = d.ReadWordLeft(c.T2, c.T3 + 11);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
                            c.T2 = d.ReadWordRight(c.T2, c.T3 + 8);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
                            d.WriteWordLeft(c.SP + 43, c.T0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 43, c.T0);
                            d.WriteWordRight(c.SP + 40, c.T0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 40, c.T0);
                            d.WriteWordLeft(c.SP + 47, c.T1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 47, c.T1);
                            d.WriteWordRight(c.SP + 44, c.T1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 44, c.T1);
                            d.WriteWordLeft(c.SP + 51, c.T2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 51, c.T2);
                            d.WriteWordRight(c.SP + 48, c.T2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 48, c.T2);
                            // Only T0 is used for the final word, bytes 4044 to 4047, which lands
                            // at SP+52 to SP+55.
                            c.T0 = d.ReadWordLeft(c.T0, c.T3 + 15);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
                            c.T0 = d.ReadWordRight(c.T0, c.T3 + 12);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
                            d.WriteWordLeft(c.SP + 55, c.T0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 55, c.T0);
                            d.WriteWordRight(c.SP + 52, c.T0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 52, c.T0);
                            // The word at +132 counts calls for the current record, and while it
                            // is non-zero after the decrement it is only stored. A0 is set to the
                            // scratch block start for the record lookup below. A handler that just
                            // stored 8 sees 7 here, in the same call.
                            c.V0 = d.ReadU32(c.S0 + 132);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 132, c.V0);
                            t13 = c.SP;
                            c.A0 = c.SP + 32;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)32, c.A0, t13);
                            t13 = c.V0;
                            c.V0 = c.V0 - 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, t13);
                            if (c.V0 != 0) {
                                d.WriteU32(c.S0 + 132, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 132, c.V0);
                            } else {
                                d.WriteU32(c.S0 + 132, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 132, c.V0);
                                // On expiry, +128 advances and wraps to 0 when it equals +124; for
                                // example, with +124 = 4, an index of 3 becomes 4 and is replaced
                                // by 0. The test is for equality, so an index already at or above
                                // +124 keeps climbing.
                                c.V0 = d.ReadU32(c.S0 + 128);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 128, c.V0);
                                c.V1 = d.ReadU32(c.S0 + 124);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 124, c.V1);
                                t13 = c.V0;
                                c.V0 = c.V0 + 1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)1, c.V0, t13);
                                if (c.V0 != c.V1) {
                                    d.WriteU32(c.S0 + 128, c.V0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 128, c.V0);
                                } else {
                                    d.WriteU32(c.S0 + 128, c.V0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 128, c.V0);
                                    // On the wrap path, +128 is written twice, first with the
                                    // count and then with 0; only the 0 remains.
                                    d.WriteU32(c.S0 + 128, 0);
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 128, 0u);
                                }
                                // +120 picks the record list: zero uses two-byte records from
                                // SP+32, and non-zero uses those from SP+40. The record address is
                                // start + index * 2; for example, index 3 with +120 non-zero reads
                                // SP+46 and SP+47.
                                c.V0 = d.ReadU32(c.S0 + 120);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 120, c.V0);
                                c.V1 = d.ReadU32(c.S0 + 128);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 128, c.V1);
                                if (c.V0 != 0) {
                                    t13 = c.V1;
                                    c.V0 = c.V1 << 1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, t13);
                                } else {
                                    t13 = c.V1;
                                    c.V0 = c.V1 << 1;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, t13);
                                    t13 = c.A0;
                                    t14 = c.V0;
                                    c.V0 = t13 + t14;
                                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 4, 2, c.V0, t13, t14);
                                    goto L_ReadFrame;
                                }
                                t13 = c.V1;
                                c.V1 = c.V1 << 1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 1, c.V1, t13);
                                t13 = c.SP;
                                c.V0 = c.SP + 40;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, (short)40, c.V0, t13);
                                t13 = c.V0;
                                t14 = c.V1;
                                c.V0 = t13 + t14;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, t13, t14);
                                // A record's first byte goes to +116, and its second byte reloads
                                // the +132 countdown, so the second byte sets how many calls that
                                // record lasts before the index advances. A second byte of 0 makes
                                // the next decrement wrap to 0xFFFFFFFF.
                                L_ReadFrame:
                                c.V1 = d.ReadU8(c.V0 + 0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                                d.WriteU32(c.S0 + 116, c.V1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 116, c.V1);
                                c.V0 = d.ReadU8(c.V0 + 1);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                                d.WriteU32(c.S0 + 132, c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 132, c.V0);
                            }
                            // func_80112374 runs with the object after the record update. Byte +2
                            // is then saved as a whole word at +176, and its low byte is what the
                            // hand-off in the +9 block reads back.
                            c.A0 = c.S0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x80113050;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            func_80112374(c, m);
                            c.V0 = d.ReadU8(c.S0 + 2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                            d.WriteU32(c.S0 + 176, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 176, c.V0);
                        }
                    }
                } else {
                    // This is the teardown for a zero byte +2, and it acts only if byte +11 is
                    // set. Both table links are released (entry bytes +1, +4, +3 and +16 cleared,
                    // and the index reset to 255), and then func_80015C88 runs with A0 = 5.
                    c.V0 = d.ReadU8(c.S0 + 11);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    if (c.V0 != 0) {
                        c.A0 = d.ReadU8(c.S0 + 9);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
                        if (c.A0 == c.S2) {
                            t13 = c.A0;
                            c.V0 = c.A0 << 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, t13);
                        } else {
                            t13 = c.A0;
                            c.V0 = c.A0 << 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, t13);
                            t13 = c.V0;
                            t14 = c.A0;
                            c.V0 = t13 + t14;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, t13, t14);
                            t13 = c.V0;
                            c.V1 = c.V0 << 4;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 4, c.V1, t13);
                            t13 = c.V1;
                            t14 = c.V0;
                            c.V1 = t13 - t14;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, t13, t14);
                            t13 = c.V1;
                            c.V1 = c.V1 << 2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, t13);
                            c.V0 = 0x80060000;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                            t44 = c.V0;
                            c.V0 = c.V0 - 22456;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-22456)), c.V0, t44);
                            t13 = c.V1;
                            t14 = c.V0;
                            c.S1 = t13 + t14;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(17, 3, 2, c.S1, t13, t14);
                            d.WriteU8(c.S1 + 1, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 1, 0);
                            d.WriteU8(c.S1 + 4, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 4, 0);
                            d.WriteU8(c.S1 + 3, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                            d.WriteU8(c.S1 + 16, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 16, 0);
                            // Resetting +9 to 255 here stops later calls from clearing the same
                            // entry again; +10 below is handled the same way.
                            d.WriteU8(c.S0 + 9, (byte)c.S2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 9, c.S2);
                        }
                        c.A0 = d.ReadU8(c.S0 + 10);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
                        if (c.A0 == c.S2) {
                            t13 = c.A0;
                            c.V0 = c.A0 << 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, t13);
                        } else {
                            t13 = c.A0;
                            c.V0 = c.A0 << 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, t13);
                            t13 = c.V0;
                            t14 = c.A0;
                            c.V0 = t13 + t14;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, t13, t14);
                            t13 = c.V0;
                            c.V1 = c.V0 << 4;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 4, c.V1, t13);
                            t13 = c.V1;
                            t14 = c.V0;
                            c.V1 = t13 - t14;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, t13, t14);
                            t13 = c.V1;
                            c.V1 = c.V1 << 2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, t13);
                            c.V0 = 0x80060000;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                            t44 = c.V0;
                            c.V0 = c.V0 - 22456;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-22456)), c.V0, t44);
                            t13 = c.V1;
                            t14 = c.V0;
                            c.S1 = t13 + t14;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(17, 3, 2, c.S1, t13, t14);
                            d.WriteU8(c.S1 + 1, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 1, 0);
                            d.WriteU8(c.S1 + 4, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 4, 0);
                            d.WriteU8(c.S1 + 3, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                            d.WriteU8(c.S1 + 16, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 16, 0);
                            d.WriteU8(c.S0 + 10, (byte)c.S2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 10, c.S2);
                        }
                        // A0 = 5 is set only after both links are released, so func_80015C88 runs
                        // after the entries are already cleared.
                        c.A0 = 5;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                        c.RA = 0x801130F4;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80015C88(c, m);
                        // An argument block at SP+16 is built for func_8002959C: the word at SP+20
                        // and the byte at SP+26 get 15, and the byte at SP+27 gets 31. Its address
                        // goes in A0, the object's +88 and +92 go in A1 and A2, and A3 = 2.
                        t13 = c.SP;
                        c.A0 = c.SP + 16;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, t13);
                        c.V0 = 15;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        d.WriteU32(c.SP + 20, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 20, c.V0);
                        d.WriteU8(c.SP + 26, (byte)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 26, c.V0);
                        c.V0 = 31;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        d.WriteU8(c.SP + 27, (byte)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 27, c.V0);
                        c.A1 = d.ReadU32(c.S0 + 88);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 88, c.A1);
                        c.A2 = d.ReadU32(c.S0 + 92);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.S0 + 92, c.A2);
                        c.A3 = 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                        c.RA = 0x8011311C;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        // A0 still points at the block at SP+16 when func_8002959C runs. The block
                        // lives in this frame, so its contents hold only until the method returns.
                        CastlevaniaChronicles_main.func_8002959C(c, m);
                        // func_80112104 gets the object, and then bytes +1, +11, +4, +3, +16 and
                        // the halfword +84 are cleared. With +2 and +11 both zero, later calls
                        // take this branch but skip the teardown.
                        c.A0 = c.S0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80113124;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        func_80112104(c, m);
                        d.WriteU8(c.S0 + 1, 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 1, 0);
                        d.WriteU16(c.S0 + 84, 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S0 + 84, 0u);
                        d.WriteU8(c.S0 + 11, 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 11, 0);
                        d.WriteU8(c.S0 + 4, 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 4, 0);
                        d.WriteU8(c.S0 + 3, 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                        d.WriteU8(c.S0 + 16, 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 16, 0);
                    }
                }
            }
            // In the epilogue, RA, S2, S1 and S0 come back from the frame and the 72 bytes are
            // released. Every path except the Dispatcher.Call exit ends here, so any new early
            // exit must jump to L_Return rather than return.
            L_Return:
            c.RA = d.ReadU32(c.SP + 68);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 68, c.RA);
            c.S2 = d.ReadU32(c.SP + 64);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 64, c.S2);
            c.S1 = d.ReadU32(c.SP + 60);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 60, c.S1);
            c.S0 = d.ReadU32(c.SP + 56);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 56, c.S0);
            t13 = c.SP;
            c.SP = c.SP + 72;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)72, c.SP, t13);
        }
    }
}
