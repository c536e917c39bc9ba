/*
 * Walks 84 records of 180 bytes each, starting at the address passed in A0. For each record whose
 * byte at offset 4 equals 1, it counts down the byte at offset 7 and then dispatches on the type
 * byte at offset 1. Types 16 through 101 index an 86-entry table of code addresses at 0x8010079C,
 * and each recognised address becomes one handler call that gets the record address in A0. S0 is
 * the record pointer, S1 that pointer plus one, S2 the record counter and S3 the table base; all
 * four and RA are saved in a 40-byte frame and restored at the end. Each emulated register step is
 * mirrored to the PGXP tracker when CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

#pragma warning disable CS0219
#pragma warning disable CS0164
public static partial class CastlevaniaChronicles_stage4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80103D58(CpuContext c, IMemory m) {
        // The cast gives the byte and word reads and writes used below, while m itself is passed
        // unchanged to every callee.
        var e = (PSMemory)m;
        // Each p variable holds a register's value from before it is overwritten and is passed to
        // the tracker as the source value; all of them are reused after the loop.
        uint p0;
        uint p1;
        uint p2;
        uint p3;
        uint p4;
        uint p5;
        uint p6;
        uint p7;
        uint p8;
        uint p9;

        p0 = c.SP;
        // Reserves a 40-byte frame whose slots 16, 20, 24, 28 and 32 hold S0, S1, S2, S3 and RA,
        // so the loop can use those registers across handler calls.
        c.SP -= 40u;
        // The numeric PgxpCpu arguments are MIPS register numbers: 29 is SP, 16 to 19 are S0 to
        // S3, 31 is RA, and 2, 3 and 4 are V0, V1 and A0.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, p0);
        e.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        e.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        c.S2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        e.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        p1 = c.V0;
        // 0x80100000 + 1948 gives 0x8010079C, the base of the handler table read inside the loop.
        c.S3 = c.V0 + 1948u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 1948, c.S3, p1);
        e.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        p2 = c.S0;
        // S1 stays at S0 + 1 throughout, so the offsets +3, +6 and +0 on S1 below reach bytes 4, 7
        // and 1 of the current record.
        c.S1 = c.S0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, 1, c.S1, p2);
        e.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);

        do {
            // The interrupt poll runs once per record, before any of that record's bytes are read.
            Interrupts.Poll(c, m);
            c.V1 = e.ReadU8(c.S1 + 3u);
            // A loaded byte has no tracked value, so V1's tracker entry is invalidated.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Only records whose byte 4 is exactly 1 are processed; any other value goes straight
            // to the advance step at the loop's end.
            if (c.V1 == c.V0) {
                c.V0 = e.ReadU8(c.S1 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // The countdown in byte 7 stops at zero: when it is already 0, the decremented
                // value 0xFFFFFFFF stays in V0 and is not written back, so the byte never wraps to
                // 255.
                if (c.V0 == 0) {
                    p3 = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, p3);
                }
                else {
                    p4 = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, p4);
                    // Only the low byte is stored; for example, 5 becomes 4.
                    e.WriteU8(c.S1 + 6u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, c.V0);
                }
                c.V0 = e.ReadU8(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                p5 = c.V0;
                // Rebases the type byte so that type 16 maps to index 0; types below 16 wrap to
                // large unsigned values and fail the range test, for example type 3 gives
                // 0xFFFFFFF3.
                c.V1 = c.V0 - 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -16, c.V1, p5);
                p6 = c.V1;
                // The unsigned compare accepts indices 0 to 85, which means type bytes 16 to 101.
                c.V0 = c.V1 < 86u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 86, c.V0, p6);
                // Out-of-range types call no handler and go on to the next record.
                if (c.V0 == 0) {
                    p7 = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, p7);
                }
                else {
                    p8 = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, p8);
                    p9 = c.V0;
                    // Each table slot is 4 bytes wide: type 20 gives index 4, byte offset 16 and
                    // slot address 0x801007AC.
                    c.V0 = p9 + c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, p9, c.S3);
                    var address = c.V0;
                    c.V0 = e.ReadU32(address);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
                    // The loaded word is a code address, and each known address is turned into a
                    // direct call with RA set to the return address that call would have.
                    switch (c.V0) {
                        case 0x80103DD4u:
                            // Every handler receives the current record's start address in A0.
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x80103DDCu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_801029FC(c, m);
                            break;
                        case 0x80103DE4u:
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x80103DECu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80101E74(c, m);
                            break;
                        case 0x80103DF4u:
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x80103DFCu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8010319C(c, m);
                            break;
                        case 0x80103E04u:
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x80103E0Cu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_8001EF50(c, m);
                            break;
                        case 0x80103E14u:
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x80103E1Cu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_800239BC(c, m);
                            break;
                        case 0x80103E24u:
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x80103E2Cu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_8002266C(c, m);
                            break;
                        case 0x80103E34u:
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x80103E3Cu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80020EC4(c, m);
                            break;
                        case 0x80103E44u:
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x80103E4Cu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80022B5C(c, m);
                            break;
                        case 0x80103E54u:
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x80103E5Cu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8010B4AC(c, m);
                            break;
                        case 0x80103E64u:
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x80103E6Cu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8010AF68(c, m);
                            break;
                        case 0x80103E74u:
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x80103E7Cu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80027A7C(c, m);
                            break;
                        // This table target makes no call, so the record gets no handler.
                        case 0x80103E7Cu:
                            break;
                        default:
                            // Any other address goes to the runtime dispatcher, and the method
                            // then returns at once without visiting later records or running the
                            // frame restore below.
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                }
            }
            p0 = c.S1;
            // Both pointers step by the 180-byte record size, so S1 stays at S0 + 1.
            c.S1 = c.S1 + 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 180, c.S1, p0);
            p1 = c.S2;
            c.S2 = c.S2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, p1);
            p2 = c.S2;
            // The signed compare keeps the loop running for counter values 0 to 83, which is 84
            // records in all.
            c.V0 = (int)c.S2 < 84 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 84, c.V0, p2);
            if (c.V0 == 0) {
                break;
            }
            p3 = c.S0;
            // S0 advances here on every pass but the last, where the same step after the loop
            // takes its place.
            c.S0 = c.S0 + 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, p3);
        } while (true);
        p4 = c.S0;
        c.S0 = c.S0 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, p4);
        // Reloads RA and S0 to S3 from the slots filled in the prologue, so the caller gets its
        // saved registers back, then frees the 40-byte frame.
        c.RA = e.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        c.S3 = e.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = e.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = e.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = e.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        p5 = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, p5);
        return;
    }
}
#pragma warning restore CS0219
#pragma warning restore CS0164
