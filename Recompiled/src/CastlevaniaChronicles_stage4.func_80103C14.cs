/*
 * Walks 84 records of 0xB4 bytes each, starting at the address passed in A0. For each record whose
 * byte at offset 4 equals 1, it counts down the byte at offset 7 and then runs a handler chosen by
 * the byte at offset 1. Type values 16 through 48 index a word table at 0x80100714. The word read
 * there is matched in a switch that calls the routine for that address, with A0 pointing at the
 * record. S0–S3 hold the record pointer, the counter and the table base across those calls, so
 * they and RA are spilled to a 0x28-byte frame and reloaded before returning.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static unsafe partial class CastlevaniaChronicles_stage4
{
    /// <summary>
    /// Takes the record array base in A0 and returns nothing in V0 that callers can rely on, since
    /// V0 is overwritten by the loop and the handlers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103C14(CpuContext c, IMemory m)
    {
        // Casts to PSMemory for the ReadU8/ReadU32/WriteU8/WriteU32 helpers, so the IMemory passed
        // in must be a PSMemory or the cast throws.
        var _m = (PSMemory)m;
        // The pre-decrement SP is kept only so the Pgxp mirror below can see both the old and new
        // stack pointer values.
        uint _spBefore_0 = c.SP;
        c.SP -= unchecked((uint)(int)0x28);
        // Each Pgxp line repeats the step before it for the shadow tracker, using MIPS register
        // numbers (29 sp, 16–19 s0–s3, 31 ra, 2 v0, 3 v1, 4 a0), and does nothing unless tracking
        // is on.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(ushort)(int)(ushort)0xffd8), c.SP, _spBefore_0); }
        // 0x80103C14: addiu         $sp, $sp, -0x28
        _m.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        // 0x80103C18: sw            $s0, 0x10($sp)
        c.S0 = c.A0;
        // S0 becomes the pointer to the current record and is what every handler receives in A0.
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        // 0x80103C1C: or            $s0, $a0, $zero
        _m.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
        // 0x80103C20: sw            $s2, 0x18($sp)
        c.S2 = 0;
        // S2 is the record counter, running from 0 until it reaches 84.
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
        // 0x80103C24: or            $s2, $zero, $zero
        c.V0 = 0x80100000u; // lui v0, 0x8010
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // 0x80103C28: lui           $v0, 0x8010
        _m.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
        // 0x80103C2C: sw            $s3, 0x1C($sp)
        uint t96 = c.V0;
        // S3 is the jump-table base 0x80100000 + 0x714 = 0x80100714, held in a callee-saved
        // register so it survives the handler calls.
        c.S3 = (uint)(c.V0 + unchecked((uint)(int)0x714));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 2, unchecked((short)(ushort)(int)(ushort)0x714), c.S3, t96); }
        // 0x80103C30: addiu         $s3, $v0, 0x714
        _m.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
        // 0x80103C34: sw            $s1, 0x14($sp)
        uint t97 = c.S0;
        // S1 is S0 + 1, so the field reads below use offsets one less than the record offset (S1+3
        // is record+4, S1+6 is record+7, S1+0 is record+1).
        c.S1 = (uint)(int)((int)(c.S0 + unchecked((uint)(int)0x1)));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 16, unchecked((short)(ushort)(int)(ushort)0x1), c.S1, t97); }
        // 0x80103C38: addiu         $s1, $s0, 0x1
        _m.WriteU32(c.SP + 32, c.RA);
        // RA is saved last, before the loop, because every switch case overwrites it before
        // calling a handler.
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32, c.RA); }
        // 0x80103C3C: sw            $ra, 0x20($sp)
        while(true)
        {
            // Gives pending interrupts a chance to run once per record, before any of its fields
            // are read.
            Interrupts.Poll(c, m);

            // The record is processed only if its byte at offset 4 is exactly 1; any other value
            // skips straight to advancing to the next record.
            c.V1 = _m.ReadU8(c.S1 + unchecked((uint)(int)0x3));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            // 0x80103C48: lbu           $v1, 0x3($s1)
            c.V0 = unchecked((uint)(int)0x1);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // 0x80103C4C: addiu         $v0, $zero, 0x1
            if (c.V1 == c.V0) 
            {
                // 0x80103C50: beq           $v1, $v0, L_80103C84
                {
                    // Reads the byte at record+7, which is decremented once per pass while it is
                    // nonzero.
                    c.V0 = _m.ReadU8(c.S1 + unchecked((uint)(int)0x6));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    // 0x80103C84: lbu           $v0, 0x6($s1)
                    if (c.V0 == 0) 
                    {
                        // 0x80103C88: beqz          $v0, L_80103C9C
                        {
                            // When the byte is already 0, the decremented value is left only in V0
                            // and is not stored, so the field stays at 0 instead of wrapping to
                            // 255.
                            uint t98 = c.V0;
                            c.V0 = (uint)((int)c.V0 - unchecked((int)((uint)0x1)));
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(ushort)(ushort)0xffff), c.V0, t98); }
                        }
                    }
                    else
                    {
                        // 0x80103C8C: addiu         $v0, $v0, -0x1
                        uint t99 = c.V0;
                        // Example: a stored 3 becomes 2 and is written back, so after three passes
                        // it sits at 0.
                        c.V0 = (uint)((int)c.V0 - unchecked((int)((uint)0x1)));
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(ushort)(ushort)0xffff), c.V0, t99); }
                        // 0x80103C90: sb            $v0, 0x6($s1)
                        _m.WriteU8(c.S1 + unchecked((uint)(int)0x6), (byte)(c.V0));
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + unchecked((uint)(int)0x6), c.V0); }
                    }

                    // The type byte at record+1 selects the handler.
                    c.V0 = _m.ReadU8(c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    // 0x80103C9C: lbu           $v0, 0x0($s1)
                    uint t100 = c.V0;
                    // Rebasing by 16 turns valid types into table indices starting at 0. Example:
                    // type 0x12 gives index 2.
                    c.V1 = (uint)((int)c.V0 - unchecked((int)((uint)0x10)));
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)(ushort)(ushort)0xfff0), c.V1, t100); }
                    // 0x80103CA0: addiu         $v1, $v0, -0x10
                    uint t107 = c.V1;
                    // This single unsigned compare accepts only indices 0..32, i.e. types 16..48.
                    // A type of 15 gives 0xFFFFFFFF, which fails the compare, and a type of 49
                    // gives 33, which also fails.
                    c.V0 = (uint)(c.V1 < 33u ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, unchecked((ushort)(ushort)(int)(ushort)0x21), c.V0, t107); }
                    // 0x80103CA4: sltiu         $v0, $v1, 0x21
                    if (c.V0 == 0) 
                    {
                        // 0x80103CA8: beqz          $v0, L_80103CFC
                        {
                            // Out-of-range types reach here. The shifted value is discarded, and
                            // the record goes on to the advance step without any handler being
                            // called.
                            uint t101 = c.V1;
                            c.V0 = (uint)((int)c.V1 << 2);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, t101); }
                        }
                    }
                    else
                    {
                        // 0x80103CAC: sll           $v0, $v1, 2
                        uint t102 = c.V1;
                        // Each table entry is a 4-byte word, so the index is scaled by 4.
                        c.V0 = (uint)((int)c.V1 << 2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, t102); }
                        // 0x80103CB0: addu          $v0, $v0, $s3
                        uint t103 = c.V0;
                        uint t104 = c.S3;
                        // Example: index 2 gives 0x80100714 + 8 = 0x8010071C as the entry address.
                        c.V0 = (uint)((int)c.V0 + (int)c.S3);
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 19, c.V0, t103, t104); }
                        // 0x80103CB4: lw            $v0, 0x0($v0)
                        uint address = c.V0;
                        // The loaded word is a code address, and the switch below uses it to
                        // choose the routine to call.
                        c.V0 = _m.ReadU32(address);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address, c.V0); }
                        uint t105 = c.V0;
                        // 0x80103CBC: jr            $v0
                        switch (t105)
                        {
                            // Every case passes the current record in A0 and sets RA to the case
                            // address plus 8. After the call, control falls through to the advance
                            // step, so S0–S3 must still be intact when the handler returns.
                            case 0x80103C90u:
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                c.RA = 2148547736u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                func_801029FC(c, m);
                                break;
                            case 0x80103CA0u:
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                c.RA = 2148547752u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                CastlevaniaChronicles_main.func_8001EF50(c, m);
                                break;
                            case 0x80103CB0u:
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                c.RA = 2148547768u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                CastlevaniaChronicles_main.func_800239BC(c, m);
                                break;
                            case 0x80103CC0u:
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                c.RA = 2148547784u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                CastlevaniaChronicles_main.func_8002266C(c, m);
                                break;
                            case 0x80103CD0u:
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                c.RA = 2148547800u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                CastlevaniaChronicles_main.func_8001F6FC(c, m);
                                break;
                            case 0x80103CE0u:
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                c.RA = 2148547816u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                CastlevaniaChronicles_main.func_80020EC4(c, m);
                                break;
                            case 0x80103CF0u:
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                c.RA = 2148547832u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                CastlevaniaChronicles_main.func_80022B5C(c, m);
                                break;
                            case 0x80103D00u:
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                c.RA = 2148547848u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                func_8010AF68(c, m);
                                break;
                            case 0x80103D10u:
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                c.RA = 2148547864u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                CastlevaniaChronicles_main.func_8002D00C(c, m);
                                break;
                            case 0x80103D20u:
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                                c.RA = 2148547880u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                CastlevaniaChronicles_main.func_80027A7C(c, m);
                                break;
                            // This table value calls nothing and just moves on to the next record.
                            case 0x80103D28u:
                                break;
                            default: 
                                // A table value matching no case is handed to Dispatcher.Call with
                                // V0 as the target. The method then returns immediately, so the
                                // remaining records are not visited on that call.
                                Dispatcher.Call(c, m, c.V0);
                                return;
                        }
                    }
                }
            }

            {
                uint t108 = c.S1;
                // S1 moves to the next record's +1 offset, keeping it one byte ahead of S0.
                c.S1 = (uint)(c.S1 + unchecked((uint)(int)0xb4));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)(ushort)(int)(ushort)0xb4), c.S1, t108); }
            }
            // 0x80103CE8: addiu         $s1, $s1, 0xB4
            {
                uint t109 = c.S2;
                // S2 counts records visited, including those skipped by the flag or type checks.
                c.S2 = (uint)(c.S2 + unchecked((uint)(int)0x1));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)(ushort)(int)(ushort)0x1), c.S2, t109); }
            }
            // 0x80103CEC: addiu         $s2, $s2, 0x1
            uint t110 = c.S2;
            // A signed compare against 0x54 (84) keeps the loop running for counter values 1
            // through 83. When it reaches 84, after the record at index 83, the loop exits.
            c.V0 = (uint)((int)(c.S2) < unchecked((int)(0x54)) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, unchecked((short)(ushort)(int)(ushort)0x54), c.V0, t110); }
            // 0x80103CF0: slti          $v0, $s2, 0x54
            if (c.V0 != 0) 
            {
                // 0x80103CF4: bnez          $v0, L_80103C40
                {
                    uint t111 = c.S0;
                    // S0 is advanced only when another pass follows, so at the top of each pass S0
                    // and S1 point into the same record.
                    c.S0 = (uint)(c.S0 + unchecked((uint)(int)0xb4));
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(ushort)(int)(ushort)0xb4), c.S0, t111); }
                }
            }
            else break;
            // 0x80103CF8: addiu         $s0, $s0, 0xB4
        }
        // 0x80103CFC: addiu         $s0, $s0, 0xB4
        uint t112 = c.S0;
        // Runs once on loop exit. S0 is reloaded from the stack two steps later, so this value
        // does not reach the caller.
        c.S0 = (uint)(c.S0 + unchecked((uint)(int)0xb4));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(ushort)(int)(ushort)0xb4), c.S0, t112); }
        // 0x80103D00: lw            $ra, 0x20($sp)
        c.RA = _m.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32, c.RA); }
        // 0x80103D04: lw            $s3, 0x1C($sp)
        c.S3 = _m.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
        // 0x80103D08: lw            $s2, 0x18($sp)
        c.S2 = _m.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
        // 0x80103D0C: lw            $s1, 0x14($sp)
        c.S1 = _m.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        // 0x80103D10: lw            $s0, 0x10($sp)
        c.S0 = _m.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        // 0x80103D14: addiu         $sp, $sp, 0x28
        uint t106 = c.SP;
        // Releasing the 0x28-byte frame puts SP back to its value on entry before returning to RA.
        c.SP = (uint)(c.SP + unchecked((uint)(int)0x28));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(ushort)(int)(ushort)0x28), c.SP, t106); }
        // 0x80103D18: jr            $ra
        // 0x80103D1C: nop
        return;
    }
}
