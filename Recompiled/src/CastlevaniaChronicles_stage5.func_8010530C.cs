/*
 * Walks 84 records of 180 bytes each, starting at the address in A0. For each record whose byte at
 * offset 4 equals 1, it counts down the byte at offset 7, stopping at zero, and picks a handler by
 * looking up the byte at offset 1 in a table of 32-bit code addresses. The first loop calls
 * first-group handlers directly with A0 set to the record base. When the looked-up address is one
 * of the second switch's labels, the first loop ends and a second loop runs that handler, then
 * carries on over later records. S0–S3 and RA are saved in a 40-byte stack frame on entry and
 * reloaded on the normal exits, and every register and memory step is also reported to PgxpCpu
 * while Pgxp.CpuTracking is on.
 */
namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8010530C_stage5(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
    // The cast throws InvalidCastException if the caller passes any IMemory that is not a
    // PSMemory, so this method only works against that memory type.
    var e = (RecompOne.Runtime.Memory.PSMemory)m;
    // prev keeps a register's value from before each update so the PgxpCpu call beside it can see
    // both the old and new value; index and table hold the two operands of the jump-table address
    // sum.
    uint prev, index, table;
    // Zero means no second-group handler has been chosen yet. This relies on no table entry that
    // the code acts on being zero; every case label below is a nonzero address.
    uint target = 0;
    // Opens a 40-byte frame; S0 goes to SP+16, S1 to +20, S2 to +24, S3 to +28 and RA to +32. The
    // integers passed to PgxpCpu are MIPS register numbers (29 = SP, 31 = RA, 16–19 = S0–S3, 4 =
    // A0, 2/3 = V0/V1).
    prev = c.SP; c.SP = c.SP - 40; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, prev);
    e.WriteU32(c.SP + 16, c.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
    // S0 holds the base of the current record for the whole first loop and is what each
    // first-group handler receives in A0.
    c.S0 = c.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
    e.WriteU32(c.SP + 24, c.S2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24, c.S2);
    // S2 counts processed records in the first loop, from 0 up to 84.
    c.S2 = 0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 0, c.S2);
    c.V0 = 2148532224; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
    e.WriteU32(c.SP + 28, c.S3); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 28, c.S3);
    prev = c.V0; c.S3 = c.V0 + 492; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 2, unchecked((short)492), c.S3, prev);
    e.WriteU32(c.SP + 20, c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20, c.S1);
    // S1 runs one byte ahead of S0, so the reads at S1+3, S1+6 and S1 touch record bytes 4, 7 and
    // 1 respectively.
    prev = c.S0; c.S1 = c.S0 + 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 16, unchecked((short)1), c.S1, prev);
    e.WriteU32(c.SP + 32, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 32, c.RA);
    while (true) {
        // Gives the runtime's interrupt handling a chance to run once per record, so a long scan
        // does not hold it off.
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V1 = e.ReadU8(c.S1 + 3); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
        c.V0 = 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            c.V0 = e.ReadU8(c.S1 + 6); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            if (c.V0 == 0) {
                prev = c.V0; c.V0 = c.V0 - 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, prev);
            } else {
                prev = c.V0; c.V0 = c.V0 - 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, prev);
                e.WriteU8(c.S1 + 6, (byte)(c.V0)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 6, c.V0);
            }
            // Byte 1 of the record selects the handler and is read after the countdown, so a
            // handler sees the already decremented byte 7.
            c.V0 = e.ReadU8(c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            // Subtracting 16 and then comparing unsigned against 124 accepts byte values 16
            // through 139 only. A byte of 10 gives 0xFFFFFFFA, which fails; 140 gives 124, which
            // also fails.
            prev = c.V0; c.V1 = c.V0 - 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, unchecked((short)-16), c.V1, prev);
            prev = c.V1; c.V0 = (c.V1 < 124) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 3, unchecked((ushort)124), c.V0, prev);
            // For an out-of-range selector the shifted value is computed but no table read or call
            // happens, and the record is passed over.
            if (c.V0 == 0) {
                prev = c.V1; c.V0 = c.V1 << 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, c.V0, prev);
            } else {
                prev = c.V1; c.V0 = c.V1 << 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, c.V0, prev);
                // Each table entry is 4 bytes wide. Example: a selector byte of 20 gives V1 = 4,
                // offset 16, and the word at S3+16 is loaded into V0.
                index = c.V0; table = c.S3; c.V0 = index + table; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 19, c.V0, index, table);
                { uint address = c.V0; c.V0 = e.ReadU32(address); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, address, c.V0); }
                // The loaded word is a code address. Known addresses map to direct calls here, one
                // group marks a hand-off to the second loop, and anything else goes to the
                // dispatcher.
                switch (c.V0)
                {
                    // The first-group cases all follow the same pattern: A0 is set to the record
                    // base, and RA is set to the address just past the call site, as a MIPS jal
                    // would leave it. Code that reads or saves RA therefore sees the expected
                    // value.
                    case 0x80105388:
                        c.A0 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80105390; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        func_80103E28(c, m);
                        break;
                    case 0x80105398:
                        c.A0 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x801053A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        func_80104CDC(c, m);
                        break;
                    case 0x801053A8:
                        c.A0 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x801053B0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        func_80104F98(c, m);
                        break;
                    case 0x801053B8:
                        c.A0 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x801053C0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        func_801050DC(c, m);
                        break;
                    case 0x801053C8:
                        c.A0 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x801053D0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        func_80103A68(c, m);
                        break;
                    case 0x801053D8:
                        c.A0 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x801053E0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        func_801033C4(c, m);
                        break;
                    case 0x801053E8:
                        c.A0 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x801053F0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        func_801056B8(c, m);
                        break;
                    case 0x801053F8:
                        c.A0 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80105400; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        // From here on the first-group handlers are members of
                        // CastlevaniaChronicles_main rather than this class; the calling pattern
                        // does not change.
                        CastlevaniaChronicles_main.func_800232C8(c, m);
                        break;
                    case 0x80105408:
                        c.A0 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80105410; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_800284A8(c, m);
                        break;
                    case 0x80105418:
                        c.A0 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80105420; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80020EC4(c, m);
                        break;
                    case 0x80105428:
                        c.A0 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80105430; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80022B5C(c, m);
                        break;
                    case 0x80105438:
                        c.A0 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80105440; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001FFA8(c, m);
                        break;
                    case 0x80105448:
                        c.A0 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80105450; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80022F0C(c, m);
                        break;
                    case 0x80105458:
                        c.A0 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80105460; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8002D00C(c, m);
                        break;
                    case 0x80105468:
                        c.A0 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80105470; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80027A7C(c, m);
                        break;
                    // This table address runs nothing, and the record is simply counted and passed
                    // over.
                    case 0x80105470:
                        break;
                    case 0x80105510:
                    case 0x80105524:
                    case 0x80105538:
                    case 0x8010554C:
                    case 0x80105560:
                    case 0x80105574:
                    case 0x80105588:
                    case 0x8010559C:
                    case 0x801055B0:
                    case 0x801055C4:
                    case 0x801055D8:
                    case 0x801055EC:
                    case 0x80105600:
                    case 0x80105614:
                    case 0x80105628:
                    case 0x8010563C:
                    case 0x80105650:
                    case 0x80105664:
                    case 0x80105678:
                    case 0x80105684:
                        target = c.V0;
                        break;
                    // An unlisted address goes to Dispatcher.Call, and this method returns right
                    // after it without touching the later records.
                    default: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0); return;
                }
                if (target != 0) break;
            }
        }
        // Moves S1 to the next record by the 180-byte stride and bumps the record count.
        prev = c.S1; c.S1 = c.S1 + 180; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, unchecked((short)180), c.S1, prev);
        prev = c.S2; c.S2 = c.S2 + 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, prev);
        // Signed compare: after the 84th record S2 reaches 84, V0 becomes 0 and the scan stops.
        prev = c.S2; c.V0 = ((int)c.S2 < 84) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 18, unchecked((short)84), c.V0, prev);
        if (c.V0 == 0) break;
        // S0 is advanced only when another pass follows, which keeps it exactly one byte behind
        // S1.
        prev = c.S0; c.S0 = c.S0 + 180; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)180), c.S0, prev);
    }
    // Reached when all 84 records were scanned without hitting a second-group address. This path
    // reloads S0–S3 and RA from the frame and releases the 40 bytes.
    if (target == 0) {
        prev = c.S0; c.S0 = c.S0 + 180; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)180), c.S0, prev);
        c.RA = e.ReadU32(c.SP + 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S3 = e.ReadU32(c.SP + 28); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = e.ReadU32(c.SP + 24); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = e.ReadU32(c.SP + 20); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = e.ReadU32(c.SP + 16); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
        prev = c.SP; c.SP = c.SP + 40; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, prev);
        return;
    }
    // On its first pass this loop skips the record read, because target already holds the address
    // found by the first loop, and goes straight to the switch.
    while (true) {
        if (target == 0) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V1 = e.ReadU8(c.S2 + 3); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            c.V0 = 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // A record whose byte at S2+3 is not 1 gets target 0x80105684, the empty case. It runs
            // nothing, but the counters below still advance.
            if (c.V1 != c.V0) {
                target = 0x80105684;
            } else {
                // Same selector rule as the first loop: the byte at S2 minus 16 must be below 124
                // unsigned, or the record is skipped through the empty case.
                c.V0 = e.ReadU8(c.S2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                prev = c.V0; c.V1 = c.V0 - 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, unchecked((short)-16), c.V1, prev);
                prev = c.V1; c.V0 = (c.V1 < 124) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 3, unchecked((ushort)124), c.V0, prev);
                if (c.V0 == 0) {
                    prev = c.V1; c.V0 = c.V1 << 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, c.V0, prev);
                    target = 0x80105684;
                } else {
                    prev = c.V1; c.V0 = c.V1 << 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 2, c.V0, prev);
                    // The entry is 4 bytes wide, as in the first loop, but the base here is taken
                    // from S4 rather than S3.
                    index = c.V0; table = c.S4; c.V0 = index + table; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 20, c.V0, index, table);
                    { uint address = c.V0; c.V0 = e.ReadU32(address); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, address, c.V0); }
                    target = c.V0;
                }
            }
        }
        // Every path into this switch sets V0 and target to the same value, or sets target to the
        // empty case 0x80105684. So the default below passes the dispatcher the same address that
        // was matched against the cases.
        switch (target)
        {
            // The second-group cases all follow one pattern: A0 gets S1, A1 gets S0, and RA gets
            // the address just past the call site.
            case 0x80105510:
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x8010551C; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_8010C38C(c, m);
                break;
            case 0x80105524:
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x80105530; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_8010BA30(c, m);
                break;
            case 0x80105538:
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x80105544; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // Three cases call a fixed address through Dispatcher.Call instead of a direct
                // method. They still break normally, so the loop continues afterwards.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80104110);
                break;
            case 0x8010554C:
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x80105558; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80104C38);
                break;
            case 0x80105560:
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x8010556C; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80104DEC);
                break;
            case 0x80105574:
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x80105580; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_80102218(c, m);
                break;
            case 0x80105588:
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x80105594; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_80104E74(c, m);
                break;
            case 0x8010559C:
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x801055A8; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_80102BFC(c, m);
                break;
            case 0x801055B0:
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x801055BC; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_80102D60(c, m);
                break;
            case 0x801055C4:
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x801055D0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_80102FF4(c, m);
                break;
            case 0x801055D8:
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x801055E4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_8010360C(c, m);
                break;
            case 0x801055EC:
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x801055F8; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_80105F3C(c, m);
                break;
            case 0x80105600:
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x8010560C; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80023D94(c, m);
                break;
            case 0x80105614:
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x80105620; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_80103B38(c, m);
                break;
            case 0x80105628:
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x80105634; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80022C38(c, m);
                break;
            case 0x8010563C:
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x80105648; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_800204C8(c, m);
                break;
            case 0x80105650:
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x8010565C; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80021B4C(c, m);
                break;
            case 0x80105664:
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x80105670; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8002CAD4(c, m);
                break;
            case 0x80105678:
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x80105684; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80026204(c, m);
                break;
            // The empty case is where skipped records and out-of-range selectors land; it only
            // falls through to the advance below.
            case 0x80105684:
                break;
            // An address matching no label is handed to the dispatcher, and the method returns
            // immediately, without the advance or the register reload below.
            default: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0); return;
        }
        // In this loop S2 steps through records by 180 bytes and S3 counts passes; the signed
        // compare stops the loop once S3 reaches 84.
        prev = c.S2; c.S2 = c.S2 + 180; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, unchecked((short)180), c.S2, prev);
        prev = c.S3; c.S3 = c.S3 + 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, unchecked((short)1), c.S3, prev);
        prev = c.S3; c.V0 = ((int)c.S3 < 84) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 19, unchecked((short)84), c.V0, prev);
        if (c.V0 == 0) break;
        // S0 moves on by the same stride only when another pass follows.
        prev = c.S0; c.S0 = c.S0 + 180; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)180), c.S0, prev);
        target = 0;
    }
    // Final exit of the second loop. It reloads RA and S0–S4 from the frame at the offsets shown
    // and releases the 40-byte frame.
    prev = c.S0; c.S0 = c.S0 + 180; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)180), c.S0, prev);
    c.RA = e.ReadU32(c.SP + 36); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 36, c.RA);
    c.S4 = e.ReadU32(c.SP + 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 32, c.S4);
    c.S3 = e.ReadU32(c.SP + 28); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28, c.S3);
    c.S2 = e.ReadU32(c.SP + 24); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24, c.S2);
    c.S1 = e.ReadU32(c.SP + 20); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
    c.S0 = e.ReadU32(c.SP + 16); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
    prev = c.SP; c.SP = c.SP + 40; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, prev);
}
}
