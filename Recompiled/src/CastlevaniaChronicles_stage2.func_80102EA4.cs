/*
 * Walks 84 records of 180 bytes each, starting at the address passed in A0. For every record whose
 * byte at offset 4 equals 1, it counts down the byte at offset 7, stopping at zero. It then
 * dispatches on the byte at offset 1: that type byte minus 16 indexes a table of 32-bit code
 * addresses starting at 0x8010021C, and the loaded address is matched to a routine that is called
 * with A0 pointing at the record. The loop keeps its state in S0 to S3, so those and RA are saved
 * in a 40-byte stack frame on entry and reloaded before the frame is released.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using CpuContext = RecompOne.Runtime.Context.CpuContext;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage2 {

/// <summary>
/// Takes the first record's address in c.A0 and produces no register result; callers see S0 to S3,
/// RA and SP reloaded from the frame on the normal exit after the last record.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80102EA4_stage2(CpuContext c, IMemory m) {
    // The memory object must really be a PSMemory, since the cast throws InvalidCastException
    // otherwise; the typed reference is used for every read and write below.
    PSMemory e = (PSMemory)m;
    // The pre-adjust SP is kept only so the tracker can be given both the old and new values of
    // register 29.
    uint f = c.SP;
    // Reserves 40 bytes; the saves below use offsets 16 to 32, so the lowest 16 bytes of the frame
    // are not written here.
    c.SP -= 40;
    // When CpuTracking is on, each step is mirrored to PgxpCpu with MIPS register numbers (29 is
    // SP, 16 to 19 are S0 to S3, 31 is RA, 2 and 3 are V0 and V1, 4 is A0) plus the new and
    // previous values.
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(29, 29, -40, c.SP, f);
    }
    e.WriteU32(c.SP + 16, c.S0);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(16, c.SP + 16, c.S0);
    }
    // S0 holds the current record's base address and is what each called routine receives in A0.
    c.S0 = c.A0;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(16, 4, c.S0);
    }
    e.WriteU32(c.SP + 24, c.S2);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(18, c.SP + 24, c.S2);
    }
    // S2 is the record index, running from 0 up to 83.
    c.S2 = 0;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Move(18, 0, c.S2);
    }
    // The upper half 0x8010 is loaded first and the low part added next, so S3 ends up as
    // 0x80100000 + 540 = 0x8010021C, the jump table base.
    c.V0 = 2148532224;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lui(2, c.V0);
    }
    e.WriteU32(c.SP + 28, c.S3);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(19, c.SP + 28, c.S3);
    }
    uint g = c.V0;
    c.S3 = c.V0 + 540;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(19, 2, 540, c.S3, g);
    }
    e.WriteU32(c.SP + 20, c.S1);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(17, c.SP + 20, c.S1);
    }
    uint h = c.S0;
    // S1 points one byte into the record, so the type byte is at S1, the flag at S1 + 3 (record +
    // 4) and the counter at S1 + 6 (record + 7).
    c.S1 = c.S0 + 1;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(17, 16, 1, c.S1, h);
    }
    // RA must be saved because every call in the switch overwrites it with its own return address.
    e.WriteU32(c.SP + 32, c.RA);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(31, c.SP + 32, c.RA);
    }
    while (true) {
        // Pending interrupts get a chance to run once per record, before that record's fields are
        // read.
        Interrupts.Poll(c, m);
        // Reads the flag byte at record + 4, zero-extended to 32 bits.
        c.V1 = e.ReadU8(c.S1 + 3);
        if (Pgxp.CpuTracking) {
            // Byte loads are reported as an invalidation of the destination register rather than
            // as a tracked load.
            PgxpCpu.Invalidate(3);
        }
        c.V0 = 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // Only a flag of exactly 1 selects the record; any other value skips straight to the
        // advance step, with no counter change and no call.
        if (c.V1 == c.V0) {
            c.V0 = e.ReadU8(c.S1 + 6);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // A zero counter is decremented only in the register, giving 0xFFFFFFFF, and nothing
            // is stored, so the byte stays at 0 instead of wrapping to 255.
            if (c.V0 == 0) {
                uint i = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, -1, c.V0, i);
                }
            } else {
                uint j = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, -1, c.V0, j);
                }
                // A nonzero counter is written back one lower, for example 3 becomes 2; only the
                // low byte of V0 is stored.
                e.WriteU8(c.S1 + 6, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S1 + 6, c.V0);
                }
            }
            // The type byte is read after the counter update, so it selects the handler for this
            // record on this pass.
            c.V0 = e.ReadU8(c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            uint k = c.V0;
            // Subtracting 16 before an unsigned compare checks both ends at once: type 16 gives
            // index 0 and type 170 gives 154, while type 15 wraps to 0xFFFFFFFF and type 171 gives
            // 155, and both fail.
            c.V1 = c.V0 - 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 2, -16, c.V1, k);
            }
            uint l = c.V1;
            c.V0 = (uint)(c.V1 < 155 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 3, 155, c.V0, l);
            }
            // Out-of-range types only compute the shifted value and call nothing; control falls
            // through to the advance step.
            if (c.V0 == 0) {
                uint m0 = c.V1;
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 3, 2, c.V0, m0);
                }
            } else {
                uint n = c.V1;
                // Each table entry is 4 bytes, so the index is multiplied by 4.
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 3, 2, c.V0, n);
                }
                uint o = c.V0;
                uint p = c.S3;
                // Example: type 20 gives index 4, offset 16, entry address 0x8010021C + 16 =
                // 0x8010022C.
                c.V0 = o + p;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 19, c.V0, o, p);
                }
                uint address = c.V0;
                // The target is read from emulated memory at run time, so whatever the table holds
                // decides which case below runs.
                c.V0 = e.ReadU32(address);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, address, c.V0);
                }
                uint q = c.V0;
                // Each case passes the record in A0 and sets RA to its own case address plus 8,
                // for example 0x80102F20 gives 2148544296, which is 0x80102F28.
                switch (q) {
                    case 0x80102F20:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544296;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_80101804(c, m);
                        break;
                    case 0x80102F30:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544312;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_801026EC(c, m);
                        break;
                    case 0x80102F40:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544328;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_80103730(c, m);
                        break;
                    case 0x80102F50:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544344;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_80108C80(c, m);
                        break;
                    case 0x80102F60:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544360;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_8010A6B8(c, m);
                        break;
                    case 0x80102F70:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544376;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_80026E90(c, m);
                        break;
                    case 0x80102F80:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544392;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_80102AD8(c, m);
                        break;
                    case 0x80102F90:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544408;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_800284A8(c, m);
                        break;
                    case 0x80102FA0:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544424;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_80101E70(c, m);
                        break;
                    case 0x80102FB0:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544440;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_8010A330(c, m);
                        break;
                    case 0x80102FC0:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544456;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_8010B348(c, m);
                        break;
                    case 0x80102FD0:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544472;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_8001EF50(c, m);
                        break;
                    case 0x80102FE0:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544488;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_800239BC(c, m);
                        break;
                    case 0x80102FF0:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544504;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_8010332C(c, m);
                        break;
                    case 0x80103000:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544520;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_801058F8(c, m);
                        break;
                    case 0x80103010:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544536;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // This target has no direct method here, so it is resolved through the
                        // dispatcher by address; the case at 0x80103080 works the same way.
                        Dispatcher.Call(c, m, 2148561432);
                        break;
                    case 0x80103020:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544552;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_801024D0(c, m);
                        break;
                    case 0x80103030:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544568;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_80103E34(c, m);
                        break;
                    case 0x80103040:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544584;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_8001FFA8(c, m);
                        break;
                    case 0x80103050:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544600;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_8001F6FC(c, m);
                        break;
                    case 0x80103060:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544616;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_8010478C(c, m);
                        break;
                    case 0x80103070:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544632;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_80107EFC(c, m);
                        break;
                    case 0x80103080:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544648;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        Dispatcher.Call(c, m, 2148573436);
                        break;
                    case 0x80103090:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544664;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        func_80102CE0(c, m);
                        break;
                    case 0x801030A0:
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(4, 16, c.A0);
                        }
                        c.RA = 2148544680;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_80027A7C(c, m);
                        break;
                    // A table entry pointing here calls nothing, and the record simply advances.
                    case 0x801030A8:
                        break;
                    // An address not listed above goes to the dispatcher, and the method returns
                    // straight after it, so later records are not visited on this call.
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
        }
        uint ap = c.S1;
        // Both record pointers move in step by the 180-byte record size; S0 is advanced only after
        // the bound check below.
        c.S1 = c.S1 + 180;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(17, 17, 180, c.S1, ap);
        }
        uint aq = c.S2;
        c.S2 = c.S2 + 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(18, 18, 1, c.S2, aq);
        }
        uint ar = c.S2;
        // The compare is signed against 84, so the loop handles indices 0 to 83, the last record
        // starting at A0 + 83 * 180 = A0 + 14940.
        c.V0 = (uint)((int)c.S2 < 84 ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(2, 18, 84, c.V0, ar);
        }
        // Leaving here skips the S0 advance that follows, so S0 still points at the last record
        // when the loop ends.
        if (c.V0 == 0) {
            break;
        }
        uint av = c.S0;
        c.S0 = c.S0 + 180;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(16, 16, 180, c.S0, av);
        }
    }
    uint at = c.S0;
    c.S0 = c.S0 + 180;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(16, 16, 180, c.S0, at);
    }
    // The saved registers are reloaded from the same offsets the prologue used, in reverse order
    // of the later saves.
    c.RA = e.ReadU32(c.SP + 32);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(31, c.SP + 32, c.RA);
    }
    c.S3 = e.ReadU32(c.SP + 28);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(19, c.SP + 28, c.S3);
    }
    c.S2 = e.ReadU32(c.SP + 24);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(18, c.SP + 24, c.S2);
    }
    c.S1 = e.ReadU32(c.SP + 20);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(17, c.SP + 20, c.S1);
    }
    c.S0 = e.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(16, c.SP + 16, c.S0);
    }
    uint au = c.SP;
    // Adding back 40 returns SP to its value on entry, releasing the frame.
    c.SP = c.SP + 40;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(29, 29, 40, c.SP, au);
    }
}
}
}
