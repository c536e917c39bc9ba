/*
 * Walks 84 records of 180 bytes, starting at the address passed in A1. For each record whose byte
 * at offset 4 equals 1, its byte at offset 1 selects an entry in a table of code addresses at
 * 0x801005E8, and the routine at that address is called with the record and the caller's A0. It
 * follows a MIPS routine: it builds a 40-byte frame in emulated memory, keeps its working values
 * in S0–S4 across the calls, and restores them at the end. When Pgxp.CpuTracking is on, each
 * register change is repeated to PgxpCpu using MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 5 =
 * A1, 16–20 = S0–S4, 29 = SP, 31 = RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801054F4_stage3(CpuContext c, IMemory m) {
        PSMemory _m = (PSMemory)m;

        // Loads the arguments shared by most handler calls: A0 is the caller's original A0 (kept
        // in S1) and A1 is the current record (S0). RA is set to the emulated address after the
        // call, so a callee that saves RA stores a realistic value.
        void PrepareCall(uint returnAddress) {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = returnAddress;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        }

        // Reserves 40 bytes. S0–S4 go at SP+16 through SP+32 and RA at SP+36, the same offsets the
        // epilogue reads back.
        uint oldSp = c.SP;
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, oldSp);
        _m.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // The caller's S1 was saved on the line above before being overwritten, and the same
        // save-then-reuse order applies to S0, S3, S4 and S2 below.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        _m.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        _m.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        // S3 counts the records visited. The loop stops when it reaches 84.
        c.S3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        _m.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        uint tableHigh = c.V0;
        // S4 holds the table base, 0x80100000 + 1512 = 0x801005E8. It stays in a saved register so
        // the handlers called in the loop do not disturb it.
        c.S4 = c.V0 + 1512u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, (short)1512, c.S4, tableHigh);
        _m.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        uint slotBase = c.S0;
        // S2 runs one byte ahead of S0, so S2 + 3 is the record's offset 4 and S2 itself is offset
        // 1.
        c.S2 = c.S0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 16, (short)1, c.S2, slotBase);
        // RA must be saved because each handler call below overwrites it.
        _m.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);

        while (true) {
            // Runs once per record, so pending interrupts are serviced while the loop runs.
            Interrupts.Poll(c, m);
            c.V1 = _m.ReadU8(c.S2 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Records whose flag byte is anything other than 1 are skipped and go straight to the
            // advance step.
            if (c.V1 == c.V0) {
                c.V0 = _m.ReadU8(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint kind = c.V0;
                // Selector values start at 16. A kind byte below 16 wraps to a large unsigned
                // value, which then fails the range test.
                c.V1 = c.V0 - 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-16), c.V1, kind);
                uint index = c.V1;
                // Unsigned test, so only kind bytes 16 through 128 pass (index 0 to 112). For
                // example, kind 37 gives index 21, offset 84, and entry address 0x801005E8 + 84 =
                // 0x8010063C.
                c.V0 = (uint)(c.V1 < 113u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)113, c.V0, index);
                bool inTable = c.V0 != 0u;
                uint shifted = c.V1;
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, shifted);
                if (inTable) {
                    uint offset = c.V0;
                    uint table = c.S4;
                    c.V0 = offset + table;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, offset, table);
                    uint address = c.V0;
                    c.V0 = _m.ReadU32(address);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
                    // The loaded word is an emulated code address. Each known address maps to a
                    // direct call to the routine that the MIPS code at that address jumps to.
                    switch (c.V0) {
                        case 0x80105564u:
                            // This entry is the only one that passes just the record, in A0. It
                            // does not load A1 from S1.
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x8010556Cu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80103FF0(c, m);
                            break;
                        case 0x80105574u:
                            PrepareCall(0x80105580u);
                            CastlevaniaChronicles_main.func_800224FC(c, m);
                            break;
                        case 0x80105588u:
                            PrepareCall(0x80105594u);
                            CastlevaniaChronicles_main.func_80023F74(c, m);
                            break;
                        case 0x8010559Cu:
                            PrepareCall(0x801055A8u);
                            func_8010B6D8(c, m);
                            break;
                        case 0x801055B0u:
                            PrepareCall(0x801055BCu);
                            func_8010C18C(c, m);
                            break;
                        case 0x801055C4u:
                            PrepareCall(0x801055D0u);
                            Dispatcher.Call(c, m, 0x8010CA38u);
                            break;
                        case 0x801055D8u:
                            PrepareCall(0x801055E4u);
                            func_8010DE5C(c, m);
                            break;
                        case 0x801055ECu:
                            PrepareCall(0x801055F8u);
                            func_8010457C(c, m);
                            break;
                        case 0x80105600u:
                            PrepareCall(0x8010560Cu);
                            func_801050A4(c, m);
                            break;
                        case 0x80105614u:
                            PrepareCall(0x80105620u);
                            func_8010D90C(c, m);
                            break;
                        case 0x80105628u:
                            PrepareCall(0x80105634u);
                            CastlevaniaChronicles_main.func_80023D94(c, m);
                            break;
                        case 0x8010563Cu:
                            PrepareCall(0x80105648u);
                            func_8010EA6C(c, m);
                            break;
                        case 0x80105650u:
                            PrepareCall(0x8010565Cu);
                            func_8010F810(c, m);
                            break;
                        case 0x80105664u:
                            PrepareCall(0x80105670u);
                            func_80110704(c, m);
                            break;
                        case 0x80105678u:
                            PrepareCall(0x80105684u);
                            func_80103E48(c, m);
                            break;
                        case 0x8010568Cu:
                            PrepareCall(0x80105698u);
                            func_80102344(c, m);
                            break;
                        case 0x801056A0u:
                            PrepareCall(0x801056ACu);
                            func_80111074(c, m);
                            break;
                        case 0x801056B4u:
                            PrepareCall(0x801056C0u);
                            func_80111BF4(c, m);
                            break;
                        case 0x801056C8u:
                            PrepareCall(0x801056D4u);
                            CastlevaniaChronicles_main.func_8002AB0C(c, m);
                            break;
                        case 0x801056DCu:
                            PrepareCall(0x801056E8u);
                            CastlevaniaChronicles_main.func_8002AF70(c, m);
                            break;
                        case 0x801056F0u:
                            PrepareCall(0x801056FCu);
                            func_80103F70(c, m);
                            break;
                        case 0x80105704u:
                            PrepareCall(0x80105710u);
                            func_80102A14(c, m);
                            break;
                        case 0x80105718u:
                            PrepareCall(0x80105724u);
                            CastlevaniaChronicles_main.func_80026204(c, m);
                            break;
                        // This address is the point where every handler returns. A table entry
                        // pointing here performs no call for that record.
                        case 0x80105724u:
                            break;
                        default:
                            // An unrecognised target is handed to the dispatcher, and this method
                            // then returns at once without visiting the remaining records.
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                }
            }

            uint oldS2 = c.S2;
            // Both record pointers step by the record size. After n records, S2 = A1 + 1 + 180n.
            c.S2 = c.S2 + 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, oldS2);
            uint oldS3 = c.S3;
            c.S3 = c.S3 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, oldS3);
            uint count = c.S3;
            // Signed test on the counter. After the 84th record S3 is 84, V0 becomes 0, and the
            // loop exits.
            c.V0 = (uint)((int)c.S3 < 84 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)84, c.V0, count);
            if (c.V0 == 0u) {
                break;
            }
            // S0 is advanced only when the loop continues, so the handler in the next pass
            // receives the next record's address.
            uint oldS0 = c.S0;
            c.S0 = c.S0 + 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)180, c.S0, oldS0);
        }

        uint lastS0 = c.S0;
        // The exit path also adds 180 to S0, mirroring the loop step. The restore below then
        // replaces S0.
        c.S0 = c.S0 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)180, c.S0, lastS0);
        // Reads back RA and S0–S4 from the offsets where the prologue saved them, so the caller
        // gets its registers unchanged.
        c.RA = _m.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S4 = _m.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = _m.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = _m.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = _m.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = _m.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint frameSp = c.SP;
        // Releases the 40-byte frame and returns SP to its value on entry.
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, frameSp);
    }
}
