/*
 * Walks 84 records of 180 bytes each, starting at the address passed in A0. For each record whose
 * byte at offset 4 equals 1, it counts down the timer byte at offset 7 and then runs a handler
 * chosen by the byte at offset 1. That handler is found by reading a word from a table at
 * 2148533280, indexed by (type − 16) × 4, and matching the loaded address against known routines.
 * Matches are called directly and anything else goes through Dispatcher. S0 holds the current
 * record start and is handed to each handler in A0 by PrepareCall_801052A0, S1 points one byte
 * into the record, and S2 counts records. S0 to S3 and RA are saved in a 40-byte stack frame on
 * entry and restored before returning, and every register change is mirrored to PgxpCpu while
 * tracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Expects A0 to point at the first record. V0, V1 and A0 may differ on return, while S0 to S3,
    /// RA and SP are reloaded or readjusted to their entry values.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801052A0_stage3(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        // Most of these locals hold a register's value from before an update and are passed to
        // PgxpCpu as the source operand. offset, tableBase and target instead feed the table
        // lookup and the switch.
        uint callerSp;
        uint t0;
        uint t1;
        uint t2;
        uint v0;
        uint v1;
        uint s0;
        uint s1;
        uint s3;
        uint offset;
        uint tableBase;
        uint target;
        uint previousS1;
        uint previousS2;
        uint counter;
        uint previousS0;
        uint lastS0;
        uint frameSp;
        // In the 40-byte frame, S0 is saved at SP+16, S1 at +20, S2 at +24, S3 at +28 and RA at
        // +32. The epilogue reads them back from the same slots.
        callerSp = c.SP;
        c.SP -= 40;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)(-40), c.SP, callerSp);
        }
        ram.WriteU32(c.SP + (uint)16, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + (uint)16, c.S0);
        }
        // S0 keeps the record base for the whole loop. A0 cannot serve this purpose, because every
        // PrepareCall_801052A0 overwrites it before a handler runs.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }
        ram.WriteU32(c.SP + (uint)24, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + (uint)24, c.S2);
        }
        // S2 counts processed records, starting from 0.
        c.S2 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 0, c.S2);
        }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        ram.WriteU32(c.SP + (uint)28, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + (uint)28, c.S3);
        }
        // S3 becomes 2148532224 + 1056 = 2148533280, the base of the word table read below, and
        // stays fixed for the whole loop.
        s3 = c.V0;
        c.S3 = c.V0 + 1056u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(19, 2, (short)1056, c.S3, s3);
        }
        ram.WriteU32(c.SP + (uint)20, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + (uint)20, c.S1);
        }
        // With S1 one byte past S0, the reads at S1, S1+3 and S1+6 reach record offsets 1, 4 and
        // 7.
        s1 = c.S0;
        c.S1 = c.S0 + 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(17, 16, (short)1, c.S1, s1);
        }
        ram.WriteU32(c.SP + (uint)32, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + (uint)32, c.RA);
        }
        while (true)
        {
            // Interrupts are polled once per record, before any of its fields are read.
            Interrupts.Poll(c, m);
            c.V1 = ram.ReadU8(c.S1 + (uint)3);
            if (Pgxp.CpuTracking)
            {
                // A byte load leaves the destination register with no tracked value, so it is
                // invalidated rather than tracked.
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // If the offset-4 byte holds anything other than 1, the record is skipped entirely:
            // its timer is not touched and no handler runs.
            if (c.V1 == c.V0)
            {
                c.V0 = ram.ReadU8(c.S1 + (uint)6);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                // A timer byte of 0 stays 0, because V0 wraps to 4294967295 but is never stored. A
                // nonzero byte is decremented and written back before any handler is called; for
                // example, 3 becomes 2.
                if (c.V0 == 0u)
                {
                    v0 = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)(-1), c.V0, v0);
                    }
                }
                else
                {
                    v1 = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)(-1), c.V0, v1);
                    }
                    ram.WriteU8(c.S1 + (uint)6, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S1 + (uint)6, c.V0);
                    }
                }
                c.V0 = ram.ReadU8(c.S1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                s0 = c.V0;
                // Subtracting 16 and then comparing unsigned against 113 accepts only type bytes
                // 16 through 128. For example, 5 wraps to 4294967285 and 129 gives 113; both fail
                // the test, so no handler is called for them.
                c.V1 = c.V0 - 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 2, (short)(-16), c.V1, s0);
                }
                t0 = c.V1;
                c.V0 = (uint)(c.V1 < 113u ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 3, (ushort)113, c.V0, t0);
                }
                if (c.V0 == 0u)
                {
                    t1 = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 3, 2, c.V0, t1);
                    }
                }
                else
                {
                    t2 = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 3, 2, c.V0, t2);
                    }
                    // The table slot address is the base plus index × 4. For example, type byte 20
                    // gives index 4, offset 16 and slot 2148533296, while type 16 reads the base
                    // slot itself.
                    offset = c.V0;
                    tableBase = c.S3;
                    c.V0 = offset + tableBase;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 19, c.V0, offset, tableBase);
                    }
                    uint address = c.V0;
                    c.V0 = ram.ReadU32(address);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, address, c.V0);
                    }
                    target = c.V0;
                    // Known table targets are called directly. Each case first sets A0 to the
                    // record start and RA to its own address plus 8, so 2148553500 gives
                    // 2148553508.
                    switch (target)
                    {
                        case 2148553500u:
                            PrepareCall_801052A0(c, 2148553508u);
                            func_80103FF0(c, m);
                            break;
                        case 2148553516u:
                            PrepareCall_801052A0(c, 2148553524u);
                            CastlevaniaChronicles_main.func_8001EF50(c, m);
                            break;
                        case 2148553532u:
                            PrepareCall_801052A0(c, 2148553540u);
                            CastlevaniaChronicles_main.func_8002266C(c, m);
                            break;
                        case 2148553548u:
                            PrepareCall_801052A0(c, 2148553556u);
                            CastlevaniaChronicles_main.func_800239BC(c, m);
                            break;
                        case 2148553564u:
                            PrepareCall_801052A0(c, 2148553572u);
                            func_8010AA4C(c, m);
                            break;
                        case 2148553580u:
                            PrepareCall_801052A0(c, 2148553588u);
                            func_8010BF04(c, m);
                            break;
                        case 2148553596u:
                            PrepareCall_801052A0(c, 2148553604u);
                            func_8010C470(c, m);
                            break;
                        case 2148553612u:
                            PrepareCall_801052A0(c, 2148553620u);
                            func_8010DB04(c, m);
                            break;
                        case 2148553628u:
                            PrepareCall_801052A0(c, 2148553636u);
                            func_8010D4B0(c, m);
                            break;
                        case 2148553644u:
                            PrepareCall_801052A0(c, 2148553652u);
                            CastlevaniaChronicles_main.func_800232C8(c, m);
                            break;
                        case 2148553660u:
                            PrepareCall_801052A0(c, 2148553668u);
                            func_8010E3A8(c, m);
                            break;
                        case 2148553676u:
                            PrepareCall_801052A0(c, 2148553684u);
                            CastlevaniaChronicles_main.func_800284A8(c, m);
                            break;
                        case 2148553692u:
                            PrepareCall_801052A0(c, 2148553700u);
                            Dispatcher.Call(c, m, 2148590984u);
                            break;
                        case 2148553708u:
                            PrepareCall_801052A0(c, 2148553716u);
                            func_8010EC2C(c, m);
                            break;
                        case 2148553724u:
                            PrepareCall_801052A0(c, 2148553732u);
                            func_8010FD90(c, m);
                            break;
                        case 2148553740u:
                            PrepareCall_801052A0(c, 2148553748u);
                            func_80103D68(c, m);
                            break;
                        case 2148553756u:
                            PrepareCall_801052A0(c, 2148553764u);
                            func_80110EA4(c, m);
                            break;
                        case 2148553772u:
                            PrepareCall_801052A0(c, 2148553780u);
                            func_80111674(c, m);
                            break;
                        case 2148553788u:
                            PrepareCall_801052A0(c, 2148553796u);
                            CastlevaniaChronicles_main.func_80029A14(c, m);
                            break;
                        case 2148553804u:
                            PrepareCall_801052A0(c, 2148553812u);
                            CastlevaniaChronicles_main.func_8002B158(c, m);
                            break;
                        case 2148553820u:
                            PrepareCall_801052A0(c, 2148553828u);
                            func_80104128(c, m);
                            break;
                        case 2148553836u:
                            PrepareCall_801052A0(c, 2148553844u);
                            func_80104AB0(c, m);
                            break;
                        case 2148553852u:
                            PrepareCall_801052A0(c, 2148553860u);
                            func_80103EC4(c, m);
                            break;
                        case 2148553868u:
                            PrepareCall_801052A0(c, 2148553876u);
                            func_8010265C(c, m);
                            break;
                        case 2148553884u:
                            PrepareCall_801052A0(c, 2148553892u);
                            func_80102810(c, m);
                            break;
                        case 2148553900u:
                            PrepareCall_801052A0(c, 2148553908u);
                            func_80101F50(c, m);
                            break;
                        case 2148553916u:
                            PrepareCall_801052A0(c, 2148553924u);
                            CastlevaniaChronicles_main.func_80027A7C(c, m);
                            break;
                        // A slot holding 2148553924 calls nothing, and the loop moves straight on
                        // to the next record.
                        case 2148553924u:
                            break;
                        default:
                            // Any other slot value is treated as a code address and run through
                            // Dispatcher.Call.
                            Dispatcher.Call(c, m, c.V0);
                            break;
                    }
                }
            }
            // S1 advances by 180 here and S0 by the same amount further down, so both stay within
            // the same record. The loop relies on S0 to S3 keeping their values across each
            // handler call.
            previousS1 = c.S1;
            c.S1 = c.S1 + 180u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 17, (short)180, c.S1, previousS1);
            }
            previousS2 = c.S2;
            c.S2 = c.S2 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(18, 18, (short)1, c.S2, previousS2);
            }
            counter = c.S2;
            // This signed comparison runs after the increment, so the loop exits when S2 reaches
            // 84. Records 0 to 83 are visited, covering 84 × 180 = 15120 bytes.
            c.V0 = (uint)((int)c.S2 < 84 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 18, (short)84, c.V0, counter);
            }
            if (c.V0 == 0u)
            {
                break;
            }
            // S0 is advanced only when another pass follows, so it matches S1 − 1 at the top of
            // the next iteration.
            previousS0 = c.S0;
            c.S0 = c.S0 + 180u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 16, (short)180, c.S0, previousS0);
            }
        }
        // This performs the same S0 step that every other pass takes. The restore below then
        // replaces S0 with the caller's value.
        lastS0 = c.S0;
        c.S0 = c.S0 + 180u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(16, 16, (short)180, c.S0, lastS0);
        }
        // RA and the saved registers are reloaded from their frame slots in reverse of the save
        // order.
        c.RA = ram.ReadU32(c.SP + (uint)32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + (uint)32, c.RA);
        }
        c.S3 = ram.ReadU32(c.SP + (uint)28);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + (uint)28, c.S3);
        }
        c.S2 = ram.ReadU32(c.SP + (uint)24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + (uint)24, c.S2);
        }
        c.S1 = ram.ReadU32(c.SP + (uint)20);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + (uint)20, c.S1);
        }
        c.S0 = ram.ReadU32(c.SP + (uint)16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + (uint)16, c.S0);
        }
        // Raising SP by 40 undoes the entry adjustment, returning the stack pointer to the
        // caller's value.
        frameSp = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)40, c.SP, frameSp);
        }
    }

    /// <summary>
    /// Sets up a handler call. A0 receives the current record start from S0 and RA receives a fixed
    /// return address, and both moves are reported to PgxpCpu when tracking is on.
    /// </summary>
    private static void PrepareCall_801052A0(CpuContext c, uint returnAddress)
    {
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }
        c.RA = returnAddress;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
    }
}
