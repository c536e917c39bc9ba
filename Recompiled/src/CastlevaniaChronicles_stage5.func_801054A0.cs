/*
 * Walks an array of 84 records, 180 bytes each, starting at the address passed in A1. For each
 * record whose byte at offset 4 equals 1, it reads the record's byte at offset 1, uses it to look
 * up a code address in a word table at 0x801003DC, and calls the matching handler with A0
 * unchanged and A1 pointing at the record. Known addresses map to direct C# calls or to
 * Dispatcher.Call. The table value 0x80105684 means the record gets no handler. The registers S0
 * to S4 carry the caller's A0, the record pointer, a pointer one byte into the record, the loop
 * count and the table base across every handler call. Interrupts are polled once per record, and
 * each register change is mirrored to the PGXP tracker when CPU tracking is on.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801054A0_stage5(CpuContext c, IMemory m)
        {
            // The memory interface is cast to PSMemory for its byte and word read and write
            // helpers; an IMemory of any other type makes this cast throw InvalidCastException.
            var e = (PSMemory)m;
            uint oldSp = c.SP;
            // Reserves a 40-byte stack frame. The six saved registers sit at offsets 16 through
            // 36, and the same 40 is added back at the end, so the size and the offsets must
            // change together.
            c.SP -= 40;
            // The tracker gets the same add with register numbers (29 is SP) and the old and new
            // values, keeping its per-register state in step with the context. Every Pgxp line
            // below follows this pattern.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, oldSp);
            // Scratch copies hold a source register's value before it is overwritten, so each PGXP
            // call can be given both the input and the result.
            uint tmp0;
            uint tmp1;
            uint tmp2;
            uint tmp3;
            uint tmp4;
            uint tmp5;
            uint tmp6;
            uint tmp7;
            uint tmp8;
            uint tmp9;
            uint tmp10;
            uint tmp11;
            uint tmp12;
            // S1, S0, S3, S4, S2 and RA are each stored before their first reuse and reloaded from
            // the same offset at the end. The stores are interleaved with the setup moves, but
            // each one comes before its register is overwritten.
            e.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // S1 keeps the caller's first argument for the whole loop, so every handler receives
            // it again as A0.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            e.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 is the current record pointer. It starts at the second argument and moves forward
            // 180 bytes per record.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            e.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            // S3 counts processed records, from 0 up to 84.
            c.S3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
            c.V0 = 0x8010_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            e.WriteU32(c.SP + 32, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
            tmp0 = c.V0;
            // S4 = 0x80100000 + 988 = 0x801003DC, the base of the word table indexed by record
            // type; it stays fixed for the whole call.
            c.S4 = c.V0 + 988;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, 988, c.S4, tmp0);
            e.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            tmp1 = c.S0;
            // S2 runs one byte ahead of S0, so the reads at S2+3 and S2+0 reach record offsets 4
            // and 1.
            c.S2 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 16, 1, c.S2, tmp1);
            // RA is saved because each handler call below overwrites it with its own return
            // address.
            e.WriteU32(c.SP + 36, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
            // Runs one pass per record. The only ways out are the count check at the bottom and
            // the default case, which returns directly.
            while (true)
            {
            // Gives pending interrupts a chance to be serviced once per record, before the
            // record's flag is read.
            Interrupts.Poll(c, m);
            // lbu         $v1, 0x3($s2)
            c.V1 = e.ReadU8((uint)(c.S2) + 3);
            // A byte load carries no tracked geometry, so the PGXP state for V1 (register 3) is
            // invalidated rather than copied.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // addiu       $v0, $zero, 0x1
            c.V0 = 0 + ((uint)(1));
            // V0 holds the constant 1 that the flag is compared against; it is reused as scratch
            // right after.
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Only a record whose flag byte at offset 4 is exactly 1 is dispatched. Any other
            // value, including 0, goes straight to the advance step.
            if (c.V1 == c.V0)
            {
                    // lbu         $v0, 0x0($s2)
                    c.V0 = e.ReadU8((uint)(c.S2) + 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    tmp2 = c.V0;
                    // addiu       $v1, $v0, -0x10
                    c.V1 = (uint)(((int)c.V0 + -16) & 0xffffffff);
                    // Subtracts 16 from the type byte as a signed add masked to 32 bits. A type
                    // below 16 wraps to a huge unsigned value; for example, 5 becomes 0xFFFFFFF5.
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -16, c.V1, tmp2);
                    tmp3 = c.V1;
                    // sltiu       $v0, $v1, 0x7C
                    c.V0 = (uint)((((uint)c.V1) < ((uint)(124))) ? 1u : 0u);
                    // V0 is 1 only for an index from 0 through 123, so one unsigned compare
                    // rejects types below 16 and above 139 together. Type 18 gives index 2 and
                    // passes; type 140 gives index 124 and fails.
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 124, c.V0, tmp3);
                    // An out-of-range type still performs the shift in this branch, but no table
                    // read or call follows, so the record is skipped.
                    if (c.V0 == 0)
                    {
                            // sll         $v0, $v1, 2
                            tmp4 = c.V1;
                            c.V0 = (uint)(c.V1 << 2);
                            // The shift is still reported to the tracker so its register state
                            // matches the executed instruction.
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, tmp4);
                    }
                    else
                    {
                            // sll         $v0, $v1, 2
                            tmp5 = c.V1;
                            // Multiplying the index by 4 gives the byte offset of a 32-bit table
                            // entry.
                            c.V0 = (uint)(c.V1 << 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, tmp5);
                            // addu        $v0, $v0, $s4
                            tmp6 = c.V0;
                            tmp7 = c.S4;
                            // For type 18, index 2 gives offset 8, so the entry is read from
                            // 0x801003DC + 8 = 0x801003E4.
                            c.V0 = tmp6 + tmp7;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, tmp6, tmp7);
                            // lw          $v0, 0x0($v0)
                            uint address = c.V0;
                            // The loaded word is a code address, not a small enum value, and it
                            // selects the case below.
                            c.V0 = e.ReadU32(address);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
                            // Every known case loads A0 from S1 and A1 from S0, sets RA to the
                            // address just past the call, and calls one handler. The handler's
                            // result is not read here, and the loop then continues with the
                            // advance step.
                            switch (c.V0)
                            {
                                case 0x80105510:
                                    // addu        $a0, $s1, $zero
                                    c.A0 = (uint)(c.S1);
                                    // Handlers receive the caller's first argument unchanged and
                                    // the current record's base address, not the one-ahead S2
                                    // pointer.
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // addu        $a1, $s0, $zero
                                    c.A1 = (uint)(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    // jal         0x8010C38C
                                    c.RA = 0x8010551C;
                                    // RA is set to the resume address inside this function, the
                                    // value the jal would leave, for any callee that reads or
                                    // saves RA.
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // Handlers in this class are called directly. Targets in
                                    // CastlevaniaChronicles_main are called through that class,
                                    // and a few targets are reached by address through
                                    // Dispatcher.Call.
                                    func_8010C38C(c, m);
                                    break;
                                case 0x80105524:
                                    // addu        $a0, $s1, $zero
                                    c.A0 = (uint)(c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // addu        $a1, $s0, $zero
                                    c.A1 = (uint)(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    // jal         0x8010BA30
                                    c.RA = 0x80105530;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_8010BA30(c, m);
                                    break;
                                case 0x80105538:
                                    // addu        $a0, $s1, $zero
                                    c.A0 = (uint)(c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // addu        $a1, $s0, $zero
                                    c.A1 = (uint)(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    // jal         0x80104110
                                    c.RA = 0x80105544;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // This target has no direct method call here and is reached by
                                    // address through the dispatcher.
                                    Dispatcher.Call(c, m, 0x80104110);
                                    break;
                                case 0x8010554C:
                                    // addu        $a0, $s1, $zero
                                    c.A0 = (uint)(c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // addu        $a1, $s0, $zero
                                    c.A1 = (uint)(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    // jal         0x80104C38
                                    c.RA = 0x80105558;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    Dispatcher.Call(c, m, 0x80104C38);
                                    break;
                                case 0x80105560:
                                    // addu        $a0, $s1, $zero
                                    c.A0 = (uint)(c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // addu        $a1, $s0, $zero
                                    c.A1 = (uint)(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    // jal         0x80104DEC
                                    c.RA = 0x8010556C;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    Dispatcher.Call(c, m, 0x80104DEC);
                                    break;
                                case 0x80105574:
                                    // addu        $a0, $s1, $zero
                                    c.A0 = (uint)(c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // addu        $a1, $s0, $zero
                                    c.A1 = (uint)(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    // jal         0x80102218
                                    c.RA = 0x80105580;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_80102218(c, m);
                                    break;
                                case 0x80105588:
                                    // addu        $a0, $s1, $zero
                                    c.A0 = (uint)(c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // addu        $a1, $s0, $zero
                                    c.A1 = (uint)(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    // jal         0x80104E74
                                    c.RA = 0x80105594;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_80104E74(c, m);
                                    break;
                                case 0x8010559C:
                                    // addu        $a0, $s1, $zero
                                    c.A0 = (uint)(c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // addu        $a1, $s0, $zero
                                    c.A1 = (uint)(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    // jal         0x80102BFC
                                    c.RA = 0x801055A8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_80102BFC(c, m);
                                    break;
                                case 0x801055B0:
                                    // addu        $a0, $s1, $zero
                                    c.A0 = (uint)(c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // addu        $a1, $s0, $zero
                                    c.A1 = (uint)(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    // jal         0x80102D60
                                    c.RA = 0x801055BC;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_80102D60(c, m);
                                    break;
                                case 0x801055C4:
                                    // addu        $a0, $s1, $zero
                                    c.A0 = (uint)(c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // addu        $a1, $s0, $zero
                                    c.A1 = (uint)(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    // jal         0x80102FF4
                                    c.RA = 0x801055D0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_80102FF4(c, m);
                                    break;
                                case 0x801055D8:
                                    // addu        $a0, $s1, $zero
                                    c.A0 = (uint)(c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // addu        $a1, $s0, $zero
                                    c.A1 = (uint)(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    // jal         0x8010360C
                                    c.RA = 0x801055E4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_8010360C(c, m);
                                    break;
                                case 0x801055EC:
                                    // addu        $a0, $s1, $zero
                                    c.A0 = (uint)(c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // addu        $a1, $s0, $zero
                                    c.A1 = (uint)(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    // jal         0x80105F3C
                                    c.RA = 0x801055F8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_80105F3C(c, m);
                                    break;
                                case 0x80105600:
                                    // addu        $a0, $s1, $zero
                                    c.A0 = (uint)(c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // addu        $a1, $s0, $zero
                                    c.A1 = (uint)(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    // jal         0x80023D94
                                    c.RA = 0x8010560C;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // A target outside this class, called through its static
                                    // method on CastlevaniaChronicles_main.
                                    CastlevaniaChronicles_main.func_80023D94(c, m);
                                    break;
                                case 0x80105614:
                                    // addu        $a0, $s1, $zero
                                    c.A0 = (uint)(c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // addu        $a1, $s0, $zero
                                    c.A1 = (uint)(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    // jal         0x80103B38
                                    c.RA = 0x80105620;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    func_80103B38(c, m);
                                    break;
                                case 0x80105628:
                                    // addu        $a0, $s1, $zero
                                    c.A0 = (uint)(c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // addu        $a1, $s0, $zero
                                    c.A1 = (uint)(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    // jal         0x80022C38
                                    c.RA = 0x80105634;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    CastlevaniaChronicles_main.func_80022C38(c, m);
                                    break;
                                case 0x8010563C:
                                    // addu        $a0, $s1, $zero
                                    c.A0 = (uint)(c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // addu        $a1, $s0, $zero
                                    c.A1 = (uint)(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    // jal         0x800204C8
                                    c.RA = 0x80105648;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    CastlevaniaChronicles_main.func_800204C8(c, m);
                                    break;
                                case 0x80105650:
                                    // addu        $a0, $s1, $zero
                                    c.A0 = (uint)(c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // addu        $a1, $s0, $zero
                                    c.A1 = (uint)(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    // jal         0x80021B4C
                                    c.RA = 0x8010565C;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    CastlevaniaChronicles_main.func_80021B4C(c, m);
                                    break;
                                case 0x80105664:
                                    // addu        $a0, $s1, $zero
                                    c.A0 = (uint)(c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // addu        $a1, $s0, $zero
                                    c.A1 = (uint)(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    // jal         0x8002CAD4
                                    c.RA = 0x80105670;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    CastlevaniaChronicles_main.func_8002CAD4(c, m);
                                    break;
                                case 0x80105678:
                                    // addu        $a0, $s1, $zero
                                    c.A0 = (uint)(c.S1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // addu        $a1, $s0, $zero
                                    c.A1 = (uint)(c.S0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                    // jal         0x80026204
                                    c.RA = 0x80105684;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    CastlevaniaChronicles_main.func_80026204(c, m);
                                    break;
                                // Table value 0x80105684 is the "no handler" entry: no call is
                                // made, and the record is treated like an unflagged one.
                                case 0x80105684:
                                    break;
                                default:
                                    // A table value not listed here is handed to the dispatcher as
                                    // a code address. When that call returns, this method returns
                                    // at once, without the advance steps, the register reloads or
                                    // the 40-byte stack release below.
                                    Dispatcher.Call(c, m, c.V0);
                                    return;
                            }
                    }
            }
            // addiu       $s2, $s2, 0xB4
            tmp8 = c.S2;
            // Moves the one-ahead pointer to the next record. The stride 180 (0xB4) must match the
            // S0 steps below and after the loop.
            c.S2 = (uint)(c.S2 + 180);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)180, c.S2, tmp8); }
            // addiu       $s3, $s3, 0x1
            tmp9 = c.S3;
            // Counts the record just handled.
            c.S3 = (uint)(c.S3 + 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, (short)1, c.S3, tmp9); }
            // slti        $v0, $s3, 0x54
            tmp10 = c.S3;
            // Signed compare against 84. After the 84th record S3 is 84 and the loop ends, so
            // records at offsets 0 through 83 × 180 = 14940 are visited.
            c.V0 = (uint)(((int)c.S3 < 84) ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 84, c.V0, tmp10);
            if (c.V0 == 0)
            {
                // Leaving here skips the in-loop S0 advance, which is made up right after the
                // loop.
                break;
            }
            // addiu       $s0, $s0, 0xB4
            tmp11 = c.S0;
            // S0 advances only when another record follows, so every handler sees S0 equal to S2
            // minus 1.
            c.S0 = (uint)(c.S0 + 180);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)180, c.S0, tmp11); }
            }
            // addiu       $s0, $s0, 0xB4
            tmp11 = c.S0;
            // Mirrors the last in-loop advance, so S0 ends at A1 + 84 × 180 = A1 + 15120 just
            // before the saved registers are reloaded.
            c.S0 = (uint)(c.S0 + 180);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)180, c.S0, tmp11); }
            // lw          $ra, 0x24($sp)
            c.RA = e.ReadU32((uint)(c.SP) + 36);
            // Each saved register is reloaded from the offset it was stored at, restoring the
            // caller's S0 to S4 and RA. On this path V0 is left at 0 from the final count check.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            // lw          $s4, 0x20($sp)
            c.S4 = e.ReadU32((uint)(c.SP) + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            // lw          $s3, 0x1C($sp)
            c.S3 = e.ReadU32((uint)(c.SP) + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            // lw          $s2, 0x18($sp)
            c.S2 = e.ReadU32((uint)(c.SP) + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            // lw          $s1, 0x14($sp)
            c.S1 = e.ReadU32((uint)(c.SP) + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            // lw          $s0, 0x10($sp)
            c.S0 = e.ReadU32((uint)(c.SP) + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            tmp12 = c.SP;
            // Releases the 40-byte frame, returning SP to its value on entry.
            c.SP = (uint)(c.SP + 40);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, tmp12); }
        }
    }

}
