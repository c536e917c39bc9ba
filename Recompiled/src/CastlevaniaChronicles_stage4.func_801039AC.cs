/*
 * Walks up to 84 records of 180 bytes each, starting at the address in A1, and calls a handler
 * chosen from a kind byte in each record whose flag byte equals 1. The handler address comes from
 * a word table in emulated memory. FirstPassHandler or SecondPassHandler maps that address to a C#
 * method, and Dispatcher.Call covers any address neither one knows. The work runs in two loops.
 * Once a record's table address belongs to the second set, the first loop stops and the second
 * loop finishes the remaining records with different register roles. Each register and memory step
 * is mirrored into PgxpCpu while Pgxp.CpuTracking is on.
 */
#pragma warning disable CS0219, CS8981, CS1584, CS1581, CS1580
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        /// <summary>
        /// Builds a 40-byte stack frame and saves S0–S4 and RA at SP+16..SP+36, restoring them on
        /// both normal exits. On entry S1 takes A0, S0 and S2 track the current record, S3 counts
        /// records and S4 holds the table base. A Dispatcher.Call exit returns without restoring
        /// the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801039AC_stage4(CpuContext c, IMemory m)
        {
            // The typed reads and writes go through r, while the handlers still receive the
            // original m.
            PSMemory r = (PSMemory)m;
            uint before_SP; uint temp_S2; uint before_V0; uint before_V1;
            uint target;
            // Stays 0 unless the first loop hands a table address over to the second loop.
            uint secondPassTarget = 0u;
            Action<CpuContext, IMemory> handler;
            before_SP = c.SP;
            c.SP = c.SP - 40u;
            // Each PgxpCpu call records the same operation on the same register numbers (29 is SP)
            // so that tracking matches the register state; it has no effect on c or memory.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, before_SP);
            r.WriteU32((c.SP + 20u), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            r.WriteU32((c.SP + 16u), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            r.WriteU32((c.SP + 28u), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            // S3 counts records; the first loop ends when it reaches 84.
            c.S3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            r.WriteU32((c.SP + 32u), c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            before_V0 = c.V0;
            // S4 is the first loop's table base, 1460 bytes past the constant loaded into V0.
            c.S4 = c.V0 + 1460u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, unchecked((short)1460), c.S4, before_V0);
            r.WriteU32((c.SP + 24u), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            temp_S2 = c.S0;
            // Because S2 = A1+1, record i has its kind byte at A1+1+180*i and its flag byte at
            // S2+3 = A1+4+180*i.
            c.S2 = c.S0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 16, unchecked((short)1), c.S2, temp_S2);
            r.WriteU32((c.SP + 36u), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);

            while (true)
            {
                // Polled once per record, so pending interrupts are serviced during the whole
                // walk.
                Interrupts.Poll(c, m);
                c.V1 = r.ReadU8(c.S2 + 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Only records whose flag byte is exactly 1 are processed; any other value just
                // advances.
                if (c.V1 == c.V0)
                {
                    c.V0 = r.ReadU8((c.S2));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    before_V0 = c.V0;
                    c.V1 = c.V0 - 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)-16), c.V1, before_V0);
                    before_V1 = c.V1;
                    // The unsigned compare accepts kinds 16..103 only. Kind 20 gives V1=4 and the
                    // table word at S4+16, while kind 10 wraps to 4294967290 and fails the test.
                    c.V0 = (c.V1 < 88u) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)88), c.V0, before_V1);
                    // For an out-of-range kind nothing is called and the loop moves to the next
                    // record.
                    if (c.V0 == 0)
                    {
                        before_V1 = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, before_V1);
                    }
                    else
                    {
                        before_V1 = c.V1;
                        c.V0 = c.V1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, before_V1);
                        before_V0 = c.V0;
                        before_V1 = c.S4;
                        c.V0 = before_V0 + before_V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, before_V0, before_V1);
                        uint address1 = c.V0;
                        c.V0 = r.ReadU32(address1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
                        target = c.V0;
                        // Table addresses in the first set are called in place, and the loop then
                        // carries on with the next record.
                        handler = FirstPassHandler(target);
                        if (handler != null)
                        {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            // A0/A1 get the saved arguments and the current record. RA is set 12
                            // bytes past the table address, so a handler sees that return address.
                            c.RA = target + 12u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            handler(c, m);
                        }
                        else if (target != 2148547552u)
                        {
                            // An address in neither set and not equal to 2148547880 is handed to
                            // the dispatcher. The method then returns at once, and the remaining
                            // records are left unprocessed.
                            if (target != 2148547880u && SecondPassHandler(target) == null)
                            {
                                Dispatcher.Call(c, m, c.V0);
                                return;
                            }
                            // The break skips the increments below, so the current record is the
                            // first one the second loop handles.
                            secondPassTarget = target;
                            break;
                        }
                    }
                }
                temp_S2 = c.S2;
                c.S2 = c.S2 + 180u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)180), c.S2, temp_S2);
                temp_S2 = c.S3;
                c.S3 = c.S3 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)1), c.S3, temp_S2);
                before_V1 = c.S3;
                // Signed compare against 84. Together with the step of 180 it bounds the walk to
                // records 0..83.
                c.V0 = ((int)(c.S3) < 84) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, unchecked((short)84), c.V0, before_V1);
                temp_S2 = c.S0;
                c.S0 = c.S0 + 180u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)180), c.S0, temp_S2);
                if (c.V0 == 0) break;
            }

            // The loop ran to completion without a handover, so restore the frame and return.
            if (secondPassTarget == 0u)
            {
                c.RA = r.ReadU32((c.SP + 36u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
                c.S4 = r.ReadU32((c.SP + 32u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
                c.S3 = r.ReadU32((c.SP + 28u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
                c.S2 = r.ReadU32((c.SP + 24u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
                c.S1 = r.ReadU32((c.SP + 20u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
                c.S0 = r.ReadU32((c.SP + 16u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
                temp_S2 = c.SP;
                c.SP = c.SP + 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, temp_S2);
                return;
            }

            // The first pass of this loop uses the handed-over address directly without reading a
            // record. Later passes start from 0 and read the next record.
            target = secondPassTarget;
            while (true)
            {
                if (target == 0u)
                {
                    Interrupts.Poll(c, m);
                    // In this loop S1 is the record pointer (flag at +3, kind at +0, counter at
                    // +6), S3 is the table base, S2 is the counter and S0 is passed as A0.
                    c.V1 = r.ReadU8(c.S1 + 3u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // This default means "skip". It is kept when the flag is not 1 or the kind is
                    // out of range, because no handler is mapped to it.
                    target = 2148547880u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = r.ReadU8(c.S1 + 6u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // The byte at offset 6 counts down. A zero is not written back, so it
                        // stays at zero instead of wrapping to 255.
                        if (c.V0 == 0)
                        {
                            before_V0 = c.V0;
                            c.V0 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, before_V0);
                        }
                        else
                        {
                            before_V0 = c.V0;
                            c.V0 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, before_V0);
                            r.WriteU8(c.S1 + 6u, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, c.V0);
                        }
                        c.V0 = r.ReadU8((c.S1));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        before_V0 = c.V0;
                        c.V1 = c.V0 - 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)-16), c.V1, before_V0);
                        before_V1 = c.V1;
                        // Accepts kinds 16..48; kind 48 gives V1=32, offset 128 from S3.
                        c.V0 = (c.V1 < 33u) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)33), c.V0, before_V1);
                        if (c.V0 == 0)
                        {
                            before_V1 = c.V1;
                            c.V0 = c.V1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, before_V1);
                        }
                        else
                        {
                            before_V1 = c.V1;
                            c.V0 = c.V1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, before_V1);
                            before_V0 = c.V0;
                            before_V1 = c.S3;
                            c.V0 = before_V0 + before_V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, before_V0, before_V1);
                            uint address2 = c.V0;
                            c.V0 = r.ReadU32(address2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
                            target = c.V0;
                            // An address outside the second set, other than the skip value, goes
                            // to the dispatcher and returns immediately, as in the first loop.
                            if (target != 2148547880u && SecondPassHandler(target) == null)
                            {
                                Dispatcher.Call(c, m, c.V0);
                                return;
                            }
                        }
                    }
                }
                // Runs for the handed-over address too, so a record that triggered the switch gets
                // its handler here.
                handler = SecondPassHandler(target);
                if (handler != null)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    // Second-set handlers receive only A0 and a return address 8 bytes past the
                    // table address.
                    c.RA = target + 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    handler(c, m);
                }
                temp_S2 = c.S1;
                c.S1 = c.S1 + 180u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)180), c.S1, temp_S2);
                temp_S2 = c.S2;
                c.S2 = c.S2 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, temp_S2);
                before_V1 = c.S2;
                // Same 84-record bound as the first loop, now counted in S2.
                c.V0 = ((int)(c.S2) < 84) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, unchecked((short)84), c.V0, before_V1);
                temp_S2 = c.S0;
                c.S0 = c.S0 + 180u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)180), c.S0, temp_S2);
                if (c.V0 == 0) break;
                // Resetting target makes the next pass read its record from memory.
                target = 0u;
            }

            // Reloads the saved registers in the same slots the prologue used and releases the
            // 40-byte frame.
            c.RA = r.ReadU32((c.SP + 36u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S4 = r.ReadU32((c.SP + 32u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            c.S3 = r.ReadU32((c.SP + 28u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = r.ReadU32((c.SP + 24u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = r.ReadU32((c.SP + 20u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = r.ReadU32((c.SP + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            temp_S2 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, temp_S2);
        }

        /// <summary>
        /// Maps the 23 first-set table addresses, spaced 20 bytes apart, to their methods. It
        /// returns null for anything else, which makes the caller try the second set or the
        /// dispatcher.
        /// </summary>
        private static Action<CpuContext, IMemory> FirstPassHandler(uint address)
        {
            switch (address)
            {
                case 2148547100u: return func_8010A778;
                case 2148547120u: return func_80102B80;
                // This address has no direct method, so the call is routed through the dispatcher
                // with a fixed target.
                case 2148547140u: return (cc, mm) => Dispatcher.Call(cc, mm, 2148543900u);
                case 2148547160u: return func_80103350;
                case 2148547180u: return func_801020D8;
                case 2148547200u: return func_80102508;
                case 2148547220u: return func_80102F50;
                case 2148547240u: return func_80103278;
                case 2148547260u: return func_8010279C;
                case 2148547280u: return CastlevaniaChronicles_main.func_800224FC;
                case 2148547300u: return CastlevaniaChronicles_main.func_80023F74;
                case 2148547320u: return CastlevaniaChronicles_main.func_80022974;
                case 2148547340u: return CastlevaniaChronicles_main.func_80022C38;
                case 2148547360u: return func_8010BBD4;
                case 2148547380u: return func_8010B2B4;
                case 2148547400u: return func_8010E3D4;
                case 2148547420u: return CastlevaniaChronicles_main.func_800204C8;
                case 2148547440u: return CastlevaniaChronicles_main.func_8002AB0C;
                case 2148547460u: return CastlevaniaChronicles_main.func_8002AF70;
                case 2148547480u: return func_8010D880;
                case 2148547500u: return func_8010DD58;
                case 2148547520u: return CastlevaniaChronicles_main.func_8002CAD4;
                case 2148547540u: return CastlevaniaChronicles_main.func_80026204;
                default: return null;
            }
        }

        /// <summary>
        /// Maps the 10 second-set table addresses, spaced 16 bytes apart, to their methods. The
        /// skip address 2148547880 and any other value give null.
        /// </summary>
        private static Action<CpuContext, IMemory> SecondPassHandler(uint address)
        {
            switch (address)
            {
                case 2148547728u: return func_801029FC;
                case 2148547744u: return CastlevaniaChronicles_main.func_8001EF50;
                case 2148547760u: return CastlevaniaChronicles_main.func_800239BC;
                case 2148547776u: return CastlevaniaChronicles_main.func_8002266C;
                case 2148547792u: return CastlevaniaChronicles_main.func_8001F6FC;
                case 2148547808u: return CastlevaniaChronicles_main.func_80020EC4;
                case 2148547824u: return CastlevaniaChronicles_main.func_80022B5C;
                case 2148547840u: return func_8010AF68;
                case 2148547856u: return CastlevaniaChronicles_main.func_8002D00C;
                case 2148547872u: return CastlevaniaChronicles_main.func_80027A7C;
                default: return null;
            }
        }
    }
}
