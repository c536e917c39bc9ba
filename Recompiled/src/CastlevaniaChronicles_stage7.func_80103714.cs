/*
 * Walks 84 consecutive 180-byte records that start at the second argument. For each record whose
 * byte at offset 4 is 1, the record's byte at offset 1 selects a code address from the table at
 * 2148532224 + 736, and the matching handler runs with the first argument and the record's
 * address. Registers live in the CpuContext and memory in PSMemory, and each register or memory
 * step is repeated to PgxpCpu while Pgxp.CpuTracking is set. Seven table values enter bodies later
 * in the method instead. Those bodies treat S1 as an object, work a step sequence through a timer
 * halfword at object offset 86 and through globals just below 2148663296, and leave through calls
 * to func_801067A4 and func_80106880. A table value that matches no case is run through
 * Dispatcher.Call, and the method returns at once.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Arguments arrive in A0, which is kept in S1 and handed to every handler, and in A1, the
    /// first record address, which S0 walks. All results are side effects on emulated registers and
    /// memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103714_stage7(CpuContext c, IMemory m_base) {
        // The cast needs the runtime to pass a PSMemory; any other IMemory implementation makes
        // this line throw InvalidCastException.
        PSMemory m = (PSMemory)m_base;
        // The value before the decrement is kept only so the tracker call can be given both the
        // old and the new SP.
        uint prev_sp = c.SP;
        // Reserves a 40-byte frame on the emulated stack. The prologue stores below fill SP+16
        // through SP+36.
        c.SP = c.SP - 40;
        // When CpuTracking is on, every step is followed by a PgxpCpu call that uses MIPS register
        // numbers: 29 is SP, 31 is RA, 16 to 20 are S0 to S4, and 2 to 8 are V0, V1, A0 to A3 and
        // T0.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, prev_sp);

        // Callee-saved S0 to S4 and RA go into fixed frame slots before they are reused, and the
        // normal exit reloads them from the same slots. The stores are interleaved with the setup
        // moves, but each slot is written before its register is changed.
        m.WriteU32((c.SP + 20), (c.S1));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 20), c.S1);
        // S1 holds the first argument for the whole method. Every handler and every body below
        // passes it again in A0.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        m.WriteU32((c.SP + 16), (c.S0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 16), c.S0);
        // S0 is the current record address. It starts at the second argument and moves 180 bytes
        // on each pass of the loop.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        m.WriteU32((c.SP + 28), (c.S3));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 28), c.S3);
        // S3 counts passes from 0, and the loop ends once it reaches 84.
        c.S3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        // S4 becomes 2148532224 + 736, the base of the 4-byte table of handler addresses indexed
        // by the record type byte.
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        m.WriteU32((c.SP + 32), (c.S4));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP + 32), c.S4);
        // The temp_ copies keep an operand's value from before the update, because the tracker
        // call wants both the source and the result.
        uint temp_v0_2 = (uint)(c.V0);
        c.S4 = c.V0 + 736;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, (short)736, c.S4, temp_v0_2);
        m.WriteU32((c.SP + 24), (c.S2));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 24), c.S2);
        uint temp_s0 = (uint)(c.S0);
        // S2 runs one byte ahead of S0, so S2 + 3 is record offset 4 and S2 + 0 is record offset
        // 1. It is advanced by 180 on every path that returns to the loop test, which keeps it in
        // step with S0.
        c.S2 = c.S0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 16, (short)1, c.S2, temp_s0);
        m.WriteU32((c.SP + 36), (c.RA));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 36), c.RA);
    // Loop head, entered once for each record.
    L_801037B0:
        Interrupts.Poll(c, m);
        // Only records whose byte at offset 4 equals 1 are dispatched. Any other value goes to
        // L_80103DD4, which only advances S2 and then steps the loop.
        c.V1 = m.ReadU8((c.S2 + 3));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) goto L_80103DD4;
        // The type byte at offset 1 is read as an unsigned byte, 0 to 255.
        c.V0 = m.ReadU8((c.S2 + 0));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint temp_v0 = (uint)(c.V0);
        // The type is rebased by 16. In the unsigned compare that follows, types 0 to 15 wrap to
        // huge values, so only types 16 through 169 pass the < 154 test. For example, type 18
        // gives index 2, which reads the table word at S4 + 8.
        c.V1 = c.V0 - 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-16), c.V1, temp_v0);
        uint temp_v1 = (uint)(c.V1);
        c.V0 = (c.V1 < 154u) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)(154u), c.V0, temp_v1);
        if (c.V0 != 0) goto L_80103884;
        uint temp_v1_2 = (uint)(c.V1);
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, temp_v1_2);
        goto L_80103DD4;
    // In-range types fall through to here.
    L_80103884:
        uint temp_v1_3 = (uint)(c.V1);
        // Table entries are 4 bytes, so the index is shifted left by 2 before the base in S4 is
        // added.
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, temp_v1_3);
        uint temp_v0_3 = (uint)(c.V0);
        uint temp_s4 = (uint)(c.S4);
        c.V0 = temp_v0_3 + temp_s4;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, temp_v0_3, temp_s4);
        uint address1 = c.V0;
        c.V0 = m.ReadU32(address1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
        // The loaded word is a code address matched against known labels. The first 24 cases call
        // a per-record handler and continue the loop. The value 2148546908 continues without a
        // call. The seven others enter the bodies at L_80103EF0, L_8010418C, L_801042DC,
        // L_8010436C, L_801043D4, L_80104618 and L_801044F0.
        uint switchVal = (uint)(c.V0);
    switch (switchVal) {
        case 2148546436u: goto L_8010389C;
        case 2148546456u: goto L_801038EC;
        case 2148546476u: goto L_8010393C;
        case 2148546496u: goto L_8010398C;
        case 2148546516u: goto L_801039D4;
        case 2148546536u: goto L_80103A04;
        case 2148546556u: goto L_80103A34;
        case 2148546576u: goto L_80103A6C;
        case 2148546596u: goto L_80103AB4;
        case 2148546616u: goto L_80103AD8;
        case 2148546636u: goto L_80103B10;
        case 2148546656u: goto L_80103B38;
        case 2148546676u: goto L_80103B60;
        case 2148546696u: goto L_80103B88;
        case 2148546716u: goto L_80103BD0;
        case 2148546736u: goto L_80103C10;
        case 2148546756u: goto L_80103C34;
        case 2148546776u: goto L_80103C64;
        case 2148546796u: goto L_80103C94;
        case 2148546816u: goto L_80103CD4;
        case 2148546836u: goto L_80103D04;
        case 2148546856u: goto L_80103D3C;
        case 2148546876u: goto L_80103D74;
        case 2148546896u: goto L_80103DB4;
        case 2148548336u: goto L_80103EF0;
        case 2148546908u: goto L_80103DD4;
        case 2148549004u: goto L_8010418C;
        case 2148549340u: goto L_801042DC;
        case 2148549484u: goto L_8010436C;
        case 2148549588u: goto L_801043D4;
        case 2148550168u: goto L_80104618;
        case 2148549872u: goto L_801044F0;
    }
        // A table value with no case is run as a code address through Dispatcher.Call. The method
        // then returns immediately, so the records after this one are not visited in this call.
        Dispatcher.Call(c, m, c.V0);
    return;
    // Every handler block has the same shape: A0 = S1, A1 = current record, RA set, one call, then
    // S2 += 180 and a jump to the loop step. Only the callee differs.
    L_8010389C:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        // RA gets a fixed return address for the callee to see. The C# call itself always comes
        // back to the next line.
        c.RA = 2148546448u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80102C08(c, m);
        uint temp_s2 = (uint)(c.S2);
        // S2 is advanced here because the loop step at L_80103E18 moves only S3 and S0. Dropping
        // this would leave S2 pointing into the previous record.
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2);
        // Jumps past L_80103DD4, which would otherwise add another 180 to S2.
        goto L_80103E18;
    L_801038EC:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546468u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80103180(c, m);
        uint temp_s2_2 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_2);
        goto L_80103E18;
    L_8010393C:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546488u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Handlers live both in this class and in CastlevaniaChronicles_main, and they are called
        // with the same register arguments either way.
        CastlevaniaChronicles_main.func_80023D94(c, m);
        uint temp_s2_3 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_3);
        goto L_80103E18;
    L_8010398C:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546508u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8002AB0C(c, m);
        uint temp_s2_4 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_4);
        goto L_80103E18;
    L_801039D4:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546528u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8002AF70(c, m);
        uint temp_s2_5 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_5);
        goto L_80103E18;
    L_80103A04:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546548u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801160F8(c, m);
        uint temp_s2_6 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_6);
        goto L_80103E18;
    L_80103A34:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546568u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010E010(c, m);
        uint temp_s2_7 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_7);
        goto L_80103E18;
    L_80103A6C:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546588u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010F43C(c, m);
        uint temp_s2_8 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_8);
        goto L_80103E18;
    L_80103AB4:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546608u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // This target is invoked by address through Dispatcher.Call instead of a direct method
        // call. The arguments and RA are prepared the same way as for the other handlers.
        Dispatcher.Call(c, m, 0x80110E5Cu);
        uint temp_s2_9 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_9);
        goto L_80103E18;
    L_80103AD8:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546628u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80113920(c, m);
        uint temp_s2_10 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_10);
        goto L_80103E18;
    L_80103B10:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546648u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801146A4(c, m);
        uint temp_s2_11 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_11);
        goto L_80103E18;
    L_80103B38:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546668u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801152F4(c, m);
        uint temp_s2_12 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_12);
        goto L_80103E18;
    L_80103B60:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546688u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801028F8(c, m);
        uint temp_s2_13 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_13);
        goto L_80103E18;
    L_80103B88:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546708u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80022C38(c, m);
        uint temp_s2_14 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_14);
        goto L_80103E18;
    L_80103BD0:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546728u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8002B800(c, m);
        uint temp_s2_15 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_15);
        goto L_80103E18;
    L_80103C10:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546748u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8002BDEC(c, m);
        uint temp_s2_16 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_16);
        goto L_80103E18;
    L_80103C34:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546768u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8002C254(c, m);
        uint temp_s2_17 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_17);
        goto L_80103E18;
    L_80103C64:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546788u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80107F74(c, m);
        uint temp_s2_18 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_18);
        goto L_80103E18;
    L_80103C94:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546808u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Another handler reached by address through Dispatcher.Call, with the same arguments as
        // the direct calls.
        Dispatcher.Call(c, m, 0x80104868u);
        uint temp_s2_19 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_19);
        goto L_80103E18;
    L_80103CD4:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546828u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8002CAD4(c, m);
        uint temp_s2_20 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_20);
        goto L_80103E18;
    L_80103D04:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546848u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80116640(c, m);
        uint temp_s2_21 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_21);
        goto L_80103E18;
    L_80103D3C:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546868u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80108890(c, m);
        uint temp_s2_22 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_22);
        goto L_80103E18;
    L_80103D74:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546888u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010CF60(c, m);
        uint temp_s2_23 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_23);
        goto L_80103E18;
    L_80103DB4:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148546908u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The last handler has no jump of its own. It falls into L_80103DD4, which performs its S2
        // advance.
        CastlevaniaChronicles_main.func_80026204(c, m);
    // Shared S2 advance for inactive and out-of-range records, for the 2148546908 case, and for
    // the last handler.
    L_80103DD4:
        uint temp_s2_24 = (uint)(c.S2);
        c.S2 = c.S2 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, temp_s2_24);
    // Loop step. S3 is incremented and tested against 84 before S0 moves to the next record, and
    // both updates happen before the branch. On the 84th pass S3 becomes 84, the test fails, and
    // the loop ends having visited records 0 through 83.
    L_80103E18:
        uint temp_s3 = (uint)(c.S3);
        c.S3 = c.S3 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, temp_s3);
        uint temp_s3_2 = (uint)(c.S3);
        c.V0 = ((int)c.S3 < 84) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)84, c.V0, temp_s3_2);
        uint temp_s0_2 = (uint)(c.S0);
        c.S0 = c.S0 + 180;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)180, c.S0, temp_s0_2);
        // The branch uses the result of the < 84 test computed before S0 moved.
        if (c.V0 != 0) goto L_801037B0;
        // Normal exit reloads RA and S0 to S4 from the slots written in the prologue, then
        // releases the 40-byte frame.
        c.RA = m.ReadU32((c.SP + 36));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 36), c.RA);
        c.S4 = m.ReadU32((c.SP + 32));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (c.SP + 32), c.S4);
        c.S3 = m.ReadU32((c.SP + 28));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP + 28), c.S3);
        c.S2 = m.ReadU32((c.SP + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 24), c.S2);
        c.S1 = m.ReadU32((c.SP + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 20), c.S1);
        c.S0 = m.ReadU32((c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 16), c.S0);
        uint temp_sp = (uint)(c.SP);
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, temp_sp);
        return;

    // Body entered from the record table. Here S1 is the object and the current record in S0 is
    // not read. The shared state halfword at 2148663296 - 1220 selects one of five steps through a
    // second table at 2148532224 + 1384. Values of 5 and above go straight to the common tail at
    // L_801046D0.
    L_80103EF0:
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The state is read as an unsigned 16-bit value, so the unsigned < 5 test admits only
        // states 0 through 4.
        c.V1 = m.ReadU16((c.V0 - 1220));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 1220, c.V1);
        uint temp_v1_4 = (uint)(c.V1);
        c.V0 = (c.V1 < 5u) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)(5), c.V0, temp_v1_4);
        if (c.V0 == 0) {
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_801046D0;
        }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint temp_v0_4 = (uint)(c.V0);
        c.V0 = c.V0 + 1384;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1384, c.V0, temp_v0_4);
        uint temp_v1_5 = (uint)(c.V1);
        // Table entries are 4 bytes here too. State 3, for example, reads the entry at 2148532224
        // + 1384 + 12.
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, temp_v1_5);
        uint temp_v1_6 = (uint)(c.V1);
        uint temp_v0_5 = (uint)(c.V0);
        c.V1 = temp_v1_6 + temp_v0_5;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_6, temp_v0_5);
        c.V0 = m.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
        // The loaded word is matched against five body addresses. Which state reaches which body
        // depends on the table contents.
        switchVal = (uint)(c.V0);
    switch (switchVal) {
        case 2148548388u: goto L_80103F24;
        case 2148548480u: goto L_80103F80;
        case 2148548552u: goto L_80103FC8;
        case 2148548632u: goto L_80104018;
        case 2148548700u: goto L_8010405C;
    }
        // An unmatched address is run through Dispatcher.Call, the same fallback as the per-record
        // dispatch, and the method returns.
        Dispatcher.Call(c, m, c.V0);
    return;
    // This body adds a fixed offset in A0 to the word at 2147876864 - 22520 and compares the sum,
    // unsigned, against the fixed value in V1. If that value is below the sum, nothing changes
    // this call and only the common tail runs.
    L_80103F24:
        c.A0 = 4293722112u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint temp_a0 = (uint)(c.A0);
        c.A0 = c.A0 | 61439u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)(61439u), c.A0, temp_a0);
        c.V1 = 196608u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint address2 = c.V0 - 22520;
        c.V0 = m.ReadU32(address2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
        uint temp_v1_7 = (uint)(c.V1);
        c.V1 = c.V1 | 18942u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)(18942u), c.V1, temp_v1_7);
        uint temp_v0_6 = (uint)(c.V0);
        uint temp_a0_2 = (uint)(c.A0);
        c.V0 = temp_v0_6 + temp_a0_2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_6, temp_a0_2);
        uint temp_v1_8 = (uint)(c.V1);
        uint temp_v0_7 = (uint)(c.V0);
        c.V1 = (temp_v1_8 < temp_v0_7) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(3, 3, 2, c.V1, temp_v1_8, temp_v0_7);
        // A0 = 15 is set before the branch so that it is already the argument when func_80015C88
        // is called below. The skip path never uses it.
        c.A0 = 15u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        if (c.V1 != 0) goto L_801046D0;
        // The object timer at offset 86 is loaded with 48, and the following step counts it down
        // by one per call.
        c.V0 = 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A2 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        m.WriteU16((c.S1 + 86), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
        c.V0 = m.ReadU16((c.A1 - 1220));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 - 1220, c.V0);
        c.V1 = m.ReadU32((c.A2 - 1236));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 - 1236, c.V1);
        uint temp_v0_8 = (uint)(c.V0);
        // The shared state halfword at 2148663296 - 1220 advances by one.
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v0_8);
        uint temp_v1_9 = (uint)(c.V1);
        // Sets bit 32768 in the shared flag word at 2148663296 - 1236 and keeps its other bits.
        c.V1 = c.V1 | 32768u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)(32768u), c.V1, temp_v1_9);
        m.WriteU16((c.A1 - 1220), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 - 1220, c.V0);
        m.WriteU32((c.A2 - 1236), (c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 - 1236, c.V1);
        c.RA = 2148548472u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80015C88(c, m);
        goto L_801046D0;
    // This body and the next count the timer down, but they test the value from before the
    // decrement. A timer of 3 gives three quiet calls (3 to 2, 2 to 1, 1 to 0), and the fourth
    // call, which reads 0, performs the step. On that call the decrement briefly stores 65535
    // before the timer is reset to 16.
    L_80103F80:
        c.V0 = m.ReadU16((c.S1 + 86));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
        uint temp_v0_9 = (uint)(c.V0);
        c.V1 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-1), c.V1, temp_v0_9);
        uint temp_v0_10 = (uint)(c.V0);
        // The 16-bit mask leaves the halfword as read, so the zero test is on the old timer value.
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(65535u), c.V0, temp_v0_10);
        m.WriteU16((c.S1 + 86), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86, c.V1);
        if (c.V0 != 0) goto L_801046D0;
        c.A0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V0 = m.ReadU16((c.A0 - 1220));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 - 1220, c.V0);
        c.V1 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        m.WriteU16((c.S1 + 86), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86, c.V1);
        uint temp_v0_11 = (uint)(c.V0);
        // The state advances by one, and the new value is stored back as a halfword.
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v0_11);
        m.WriteU16((c.A0 - 1220), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 - 1220, c.V0);
        c.A0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V0 = m.ReadU32((c.S1 + 116));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
        c.V1 = m.ReadU32((c.A0 - 1236));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 - 1236, c.V1);
        uint temp_v0_12 = (uint)(c.V0);
        // Keeps only bits 0 to 14 of the object's word at offset 116, which clears bit 32768 and
        // everything above it.
        c.V0 = c.V0 & 32767u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(32767u), c.V0, temp_v0_12);
        uint temp_v1_10 = (uint)(c.V1);
        // This step sets bit 4096 in the shared flag word. The next body runs the same countdown
        // but sets 27648 instead.
        c.V1 = c.V1 | 4096u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)(4096u), c.V1, temp_v1_10);
        goto L_80104008;
    L_80103FC8:
        c.V0 = m.ReadU16((c.S1 + 86));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
        uint temp_v0_13 = (uint)(c.V0);
        c.V1 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-1), c.V1, temp_v0_13);
        uint temp_v0_14 = (uint)(c.V0);
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(65535u), c.V0, temp_v0_14);
        m.WriteU16((c.S1 + 86), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86, c.V1);
        if (c.V0 != 0) goto L_801046D0;
        c.A0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V0 = m.ReadU16((c.A0 - 1220));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 - 1220, c.V0);
        c.V1 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        m.WriteU16((c.S1 + 86), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86, c.V1);
        uint temp_v0_15 = (uint)(c.V0);
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v0_15);
        m.WriteU16((c.A0 - 1220), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 - 1220, c.V0);
        c.A0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V0 = m.ReadU32((c.S1 + 116));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
        c.V1 = m.ReadU32((c.A0 - 1236));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 - 1236, c.V1);
        uint temp_v0_16 = (uint)(c.V0);
        c.V0 = c.V0 & 32767u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(32767u), c.V0, temp_v0_16);
        uint temp_v1_11 = (uint)(c.V1);
        c.V1 = c.V1 | 27648u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)(27648u), c.V1, temp_v1_11);
    // Shared store for both countdown steps: the masked object word and the updated shared flag
    // word are written back.
    L_80104008:
        m.WriteU32((c.S1 + 116), (c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
        m.WriteU32((c.A0 - 1236), (c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 - 1236, c.V1);
        goto L_801046D0;
    // Same countdown test. When the old timer is 0, the timer becomes 24, the state advances by
    // one, and the shared flag word is masked. Both outcomes continue at L_8010414C.
    L_80104018:
        c.V0 = m.ReadU16((c.S1 + 86));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
        uint temp_v0_17 = (uint)(c.V0);
        c.V1 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-1), c.V1, temp_v0_17);
        uint temp_v0_18 = (uint)(c.V0);
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(65535u), c.V0, temp_v0_18);
        m.WriteU16((c.S1 + 86), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86, c.V1);
        if (c.V0 != 0) goto L_8010414C;
        c.V0 = 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        m.WriteU16((c.S1 + 86), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
        c.V0 = m.ReadU16((c.A0 - 1220));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 - 1220, c.V0);
        c.V1 = m.ReadU32((c.A1 - 1236));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 - 1236, c.V1);
        uint temp_v0_19 = (uint)(c.V0);
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v0_19);
        uint temp_v1_12 = (uint)(c.V1);
        // 28671 keeps bits 0 to 11, 13 and 14. It clears bit 4096, bit 32768 and every bit above
        // 15 of the shared flag word.
        c.V1 = c.V1 & 28671u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)(28671u), c.V1, temp_v1_12);
        m.WriteU16((c.A0 - 1220), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 - 1220, c.V0);
        m.WriteU32((c.A1 - 1236), (c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 - 1236, c.V1);
        goto L_8010414C;
    // Decrements the timer and branches on its old value. A nonzero old value goes to L_801040DC,
    // which stores the new one. An old value of 0 is not stored back.
    L_8010405C:
        c.V0 = m.ReadU16((c.S1 + 86));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
        uint temp_v0_20 = (uint)(c.V0);
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, temp_v0_20);
        // With the timer already at 0, the block below needs the halfword at 2148663296 - 1126 to
        // be 1 and the one at -1260 to be 8. Otherwise it goes to L_8010414C with the timer
        // unchanged.
        if (temp_v0_20 != 0) goto L_801040DC;
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = m.ReadU16((c.V0 - 1126));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 1126, c.V1);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_8010414C;
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A2 = m.ReadU16((c.V0 - 1260));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V0 - 1260, c.A2);
        c.V0 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.A2 != c.V0) {
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_8010414C;
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // V1 still holds 1 from the compare, so the object's byte at offset 16 is set to 1.
        m.WriteU8((c.S1 + 16), ((byte)(c.V1)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S1 + 16), c.V1);
        // A sign-extended halfword index. The value -1 skips the write into the record array.
        c.A1 = (uint)(short)m.ReadU16((c.V0 - 1240));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 - 1240, c.A1);
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        if (c.A1 == c.V0) goto L_801040C0;
        // Addresses entry A1 in an array of 180-byte records at 2147876864 - 22456. The steps form
        // 3*A1, then 48*A1 - 3*A1 = 45*A1, then shift by 2 to get 180*A1. For example, A1 = 2
        // gives 360, so byte 2147876864 - 22456 + 376 receives the 8 in A2.
        uint temp_a0_3 = (uint)(c.A0);
        c.A0 = c.A0 - 22456;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-22456), c.A0, temp_a0_3);
        uint temp_a1 = (uint)(c.A1);
        c.V1 = c.A1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, temp_a1);
        uint temp_v1_13 = (uint)(c.V1);
        uint temp_a1_2 = (uint)(c.A1);
        c.V1 = temp_v1_13 + temp_a1_2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, temp_v1_13, temp_a1_2);
        uint temp_v1_14 = (uint)(c.V1);
        c.V0 = c.V1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, temp_v1_14);
        uint temp_v0_21 = (uint)(c.V0);
        uint temp_v1_15 = (uint)(c.V1);
        c.V0 = temp_v0_21 - temp_v1_15;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_21, temp_v1_15);
        uint temp_v0_22 = (uint)(c.V0);
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_22);
        uint temp_v0_23 = (uint)(c.V0);
        uint temp_a0_4 = (uint)(c.A0);
        c.V0 = temp_v0_23 + temp_a0_4;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_23, temp_a0_4);
        m.WriteU8((c.V0 + 16), ((byte)(c.A2)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.V0 + 16), c.A2);
    L_801040C0:
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU8((c.S1 + 3), ((byte)(c.V0)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S1 + 3), c.V0);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148548820u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801070D8(c, m);
        goto L_80104434;
    // Stores the decremented timer. The block below runs only on the call where the timer has just
    // reached 0; otherwise control goes to L_8010414C.
    L_801040DC:
        m.WriteU16((c.S1 + 86), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
        uint temp_v0_24 = (uint)(c.V0);
        c.V0 = c.V0 & 65535u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(65535u), c.V0, temp_v0_24);
        c.A0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        if (c.V0 != 0) goto L_8010414C;
        c.V0 = m.ReadU32((c.S1 + 116));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
        c.V1 = m.ReadU16((c.A0 - 1258));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 - 1258, c.V1);
        uint temp_v0_25 = (uint)(c.V0);
        // 57343 keeps bits 0 to 12, 14 and 15 of object word 116. It clears bit 8192 and
        // everything above bit 15.
        c.V0 = c.V0 & 57343u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(57343u), c.V0, temp_v0_25);
        uint temp_v1_16 = (uint)(c.V1);
        // The halfword at 2148663296 - 1258 is lowered by 10. The 16-bit store wraps if it was
        // below 10.
        c.V1 = c.V1 - 10;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-10), c.V1, temp_v1_16);
        m.WriteU32((c.S1 + 116), (c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
        m.WriteU16((c.A0 - 1258), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 - 1258, c.V1);
        c.RA = 2148548872u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // A0 still holds 2148663296, loaded above, for this call. func_80107174 below is the one
        // given the object.
        func_80106EF4(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148548880u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80107174(c, m);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Points the global word at 2148663296 - 1212 at the entry 2148597760 + 29860 and clears
        // the halfword at -1260. It sets -1248 to 9 and copies that entry's bytes 1 and 0 into the
        // halfwords at -1126 and -1254. The later bodies repeat this pattern with entries at
        // +29880 and +29932.
        c.A1 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint temp_a1_3 = (uint)(c.A1);
        c.A0 = c.A1 + 29860;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, (short)29860, c.A0, temp_a1_3);
        m.WriteU32((c.V0 - 1212), (c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 - 1212, c.A0);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        m.WriteU16((c.V0 - 1260), ((ushort)(0u)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 1260, 0u);
        c.V0 = 9u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU16((c.V1 - 1248), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 1248, c.V0);
        c.V1 = m.ReadU8((c.A0 + 1));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        m.WriteU16((c.V0 - 1126), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 1126, c.V1);
        c.V1 = m.ReadU8((c.A1 + 29860));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        m.WriteU16((c.V0 - 1254), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 1254, c.V1);
    // Acts only when the low 4 bits of func_80014754's result are 0. Two more results are then
    // combined, so a bit within 27648 is ORed into the shared flag word only if both results have
    // it. For example, results 3072 and 2048 give 27648 & 3072 & 2048 = 2048.
    L_8010414C:
        c.RA = 2148548948u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014754(c, m);
        uint temp_v0_26 = (uint)(c.V0);
        c.V0 = c.V0 & 15u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(15u), c.V0, temp_v0_26);
        if (c.V0 != 0) goto L_801046D0;
        c.RA = 2148548968u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014754(c, m);
        // S0 can be reused here because this body leaves through L_801046D0, which reloads S0 from
        // the frame.
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        c.RA = 2148548976u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014754(c, m);
        c.A0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint temp_s0_3 = (uint)(c.S0);
        c.S0 = c.S0 & 27648u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, (ushort)(27648u), c.S0, temp_s0_3);
        c.V1 = m.ReadU32((c.A0 - 1236));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 - 1236, c.V1);
        uint temp_s0_4 = (uint)(c.S0);
        uint temp_v0_27 = (uint)(c.V0);
        c.S0 = temp_s0_4 & temp_v0_27;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 16, 2, c.S0, temp_s0_4, temp_v0_27);
        uint temp_v1_17 = (uint)(c.V1);
        uint temp_s0_5 = (uint)(c.S0);
        c.V1 = temp_v1_17 | temp_s0_5;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 16, c.V1, temp_v1_17, temp_s0_5);
        m.WriteU32((c.A0 - 1236), (c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 - 1236, c.V1);
        goto L_801046D0;

    // The timer is decremented only while it is nonzero, so it stops at 0 instead of wrapping.
    L_8010418C:
        c.V0 = m.ReadU16((c.S1 + 86));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
        uint temp_v0_28 = (uint)(c.V0);
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, temp_v0_28);
        if (temp_v0_28 != 0) {
            m.WriteU16((c.S1 + 86), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
        }
        // Nothing more happens in this body unless the halfword at 2148663296 - 1126 equals 1.
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = m.ReadU16((c.V0 - 1126));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 1126, c.V1);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_801046D0;
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Takes the absolute difference between the object's word at offset 88 and the word at
        // 2147876864 - 22520 by negating a negative result. For example, 10000 - 40000 = -30000
        // becomes 30000, which fails the < 20480 test.
        c.V1 = m.ReadU32((c.S1 + 88));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88, c.V1);
        c.A0 = m.ReadU32((c.V0 - 22520));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 22520, c.A0);
        uint temp_v1_18 = (uint)(c.V1);
        uint temp_a0_5 = (uint)(c.A0);
        c.V1 = temp_v1_18 - temp_a0_5;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, temp_v1_18, temp_a0_5);
        if ((int)c.V1 < 0) {
            uint temp_v1_19 = (uint)(c.V1);
            c.V1 = 0u - temp_v1_19;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0u, temp_v1_19);
        }
        uint temp_v1_20 = (uint)(c.V1);
        c.V1 = ((int)c.V1 < 20480) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, (short)20480, c.V1, temp_v1_20);
        uint temp_v0_29 = (uint)(c.V0);
        c.V0 = c.V0 - 22520;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-22520), c.V0, temp_v0_29);
        // Within 20480, the halfword 24 bytes past that word is checked for 8. When it is 8 and
        // the low two bits of func_80014754's result are 0, control goes to func_8010659C through
        // L_80104434. Every other case reaches the wider check at L_80104200.
        if (c.V1 == 0) goto L_801041FC;
        c.V1 = m.ReadU16((c.V0 + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 24, c.V1);
        c.V0 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_80104200;
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.RA = 2148549108u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014754(c, m);
        uint temp_v0_30 = (uint)(c.V0);
        c.V0 = c.V0 & 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(3u), c.V0, temp_v0_30);
        if (c.V0 == 0) goto L_80104434;
    // V0 is reloaded so that L_80104200 forms the same address whichever path arrives.
    L_801041FC:
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    L_80104200:
        c.V1 = m.ReadU32((c.S1 + 88));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88, c.V1);
        c.A0 = m.ReadU32((c.V0 - 22520));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 22520, c.A0);
        uint temp_v1_21 = (uint)(c.V1);
        uint temp_a0_6 = (uint)(c.A0);
        c.V1 = temp_v1_21 - temp_a0_6;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, temp_v1_21, temp_a0_6);
        if ((int)c.V1 < 0) {
            uint temp_v1_22 = (uint)(c.V1);
            c.V1 = 0u - temp_v1_22;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0u, temp_v1_22);
        }
        uint temp_v1_23 = (uint)(c.V1);
        // A second, wider limit: a difference of 26625 or more calls func_80106680 on the object.
        // S0 keeps 2147876864 - 22520 for the offset-24 read further down.
        c.V1 = ((int)c.V1 < 26625) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, (short)26625, c.V1, temp_v1_23);
        uint temp_v0_31 = (uint)(c.V0);
        c.S0 = c.V0 - 22520;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)(-22520), c.S0, temp_v0_31);
        if (c.V1 != 0) goto L_80104234;
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148549172u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80106680(c, m);
    // Branches on the halfword at 2148663296 - 1260. A value of 1 moves object word 96 into the
    // global word at -1244 and clears word 96. Values 0 and 2 copy the global word at -1244 into
    // object word 96. A value of 3 runs the block below, and any other value goes to the tail.
    L_80104234:
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = m.ReadU16((c.V0 - 1260));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 1260, c.V1);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            uint temp_v1_24 = (uint)(c.V1);
            c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, temp_v1_24);
            goto L_80104558;
        }
        uint temp_v1_25 = (uint)(c.V1);
        c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, temp_v1_25);
        if (c.V0 != 0) {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_80104528;
        }
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_80104548;
        }
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        if (c.V1 != c.V0) goto L_801046D0;
        // For value 3, object word 96 is cleared and func_801070D8 is called. The global word at
        // 2148663296 - 1252 is then counted down without going below 0.
        m.WriteU32((c.S1 + 96), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 96, 0u);
        c.RA = 2148549224u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801070D8(c, m);
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = m.ReadU32((c.V1 - 1252));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 1252, c.V0);
        uint temp_v0_32 = (uint)(c.V0);
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, temp_v0_32);
        // A nonzero old count is stored decremented, and control goes on to the timer check. At 0,
        // a halfword of 8 at S0 + 24 sends control to L_80104434. Otherwise a zero in the low two
        // bits of func_80014754's result does the same, and any other result falls through to the
        // timer check.
        if (temp_v0_32 != 0) {
            m.WriteU32((c.V1 - 1252), (c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 1252, c.V0);
            goto L_801042A8;
        }
        c.V1 = m.ReadU16((c.S0 + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 24, c.V1);
        c.V0 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) goto L_80104434;
        c.RA = 2148549276u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014754(c, m);
        uint temp_v0_33 = (uint)(c.V0);
        c.V0 = c.V0 & 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(3u), c.V0, temp_v0_33);
        if (c.V0 == 0) goto L_80104434;
    // A running object timer calls func_80106680. An expired timer calls the routine at 2148561156
    // with the object and stores its V0 in the global word at 2148663296 - 1244. If that result is
    // 0, func_80107144 is also called. Either way, L_80104490 is reached with V0 = 1.
    L_801042A8:
        c.V0 = m.ReadU16((c.S1 + 86));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
        if (c.V0 != 0) goto L_80104454;
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148549312u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Dispatcher.Call(c, m, 2148561156u);
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        m.WriteU32((c.V1 - 1244), (c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 1244, c.V0);
        if (c.V0 != 0) goto L_8010448C;
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148549332u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80107144(c, m);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_80104490;

    // Acts only when the halfword at 2148663296 - 1126 is 1. If the halfword at -1260 is 0,
    // func_80015C88 is called with 14. If it equals the halfword at -1248 minus 1, the sequence is
    // reset. Otherwise nothing happens before the tail.
    L_801042DC:
        c.A3 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.V1 = m.ReadU16((c.A3 - 1126));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A3 - 1126, c.V1);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        if (c.V1 != c.V0) goto L_801046D0;
        c.V0 = m.ReadU16((c.A1 - 1260));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 - 1260, c.V0);
        c.A2 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        if (c.V0 == 0) {
            c.A0 = 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2148549384u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80015C88(c, m);
            goto L_801046D0;
        }
        c.V0 = m.ReadU16((c.A2 - 1248));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 - 1248, c.V0);
        c.V1 = m.ReadU16((c.A1 - 1260));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 - 1260, c.V1);
        uint temp_v0_34 = (uint)(c.V0);
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, temp_v0_34);
        // For example, with -1248 holding 4, the reset happens when -1260 is 3.
        if (c.V1 != c.V0) {
            c.V0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_801046D0;
        }
        c.V0 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The reset sets object byte 5 to 4, clears the state at -1220 and sets the global word at
        // -1252 to 8. It then repeats the entry reset with 2148597760 + 29880, setting -1248 to 4.
        m.WriteU8((c.S1 + 5), ((byte)(c.V0)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S1 + 5), c.V0);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        m.WriteU16((c.V0 - 1220), ((ushort)(0u)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 1220, 0u);
        c.V0 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU32((c.V1 - 1252), (c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 1252, c.V0);
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.A0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint temp_a0_7 = (uint)(c.A0);
        c.V0 = c.A0 + 29880;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)29880, c.V0, temp_a0_7);
        m.WriteU32((c.V1 - 1212), (c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 1212, c.V0);
        m.WriteU16((c.A1 - 1260), ((ushort)(0u)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 - 1260, 0u);
        c.V1 = m.ReadU8((c.V0 + 1));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU16((c.A2 - 1248), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 - 1248, c.V0);
        m.WriteU16((c.A3 - 1126), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A3 - 1126, c.V1);
        c.V1 = m.ReadU8((c.A0 + 29880));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Joins the shared store of the entry's byte 0 into the halfword at -1254.
        goto L_801046CC;

    // Acts only when the halfword at 2148663296 - 1126 is 2 and the one at -1260 is 3.
    L_8010436C:
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = m.ReadU16((c.V0 - 1126));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 1126, c.V1);
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_801046D0;
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = m.ReadU16((c.V0 - 1260));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 1260, c.V1);
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        uint temp_sp_2 = (uint)(c.SP);
        // A0 points to a local block at SP + 16. Only its offsets 4, 10 and 11 are written here
        // before it goes to func_8002959C, together with the object's words at offsets 88 and 92
        // and A3 = 2.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_sp_2);
        if (c.V1 != c.V0) goto L_801046D0;
        c.V0 = 15u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU32((c.SP + 20), (c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        c.V0 = 31u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU8((c.SP + 26), ((byte)(c.V0)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 26), c.V0);
        m.WriteU8((c.SP + 27), ((byte)(c.V0)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 27), c.V0);
        c.A1 = m.ReadU32((c.S1 + 88));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 88, c.A1);
        c.A2 = m.ReadU32((c.S1 + 92));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 92, c.A2);
        c.A3 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.RA = 2148549556u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8002959C(c, m);
        c.A0 = 12u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Object word 172 is set to 1 before func_80015C88 runs with 12. func_80106FCC is then
        // called on the object.
        m.WriteU32((c.S1 + 172), (c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 172, c.V0);
        c.RA = 2148549572u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80015C88(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148549580u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80106FCC(c, m);
        goto L_801046D0;

    // Decrements the timer without wrapping below 0, clears object word 96 and calls
    // func_801070D8. It then counts down the global word at -1252 without going below 0.
    L_801043D4:
        c.V0 = m.ReadU16((c.S1 + 86));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
        uint temp_v0_35 = (uint)(c.V0);
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, temp_v0_35);
        if (temp_v0_35 != 0) {
            m.WriteU16((c.S1 + 86), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
        }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        m.WriteU32((c.S1 + 96), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 96, 0u);
        c.RA = 2148549620u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801070D8(c, m);
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = m.ReadU32((c.V1 - 1252));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 1252, c.V0);
        uint temp_v0_36 = (uint)(c.V0);
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, temp_v0_36);
        if (temp_v0_36 != 0) {
            m.WriteU32((c.V1 - 1252), (c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 1252, c.V0);
            goto L_80104444;
        }
        // When -1252 was already 0, a halfword of 8 at 2147876864 - 22496 sends control to
        // L_80104434. That is the same halfword another body reads as offset 24 from 2147876864 -
        // 22520. Otherwise, a func_80014754 result with its low 6 bits zero goes there too, and
        // any other result continues at L_80104444.
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = m.ReadU16((c.V0 - 22496));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 22496, c.V1);
        c.V0 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) goto L_80104434;
        c.RA = 2148549676u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014754(c, m);
        uint temp_v0_37 = (uint)(c.V0);
        c.V0 = c.V0 & 63u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(63u), c.V0, temp_v0_37);
        if (c.V0 != 0) goto L_80104444;
    // Calls func_8010659C on the object and leaves through the common tail. Several bodies end
    // here.
    L_80104434:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148549696u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010659C(c, m);
        goto L_801046D0;
    // A timer at offset 86 of 0 leads to func_80106680 via L_80104454, and a nonzero timer leads
    // to L_80104464. The test at L_801042A8 sends these cases the opposite way.
    L_80104444:
        c.V0 = m.ReadU16((c.S1 + 86));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
        if (c.V0 != 0) goto L_80104464;
    L_80104454:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148549728u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80106680(c, m);
        goto L_801046D0;
    // Calls the routine at 2148561156 with the object, and its V0 goes to the global word at
    // 2148663296 - 1244. A nonzero result continues to the reset at L_8010448C. A zero result
    // calls func_80107144 and goes straight to the tail.
    L_80104464:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148549744u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Dispatcher.Call(c, m, 2148561156u);
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        m.WriteU32((c.V1 - 1244), (c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 1244, c.V0);
        if (c.V0 != 0) goto L_8010448C;
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148549764u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80107144(c, m);
        goto L_801046D0;
    L_8010448C:
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // Reset shared by several bodies. It writes V0, which is 1 on every path here, into object
    // byte 5, clears the state at -1220 and starts the object timer at 64. It points -1212 at
    // 2148597760 + 29880, clears -1260 and sets -1248 to 4. It copies the entry's bytes 1 and 0
    // into -1126 and -1254, and keeps only bits 0 to 13 of object word 116.
    L_80104490:
        m.WriteU8((c.S1 + 5), ((byte)(c.V0)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S1 + 5), c.V0);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        m.WriteU16((c.V0 - 1220), ((ushort)(0u)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 1220, 0u);
        c.V0 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU16((c.S1 + 86), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A1 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint temp_a1_4 = (uint)(c.A1);
        c.A0 = c.A1 + 29880;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, (short)29880, c.A0, temp_a1_4);
        m.WriteU32((c.V0 - 1212), (c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 - 1212, c.A0);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        m.WriteU16((c.V0 - 1260), ((ushort)(0u)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 1260, 0u);
        c.V0 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU16((c.V1 - 1248), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 1248, c.V0);
        c.V1 = m.ReadU8((c.A0 + 1));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.A0 = m.ReadU8((c.A1 + 29880));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        m.WriteU16((c.V0 - 1126), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 1126, c.V1);
        c.V0 = m.ReadU32((c.S1 + 116));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        m.WriteU16((c.V1 - 1254), (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 1254, c.A0);
        uint temp_v0_38 = (uint)(c.V0);
        c.V0 = c.V0 & 16383u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(16383u), c.V0, temp_v0_38);
        m.WriteU32((c.S1 + 116), (c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
        goto L_801046D0;

    // Decrements the timer without wrapping and acts only when the halfword at -1126 is 1. The
    // halfword at -1260 then selects the same transfers of word 96 as the body at L_8010418C, with
    // the value 3 going to L_80104570.
    L_801044F0:
        c.V0 = m.ReadU16((c.S1 + 86));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
        uint temp_v0_39 = (uint)(c.V0);
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, temp_v0_39);
        if (temp_v0_39 != 0) {
            m.WriteU16((c.S1 + 86), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
        }
        c.T0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
        c.A0 = m.ReadU16((c.T0 - 1126));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T0 - 1126, c.A0);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A2 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        if (c.A0 != c.V0) goto L_801046D0;
        c.V1 = m.ReadU16((c.A2 - 1260));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2 - 1260, c.V1);
        uint temp_v1_26 = (uint)(c.V1);
        c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, c.V0, temp_v1_26);
        // A0 holds 1 at this point, so this is the value-1 case. It moves object word 96 into the
        // global word at -1244.
        if (c.V1 == c.A0) goto L_80104558;
        if (c.V0 == 0) {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_80104538;
        }
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    L_80104528:
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // V1 is below 2 and is not 1, so only 0 copies the global word into object word 96 here.
        if (c.V1 == 0) goto L_8010454C;
        goto L_801046D0;
    L_80104538:
        if (c.V1 == c.V0) {
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_80104548;
        }
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) goto L_801046D0;
        goto L_80104570;
    L_80104548:
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // Copies the global word at 2148663296 - 1244 into object word 96.
    L_8010454C:
        uint address3 = c.V0 - 1244;
        c.V0 = m.ReadU32(address3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address3, c.V0);
        m.WriteU32((c.S1 + 96), (c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 96, c.V0);
        goto L_801046D0;
    L_80104558:
        c.V1 = m.ReadU32((c.S1 + 96));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 96, c.V1);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        m.WriteU32((c.S1 + 96), (0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 96, 0u);
        m.WriteU32((c.V0 - 1244), (c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 1244, c.V1);
        goto L_801046D0;
    L_80104570:
        c.V0 = m.ReadU16((c.S1 + 86));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
        m.WriteU32((c.S1 + 96), (0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 96, 0u);
        if (c.V0 != 0) goto L_801046D0;
        c.V0 = 6u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU8((c.S1 + 5), ((byte)(c.V0)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S1 + 5), c.V0);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        m.WriteU16((c.V0 - 1220), ((ushort)(0u)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 1220, 0u);
        c.V0 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU16((c.S1 + 86), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A3 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        uint temp_a3 = (uint)(c.A3);
        c.A1 = c.A3 + 29932;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 7, (short)29932, c.A1, temp_a3);
        c.A0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        m.WriteU32((c.V0 - 1212), (c.A1));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 - 1212, c.A1);
        c.V0 = m.ReadU32((c.S1 + 116));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
        c.V1 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        m.WriteU16((c.A0 - 1248), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 - 1248, c.V1);
        c.A0 = m.ReadU8((c.A3 + 29932));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.V1 = m.ReadU32((c.S1 + 88));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88, c.V1);
        m.WriteU16((c.A2 - 1260), ((ushort)(0u)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A2 - 1260, 0u);
        uint temp_v0_40 = (uint)(c.V0);
        c.V0 = c.V0 & 16383u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(16383u), c.V0, temp_v0_40);
        m.WriteU32((c.S1 + 116), (c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A2 = m.ReadU8((c.A1 + 1));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        c.A1 = m.ReadU32((c.V0 - 22520));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 22520, c.A1);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        m.WriteU16((c.V0 - 1254), (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 - 1254, c.A0);
        // Subtracts the word at 2147876864 - 22520 from object word 88. A negative difference
        // stores +384 in object word 96, and zero or positive stores -384, which is 4294966912 as
        // unsigned. For example, 5000 - 9000 = -4000 gives 384.
        uint temp_v1_27 = (uint)(c.V1);
        uint temp_a1_5 = (uint)(c.A1);
        c.V1 = temp_v1_27 - temp_a1_5;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, temp_v1_27, temp_a1_5);
        m.WriteU16((c.T0 - 1126), (ushort)c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.T0 - 1126, c.A2);
        if ((int)c.V1 >= 0) goto L_801045F8;
        c.V0 = 384u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_80104600;
    L_801045F8:
        c.V0 = 4294966912u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    L_80104600:
        m.WriteU32((c.S1 + 96), (c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 96, c.V0);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148550160u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801070D8(c, m);
        goto L_801046D0;

    L_80104618:
        c.V1 = m.ReadU16((c.S1 + 86));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 86, c.V1);
        uint temp_v1_28 = (uint)(c.V1);
        c.A0 = c.V1 >> 8;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 3, 8, c.A0, temp_v1_28);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.A0 != 0) goto L_80104660;
        uint temp_v1_29 = (uint)(c.V1);
        c.V0 = c.V1 & 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)(255u), c.V0, temp_v1_29);
        if (c.V0 != 0) {
            uint temp_v1_30 = (uint)(c.V1);
            c.V0 = c.V1 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-1), c.V0, temp_v1_30);
            m.WriteU16((c.S1 + 86), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            goto L_801046D0;
        }
        uint temp_v1_31 = (uint)(c.V1);
        c.V0 = c.V1 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-1), c.V0, temp_v1_31);
        c.V0 = m.ReadU32((c.S1 + 116));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
        c.V1 = 4352u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        m.WriteU16((c.S1 + 86), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86, c.V1);
        uint temp_v0_41 = (uint)(c.V0);
        c.V0 = c.V0 | 32768u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(32768u), c.V0, temp_v0_41);
        m.WriteU32((c.S1 + 116), (c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
        goto L_801046D0;
    L_80104660:
        uint temp_v1_32 = (uint)(c.V1);
        c.V1 = c.V1 - 256;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-256), c.V1, temp_v1_32);
        if (c.A0 == c.V0) goto L_80104688;
        c.V0 = m.ReadU32((c.S1 + 96));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 96, c.V0);
        m.WriteU16((c.S1 + 86), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86, c.V1);
        uint temp_v0_42 = (uint)(c.V0);
        // Adding the sign bit before the arithmetic shift makes the halving round toward zero: -5
        // becomes -2 and 5 becomes 2.
        c.V1 = c.V0 >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, temp_v0_42);
        uint temp_v0_43 = (uint)(c.V0);
        uint temp_v1_33 = (uint)(c.V1);
        c.V0 = temp_v0_43 + temp_v1_33;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_43, temp_v1_33);
        uint temp_v0_44 = (uint)(c.V0);
        c.V0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, temp_v0_44);
        m.WriteU32((c.S1 + 96), (c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 96, c.V0);
        goto L_801046D0;
    L_80104688:
        c.V0 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU8((c.S1 + 5), ((byte)(c.V0)));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S1 + 5), c.V0);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        m.WriteU16((c.V0 - 1220), ((ushort)(0u)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 1220, 0u);
        c.V0 = 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU16((c.S1 + 86), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A1 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint temp_a1_6 = (uint)(c.A1);
        c.A0 = c.A1 + 29880;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, (short)29880, c.A0, temp_a1_6);
        m.WriteU32((c.V0 - 1212), (c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 - 1212, c.A0);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        m.WriteU16((c.V0 - 1260), ((ushort)(0u)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 1260, 0u);
        c.V0 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        m.WriteU32((c.S1 + 96), ((ushort)(0u)));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 96, 0u);
        m.WriteU16((c.V1 - 1248), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 1248, c.V0);
        c.V1 = m.ReadU8((c.A0 + 1));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        m.WriteU16((c.V0 - 1126), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 1126, c.V1);
        c.V1 = m.ReadU8((c.A1 + 29880));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // Shared store of the selected entry's byte 0 into the halfword at 2148663296 - 1254.
    L_801046CC:
        m.WriteU16((c.V0 - 1254), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 1254, c.V1);
    L_801046D0:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148550364u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801067A4(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148550372u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80106880(c, m);
        c.RA = m.ReadU32((c.SP + 40));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 40), c.RA);
        c.S1 = m.ReadU32((c.SP + 36));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 36), c.S1);
        c.S0 = m.ReadU32((c.SP + 32));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 32), c.S0);
        uint temp_sp_3 = (uint)(c.SP);
        c.SP = c.SP + 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, temp_sp_3);
        return;
    }
}
