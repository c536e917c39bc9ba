/*
 * Updates one object structure per call using CPU registers held in cpu and memory reached through
 * mem as a PSMemory, with the structure's address arriving in A0. Byte +8 picks the route. 0x11
 * and 0x12 fill groups of four 16-bit fields from +0x12 and record how many (0, 1 or 4) in +0x10.
 * 0, 1 and 2 run the main path, and every other value returns at once. The main path updates
 * 180-byte records at 0x8005A848 chosen by bytes +9 and +0xA, runs a handler picked by state byte
 * +5 through tables of code addresses, then ends at label_0045 with shared updates keyed on the
 * word at +0x80. Paths that end normally restore S0 to S2, RA and SP at label_0058, and each
 * Pgxp.CpuTracking guard repeats the step before it on PgxpCpu's own state.
 */
namespace Recompiled {
    using RecompOne.Runtime;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    using RecompOne.Runtime.Context;
    using System.Runtime.CompilerServices;
    
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Works on registers instead of C# parameters. A0 must hold the object's address on entry.
        /// Every effect is a store into that object, into 180-byte records at 0x8005A848 + 180 *
        /// index, into a few fixed addresses, or into the stack frame. Control moves between
        /// numbered labels with goto. Many branches load the same register on both arms (V0 =
        /// 0x80060000 is the most common) so that the code after the join finds the value it needs
        /// whichever arm ran. NoInlining keeps this body a separate method at run time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010CB7C(CpuContext cpu, IMemory mem)
        {
            // The cast throws InvalidCastException unless mem really is a PSMemory, so every
            // caller must pass one. All loads and stores below go through rsp, while the calls
            // made from this method receive the uncast mem.
            PSMemory rsp = (PSMemory)mem;
            // savedSp exists only so the PgxpCpu.Addi call can see the stack pointer from before
            // the 0x28-byte frame is carved out. label_0058 adds the same 0x28 back, so any path
            // that ends there leaves SP exactly as the caller had it. Example: an SP of 0x1000 on
            // entry gives 0xFD8 for the body.
            uint savedSp = cpu.SP;
            cpu.SP = cpu.SP - 0x28;
            // When Pgxp.CpuTracking is set, each guarded PgxpCpu call repeats the step just
            // performed, naming registers by number: 0 zero, 2 V0, 3 V1, 4 A0, 5 A1, 6 A2, 7 A3,
            // 16 S0, 17 S1, 18 S2, 29 SP, 31 RA. Byte loads only Invalidate the destination, and
            // byte stores use InvalidateMem. The recurring form "if (!Pgxp.CpuTracking) goto X;
            // PgxpCpu...; goto X;" is the same guard placed before a jump, so tracking never
            // changes where control goes.
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)0xFFD8), cpu.SP, savedSp);
            // Frame layout: SP+0x18 holds S0, +0x1C S1, +0x20 S2 and +0x24 RA. SP+0x10 and SP+0x14
            // are two scratch words; their addresses go to Dispatcher.Call 0x8010E5C8 and their
            // contents are read back afterwards. S0 is stored before the next step overwrites it
            // with A0, which is what lets label_0058 hand the caller its own S0 back.
            rsp.WriteU32(cpu.SP + 0x18, cpu.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, cpu.SP + 0x18, cpu.S0);
            // From here to the epilogue, S0 is the object's address. A0 is reused for other
            // arguments such as 4, 8, 0xE, 0xF, 0x12 and 0x4C, so every call that takes the object
            // first copies S0 back into A0.
            cpu.S0 = cpu.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 4, cpu.S0);
            // RA has to be saved because each call below first loads cpu.RA with its own resume
            // address. Without the copy at SP+0x24, the address this method returns to would be
            // lost.
            rsp.WriteU32(cpu.SP + 0x24, cpu.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, cpu.SP + 0x24, cpu.RA);
            // S1 and S2 are saved because the body keeps values in them across calls. S1 holds -1,
            // 1 or the record base 0x8005A848 depending on the path. S2 holds 0x10 while
            // func_80015C88, func_80027DEC and func_80029498 run, and is stored into +5
            // afterwards.
            rsp.WriteU32(cpu.SP + 0x20, cpu.S2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(18, cpu.SP + 0x20, cpu.S2);
            rsp.WriteU32(cpu.SP + 0x1C, cpu.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(17, cpu.SP + 0x1C, cpu.S1);
            // SP+0x10 starts at 0, so the first scratch word has a known value before its address
            // is handed to Dispatcher.Call 0x8010E5C8 on the label_0010 and label_0019 paths.
            rsp.WriteU32(cpu.SP + 0x10, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, cpu.SP + 0x10, 0);
            // Byte +8 chooses the route for the whole call. 0x11 jumps past the large else to the
            // one-group layout. 0x12 goes to label_0048. 0, 1 and 2 run the main state path. 3 to
            // 0x10 and 0x13 to 0xFF return through label_0058 without touching the object. The
            // value is matched in stages: against 0x11, then below 0x12, then below 3, then equal
            // to 0x12.
            cpu.V1 = rsp.ReadU8(cpu.S0 + 0x8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            cpu.V0 = 0x11;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
            // 0x11 needs no further test. Control leaves this if and lands on the byte +6 test
            // after the large else, which fills +0x12 through +0x18.
            if (cpu.V1 == cpu.V0)
            {
                uint src1 = cpu.V1;
                cpu.V0 = ((int)cpu.V1 < 0x12) ? 1u : 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 3, 0x12, cpu.V0, src1);
            }
            else
            {
                // V1 came from ReadU8, so this signed compare only ever sees 0 to 255. Values
                // below 0x12 (0x11 having gone the other way) continue to the below-3 test. Values
                // of 0x12 and above are only checked for equality with 0x12 in the inner else.
                uint src2 = cpu.V1;
                cpu.V0 = ((int)cpu.V1 < 0x12) ? 1u : 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 3, 0x12, cpu.V0, src2);
                if (cpu.V0 != 0)
                {
                    uint src3 = cpu.V1;
                    cpu.V0 = ((int)cpu.V1 < 3) ? 1u : 0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(2, 3, 0x3, cpu.V0, src3);
                }
                else
                {
                    // In this arm the below-3 result is replaced by 0x12 before anything reads it,
                    // so only exact equality matters. 0x12 goes to label_0048, and 0x13 to 0xFF
                    // leave through label_0058.
                    uint src4 = cpu.V1;
                    cpu.V0 = ((int)cpu.V1 < 3) ? 1u : 0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(2, 3, 0x3, cpu.V0, src4);
                    cpu.V0 = 0x12;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    if (cpu.V1 != cpu.V0)
                        goto label_0058;
                    goto label_0048;
                }
                // Here the byte is below 0x12 and not 0x11, and V0 holds whether it is below 3.
                // Values from 3 up to 0x10 return with no changes, leaving 0, 1 and 2 for the rest
                // of the main path.
                if (cpu.V0 == 0)
                    goto label_0058;
                if ((int)cpu.V1 < 0)
                {
                    cpu.V0 = 0x10;
                    if (!Pgxp.CpuTracking)
                        goto label_0058;
                    PgxpCpu.Const(2, cpu.V0);
                    goto label_0058;
                }
                // Byte +5 is the state that later selects a handler through the table at
                // 0x80100D28. State 0x10 returns at once without touching the object or the
                // records. Both arms load V0 = 0x10 first because the comparison needs the
                // constant in a register.
                cpu.V0 = 0x10;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
                cpu.V1 = rsp.ReadU8(cpu.S0 + 0x5);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(3);
                if (cpu.V1 == cpu.V0)
                {
                    cpu.A0 = cpu.S0;
                    if (!Pgxp.CpuTracking)
                        goto label_0058;
                    PgxpCpu.Move(4, 16, cpu.A0);
                    goto label_0058;
                }
                cpu.A0 = cpu.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 16, cpu.A0);
                // 0x80060000 - 0x57B8 = 0x8005A848, the base of an array of 180-byte records used
                // throughout. A1 keeps this base untouched until func_80027134 runs, so that call
                // receives the object in A0 and the base in A1.
                cpu.A1 = 0x80060000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(5, cpu.A1);
                cpu.V0 = rsp.ReadU8(cpu.S0 + 0x9);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);
                uint src5 = cpu.A1;
                cpu.A1 = cpu.A1 - 0x57B8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(5, 5, unchecked((short)0xA848), cpu.A1, src5);
                uint src6 = cpu.V0;
                // The record index is multiplied by 180 using shifts and adds only: b * 2 + b =
                // 3b, 3b * 16 - 3b = 45b, 45b * 4 = 180b, then the base is added. Example: byte +9
                // = 2 gives 360 (0x168) and the record at 0x8005A9B0. Every later record access
                // repeats these five steps with the same shift amounts.
                cpu.V1 = cpu.V0 << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 2, 1, cpu.V1, src6);
                uint lhs7 = cpu.V1;
                uint rhs7 = cpu.V0;
                cpu.V1 = lhs7 + rhs7;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 2, cpu.V1, lhs7, rhs7);
                uint src8 = cpu.V1;
                cpu.V0 = cpu.V1 << 4;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 3, 4, cpu.V0, src8);
                uint lhs9 = cpu.V0;
                uint rhs9 = cpu.V1;
                cpu.V0 = lhs9 - rhs9;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 2, 3, cpu.V0, lhs9, rhs9);
                uint src10 = cpu.V0;
                cpu.V0 = cpu.V0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 2, cpu.V0, src10);
                uint lhs11 = cpu.V0;
                uint rhs11 = cpu.A1;
                cpu.V0 = lhs11 + rhs11;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 5, cpu.V0, lhs11, rhs11);
                // Byte +2 of record [+9] is set to 0x14 before func_80027134 is called. The store
                // therefore stays in place even when that call returns -1 and the method exits.
                cpu.V1 = 0x14;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(3, cpu.V1);
                rsp.WriteU8(cpu.V0 + 0x2, (byte)cpu.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(cpu.V0 + 0x2, cpu.V1);
                // Before every call the code loads RA with the address at which execution resumes,
                // which is the value the callee finds in RA. The constant differs per call site.
                cpu.RA = 0x8010CC14;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, cpu.RA);
                CastlevaniaChronicles_main.func_80027134(cpu, mem);
                // S1 = -1 is the failure value for this call. Because S1 is not changed before the
                // next check, it is also the failure value for func_80028808. Either result equal
                // to -1 leaves through label_0058 with no further stores to the object.
                cpu.S1 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(17, cpu.S1);
                if (cpu.V0 == cpu.S1)
                {
                    cpu.V0 = 0xA;
                    if (!Pgxp.CpuTracking)
                        goto label_0058;
                    PgxpCpu.Const(2, cpu.V0);
                    goto label_0058;
                }
                // V0 = 0xA is loaded on both arms for the state compare below. Only state 0xA
                // enters the else. Every other state jumps from here to label_0004, skipping both
                // +0x58 updates and the halfword test at 0x8005931C.
                cpu.V0 = 0xA;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
                cpu.V1 = rsp.ReadU8(cpu.S0 + 0x5);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(3);
                if (cpu.V1 != cpu.V0)
                {
                    cpu.V0 = 0x41;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                }
                else
                {
                    cpu.V0 = 0x41;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    // In state 0xA, the word at +0x78 must equal exactly 0x41 for the setup calls
                    // to run. Any other value goes to label_0002 with V0 already 0x80060000, the
                    // high half that label_0002 needs for its address.
                    cpu.V1 = rsp.ReadU32(cpu.S0 + 0x78);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, cpu.S0 + 0x78, cpu.V1);
                    if (cpu.V1 != cpu.V0)
                    {
                        cpu.V0 = 0x80060000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, cpu.V0);
                    }
                    else
                    {
                        cpu.V0 = 0x80060000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, cpu.V0);
                        cpu.A0 = cpu.S0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 16, cpu.A0);
                        // func_80028808 receives the object in A0. If it returns -1 (compared
                        // against S1), the method returns at once through label_0058.
                        cpu.RA = 0x8010CC48;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, cpu.RA);
                        CastlevaniaChronicles_main.func_80028808(cpu, mem);
                        if (cpu.V0 == cpu.S1)
                        {
                            cpu.V0 = 1;
                            if (!Pgxp.CpuTracking)
                                goto label_0058;
                            PgxpCpu.Const(2, cpu.V0);
                            goto label_0058;
                        }
                        cpu.V0 = 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                        // Byte +8 now decides how +0x58 is set from the word at 0x8005A808. A
                        // value of 1 adds 0xC000 on the fall-through path. A value of 2 adds
                        // 0xFFFF4000 (minus 0xC000) via label_0000. A value of 0 goes to
                        // label_0002 with no write. V0 = 2 is loaded on both arms so the second
                        // compare has its constant.
                        cpu.V1 = rsp.ReadU8(cpu.S0 + 0x8);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(3);
                        if (cpu.V1 == cpu.V0)
                        {
                            cpu.V0 = 2;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, cpu.V0);
                        }
                        else
                        {
                            cpu.V0 = 2;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, cpu.V0);
                            if (cpu.V1 == cpu.V0)
                            {
                                cpu.V0 = 0x80060000;
                                if (!Pgxp.CpuTracking)
                                    goto label_0000;
                                PgxpCpu.Lui(2, cpu.V0);
                                goto label_0000;
                            }
                            cpu.V0 = 0x80060000;
                            if (!Pgxp.CpuTracking)
                                goto label_0002;
                            PgxpCpu.Lui(2, cpu.V0);
                            goto label_0002;
                        }
                        // Byte +8 = 1 path. The ori into V1 takes the zero register as its source,
                        // so V1 is exactly 0xC000, and label_0001 adds it to the word just loaded.
                        cpu.A0 = cpu.S0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 16, cpu.A0);
                        cpu.V0 = 0x80060000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, cpu.V0);
                        // 0x80060000 - 0x57F8 = 0x8005A808. The word there is what +0x58 is set
                        // from in this part, and what +0x58 is measured against by the distance
                        // tests in the state handlers.
                        uint address1 = cpu.V0 - 0x57F8;
                        cpu.V0 = rsp.ReadU32(address1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, address1, cpu.V0);
                        uint zero12 = 0;
                        cpu.V1 = 0xC000;
                        if (!Pgxp.CpuTracking)
                            goto label_0001;
                        PgxpCpu.Ori(3, 0, 0xC000, cpu.V1, zero12);
                        goto label_0001;
                    // Byte +8 = 2 path. lui gives 0xFFFF0000 and the ori makes 0xFFFF4000, which
                    // is -0xC000 as a signed word, so label_0001 stores the word at 0x8005A808
                    // minus 0xC000. Example: if that word is 0x100000, +0x58 becomes 0xF4000 here
                    // and 0x10C000 on the byte +8 = 1 path.
                    label_0000:
                        cpu.V1 = 0xFFFF0000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(3, cpu.V1);
                        uint src13 = cpu.V1;
                        cpu.V1 = cpu.V1 | 0x4000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Ori(3, 3, 0x4000, cpu.V1, src13);
                        cpu.V0 = 0x80060000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, cpu.V0);
                        uint address2 = cpu.V0 - 0x57F8;
                        cpu.V0 = rsp.ReadU32(address2);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, address2, cpu.V0);
                        cpu.A0 = cpu.S0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 16, cpu.A0);
                    // Both signs meet here. The lhs and rhs locals hold the inputs so that the
                    // PgxpCpu.Add call still sees them after V0, which is both a source and the
                    // destination, has been overwritten. The same snapshot pattern is used for
                    // every arithmetic step in the method.
                    label_0001:
                        uint lhs14 = cpu.V0;
                        uint rhs14 = cpu.V1;
                        cpu.V0 = lhs14 + rhs14;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 3, cpu.V0, lhs14, rhs14);
                        rsp.WriteU32(cpu.S0 + 0x58, cpu.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, cpu.S0 + 0x58, cpu.V0);
                        cpu.RA = 0x8010CCA4;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, cpu.RA);
                        // After +0x58 is written, func_8010E1D0 runs with the object, and then
                        // code at 0x8010E588 is reached through Dispatcher.Call. A0 is copied from
                        // S0 again between them, so the second call does not depend on what the
                        // first left in A0.
                        func_8010E1D0(cpu, mem);
                        cpu.A0 = cpu.S0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 16, cpu.A0);
                        cpu.RA = 0x8010CCAC;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, cpu.RA);
                        Dispatcher.Call(cpu, mem, 0x8010E588);
                        // V0 is loaded with 0x80060000 because label_0002, which comes next, forms
                        // its address as V0 - 0x6CE4.
                        cpu.V0 = 0x80060000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, cpu.V0);
                    }
                // 0x80060000 - 0x6CE4 = 0x8005931C. Only whether this halfword is zero matters,
                // both here and at label_0009, where a nonzero value ends the call before the
                // state handlers.
                label_0002:
                    uint address3 = cpu.V0 - 0x6CE4;
                    cpu.V0 = rsp.ReadU16(address3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, address3, cpu.V0);
                    // A zero halfword skips the second position update and goes on to label_0004.
                    // A nonzero one repeats the byte +8 choice against the word at 0x8005A808 as
                    // it is now. On the setup path, +0x58 is therefore computed a second time,
                    // after func_8010E1D0 and the 0x8010E588 dispatch have run.
                    if (cpu.V0 == 0)
                    {
                        cpu.V0 = 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                    }
                    else
                    {
                        cpu.V0 = 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                        cpu.V1 = rsp.ReadU8(cpu.S0 + 0x8);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(3);
                        // Byte +8 = 1 takes the else, with V1 = 0xC000, through label_0003. A
                        // value of 2 builds 0xFFFF4000 below. Any other value goes to label_0004
                        // with +0x58 left as it was. V0 = 2 is loaded first on both arms for the
                        // compare.
                        if (cpu.V1 != cpu.V0)
                        {
                            cpu.V0 = 2;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, cpu.V0);
                        }
                        else
                        {
                            cpu.V0 = 2;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, cpu.V0);
                            cpu.V0 = 0x80060000;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, cpu.V0);
                            uint address4 = cpu.V0 - 0x57F8;
                            cpu.V0 = rsp.ReadU32(address4);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, address4, cpu.V0);
                            uint zero15 = 0;
                            cpu.V1 = 0xC000;
                            if (!Pgxp.CpuTracking)
                                goto label_0003;
                            PgxpCpu.Ori(3, 0, 0xC000, cpu.V1, zero15);
                            goto label_0003;
                        }
                        if (cpu.V1 != cpu.V0)
                        {
                            cpu.V1 = 0xFFFF0000;
                            if (!Pgxp.CpuTracking)
                                goto label_0004;
                            PgxpCpu.Lui(3, cpu.V1);
                            goto label_0004;
                        }
                        cpu.V1 = 0xFFFF0000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(3, cpu.V1);
                        cpu.V0 = 0x80060000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, cpu.V0);
                        uint address5 = cpu.V0 - 0x57F8;
                        cpu.V0 = rsp.ReadU32(address5);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, address5, cpu.V0);
                        uint src16 = cpu.V1;
                        cpu.V1 = cpu.V1 | 0x4000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Ori(3, 3, 0x4000, cpu.V1, src16);
                    // Shared store for this second update: V0 (the word at 0x8005A808) plus V1
                    // (0xC000 or 0xFFFF4000), written as a full word to +0x58.
                    label_0003:
                        uint lhs17 = cpu.V0;
                        uint rhs17 = cpu.V1;
                        cpu.V0 = lhs17 + rhs17;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 3, cpu.V0, lhs17, rhs17);
                        rsp.WriteU32(cpu.S0 + 0x58, cpu.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, cpu.S0 + 0x58, cpu.V0);
                    }
                }
            // Every main-path call that gets past the early returns reaches here. When byte +8 is
            // zero, record [+9] gets 0x11 and record [+0xA] gets 6 in byte +3. Other byte +8
            // values leave both records as they are. A0 = 0x80060000 is loaded on both arms as the
            // high half of the record base.
            label_0004:
                cpu.V0 = rsp.ReadU8(cpu.S0 + 0x8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);
                if (cpu.V0 != 0)
                {
                    cpu.A0 = 0x80060000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(4, cpu.A0);
                }
                else
                {
                    cpu.A0 = 0x80060000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(4, cpu.A0);
                    // Example: byte +9 = 1 and byte +0xA = 3 put the two stores at 0x8005A8FC + 3
                    // and 0x8005AA64 + 3, since 1 * 180 = 0xB4 and 3 * 180 = 0x21C.
                    cpu.V0 = rsp.ReadU8(cpu.S0 + 0x9);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    uint src18 = cpu.A0;
                    cpu.A0 = cpu.A0 - 0x57B8;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 4, unchecked((short)0xA848), cpu.A0, src18);
                    uint src19 = cpu.V0;
                    cpu.V1 = cpu.V0 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 2, 1, cpu.V1, src19);
                    uint lhs20 = cpu.V1;
                    uint rhs20 = cpu.V0;
                    cpu.V1 = lhs20 + rhs20;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(3, 3, 2, cpu.V1, lhs20, rhs20);
                    uint src21 = cpu.V1;
                    cpu.V0 = cpu.V1 << 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 3, 4, cpu.V0, src21);
                    uint lhs22 = cpu.V0;
                    uint rhs22 = cpu.V1;
                    cpu.V0 = lhs22 - rhs22;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 2, 3, cpu.V0, lhs22, rhs22);
                    uint src23 = cpu.V0;
                    cpu.V0 = cpu.V0 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 2, cpu.V0, src23);
                    uint lhs24 = cpu.V0;
                    uint rhs24 = cpu.A0;
                    cpu.V0 = lhs24 + rhs24;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 4, cpu.V0, lhs24, rhs24);
                    cpu.V1 = 0x11;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(3, cpu.V1);
                    rsp.WriteU8(cpu.V0 + 0x3, (byte)cpu.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(cpu.V0 + 0x3, cpu.V1);
                    cpu.V0 = rsp.ReadU8(cpu.S0 + 0xA);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    uint src25 = cpu.V0;
                    cpu.V1 = cpu.V0 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 2, 1, cpu.V1, src25);
                    uint lhs26 = cpu.V1;
                    uint rhs26 = cpu.V0;
                    cpu.V1 = lhs26 + rhs26;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(3, 3, 2, cpu.V1, lhs26, rhs26);
                    uint src27 = cpu.V1;
                    cpu.V0 = cpu.V1 << 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 3, 4, cpu.V0, src27);
                    uint lhs28 = cpu.V0;
                    uint rhs28 = cpu.V1;
                    cpu.V0 = lhs28 - rhs28;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 2, 3, cpu.V0, lhs28, rhs28);
                    uint src29 = cpu.V0;
                    cpu.V0 = cpu.V0 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 2, cpu.V0, src29);
                    uint lhs30 = cpu.V0;
                    uint rhs30 = cpu.A0;
                    cpu.V0 = lhs30 + rhs30;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 4, cpu.V0, lhs30, rhs30);
                    cpu.V1 = 0x6;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(3, cpu.V1);
                    rsp.WriteU8(cpu.V0 + 0x3, (byte)cpu.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(cpu.V0 + 0x3, cpu.V1);
                }
                // The object's byte +0xB is tested first. When it is zero, byte +0xB of record
                // [+9] is tested instead, and if both are zero the method skips straight to
                // label_0008. Both surviving paths leave V0 = 1, which the byte +6 compare after
                // them relies on.
                cpu.V0 = rsp.ReadU8(cpu.S0 + 0xB);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);
                if (cpu.V0 != 0)
                {
                    cpu.V0 = 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                }
                else
                {
                    cpu.V0 = 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    cpu.A0 = 0x80060000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(4, cpu.A0);
                    cpu.V0 = rsp.ReadU8(cpu.S0 + 0x9);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    uint src31 = cpu.A0;
                    cpu.A0 = cpu.A0 - 0x57B8;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 4, unchecked((short)0xA848), cpu.A0, src31);
                    uint src32 = cpu.V0;
                    cpu.V1 = cpu.V0 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 2, 1, cpu.V1, src32);
                    uint lhs33 = cpu.V1;
                    uint rhs33 = cpu.V0;
                    cpu.V1 = lhs33 + rhs33;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(3, 3, 2, cpu.V1, lhs33, rhs33);
                    uint src34 = cpu.V1;
                    cpu.V0 = cpu.V1 << 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 3, 4, cpu.V0, src34);
                    uint lhs35 = cpu.V0;
                    uint rhs35 = cpu.V1;
                    cpu.V0 = lhs35 - rhs35;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 2, 3, cpu.V0, lhs35, rhs35);
                    uint src36 = cpu.V0;
                    cpu.V0 = cpu.V0 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 2, cpu.V0, src36);
                    uint lhs37 = cpu.V0;
                    uint rhs37 = cpu.A0;
                    cpu.V0 = lhs37 + rhs37;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 4, cpu.V0, lhs37, rhs37);
                    // Byte +0xB of record [+9], using the same 180-byte stride from 0x8005A848. A
                    // zero here jumps to label_0008, skipping the A0 selection and both
                    // record-clearing branches.
                    cpu.V0 = rsp.ReadU8(cpu.V0 + 0xB);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    if (cpu.V0 == 0)
                    {
                        cpu.V0 = 1;
                        if (!Pgxp.CpuTracking)
                            goto label_0008;
                        PgxpCpu.Const(2, cpu.V0);
                        goto label_0008;
                    }
                    cpu.V0 = 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                }
                // A0 takes the word at +0x80. It is replaced by -1 in two cases: byte +6 is 1 and
                // signed byte +0xC is positive, or byte +6 is 0 and +0xC is negative; both go
                // through label_0005. Any other byte +6 value keeps the +0x80 word. Example: byte
                // +6 = 0 with +0xC = 0xF0 (-16) gives A0 = -1, while the same +0xC with byte +6 =
                // 1 keeps +0x80.
                cpu.V1 = rsp.ReadU8(cpu.S0 + 0x6);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(3);
                cpu.A0 = rsp.ReadU32(cpu.S0 + 0x80);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, cpu.S0 + 0x80, cpu.A0);
                if (cpu.V1 == cpu.V0)
                {
                    // The sbyte cast sign-extends byte +0xC, so 0x80 to 0xFF count as negative.
                    // For byte +6 = 1, only 1 to 0x7F reach label_0005. Zero or negative values
                    // fall through to the byte +6 == 0 test below, which fails for 1.
                    cpu.V0 = (uint)(sbyte)rsp.ReadU8(cpu.S0 + 0xC);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    if ((int)cpu.V0 > 0)
                        goto label_0005;
                }
                // Either byte +6 was 1 with a non-positive +0xC, or it was neither 0 nor 1. Both
                // keep A0 from +0x80 and go to label_0006 with the high half in V0.
                if (cpu.V1 != 0)
                {
                    cpu.V0 = 0x80060000;
                    if (!Pgxp.CpuTracking)
                        goto label_0006;
                    PgxpCpu.Lui(2, cpu.V0);
                    goto label_0006;
                }
                cpu.V0 = 0x80060000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, cpu.V0);
                // Byte +6 = 0: a negative +0xC falls into label_0005 below, while zero or positive
                // goes to label_0006 with A0 unchanged.
                cpu.V0 = (uint)(sbyte)rsp.ReadU8(cpu.S0 + 0xC);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);
                if ((int)cpu.V0 >= 0)
                {
                    cpu.V0 = 0x80060000;
                    if (!Pgxp.CpuTracking)
                        goto label_0006;
                    PgxpCpu.Lui(2, cpu.V0);
                    goto label_0006;
                }
                cpu.V0 = 0x80060000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, cpu.V0);
            // label_0005 forces A0 to -1, which the class test after label_0006 sends to
            // label_0007. V0 is reloaded with 0x80060000 because label_0006 builds its address
            // from V0.
            label_0005:
                cpu.A0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, cpu.A0);
                cpu.V0 = 0x80060000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, cpu.V0);
            // 0x80060000 - 0x57E0 = 0x8005A820. label_0030 reaches the same halfword as 0x8005A808
            // + 0x18, and the +0x80 tail after label_0045 tests it too. A value of 2 forces A0 to
            // -1 whatever +0x80 and byte +6 gave.
            label_0006:
                cpu.V1 = rsp.ReadU16(cpu.V0 - 0x57E0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(3, cpu.V0 - 0x57E0, cpu.V1);
                cpu.V0 = 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
                if (cpu.V1 == cpu.V0)
                {
                    cpu.A0 = 0xFFFFFFFF;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(4, cpu.A0);
                }
                // A0 is sorted into two classes. 0 to 6 and exactly 0x12 go on to the record [+9]
                // test below. Negative values, 7 to 0x11, and 0x13 or more go to label_0007. The
                // tail after label_0045 sorts the word at +0x80 into the same two classes.
                if ((int)cpu.A0 < 0)
                {
                    uint src38 = cpu.A0;
                    cpu.V0 = ((int)cpu.A0 < 7) ? 1u : 0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(2, 4, 0x7, cpu.V0, src38);
                }
                else
                {
                    uint src39 = cpu.A0;
                    cpu.V0 = ((int)cpu.A0 < 7) ? 1u : 0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(2, 4, 0x7, cpu.V0, src39);
                    if (cpu.V0 != 0)
                    {
                        cpu.V0 = 0x80060000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, cpu.V0);
                    }
                    else
                    {
                        cpu.V0 = 0x80060000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, cpu.V0);
                        cpu.V0 = 0x12;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                        if (cpu.A0 != cpu.V0)
                        {
                            cpu.V0 = 0x80060000;
                            if (!Pgxp.CpuTracking)
                                goto label_0007;
                            PgxpCpu.Lui(2, cpu.V0);
                            goto label_0007;
                        }
                        cpu.V0 = 0x80060000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, cpu.V0);
                    }
                    // S1 is set to the record base 0x8005A848, so the later index math and the
                    // func_80029498 arguments can add 180 * index to it. S1 was saved in the
                    // prologue, which is what allows it to carry this base across the calls below.
                    cpu.A0 = rsp.ReadU8(cpu.S0 + 0x9);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(4);
                    uint src40 = cpu.V0;
                    cpu.S1 = cpu.V0 - 0x57B8;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(17, 2, unchecked((short)0xA848), cpu.S1, src40);
                    uint src41 = cpu.A0;
                    cpu.V1 = cpu.A0 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 4, 1, cpu.V1, src41);
                    uint lhs42 = cpu.V1;
                    uint rhs42 = cpu.A0;
                    cpu.V1 = lhs42 + rhs42;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(3, 3, 4, cpu.V1, lhs42, rhs42);
                    uint src43 = cpu.V1;
                    cpu.V0 = cpu.V1 << 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 3, 4, cpu.V0, src43);
                    uint lhs44 = cpu.V0;
                    uint rhs44 = cpu.V1;
                    cpu.V0 = lhs44 - rhs44;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 2, 3, cpu.V0, lhs44, rhs44);
                    uint src45 = cpu.V0;
                    cpu.V0 = cpu.V0 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 2, cpu.V0, src45);
                    uint lhs46 = cpu.V0;
                    uint rhs46 = cpu.S1;
                    cpu.V0 = lhs46 + rhs46;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 17, cpu.V0, lhs46, rhs46);
                    cpu.V0 = rsp.ReadU8(cpu.V0 + 0xB);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    // Byte +0xB of record [+9] splits the work. Nonzero (the else below) clears it
                    // and copies the byte at +0xA8 into +2. Zero moves on to the object's own +0xB
                    // test, which may store +2 into +0xA8 and run the call sequence.
                    if (cpu.V0 == 0)
                    {
                        uint src47 = cpu.A0;
                        cpu.V1 = cpu.A0 << 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(3, 4, 1, cpu.V1, src47);
                    }
                    else
                    {
                        uint src48 = cpu.A0;
                        cpu.V1 = cpu.A0 << 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(3, 4, 1, cpu.V1, src48);
                        // The byte at +0xA8 is copied into +2 here. The other branches store +2
                        // into the word at +0xA8 with WriteU32, so the two directions move the
                        // same value between these fields.
                        cpu.V0 = rsp.ReadU8(cpu.S0 + 0xA8);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        uint lhs49 = cpu.V1;
                        uint rhs49 = cpu.A0;
                        cpu.V1 = lhs49 + rhs49;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(3, 3, 4, cpu.V1, lhs49, rhs49);
                        rsp.WriteU8(cpu.S0 + 0x2, (byte)cpu.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(cpu.S0 + 0x2, cpu.V0);
                        uint src50 = cpu.V1;
                        cpu.V0 = cpu.V1 << 4;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 3, 4, cpu.V0, src50);
                        uint lhs51 = cpu.V0;
                        uint rhs51 = cpu.V1;
                        cpu.V0 = lhs51 - rhs51;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(2, 2, 3, cpu.V0, lhs51, rhs51);
                        uint src52 = cpu.V0;
                        cpu.V0 = cpu.V0 << 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 2, cpu.V0, src52);
                        uint lhs53 = cpu.V0;
                        uint rhs53 = cpu.S1;
                        cpu.V0 = lhs53 + rhs53;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 17, cpu.V0, lhs53, rhs53);
                        // Record [+9] has +0xB cleared, +7 set to 0x10, and the word at +0x74 set
                        // to 0x10. The record address is rebuilt from byte +9 before each store
                        // with the same shift sequence, and V1 keeps 0x10 for the word store.
                        rsp.WriteU8(cpu.V0 + 0xB, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(cpu.V0 + 0xB, 0);
                        cpu.V0 = rsp.ReadU8(cpu.S0 + 0x9);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        uint src54 = cpu.V0;
                        cpu.V1 = cpu.V0 << 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(3, 2, 1, cpu.V1, src54);
                        uint lhs55 = cpu.V1;
                        uint rhs55 = cpu.V0;
                        cpu.V1 = lhs55 + rhs55;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(3, 3, 2, cpu.V1, lhs55, rhs55);
                        uint src56 = cpu.V1;
                        cpu.V0 = cpu.V1 << 4;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 3, 4, cpu.V0, src56);
                        uint lhs57 = cpu.V0;
                        uint rhs57 = cpu.V1;
                        cpu.V0 = lhs57 - rhs57;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(2, 2, 3, cpu.V0, lhs57, rhs57);
                        uint src58 = cpu.V0;
                        cpu.V0 = cpu.V0 << 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 2, cpu.V0, src58);
                        uint lhs59 = cpu.V0;
                        uint rhs59 = cpu.S1;
                        cpu.V0 = lhs59 + rhs59;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 17, cpu.V0, lhs59, rhs59);
                        cpu.V1 = 0x10;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(3, cpu.V1);
                        rsp.WriteU8(cpu.V0 + 0x7, (byte)cpu.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(cpu.V0 + 0x7, cpu.V1);
                        cpu.V0 = rsp.ReadU8(cpu.S0 + 0x9);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        uint src60 = cpu.V0;
                        cpu.V1 = cpu.V0 << 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(3, 2, 1, cpu.V1, src60);
                        uint lhs61 = cpu.V1;
                        uint rhs61 = cpu.V0;
                        cpu.V1 = lhs61 + rhs61;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(3, 3, 2, cpu.V1, lhs61, rhs61);
                        uint src62 = cpu.V1;
                        cpu.V0 = cpu.V1 << 4;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 3, 4, cpu.V0, src62);
                        uint lhs63 = cpu.V0;
                        uint rhs63 = cpu.V1;
                        cpu.V0 = lhs63 - rhs63;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(2, 2, 3, cpu.V0, lhs63, rhs63);
                        uint src64 = cpu.V0;
                        cpu.V0 = cpu.V0 << 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 2, cpu.V0, src64);
                        uint lhs65 = cpu.V0;
                        uint rhs65 = cpu.S1;
                        cpu.V0 = lhs65 + rhs65;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 17, cpu.V0, lhs65, rhs65);
                        cpu.V1 = 0x10;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(3, cpu.V1);
                        rsp.WriteU32(cpu.V0 + 0x74, cpu.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(3, cpu.V0 + 0x74, cpu.V1);
                        // If the object's own +0xB is also set, it is cleared and +7 is set to
                        // 0x10, matching the record. Either way control reaches label_0008, which
                        // returns if the +2 just copied in is zero.
                        cpu.V0 = rsp.ReadU8(cpu.S0 + 0xB);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        if (cpu.V0 == 0)
                            goto label_0008;
                        rsp.WriteU8(cpu.S0 + 0xB, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(cpu.S0 + 0xB, 0);
                        rsp.WriteU8(cpu.S0 + 0x7, (byte)cpu.V1);
                        if (!Pgxp.CpuTracking)
                            goto label_0008;
                        PgxpCpu.InvalidateMem(cpu.S0 + 0x7, cpu.V1);
                        goto label_0008;
                    }
                    // Record [+9] +0xB was clear, so nothing changes unless the object's own +0xB
                    // is set. S2 = 0x10 is loaded on both arms and later supplies the values
                    // stored into +7 and +5.
                    cpu.V0 = rsp.ReadU8(cpu.S0 + 0xB);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    if (cpu.V0 == 0)
                    {
                        cpu.S2 = 0x10;
                        if (!Pgxp.CpuTracking)
                            goto label_0008;
                        PgxpCpu.Const(18, cpu.S2);
                        goto label_0008;
                    }
                    cpu.S2 = 0x10;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(18, cpu.S2);
                    // The current +2 is saved into the word at +0xA8 on both arms. A nonzero +2
                    // goes straight to label_0009, skipping the label_0008 test of +2, which it
                    // would pass anyway. A zero +2 runs the call sequence below.
                    cpu.V0 = rsp.ReadU8(cpu.S0 + 0x2);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    rsp.WriteU8(cpu.S0 + 0x7, (byte)cpu.S2);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(cpu.S0 + 0x7, cpu.S2);
                    rsp.WriteU8(cpu.S0 + 0xB, (byte)0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(cpu.S0 + 0xB, 0);
                    cpu.V1 = cpu.V0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(3, 2, cpu.V1);
                    if (cpu.V1 != 0)
                    {
                        rsp.WriteU32(cpu.S0 + 0xA8, cpu.V0);
                        if (!Pgxp.CpuTracking)
                            goto label_0009;
                        PgxpCpu.Sw(2, cpu.S0 + 0xA8, cpu.V0);
                        goto label_0009;
                    }
                    rsp.WriteU32(cpu.S0 + 0xA8, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0xA8, cpu.V0);
                    // func_80015C88 is called with 4, then func_80027DEC with the object in A0 and
                    // the words at +0x58 and +0x5C in A1 and A2.
                    cpu.A0 = 0x4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(4, cpu.A0);
                    cpu.RA = 0x8010CEFC;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, cpu.RA);
                    CastlevaniaChronicles_main.func_80015C88(cpu, mem);
                    cpu.A1 = rsp.ReadU32(cpu.S0 + 0x58);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(5, cpu.S0 + 0x58, cpu.A1);
                    cpu.A2 = rsp.ReadU32(cpu.S0 + 0x5C);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(6, cpu.S0 + 0x5C, cpu.A2);
                    cpu.A0 = cpu.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 16, cpu.A0);
                    cpu.RA = 0x8010CF0C;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, cpu.RA);
                    CastlevaniaChronicles_main.func_80027DEC(cpu, mem);
                    // func_80029498 runs twice: first with the address of record [+9], then with
                    // record [+0xA], each built as S1 + 180 * index. Bytes +9 and +0xA are read
                    // again after each call rather than kept in a register.
                    cpu.V1 = rsp.ReadU8(cpu.S0 + 0x9);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(3);
                    uint src66 = cpu.V1;
                    cpu.V0 = cpu.V1 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 3, 1, cpu.V0, src66);
                    uint lhs67 = cpu.V0;
                    uint rhs67 = cpu.V1;
                    cpu.V0 = lhs67 + rhs67;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 3, cpu.V0, lhs67, rhs67);
                    uint src68 = cpu.V0;
                    cpu.A0 = cpu.V0 << 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(4, 2, 4, cpu.A0, src68);
                    uint lhs69 = cpu.A0;
                    uint rhs69 = cpu.V0;
                    cpu.A0 = lhs69 - rhs69;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(4, 4, 2, cpu.A0, lhs69, rhs69);
                    uint src70 = cpu.A0;
                    cpu.A0 = cpu.A0 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(4, 4, 2, cpu.A0, src70);
                    uint lhs71 = cpu.A0;
                    uint rhs71 = cpu.S1;
                    cpu.A0 = lhs71 + rhs71;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(4, 4, 17, cpu.A0, lhs71, rhs71);
                    cpu.RA = 0x8010CF30;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, cpu.RA);
                    CastlevaniaChronicles_main.func_80029498(cpu, mem);
                    cpu.V1 = rsp.ReadU8(cpu.S0 + 0xA);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(3);
                    uint src72 = cpu.V1;
                    cpu.V0 = cpu.V1 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 3, 1, cpu.V0, src72);
                    uint lhs73 = cpu.V0;
                    uint rhs73 = cpu.V1;
                    cpu.V0 = lhs73 + rhs73;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 3, cpu.V0, lhs73, rhs73);
                    uint src74 = cpu.V0;
                    cpu.A0 = cpu.V0 << 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(4, 2, 4, cpu.A0, src74);
                    uint lhs75 = cpu.A0;
                    uint rhs75 = cpu.V0;
                    cpu.A0 = lhs75 - rhs75;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(4, 4, 2, cpu.A0, lhs75, rhs75);
                    uint src76 = cpu.A0;
                    cpu.A0 = cpu.A0 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(4, 4, 2, cpu.A0, src76);
                    uint lhs77 = cpu.A0;
                    uint rhs77 = cpu.S1;
                    cpu.A0 = lhs77 + rhs77;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(4, 4, 17, cpu.A0, lhs77, rhs77);
                    cpu.RA = 0x8010CF54;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, cpu.RA);
                    CastlevaniaChronicles_main.func_80029498(cpu, mem);
                    // Byte +3 is cleared and state +5 is set to 0x10 from S2, so a later call with
                    // this object leaves at the early state 0x10 test.
                    rsp.WriteU8(cpu.S0 + 0x3, (byte)0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(cpu.S0 + 0x3, 0);
                    rsp.WriteU8(cpu.S0 + 0x5, (byte)cpu.S2);
                    if (!Pgxp.CpuTracking)
                        goto label_0008;
                    PgxpCpu.InvalidateMem(cpu.S0 + 0x5, cpu.S2);
                    goto label_0008;
                }
                cpu.V0 = 0x80060000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, cpu.V0);
            // label_0007 handles A0 outside 0..6 and 0x12, including the -1 forced at label_0005
            // or by the halfword at 0x8005A820. S1 again holds the record base and V1 the address
            // of record [+9]. Unlike the path above, the object's +0xB does not have to be set for
            // the record to be cleared.
            label_0007:
                cpu.A0 = rsp.ReadU8(cpu.S0 + 0x9);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(4);
                uint src78 = cpu.V0;
                cpu.S1 = cpu.V0 - 0x57B8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(17, 2, unchecked((short)0xA848), cpu.S1, src78);
                uint src79 = cpu.A0;
                cpu.V1 = cpu.A0 << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 4, 1, cpu.V1, src79);
                uint lhs80 = cpu.V1;
                uint rhs80 = cpu.A0;
                cpu.V1 = lhs80 + rhs80;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 4, cpu.V1, lhs80, rhs80);
                uint src81 = cpu.V1;
                cpu.V0 = cpu.V1 << 4;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 3, 4, cpu.V0, src81);
                uint lhs82 = cpu.V0;
                uint rhs82 = cpu.V1;
                cpu.V0 = lhs82 - rhs82;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 2, 3, cpu.V0, lhs82, rhs82);
                uint src83 = cpu.V0;
                cpu.V0 = cpu.V0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 2, cpu.V0, src83);
                uint lhs84 = cpu.V0;
                uint rhs84 = cpu.S1;
                cpu.V1 = lhs84 + rhs84;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 2, 17, cpu.V1, lhs84, rhs84);
                // A set +0xB in record [+9] is cleared and its +7 set to 0x10; a clear one is left
                // alone. The record address is rebuilt after the clear because V1 is reused for
                // the stored constant.
                cpu.V0 = rsp.ReadU8(cpu.V1 + 0xB);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);
                if (cpu.V0 != 0)
                {
                    rsp.WriteU8(cpu.V1 + 0xB, (byte)0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(cpu.V1 + 0xB, 0);
                    cpu.V0 = rsp.ReadU8(cpu.S0 + 0x9);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    uint src85 = cpu.V0;
                    cpu.V1 = cpu.V0 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 2, 1, cpu.V1, src85);
                    uint lhs86 = cpu.V1;
                    uint rhs86 = cpu.V0;
                    cpu.V1 = lhs86 + rhs86;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(3, 3, 2, cpu.V1, lhs86, rhs86);
                    uint src87 = cpu.V1;
                    cpu.V0 = cpu.V1 << 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 3, 4, cpu.V0, src87);
                    uint lhs88 = cpu.V0;
                    uint rhs88 = cpu.V1;
                    cpu.V0 = lhs88 - rhs88;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 2, 3, cpu.V0, lhs88, rhs88);
                    uint src89 = cpu.V0;
                    cpu.V0 = cpu.V0 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 2, cpu.V0, src89);
                    uint lhs90 = cpu.V0;
                    uint rhs90 = cpu.S1;
                    cpu.V0 = lhs90 + rhs90;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 17, cpu.V0, lhs90, rhs90);
                    cpu.V1 = 0x10;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(3, cpu.V1);
                    rsp.WriteU8(cpu.V0 + 0x7, (byte)cpu.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(cpu.V0 + 0x7, cpu.V1);
                }
                // Byte +2 decides what happens next. Zero runs the same call sequence as the +0xA8
                // path above (func_80015C88(4), func_80027DEC, func_80029498 on both records) and
                // sets +3 = 0 and +5 = 0x10. Nonzero sets +7 = 0x10, clears +0xB, saves +2 into
                // +0xA8, and calls func_80016348.
                cpu.V0 = rsp.ReadU8(cpu.S0 + 0x2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);
                if (cpu.V0 != 0)
                {
                    // A0 = 0x12 is loaded on both arms. On the nonzero arm nothing overwrites it
                    // before func_80016348, so 0x12 is that call's argument. On the zero arm it is
                    // replaced by 4 at once.
                    cpu.A0 = 0x12;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(4, cpu.A0);
                }
                else
                {
                    cpu.A0 = 0x12;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(4, cpu.A0);
                    cpu.A0 = 0x4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(4, cpu.A0);
                    cpu.RA = 0x8010CFD8;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, cpu.RA);
                    CastlevaniaChronicles_main.func_80015C88(cpu, mem);
                    cpu.A1 = rsp.ReadU32(cpu.S0 + 0x58);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(5, cpu.S0 + 0x58, cpu.A1);
                    cpu.A2 = rsp.ReadU32(cpu.S0 + 0x5C);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(6, cpu.S0 + 0x5C, cpu.A2);
                    cpu.A0 = cpu.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 16, cpu.A0);
                    cpu.RA = 0x8010CFE8;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, cpu.RA);
                    CastlevaniaChronicles_main.func_80027DEC(cpu, mem);
                    cpu.V1 = rsp.ReadU8(cpu.S0 + 0x9);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(3);
                    uint src91 = cpu.V1;
                    cpu.V0 = cpu.V1 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 3, 1, cpu.V0, src91);
                    uint lhs92 = cpu.V0;
                    uint rhs92 = cpu.V1;
                    cpu.V0 = lhs92 + rhs92;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 3, cpu.V0, lhs92, rhs92);
                    uint src93 = cpu.V0;
                    cpu.A0 = cpu.V0 << 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(4, 2, 4, cpu.A0, src93);
                    uint lhs94 = cpu.A0;
                    uint rhs94 = cpu.V0;
                    cpu.A0 = lhs94 - rhs94;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(4, 4, 2, cpu.A0, lhs94, rhs94);
                    uint src95 = cpu.A0;
                    cpu.A0 = cpu.A0 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(4, 4, 2, cpu.A0, src95);
                    uint lhs96 = cpu.A0;
                    uint rhs96 = cpu.S1;
                    cpu.A0 = lhs96 + rhs96;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(4, 4, 17, cpu.A0, lhs96, rhs96);
                    cpu.RA = 0x8010D00C;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, cpu.RA);
                    CastlevaniaChronicles_main.func_80029498(cpu, mem);
                    cpu.V1 = rsp.ReadU8(cpu.S0 + 0xA);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(3);
                    uint src97 = cpu.V1;
                    cpu.V0 = cpu.V1 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 3, 1, cpu.V0, src97);
                    uint lhs98 = cpu.V0;
                    uint rhs98 = cpu.V1;
                    cpu.V0 = lhs98 + rhs98;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 3, cpu.V0, lhs98, rhs98);
                    uint src99 = cpu.V0;
                    cpu.A0 = cpu.V0 << 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(4, 2, 4, cpu.A0, src99);
                    uint lhs100 = cpu.A0;
                    uint rhs100 = cpu.V0;
                    cpu.A0 = lhs100 - rhs100;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(4, 4, 2, cpu.A0, lhs100, rhs100);
                    uint src101 = cpu.A0;
                    cpu.A0 = cpu.A0 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(4, 4, 2, cpu.A0, src101);
                    uint lhs102 = cpu.A0;
                    uint rhs102 = cpu.S1;
                    cpu.A0 = lhs102 + rhs102;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(4, 4, 17, cpu.A0, lhs102, rhs102);
                    cpu.RA = 0x8010D030;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, cpu.RA);
                    CastlevaniaChronicles_main.func_80029498(cpu, mem);
                    // V0 = 0x10 feeds the +5 store after +3 is cleared, giving the same end state
                    // as the S2 path above.
                    cpu.V0 = 0x10;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU8(cpu.S0 + 0x3, (byte)0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(cpu.S0 + 0x3, 0);
                    rsp.WriteU8(cpu.S0 + 0x5, (byte)cpu.V0);
                    if (!Pgxp.CpuTracking)
                        goto label_0008;
                    PgxpCpu.InvalidateMem(cpu.S0 + 0x5, cpu.V0);
                    goto label_0008;
                }
                // Byte +2 is read again rather than taken from the compare above. It is widened
                // into the whole word at +0xA8, which the record branch reads back with ReadU8.
                cpu.V1 = rsp.ReadU8(cpu.S0 + 0x2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(3);
                cpu.V0 = 0x10;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
                rsp.WriteU8(cpu.S0 + 0x7, (byte)cpu.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(cpu.S0 + 0x7, cpu.V0);
                rsp.WriteU8(cpu.S0 + 0xB, (byte)0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(cpu.S0 + 0xB, 0);
                rsp.WriteU32(cpu.S0 + 0xA8, cpu.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(3, cpu.S0 + 0xA8, cpu.V1);
                cpu.RA = 0x8010D058;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, cpu.RA);
                CastlevaniaChronicles_main.func_80016348(cpu, mem);
            // label_0008 is the common end of the record handling. A zero +2 returns at once.
            // Otherwise label_0009 also requires the halfword at 0x8005931C to be zero before the
            // counter and the state handlers run.
            label_0008:
                cpu.V0 = rsp.ReadU8(cpu.S0 + 0x2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);
                if (cpu.V0 == 0)
                    goto label_0058;
            label_0009:
                cpu.V0 = 0x80060000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, cpu.V0);
                uint address6 = cpu.V0 - 0x6CE4;
                cpu.V0 = rsp.ReadU16(address6);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, address6, cpu.V0);
                if (cpu.V0 != 0)
                    goto label_0058;
                // The 16-bit count at +0x54 goes up by one on every call that gets this far, and
                // the ushort cast wraps 0xFFFF back to 0. Byte +5 is read alongside it for the
                // state test that follows.
                cpu.V0 = rsp.ReadU16(cpu.S0 + 0x54);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, cpu.S0 + 0x54, cpu.V0);
                cpu.V1 = rsp.ReadU8(cpu.S0 + 0x5);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(3);
                uint src103 = cpu.V0;
                cpu.V0 = cpu.V0 + 0x1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, 0x1, cpu.V0, src103);
                rsp.WriteU16(cpu.S0 + 0x54, (ushort)cpu.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, cpu.S0 + 0x54, cpu.V0);
                cpu.V0 = 0xA;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
                // State 0xA counts the word at +0x78 down by one per call. Reaching zero sets
                // state 7, calls func_80015C88(0xF), and marks record [+9] +3 = 0x11 and record
                // [+0xA] +3 = 6, the same marking label_0004 makes. Any other new value reaches
                // the & 7 test below.
                if (cpu.V1 == cpu.V0)
                {
                    cpu.V0 = rsp.ReadU32(cpu.S0 + 0x78);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, cpu.S0 + 0x78, cpu.V0);
                    uint src104 = cpu.V0;
                    cpu.V0 = cpu.V0 - 0x1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), cpu.V0, src104);
                    if (cpu.V0 != 0)
                    {
                        rsp.WriteU32(cpu.S0 + 0x78, cpu.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, cpu.S0 + 0x78, cpu.V0);
                    }
                    else
                    {
                        rsp.WriteU32(cpu.S0 + 0x78, cpu.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, cpu.S0 + 0x78, cpu.V0);
                        // A0 is loaded with 0xF before the state 7 store, and nothing in between
                        // changes it, so func_80015C88 receives 0xF.
                        cpu.A0 = 0xF;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(4, cpu.A0);
                        cpu.V0 = 0x7;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                        rsp.WriteU8(cpu.S0 + 0x5, (byte)cpu.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(cpu.S0 + 0x5, cpu.V0);
                        cpu.RA = 0x8010D0BC;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, cpu.RA);
                        CastlevaniaChronicles_main.func_80015C88(cpu, mem);
                        cpu.A0 = 0x80060000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(4, cpu.A0);
                        cpu.V0 = rsp.ReadU8(cpu.S0 + 0x9);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        uint src105 = cpu.A0;
                        cpu.A0 = cpu.A0 - 0x57B8;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(4, 4, unchecked((short)0xA848), cpu.A0, src105);
                        uint src106 = cpu.V0;
                        cpu.V1 = cpu.V0 << 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(3, 2, 1, cpu.V1, src106);
                        uint lhs107 = cpu.V1;
                        uint rhs107 = cpu.V0;
                        cpu.V1 = lhs107 + rhs107;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(3, 3, 2, cpu.V1, lhs107, rhs107);
                        uint src108 = cpu.V1;
                        cpu.V0 = cpu.V1 << 4;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 3, 4, cpu.V0, src108);
                        uint lhs109 = cpu.V0;
                        uint rhs109 = cpu.V1;
                        cpu.V0 = lhs109 - rhs109;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(2, 2, 3, cpu.V0, lhs109, rhs109);
                        uint src110 = cpu.V0;
                        cpu.V0 = cpu.V0 << 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 2, cpu.V0, src110);
                        uint lhs111 = cpu.V0;
                        uint rhs111 = cpu.A0;
                        cpu.V0 = lhs111 + rhs111;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 4, cpu.V0, lhs111, rhs111);
                        // Record [+0xA] is found from byte +0xA with the same stride. After this
                        // second byte store the method returns through label_0058 rather than
                        // reaching label_0045.
                        cpu.V1 = 0x11;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(3, cpu.V1);
                        rsp.WriteU8(cpu.V0 + 0x3, (byte)cpu.V1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(cpu.V0 + 0x3, cpu.V1);
                        cpu.V0 = rsp.ReadU8(cpu.S0 + 0xA);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        uint src112 = cpu.V0;
                        cpu.V1 = cpu.V0 << 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(3, 2, 1, cpu.V1, src112);
                        uint lhs113 = cpu.V1;
                        uint rhs113 = cpu.V0;
                        cpu.V1 = lhs113 + rhs113;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(3, 3, 2, cpu.V1, lhs113, rhs113);
                        uint src114 = cpu.V1;
                        cpu.V0 = cpu.V1 << 4;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 3, 4, cpu.V0, src114);
                        uint lhs115 = cpu.V0;
                        uint rhs115 = cpu.V1;
                        cpu.V0 = lhs115 - rhs115;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(2, 2, 3, cpu.V0, lhs115, rhs115);
                        uint src116 = cpu.V0;
                        cpu.V0 = cpu.V0 << 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 2, cpu.V0, src116);
                        uint lhs117 = cpu.V0;
                        uint rhs117 = cpu.A0;
                        cpu.V0 = lhs117 + rhs117;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 4, cpu.V0, lhs117, rhs117);
                        cpu.V1 = 0x6;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(3, cpu.V1);
                        rsp.WriteU8(cpu.V0 + 0x3, (byte)cpu.V1);
                        if (!Pgxp.CpuTracking)
                            goto label_0058;
                        PgxpCpu.InvalidateMem(cpu.V0 + 0x3, cpu.V1);
                        goto label_0058;
                    }
                    // A nonzero count calls func_80015C88(0xE) only when the new value is a
                    // multiple of 8. Example: +0x78 = 17 stores 16, and 16 & 7 = 0, so the call
                    // runs; 15 would not. A starting value of 0 wraps to 0xFFFFFFFF, whose low
                    // bits are 7, so no call is made.
                    uint src118 = cpu.V0;
                    cpu.V0 = cpu.V0 & 0x7;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 2, 0x7, cpu.V0, src118);
                    if (cpu.V0 != 0)
                        goto label_0058;
                    cpu.A0 = 0xE;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(4, cpu.A0);
                    cpu.RA = 0x8010D128;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, cpu.RA);
                    CastlevaniaChronicles_main.func_80015C88(cpu, mem);
                    goto label_0058;
                }
                // States other than 0xA and 0x10 land here. The unsigned compare keeps 0 to 8, and
                // 9 and above go to label_0045 with no handler. For 0 to 8, the table at
                // 0x80100D28 is read at index * 4. Example: state 3 reads the word at 0x80100D34.
                cpu.V1 = rsp.ReadU8(cpu.S0 + 0x5);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(3);
                uint src119 = cpu.V1;
                cpu.V0 = (cpu.V1 < 0x9) ? 1u : 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sltiu(2, 3, 0x9, cpu.V0, src119);
                if (cpu.V0 == 0)
                {
                    cpu.V0 = 0x80100000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, cpu.V0);
                }
                else
                {
                    cpu.V0 = 0x80100000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, cpu.V0);
                    uint src120 = cpu.V0;
                    cpu.V0 = cpu.V0 + 0xD28;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, 0xD28, cpu.V0, src120);
                    uint src121 = cpu.V1;
                    cpu.V1 = cpu.V1 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 3, 2, cpu.V1, src121);
                    uint lhs122 = cpu.V1;
                    uint rhs122 = cpu.V0;
                    cpu.V1 = lhs122 + rhs122;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(3, 3, 2, cpu.V1, lhs122, rhs122);
                    // Each table word is a code address. Nine addresses have handlers below. Any
                    // other is passed to Dispatcher.Call, after which the method returns at once
                    // without going through label_0058.
                    cpu.V0 = rsp.ReadU32(cpu.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, cpu.V1, cpu.V0);
                    switch (cpu.V0)
                    {
                        case 0x8010D160:
                            goto label_0010;
                        case 0x8010D274:
                            goto label_0016;
                        case 0x8010D33C:
                            goto label_0020;
                        case 0x8010D458:
                            goto label_0026;
                        case 0x8010D594:
                            goto label_0031;
                        case 0x8010D608:
                            goto label_0032;
                        case 0x8010D65C:
                            goto label_0035;
                        case 0x8010D6D4:
                            goto label_0036;
                        case 0x8010D75C:
                            goto label_0039;
                        default:
                            Dispatcher.Call(cpu, mem, cpu.V0);
                            return;
                    }
                // label_0010: func_8010E70C gets the object, -0x70 and 0x30. A zero result skips
                // to label_0045, and a nonzero one leads to the 0x8010E5C8 call with the scratch
                // words.
                label_0010:
                    cpu.A0 = cpu.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 16, cpu.A0);
                    // -0x70 is passed as 0xFFFFFF90, its 32-bit two's-complement form.
                    cpu.A1 = 0xFFFFFF90;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(5, cpu.A1);
                    cpu.A2 = 0x30;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(6, cpu.A2);
                    cpu.RA = 0x8010D170;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, cpu.RA);
                    func_8010E70C(cpu, mem);
                    if (cpu.V0 == 0)
                    {
                        cpu.A0 = cpu.S0;
                        if (!Pgxp.CpuTracking)
                            goto label_0045;
                        PgxpCpu.Move(4, 16, cpu.A0);
                        goto label_0045;
                    }
                    // A1 and A2 point at the two frame scratch words, SP+0x10 and SP+0x14. A
                    // nonzero result from 0x8010E5C8 passes the word now at SP+0x14 to
                    // func_8010E3E0 and ends the handler; zero falls into label_0011.
                    cpu.A0 = cpu.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 16, cpu.A0);
                    uint src123 = cpu.SP;
                    cpu.A1 = cpu.SP + 0x10;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(5, 29, 0x10, cpu.A1, src123);
                    uint src124 = cpu.SP;
                    cpu.A2 = cpu.SP + 0x14;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(6, 29, 0x14, cpu.A2, src124);
                    cpu.RA = 0x8010D184;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, cpu.RA);
                    Dispatcher.Call(cpu, mem, 0x8010E5C8);
                    if (cpu.V0 != 0)
                    {
                        cpu.A1 = rsp.ReadU32(cpu.SP + 0x14);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(5, cpu.SP + 0x14, cpu.A1);
                        cpu.A0 = cpu.S0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 16, cpu.A0);
                        cpu.RA = 0x8010D198;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, cpu.RA);
                        func_8010E3E0(cpu, mem);
                        goto label_0045;
                    }
                // label_0011 is also the target of a backward goto after label_0019, when
                // 0x8010E5C8 returns zero. Interrupts.Poll runs first. Then func_8010E66C gets the
                // object and both scratch words, and its result replaces SP+0x14, which later
                // becomes +0x60.
                label_0011:
                    Interrupts.Poll(cpu, mem);
                    cpu.A1 = rsp.ReadU32(cpu.SP + 0x10);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(5, cpu.SP + 0x10, cpu.A1);
                    cpu.A2 = rsp.ReadU32(cpu.SP + 0x14);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(6, cpu.SP + 0x14, cpu.A2);
                    cpu.A0 = cpu.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 16, cpu.A0);
                    cpu.RA = 0x8010D1B0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, cpu.RA);
                    func_8010E66C(cpu, mem);
                    rsp.WriteU32(cpu.SP + 0x14, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.SP + 0x14, cpu.V0);
                    cpu.V0 = 0x80060000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, cpu.V0);
                    // The distance from the word at 0x8005A808 to +0x58 is divided by 256,
                    // rounding toward zero; adding 0xFF before the arithmetic shift corrects
                    // negative values. Example: -0x1234 becomes -0x1135, and >> 8 gives -0x12
                    // (-18), where a plain shift would give -19.
                    cpu.V1 = rsp.ReadU32(cpu.S0 + 0x58);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, cpu.S0 + 0x58, cpu.V1);
                    uint address7 = cpu.V0 - 0x57F8;
                    cpu.V0 = rsp.ReadU32(address7);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, address7, cpu.V0);
                    uint lhs125 = cpu.V1;
                    uint rhs125 = cpu.V0;
                    cpu.V1 = lhs125 - rhs125;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(3, 3, 2, cpu.V1, lhs125, rhs125);
                    if ((int)cpu.V1 < 0)
                    {
                        uint src126 = cpu.V1;
                        cpu.V1 = cpu.V1 + 0xFF;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(3, 3, 0xFF, cpu.V1, src126);
                    }
                    // Both values of byte +6 end up running the same test, absolute value against
                    // 0x69 (105), and make the same stores.
                    cpu.V0 = rsp.ReadU8(cpu.S0 + 0x6);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    if (cpu.V0 == 0)
                    {
                        uint src127 = cpu.V1;
                        cpu.V1 = (uint)((int)cpu.V1 >> 8);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sra(3, 3, 0x8, cpu.V1, src127);
                    }
                    else
                    {
                        uint src128 = cpu.V1;
                        cpu.V1 = (uint)((int)cpu.V1 >> 8);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sra(3, 3, 0x8, cpu.V1, src128);
                        if ((int)cpu.V1 >= 0)
                        {
                            cpu.V0 = cpu.V1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(2, 3, cpu.V0);
                        }
                        else
                        {
                            // 0 - V0 negates a negative quotient, so the compare works on the
                            // absolute value; a non-negative quotient is copied unchanged.
                            cpu.V0 = cpu.V1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(2, 3, cpu.V0);
                            uint zero129 = 0;
                            uint rhs129 = cpu.V0;
                            cpu.V0 = zero129 - rhs129;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sub(2, 0, 2, cpu.V0, zero129, rhs129);
                        }
                        uint src130 = cpu.V0;
                        // 105 or more goes to label_0012; below 105 stores +0x84 = 6 and continues
                        // at label_0014. Example: a raw difference of 0x10000 shifts to 256, so
                        // label_0012 runs.
                        cpu.V0 = ((int)cpu.V0 < 0x69) ? 1u : 0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Slti(2, 2, 0x69, cpu.V0, src130);
                        if (cpu.V0 == 0)
                        {
                            cpu.V0 = 6;
                            if (!Pgxp.CpuTracking)
                                goto label_0012;
                            PgxpCpu.Const(2, cpu.V0);
                            goto label_0012;
                        }
                        cpu.V0 = 6;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                        // Byte +6 nonzero and quotient below 105: +0x84 = 6 is stored here and
                        // control joins label_0014, skipping label_0013, which makes the same
                        // store on the other arm.
                        rsp.WriteU32(cpu.S0 + 0x84, cpu.V0);
                        if (!Pgxp.CpuTracking)
                            goto label_0014;
                        PgxpCpu.Sw(2, cpu.S0 + 0x84, cpu.V0);
                        goto label_0014;
                    }
                    if ((int)cpu.V1 >= 0)
                    {
                        cpu.V0 = cpu.V1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(2, 3, cpu.V0);
                    }
                    else
                    {
                        cpu.V0 = cpu.V1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(2, 3, cpu.V0);
                        uint zero131 = 0;
                        uint rhs131 = cpu.V0;
                        cpu.V0 = zero131 - rhs131;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(2, 0, 2, cpu.V0, zero131, rhs131);
                    }
                    uint src132 = cpu.V0;
                    cpu.V0 = ((int)cpu.V0 < 0x69) ? 1u : 0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(2, 2, 0x69, cpu.V0, src132);
                    if (cpu.V0 != 0)
                    {
                        cpu.V0 = 6;
                        if (!Pgxp.CpuTracking)
                            goto label_0013;
                        PgxpCpu.Const(2, cpu.V0);
                        goto label_0013;
                    }
                    cpu.V0 = 6;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                // label_0012: +0x84 = 0xF, +0x88 = 6, +0x8C = 0 and +0x90 = 4. The scratch word at
                // SP+0x14 is doubled before label_0015 copies it into +0x60. Example: a 3 from
                // func_8010E66C becomes 6.
                label_0012:
                    cpu.V0 = 0xF;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU32(cpu.S0 + 0x84, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x84, cpu.V0);
                    cpu.V0 = 6;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU32(cpu.S0 + 0x88, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x88, cpu.V0);
                    rsp.WriteU32(cpu.S0 + 0x8C, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, cpu.S0 + 0x8C, 0);
                    cpu.V0 = rsp.ReadU32(cpu.SP + 0x14);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, cpu.SP + 0x14, cpu.V0);
                    cpu.V1 = 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(3, cpu.V1);
                    rsp.WriteU32(cpu.S0 + 0x90, cpu.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(3, cpu.S0 + 0x90, cpu.V1);
                    uint src133 = cpu.V0;
                    cpu.V0 = cpu.V0 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 1, cpu.V0, src133);
                    rsp.WriteU32(cpu.SP + 0x14, cpu.V0);
                    if (!Pgxp.CpuTracking)
                        goto label_0015;
                    PgxpCpu.Sw(2, cpu.SP + 0x14, cpu.V0);
                    goto label_0015;
                // label_0013 (byte +6 zero, quotient below 105) stores +0x84 = 6 and falls into
                // label_0014. The byte +6 nonzero arm enters label_0014 after making the same
                // store itself. label_0014 sets +0x88 = 6, +0x8C = 0 and +0x90 = 8.
                label_0013:
                    rsp.WriteU32(cpu.S0 + 0x84, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x84, cpu.V0);
                label_0014:
                    rsp.WriteU32(cpu.S0 + 0x88, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x88, cpu.V0);
                    cpu.V0 = 8;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU32(cpu.S0 + 0x8C, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, cpu.S0 + 0x8C, 0);
                    rsp.WriteU32(cpu.S0 + 0x90, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x90, cpu.V0);
                // label_0015 ends both cases. The scratch word at SP+0x14, doubled or not, becomes
                // +0x60, and code at 0x8010E588 is dispatched with the object before label_0045.
                label_0015:
                    cpu.V0 = rsp.ReadU32(cpu.SP + 0x14);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, cpu.SP + 0x14, cpu.V0);
                    cpu.A0 = cpu.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 16, cpu.A0);
                    rsp.WriteU32(cpu.S0 + 0x60, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x60, cpu.V0);
                    cpu.RA = 0x8010D26C;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, cpu.RA);
                    Dispatcher.Call(cpu, mem, 0x8010E588);
                    goto label_0045;
                // label_0016 does nothing beyond label_0045 while +0x90 is nonzero. Once it is
                // zero, 0x8010E748 is dispatched with the object, and only a result of exactly 5
                // leads to the distance test.
                label_0016:
                    cpu.V0 = rsp.ReadU32(cpu.S0 + 0x90);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, cpu.S0 + 0x90, cpu.V0);
                    if (cpu.V0 != 0)
                        goto label_0045;
                    cpu.A0 = cpu.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 16, cpu.A0);
                    cpu.RA = 0x8010D28C;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, cpu.RA);
                    Dispatcher.Call(cpu, mem, 0x8010E748);
                    cpu.V1 = 0x5;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(3, cpu.V1);
                    if (cpu.V0 != cpu.V1)
                    {
                        cpu.V0 = 0x80060000;
                        if (!Pgxp.CpuTracking)
                            goto label_0045;
                        PgxpCpu.Lui(2, cpu.V0);
                        goto label_0045;
                    }
                    cpu.V0 = 0x80060000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, cpu.V0);
                    // This is the same rounded distance as at label_0011. V0 = 0x80060000 is
                    // loaded on both arms of the != 5 test as the high half of 0x8005A808.
                    cpu.V1 = rsp.ReadU32(cpu.S0 + 0x58);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, cpu.S0 + 0x58, cpu.V1);
                    uint address8 = cpu.V0 - 0x57F8;
                    cpu.V0 = rsp.ReadU32(address8);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, address8, cpu.V0);
                    uint lhs134 = cpu.V1;
                    uint rhs134 = cpu.V0;
                    cpu.V1 = lhs134 - rhs134;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(3, 3, 2, cpu.V1, lhs134, rhs134);
                    if ((int)cpu.V1 < 0)
                    {
                        uint src135 = cpu.V1;
                        cpu.V1 = cpu.V1 + 0xFF;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(3, 3, 0xFF, cpu.V1, src135);
                    }
                    cpu.V0 = rsp.ReadU8(cpu.S0 + 0x6);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    // The absolute quotient is tested against 0x3D (61). Below 61, both byte +6
                    // values go to label_0017. At 61 or more, byte +6 zero goes to label_0018, but
                    // nonzero goes to label_0019, which skips Interrupts.Poll and sets A1 itself
                    // before joining.
                    if (cpu.V0 == 0)
                    {
                        uint src136 = cpu.V1;
                        cpu.V1 = (uint)((int)cpu.V1 >> 8);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sra(3, 3, 0x8, cpu.V1, src136);
                    }
                    else
                    {
                        uint src137 = cpu.V1;
                        cpu.V1 = (uint)((int)cpu.V1 >> 8);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sra(3, 3, 0x8, cpu.V1, src137);
                        if ((int)cpu.V1 >= 0)
                        {
                            cpu.V0 = cpu.V1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(2, 3, cpu.V0);
                        }
                        else
                        {
                            cpu.V0 = cpu.V1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(2, 3, cpu.V0);
                            uint zero138 = 0;
                            uint rhs138 = cpu.V0;
                            cpu.V0 = zero138 - rhs138;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sub(2, 0, 2, cpu.V0, zero138, rhs138);
                        }
                        uint src139 = cpu.V0;
                        cpu.V0 = ((int)cpu.V0 < 0x3D) ? 1u : 0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Slti(2, 2, 0x3D, cpu.V0, src139);
                        if (cpu.V0 != 0)
                        {
                            cpu.A0 = cpu.S0;
                            if (!Pgxp.CpuTracking)
                                goto label_0017;
                            PgxpCpu.Move(4, 16, cpu.A0);
                            goto label_0017;
                        }
                        cpu.A0 = cpu.S0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 16, cpu.A0);
                        uint src140 = cpu.SP;
                        cpu.A1 = cpu.SP + 0x10;
                        if (!Pgxp.CpuTracking)
                            goto label_0019;
                        PgxpCpu.Addi(5, 29, 0x10, cpu.A1, src140);
                        goto label_0019;
                    }
                    if ((int)cpu.V1 >= 0)
                    {
                        cpu.V0 = cpu.V1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(2, 3, cpu.V0);
                    }
                    else
                    {
                        cpu.V0 = cpu.V1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(2, 3, cpu.V0);
                        uint zero141 = 0;
                        uint rhs141 = cpu.V0;
                        cpu.V0 = zero141 - rhs141;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(2, 0, 2, cpu.V0, zero141, rhs141);
                    }
                    uint src142 = cpu.V0;
                    cpu.V0 = ((int)cpu.V0 < 0x3D) ? 1u : 0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(2, 2, 0x3D, cpu.V0, src142);
                    if (cpu.V0 == 0)
                    {
                        cpu.A0 = cpu.S0;
                        if (!Pgxp.CpuTracking)
                            goto label_0018;
                        PgxpCpu.Move(4, 16, cpu.A0);
                        goto label_0018;
                    }
                    cpu.A0 = cpu.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 16, cpu.A0);
                // label_0017 runs func_8010E470 with the object. Nonzero ends the handler at
                // label_0045; zero falls into label_0018. A0 is copied from S0 again even where
                // the arriving path already did so.
                label_0017:
                    cpu.A0 = cpu.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 16, cpu.A0);
                    cpu.RA = 0x8010D304;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, cpu.RA);
                    func_8010E470(cpu, mem);
                    if (cpu.V0 != 0)
                    {
                        cpu.A0 = cpu.S0;
                        if (!Pgxp.CpuTracking)
                            goto label_0045;
                        PgxpCpu.Move(4, 16, cpu.A0);
                        goto label_0045;
                    }
                    cpu.A0 = cpu.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 16, cpu.A0);
                // label_0018 is also reached by a backward goto from the label_0020 handler when
                // its func_8010E470 call returns zero. Interrupts.Poll runs there before A1 is
                // set.
                label_0018:
                    Interrupts.Poll(cpu, mem);
                    uint src143 = cpu.SP;
                    cpu.A1 = cpu.SP + 0x10;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(5, 29, 0x10, cpu.A1, src143);
                // label_0019 sets A2 and dispatches 0x8010E5C8 with the object and both
                // scratch-word pointers.
                label_0019:
                    uint src144 = cpu.SP;
                    cpu.A2 = cpu.SP + 0x14;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(6, 29, 0x14, cpu.A2, src144);
                    cpu.RA = 0x8010D318;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, cpu.RA);
                    // Zero loops back to label_0011, where the V0 = 4 loaded here is replaced by
                    // the func_8010E66C result. Nonzero resets the fields: +0x84 = 4, +0x88 = 1,
                    // state +5 = 0 and +0x60 = 0, then +0x8C = 0 and +0x90 = 0xFF through
                    // label_0037.
                    Dispatcher.Call(cpu, mem, 0x8010E5C8);
                    if (cpu.V0 == 0)
                    {
                        cpu.V0 = 4;
                        if (!Pgxp.CpuTracking)
                            goto label_0011;
                        PgxpCpu.Const(2, cpu.V0);
                        goto label_0011;
                    }
                    cpu.V0 = 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU32(cpu.S0 + 0x84, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x84, cpu.V0);
                    cpu.V0 = 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU32(cpu.S0 + 0x88, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x88, cpu.V0);
                    cpu.V0 = 0xFF;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU8(cpu.S0 + 0x5, (byte)0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(cpu.S0 + 0x5, 0);
                    rsp.WriteU32(cpu.S0 + 0x60, 0);
                    if (!Pgxp.CpuTracking)
                        goto label_0037;
                    PgxpCpu.Sw(0, cpu.S0 + 0x60, 0);
                    goto label_0037;
                // label_0020: only +0x90 == 1 does anything before the final 0x8010E588 dispatch
                // at label_0025. The sub-step at +0x8C then picks the work. 0 sets bits 0x8800 in
                // +0x94 and calls func_80015C88(8). 7 clears those bits with & 0x77FF. 8 runs the
                // distance check at label_0022. 1 to 6, and 9 and above, do nothing extra.
                label_0020:
                    cpu.A0 = rsp.ReadU32(cpu.S0 + 0x90);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(4, cpu.S0 + 0x90, cpu.A0);
                    cpu.V0 = 0x1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    if (cpu.A0 != cpu.V0)
                    {
                        cpu.V0 = 0x7;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                    }
                    else
                    {
                        cpu.V0 = 0x7;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                        cpu.V1 = rsp.ReadU32(cpu.S0 + 0x8C);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, cpu.S0 + 0x8C, cpu.V1);
                        if (cpu.V1 == cpu.V0)
                        {
                            uint src145 = cpu.V1;
                            cpu.V0 = ((int)cpu.V1 < 0x8) ? 1u : 0;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Slti(2, 3, 0x8, cpu.V0, src145);
                        }
                        else
                        {
                            uint src146 = cpu.V1;
                            cpu.V0 = ((int)cpu.V1 < 0x8) ? 1u : 0;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Slti(2, 3, 0x8, cpu.V0, src146);
                            if (cpu.V0 == 0)
                            {
                                cpu.V0 = 0x8;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(2, cpu.V0);
                            }
                            else
                            {
                                cpu.V0 = 0x8;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(2, cpu.V0);
                                // Sub-step 0 goes to label_0021 with A0 = 8 as func_80015C88's
                                // argument, while 1 to 6 go straight to label_0025.
                                if (cpu.V1 == 0)
                                {
                                    cpu.A0 = 0x8;
                                    if (!Pgxp.CpuTracking)
                                        goto label_0021;
                                    PgxpCpu.Const(4, cpu.A0);
                                    goto label_0021;
                                }
                                cpu.A0 = 0x8;
                                if (!Pgxp.CpuTracking)
                                    goto label_0025;
                                PgxpCpu.Const(4, cpu.A0);
                                goto label_0025;
                            }
                            // Exactly 8 goes to label_0022 with V0 = 4 for the +0x84 store; 9 and
                            // above go to label_0025.
                            if (cpu.V1 == cpu.V0)
                            {
                                cpu.V0 = 0x4;
                                if (!Pgxp.CpuTracking)
                                    goto label_0022;
                                PgxpCpu.Const(2, cpu.V0);
                                goto label_0022;
                            }
                            cpu.V0 = 0x4;
                            if (!Pgxp.CpuTracking)
                                goto label_0025;
                            PgxpCpu.Const(2, cpu.V0);
                            goto label_0025;
                        // label_0021: the OR with 0x8800 sets bits 11 and 15 of +0x94. The &
                        // 0x77FF used for sub-step 7 clears those two bits and, because andi
                        // zero-extends its constant, the upper 16 bits as well.
                        label_0021:
                            cpu.V0 = rsp.ReadU32(cpu.S0 + 0x94);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, cpu.S0 + 0x94, cpu.V0);
                            uint src147 = cpu.V0;
                            cpu.V0 = cpu.V0 | 0x8800;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Ori(2, 2, 0x8800, cpu.V0, src147);
                            rsp.WriteU32(cpu.S0 + 0x94, cpu.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, cpu.S0 + 0x94, cpu.V0);
                            cpu.RA = 0x8010D398;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(31, cpu.RA);
                            CastlevaniaChronicles_main.func_80015C88(cpu, mem);
                            goto label_0025;
                        }
                        // Sub-step 7: +0x94 keeps only the bits in 0x77FF. Example: 0x0001C801
                        // becomes 0x4001.
                        cpu.V0 = rsp.ReadU32(cpu.S0 + 0x94);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, cpu.S0 + 0x94, cpu.V0);
                        uint src148 = cpu.V0;
                        cpu.V0 = cpu.V0 & 0x77FF;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(2, 2, 0x77FF, cpu.V0, src148);
                        rsp.WriteU32(cpu.S0 + 0x94, cpu.V0);
                        if (!Pgxp.CpuTracking)
                            goto label_0025;
                        PgxpCpu.Sw(2, cpu.S0 + 0x94, cpu.V0);
                        goto label_0025;
                    // label_0022 arrives with V0 = 4 and A0 = 1 (the +0x90 value just compared).
                    // It stores +0x84 = 4, +0x90 = 0xFF and +0x88 = 1, clears +0x8C and +0x80, and
                    // then runs the rounded distance test below.
                    label_0022:
                        cpu.V1 = rsp.ReadU32(cpu.S0 + 0x58);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, cpu.S0 + 0x58, cpu.V1);
                        rsp.WriteU32(cpu.S0 + 0x84, cpu.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, cpu.S0 + 0x84, cpu.V0);
                        cpu.V0 = 0xFF;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                        rsp.WriteU32(cpu.S0 + 0x90, cpu.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, cpu.S0 + 0x90, cpu.V0);
                        cpu.V0 = 0x80060000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, cpu.V0);
                        rsp.WriteU32(cpu.S0 + 0x88, cpu.A0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(4, cpu.S0 + 0x88, cpu.A0);
                        rsp.WriteU32(cpu.S0 + 0x8C, 0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(0, cpu.S0 + 0x8C, 0);
                        rsp.WriteU32(cpu.S0 + 0x80, 0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(0, cpu.S0 + 0x80, 0);
                        uint address9 = cpu.V0 - 0x57F8;
                        cpu.V0 = rsp.ReadU32(address9);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, address9, cpu.V0);
                        uint lhs149 = cpu.V1;
                        uint rhs149 = cpu.V0;
                        cpu.V1 = lhs149 - rhs149;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(3, 3, 2, cpu.V1, lhs149, rhs149);
                        // Rounding is as at label_0011, but this test is signed, not absolute.
                        // With byte +6 zero the quotient itself must be below 0x50 (80); with byte
                        // +6 nonzero its negation must be. Example: byte +6 = 0 and quotient 0x60
                        // (96) fails, while quotient -0x60 passes because -96 < 80.
                        if ((int)cpu.V1 < 0)
                        {
                            uint src150 = cpu.V1;
                            cpu.V1 = cpu.V1 + 0xFF;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(3, 3, 0xFF, cpu.V1, src150);
                        }
                        cpu.V0 = rsp.ReadU8(cpu.S0 + 0x6);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        if (cpu.V0 == 0)
                        {
                            uint src151 = cpu.V1;
                            cpu.V1 = (uint)((int)cpu.V1 >> 8);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sra(3, 3, 0x8, cpu.V1, src151);
                        }
                        else
                        {
                            uint src152 = cpu.V1;
                            cpu.V1 = (uint)((int)cpu.V1 >> 8);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sra(3, 3, 0x8, cpu.V1, src152);
                            uint zero153 = 0;
                            uint rhs153 = cpu.V1;
                            cpu.V0 = zero153 - rhs153;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sub(2, 0, 3, cpu.V0, zero153, rhs153);
                            uint src154 = cpu.V0;
                            cpu.V0 = ((int)cpu.V0 < 0x50) ? 1u : 0;
                            if (!Pgxp.CpuTracking)
                                goto label_0023;
                            PgxpCpu.Slti(2, 2, 0x50, cpu.V0, src154);
                            goto label_0023;
                        }
                        uint src155 = cpu.V1;
                        cpu.V0 = ((int)cpu.V1 < 0x50) ? 1u : 0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Slti(2, 3, 0x50, cpu.V0, src155);
                    // label_0023: a failed test consults func_80014754. If the low two bits of its
                    // result are not both zero, label_0024 clears state +5 and +0x78. Otherwise,
                    // as after a passed test, func_8010E470 runs.
                    label_0023:
                        if (cpu.V0 == 0)
                        {
                            cpu.RA = 0x8010D41C;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(31, cpu.RA);
                            CastlevaniaChronicles_main.func_80014754(cpu, mem);
                            uint src156 = cpu.V0;
                            cpu.V0 = cpu.V0 & 0x3;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Andi(2, 2, 0x3, cpu.V0, src156);
                            if (cpu.V0 != 0)
                                goto label_0024;
                        }
                        cpu.A0 = cpu.S0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 16, cpu.A0);
                        cpu.RA = 0x8010D430;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, cpu.RA);
                        // func_8010E470 returning zero sends control back to label_0018 for the
                        // poll and the 0x8010E5C8 call, which bypasses the label_0025 dispatch.
                        // Nonzero continues at label_0025.
                        func_8010E470(cpu, mem);
                        if (cpu.V0 == 0)
                        {
                            cpu.A0 = cpu.S0;
                            if (!Pgxp.CpuTracking)
                                goto label_0018;
                            PgxpCpu.Move(4, 16, cpu.A0);
                            goto label_0018;
                        }
                        cpu.A0 = cpu.S0;
                        if (!Pgxp.CpuTracking)
                            goto label_0025;
                        PgxpCpu.Move(4, 16, cpu.A0);
                        goto label_0025;
                    // label_0024 clears state +5 and the word at +0x78, then reaches label_0025 at
                    // the end of the enclosing block.
                    label_0024:
                        rsp.WriteU8(cpu.S0 + 0x5, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(cpu.S0 + 0x5, 0);
                        rsp.WriteU32(cpu.S0 + 0x78, 0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(0, cpu.S0 + 0x78, 0);
                    }
                // label_0025 dispatches 0x8010E588 with the object, as label_0015 does, before the
                // shared label_0045 tail.
                label_0025:
                    cpu.A0 = cpu.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 16, cpu.A0);
                    cpu.RA = 0x8010D450;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, cpu.RA);
                    Dispatcher.Call(cpu, mem, 0x8010E588);
                    goto label_0045;
                // label_0026 requires +0x90 == 1. A sub-step in +0x8C below 13 indexes the table
                // at 0x80100D50; the compare is unsigned, so negative values fail. The entry leads
                // to one of four handlers or straight to label_0045, and any other word reaches
                // Dispatcher.Call and returns.
                label_0026:
                    cpu.V1 = rsp.ReadU32(cpu.S0 + 0x90);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, cpu.S0 + 0x90, cpu.V1);
                    cpu.V0 = 0x1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    if (cpu.V1 != cpu.V0)
                        goto label_0045;
                    cpu.V1 = rsp.ReadU32(cpu.S0 + 0x8C);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, cpu.S0 + 0x8C, cpu.V1);
                    uint src157 = cpu.V1;
                    cpu.V0 = (cpu.V1 < 0xD) ? 1u : 0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sltiu(2, 3, 0xD, cpu.V0, src157);
                    if (cpu.V0 == 0)
                    {
                        cpu.V0 = 0x80100000;
                        if (!Pgxp.CpuTracking)
                            goto label_0045;
                        PgxpCpu.Lui(2, cpu.V0);
                        goto label_0045;
                    }
                    cpu.V0 = 0x80100000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, cpu.V0);
                    uint src158 = cpu.V0;
                    cpu.V0 = cpu.V0 + 0xD50;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, 0xD50, cpu.V0, src158);
                    uint src159 = cpu.V1;
                    cpu.V1 = cpu.V1 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 3, 2, cpu.V1, src159);
                    uint lhs160 = cpu.V1;
                    uint rhs160 = cpu.V0;
                    cpu.V1 = lhs160 + rhs160;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(3, 3, 2, cpu.V1, lhs160, rhs160);
                    cpu.V0 = rsp.ReadU32(cpu.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, cpu.V1, cpu.V0);
                    switch (cpu.V0)
                    {
                        case 0x8010D498:
                            goto label_0027;
                        case 0x8010D4B4:
                            goto label_0028;
                        case 0x8010D4C8:
                            goto label_0029;
                        case 0x8010D4D8:
                            goto label_0030;
                        case 0x8010D82C:
                            goto label_0045;
                        default:
                            Dispatcher.Call(cpu, mem, cpu.V0);
                            return;
                    }
                // label_0027 sets bits 0x8800 in +0x94 and calls func_80015C88 with A0 = 8, the
                // same work as label_0021 and label_0040.
                label_0027:
                    cpu.V0 = rsp.ReadU32(cpu.S0 + 0x94);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, cpu.S0 + 0x94, cpu.V0);
                    cpu.A0 = 0x8;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(4, cpu.A0);
                    uint src161 = cpu.V0;
                    cpu.V0 = cpu.V0 | 0x8800;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Ori(2, 2, 0x8800, cpu.V0, src161);
                    rsp.WriteU32(cpu.S0 + 0x94, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x94, cpu.V0);
                    cpu.RA = 0x8010D4AC;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, cpu.RA);
                    CastlevaniaChronicles_main.func_80015C88(cpu, mem);
                    goto label_0045;
                // label_0028: +0x94 keeps only the bits of 0x77FF, as for sub-step 7 in
                // label_0020.
                label_0028:
                    cpu.V0 = rsp.ReadU32(cpu.S0 + 0x94);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, cpu.S0 + 0x94, cpu.V0);
                    uint src162 = cpu.V0;
                    cpu.V0 = cpu.V0 & 0x77FF;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 2, 0x77FF, cpu.V0, src162);
                    rsp.WriteU32(cpu.S0 + 0x94, cpu.V0);
                    if (!Pgxp.CpuTracking)
                        goto label_0045;
                    PgxpCpu.Sw(2, cpu.S0 + 0x94, cpu.V0);
                    goto label_0045;
                // label_0029 calls func_80015C88(8) without touching +0x94.
                label_0029:
                    cpu.A0 = 0x8;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(4, cpu.A0);
                    cpu.RA = 0x8010D4D0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, cpu.RA);
                    CastlevaniaChronicles_main.func_80015C88(cpu, mem);
                    goto label_0045;
                // label_0030: V0 = 0x80060000 - 0x57F8 = 0x8005A808, so V0 + 0x18 is 0x8005A820,
                // the halfword tested at label_0006. When it is 2, or when the rounded absolute
                // distance is below 0x40 (64), the turn below happens at once. At 64 or more, the
                // countdown at +0xA4 must reach zero first.
                label_0030:
                    cpu.A0 = 0x80060000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(4, cpu.A0);
                    uint src163 = cpu.A0;
                    cpu.V0 = cpu.A0 - 0x57F8;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 4, unchecked((short)0xA808), cpu.V0, src163);
                    cpu.V1 = rsp.ReadU16(cpu.V0 + 0x18);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, cpu.V0 + 0x18, cpu.V1);
                    cpu.V0 = 0x2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    // When the halfword is 2, neither the distance nor +0xA4 is examined; V0 = 5
                    // goes straight to the state store.
                    if (cpu.V1 == cpu.V0)
                    {
                        cpu.V0 = 0x5;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                    }
                    else
                    {
                        cpu.V0 = 0x5;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                        cpu.V1 = rsp.ReadU32(cpu.S0 + 0x58);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, cpu.S0 + 0x58, cpu.V1);
                        cpu.V0 = rsp.ReadU32(cpu.A0 - 0x57F8);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, cpu.A0 - 0x57F8, cpu.V0);
                        uint lhs164 = cpu.V1;
                        uint rhs164 = cpu.V0;
                        cpu.V1 = lhs164 - rhs164;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(3, 3, 2, cpu.V1, lhs164, rhs164);
                        if ((int)cpu.V1 < 0)
                        {
                            uint src165 = cpu.V1;
                            cpu.V1 = cpu.V1 + 0xFF;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(3, 3, 0xFF, cpu.V1, src165);
                        }
                        uint src166 = cpu.V1;
                        cpu.V1 = (uint)((int)cpu.V1 >> 8);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sra(3, 3, 0x8, cpu.V1, src166);
                        if ((int)cpu.V1 >= 0)
                        {
                            cpu.V0 = cpu.V1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(2, 3, cpu.V0);
                        }
                        else
                        {
                            cpu.V0 = cpu.V1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(2, 3, cpu.V0);
                            uint zero167 = 0;
                            uint rhs167 = cpu.V0;
                            cpu.V0 = zero167 - rhs167;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sub(2, 0, 2, cpu.V0, zero167, rhs167);
                        }
                        uint src168 = cpu.V0;
                        cpu.V0 = ((int)cpu.V0 < 0x40) ? 1u : 0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Slti(2, 2, 0x40, cpu.V0, src168);
                        if (cpu.V0 != 0)
                        {
                            cpu.V0 = 0x5;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, cpu.V0);
                        }
                        else
                        {
                            cpu.V0 = 0x5;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, cpu.V0);
                            // +0xA4 drops by one per call while the distance is 64 or more. A
                            // nonzero result is stored and the handler ends. A starting 0 wraps to
                            // 0xFFFFFFFF and is stored, so the count runs on from there. Example:
                            // a value of 3 turns on the third such call.
                            cpu.V0 = rsp.ReadU32(cpu.S0 + 0xA4);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, cpu.S0 + 0xA4, cpu.V0);
                            uint src169 = cpu.V0;
                            cpu.V0 = cpu.V0 - 0x1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), cpu.V0, src169);
                            if (cpu.V0 != 0)
                            {
                                rsp.WriteU32(cpu.S0 + 0xA4, cpu.V0);
                                if (!Pgxp.CpuTracking)
                                    goto label_0045;
                                PgxpCpu.Sw(2, cpu.S0 + 0xA4, cpu.V0);
                                goto label_0045;
                            }
                            rsp.WriteU32(cpu.S0 + 0xA4, cpu.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, cpu.S0 + 0xA4, cpu.V0);
                            cpu.V0 = 0x5;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, cpu.V0);
                        }
                    }
                    // State +5 becomes 5. +0x60 gets 0x400 when the signed difference +0x58 minus
                    // the word at 0x8005A808 is positive; otherwise, including equality, it gets
                    // 0xFFFFFC00 (-0x400). Example: +0x58 = 0x30000 against 0x20000 gives 0x400.
                    cpu.V1 = 0x80060000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, cpu.V1);
                    rsp.WriteU8(cpu.S0 + 0x5, (byte)cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(cpu.S0 + 0x5, cpu.V0);
                    cpu.V0 = rsp.ReadU32(cpu.S0 + 0x58);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, cpu.S0 + 0x58, cpu.V0);
                    uint address10 = cpu.V1 - 0x57F8;
                    cpu.V1 = rsp.ReadU32(address10);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, address10, cpu.V1);
                    uint lhs170 = cpu.V0;
                    uint rhs170 = cpu.V1;
                    cpu.V0 = lhs170 - rhs170;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 2, 3, cpu.V0, lhs170, rhs170);
                    if ((int)cpu.V0 > 0)
                    {
                        cpu.V0 = 0x400;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                    }
                    else
                    {
                        cpu.V0 = 0x400;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                        cpu.V0 = 0xFFFFFC00;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                    }
                    rsp.WriteU32(cpu.S0 + 0x60, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x60, cpu.V0);
                    // Next come +0x84 = 0x10, +0x88 = 6 and +0x90 = 4, +0x8C and +0x80 are
                    // cleared, and +0x9C is set to 0x18. That is the countdown that label_0031 and
                    // label_0032 decrement once per call.
                    cpu.V0 = 0x10;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU32(cpu.S0 + 0x84, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x84, cpu.V0);
                    cpu.V0 = 0x6;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU32(cpu.S0 + 0x88, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x88, cpu.V0);
                    cpu.V0 = 0x4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU32(cpu.S0 + 0x90, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x90, cpu.V0);
                    // V0 = 0x18 is loaded before the +0x8C and +0x80 clears so that it is ready
                    // for the +0x9C store.
                    cpu.V0 = 0x18;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU32(cpu.S0 + 0x8C, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, cpu.S0 + 0x8C, 0);
                    rsp.WriteU32(cpu.S0 + 0x80, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, cpu.S0 + 0x80, 0);
                    rsp.WriteU32(cpu.S0 + 0x9C, cpu.V0);
                    if (!Pgxp.CpuTracking)
                        goto label_0045;
                    PgxpCpu.Sw(2, cpu.S0 + 0x9C, cpu.V0);
                    goto label_0045;
                // label_0031 dispatches 0x8010E748 while +0x90 is 1. The countdown +0x9C then
                // drops by one; a nonzero result is stored and the handler ends, so a starting
                // 0x18 ends after 24 calls. At zero, the byte at 0x8005A835 picks the next setup.
                label_0031:
                    cpu.V0 = rsp.ReadU32(cpu.S0 + 0x90);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, cpu.S0 + 0x90, cpu.V0);
                    // S1 = 1 is both the +0x90 compare value and, via label_0033, the value stored
                    // to +0x88. S1 is one of the registers saved in the prologue.
                    cpu.S1 = 0x1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(17, cpu.S1);
                    if (cpu.V0 == cpu.S1)
                    {
                        cpu.A0 = cpu.S0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 16, cpu.A0);
                        cpu.RA = 0x8010D5AC;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, cpu.RA);
                        Dispatcher.Call(cpu, mem, 0x8010E748);
                    }
                    cpu.V0 = rsp.ReadU32(cpu.S0 + 0x9C);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, cpu.S0 + 0x9C, cpu.V0);
                    uint src171 = cpu.V0;
                    cpu.V0 = cpu.V0 - 0x1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), cpu.V0, src171);
                    if (cpu.V0 != 0)
                    {
                        rsp.WriteU32(cpu.S0 + 0x9C, cpu.V0);
                        if (!Pgxp.CpuTracking)
                            goto label_0045;
                        PgxpCpu.Sw(2, cpu.S0 + 0x9C, cpu.V0);
                        goto label_0045;
                    }
                    rsp.WriteU32(cpu.S0 + 0x9C, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x9C, cpu.V0);
                    cpu.V0 = 0x80060000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, cpu.V0);
                    // 0x80060000 - 0x57CB = 0x8005A835. Zero gives state 2, with +0x84 = 8, +0x88
                    // = 9 and +0x90 = 4 through label_0034. Nonzero gives state 0, with +0x84 = 4,
                    // +0x60 = 0, +0x88 = 1 and +0x90 = 0xFF through label_0033. Both clear +0x8C
                    // and +0x80.
                    cpu.V0 = rsp.ReadU8(cpu.V0 - 0x57CB);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    if (cpu.V0 != 0)
                    {
                        cpu.V0 = 0x2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                    }
                    else
                    {
                        cpu.V0 = 0x2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                        rsp.WriteU8(cpu.S0 + 0x5, (byte)cpu.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(cpu.S0 + 0x5, cpu.V0);
                        cpu.V0 = 0x8;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                        rsp.WriteU32(cpu.S0 + 0x84, cpu.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, cpu.S0 + 0x84, cpu.V0);
                        cpu.V0 = 0x9;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                        rsp.WriteU32(cpu.S0 + 0x88, cpu.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, cpu.S0 + 0x88, cpu.V0);
                        cpu.V0 = 0x4;
                        if (!Pgxp.CpuTracking)
                            goto label_0034;
                        PgxpCpu.Const(2, cpu.V0);
                        goto label_0034;
                    }
                    cpu.V0 = 0x4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU32(cpu.S0 + 0x84, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x84, cpu.V0);
                    cpu.V0 = 0xFF;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU32(cpu.S0 + 0x60, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, cpu.S0 + 0x60, 0);
                    rsp.WriteU8(cpu.S0 + 0x5, (byte)0);
                    if (!Pgxp.CpuTracking)
                        goto label_0033;
                    PgxpCpu.InvalidateMem(cpu.S0 + 0x5, 0);
                    goto label_0033;
                // label_0032 has the same 0x8010E748 dispatch and +0x9C countdown as label_0031,
                // but without the 0x8005A835 test. Reaching zero always resets to state 0 with
                // +0x84 = 4 and +0x60 = 0, then +0x88 = 1, +0x8C = 0, +0x90 = 0xFF and +0x80 = 0
                // through label_0033.
                label_0032:
                    cpu.V0 = rsp.ReadU32(cpu.S0 + 0x90);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, cpu.S0 + 0x90, cpu.V0);
                    cpu.S1 = 0x1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(17, cpu.S1);
                    if (cpu.V0 == cpu.S1)
                    {
                        cpu.A0 = cpu.S0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(4, 16, cpu.A0);
                        cpu.RA = 0x8010D620;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, cpu.RA);
                        Dispatcher.Call(cpu, mem, 0x8010E748);
                    }
                    cpu.V0 = rsp.ReadU32(cpu.S0 + 0x9C);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, cpu.S0 + 0x9C, cpu.V0);
                    uint src172 = cpu.V0;
                    cpu.V0 = cpu.V0 - 0x1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), cpu.V0, src172);
                    if (cpu.V0 != 0)
                    {
                        rsp.WriteU32(cpu.S0 + 0x9C, cpu.V0);
                        if (!Pgxp.CpuTracking)
                            goto label_0045;
                        PgxpCpu.Sw(2, cpu.S0 + 0x9C, cpu.V0);
                        goto label_0045;
                    }
                    rsp.WriteU32(cpu.S0 + 0x9C, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x9C, cpu.V0);
                    cpu.V0 = 0x4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU32(cpu.S0 + 0x84, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x84, cpu.V0);
                    cpu.V0 = 0xFF;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU8(cpu.S0 + 0x5, (byte)0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(cpu.S0 + 0x5, 0);
                    rsp.WriteU32(cpu.S0 + 0x60, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, cpu.S0 + 0x60, 0);
                // label_0033 stores S1 (1) into +0x88 and falls into label_0034. The 0x8005A835
                // zero path enters label_0034 directly after setting +0x88 to 9 itself. label_0034
                // stores V0 into +0x90.
                label_0033:
                    rsp.WriteU32(cpu.S0 + 0x88, cpu.S1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(17, cpu.S0 + 0x88, cpu.S1);
                label_0034:
                    rsp.WriteU32(cpu.S0 + 0x8C, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, cpu.S0 + 0x8C, 0);
                    rsp.WriteU32(cpu.S0 + 0x90, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x90, cpu.V0);
                    rsp.WriteU32(cpu.S0 + 0x80, 0);
                    if (!Pgxp.CpuTracking)
                        goto label_0045;
                    PgxpCpu.Sw(0, cpu.S0 + 0x80, 0);
                    goto label_0045;
                // label_0035: a nonzero +0x60 is halved toward zero. V0 = (x + sign bit) >> 1 is x
                // / 2 truncated, and x - x / 2 is stored. Example: 0x400 becomes 0x200; -5 gives
                // (-4) >> 1 = -2, so -5 - (-2) = -3.
                label_0035:
                    cpu.V1 = rsp.ReadU32(cpu.S0 + 0x60);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, cpu.S0 + 0x60, cpu.V1);
                    // Only a nonzero +0x60 is rewritten; a zero one skips the store on this arm.
                    if (cpu.V1 == 0)
                    {
                        uint src173 = cpu.V1;
                        cpu.V0 = cpu.V1 >> 31;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Srl(2, 3, 0x1F, cpu.V0, src173);
                    }
                    else
                    {
                        uint src174 = cpu.V1;
                        cpu.V0 = cpu.V1 >> 31;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Srl(2, 3, 0x1F, cpu.V0, src174);
                        uint lhs175 = cpu.V1;
                        uint rhs175 = cpu.V0;
                        cpu.V0 = lhs175 + rhs175;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 3, 2, cpu.V0, lhs175, rhs175);
                        uint src176 = cpu.V0;
                        cpu.V0 = (uint)((int)cpu.V0 >> 1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sra(2, 2, 0x1, cpu.V0, src176);
                        uint lhs177 = cpu.V1;
                        uint rhs177 = cpu.V0;
                        cpu.V0 = lhs177 - rhs177;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(2, 3, 2, cpu.V0, lhs177, rhs177);
                        rsp.WriteU32(cpu.S0 + 0x60, cpu.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, cpu.S0 + 0x60, cpu.V0);
                    }
                    // +0x78 drops by one per call. The reset below runs only when it was 0 before
                    // the decrement, so the new value equals the -1 in V1; any other result is
                    // stored and the handler ends. Example: 3 takes four calls, storing 2, 1 and
                    // 0, then resetting.
                    cpu.V0 = rsp.ReadU32(cpu.S0 + 0x78);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, cpu.S0 + 0x78, cpu.V0);
                    cpu.V1 = 0xFFFFFFFF;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(3, cpu.V1);
                    uint src178 = cpu.V0;
                    cpu.V0 = cpu.V0 - 0x1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, unchecked((short)0xFFFF), cpu.V0, src178);
                    if (cpu.V0 != cpu.V1)
                    {
                        rsp.WriteU32(cpu.S0 + 0x78, cpu.V0);
                        if (!Pgxp.CpuTracking)
                            goto label_0045;
                        PgxpCpu.Sw(2, cpu.S0 + 0x78, cpu.V0);
                        goto label_0045;
                    }
                    rsp.WriteU32(cpu.S0 + 0x78, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x78, cpu.V0);
                    // Reset: +0x84 = 4, +0x88 = 1 and +0x90 = 0xFF. Then +0x60, state +5, +0x8C,
                    // +0x80 and +0x78 are cleared, and +3 is set to 3. V0 holds +0x94 throughout
                    // these stores, so the mask below works on the value read before them.
                    cpu.V0 = 0x4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU32(cpu.S0 + 0x84, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x84, cpu.V0);
                    cpu.V0 = 0x1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU32(cpu.S0 + 0x88, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x88, cpu.V0);
                    cpu.V0 = 0xFF;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU32(cpu.S0 + 0x90, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x90, cpu.V0);
                    cpu.V0 = rsp.ReadU32(cpu.S0 + 0x94);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, cpu.S0 + 0x94, cpu.V0);
                    cpu.V1 = 0x3;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(3, cpu.V1);
                    rsp.WriteU32(cpu.S0 + 0x60, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, cpu.S0 + 0x60, 0);
                    rsp.WriteU8(cpu.S0 + 0x5, (byte)0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(cpu.S0 + 0x5, 0);
                    rsp.WriteU32(cpu.S0 + 0x8C, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, cpu.S0 + 0x8C, 0);
                    rsp.WriteU32(cpu.S0 + 0x80, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, cpu.S0 + 0x80, 0);
                    rsp.WriteU32(cpu.S0 + 0x78, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, cpu.S0 + 0x78, 0);
                    rsp.WriteU8(cpu.S0 + 0x3, (byte)cpu.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(cpu.S0 + 0x3, cpu.V1);
                    // & 0x77EF clears bits 4, 11 and 15 and, since the constant is zero-extended,
                    // the upper half of +0x94. Example: 0x0000FFFF becomes 0x000077EF.
                    uint src179 = cpu.V0;
                    cpu.V0 = cpu.V0 & 0x77EF;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 2, 0x77EF, cpu.V0, src179);
                    rsp.WriteU32(cpu.S0 + 0x94, cpu.V0);
                    if (!Pgxp.CpuTracking)
                        goto label_0045;
                    PgxpCpu.Sw(2, cpu.S0 + 0x94, cpu.V0);
                    goto label_0045;
                // label_0036 uses the raw difference, not the >> 8 quotient, and compares its
                // absolute value with 0x5000, which equals 0x50 after that shift. Within range it
                // sets state 8, +0x84 = 0x11 and +0x88 = 7, then +0x8C = 0 and +0x90 = 2 at
                // label_0037. Out of range goes to label_0038.
                label_0036:
                    cpu.V0 = 0x80060000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, cpu.V0);
                    cpu.V1 = rsp.ReadU32(cpu.S0 + 0x58);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, cpu.S0 + 0x58, cpu.V1);
                    uint address11 = cpu.V0 - 0x57F8;
                    cpu.V0 = rsp.ReadU32(address11);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, address11, cpu.V0);
                    uint lhs180 = cpu.V1;
                    uint rhs180 = cpu.V0;
                    cpu.V1 = lhs180 - rhs180;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(3, 3, 2, cpu.V1, lhs180, rhs180);
                    // The raw difference is negated when negative, giving its absolute value for
                    // the below-0x5000 test.
                    if ((int)cpu.V1 < 0)
                    {
                        uint zero181 = 0;
                        uint rhs181 = cpu.V1;
                        cpu.V1 = zero181 - rhs181;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(3, 0, 3, cpu.V1, zero181, rhs181);
                    }
                    uint src182 = cpu.V1;
                    cpu.V1 = ((int)cpu.V1 < 0x5000) ? 1u : 0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(3, 3, 0x5000, cpu.V1, src182);
                    if (cpu.V1 == 0)
                    {
                        cpu.V0 = 0x8;
                        if (!Pgxp.CpuTracking)
                            goto label_0038;
                        PgxpCpu.Const(2, cpu.V0);
                        goto label_0038;
                    }
                    cpu.V0 = 0x8;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU8(cpu.S0 + 0x5, (byte)cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(cpu.S0 + 0x5, cpu.V0);
                    cpu.V0 = 0x11;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU32(cpu.S0 + 0x84, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x84, cpu.V0);
                    cpu.V0 = 0x7;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU32(cpu.S0 + 0x88, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x88, cpu.V0);
                    cpu.V0 = 0x2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                // label_0037 is shared with the reset after the label_0019 call. It clears +0x8C
                // and sets +0x90 from V0, which is 2 here and 0xFF there.
                label_0037:
                    rsp.WriteU32(cpu.S0 + 0x8C, 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(0, cpu.S0 + 0x8C, 0);
                    rsp.WriteU32(cpu.S0 + 0x90, cpu.V0);
                    if (!Pgxp.CpuTracking)
                        goto label_0045;
                    PgxpCpu.Sw(2, cpu.S0 + 0x90, cpu.V0);
                    goto label_0045;
                // label_0038 sets +0x90 = 0xFF, then calls func_80014754. When the low two bits of
                // its result are not both zero, the handler ends. When both are zero,
                // func_80029658 is called.
                label_0038:
                    cpu.V0 = 0xFF;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    rsp.WriteU32(cpu.S0 + 0x90, cpu.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, cpu.S0 + 0x90, cpu.V0);
                    cpu.RA = 0x8010D730;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, cpu.RA);
                    CastlevaniaChronicles_main.func_80014754(cpu, mem);
                    uint src183 = cpu.V0;
                    cpu.V0 = cpu.V0 & 0x3;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 2, 0x3, cpu.V0, src183);
                    if (cpu.V0 != 0)
                    {
                        cpu.A0 = 0x4C;
                        if (!Pgxp.CpuTracking)
                            goto label_0045;
                        PgxpCpu.Const(4, cpu.A0);
                        goto label_0045;
                    }
                    // func_80029658 gets, in A0 to A3: 0x4C, the word at +0x58, the word at +0x5C
                    // plus 0xA00, and the sign bit of +0x60 (1 when negative, else 0). Example:
                    // +0x5C = 0x1000 and +0x60 = -0x400 give A2 = 0x1A00 and A3 = 1.
                    cpu.A0 = 0x4C;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(4, cpu.A0);
                    cpu.A1 = rsp.ReadU32(cpu.S0 + 0x58);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(5, cpu.S0 + 0x58, cpu.A1);
                    cpu.A2 = rsp.ReadU32(cpu.S0 + 0x5C);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(6, cpu.S0 + 0x5C, cpu.A2);
                    cpu.A3 = rsp.ReadU32(cpu.S0 + 0x60);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(7, cpu.S0 + 0x60, cpu.A3);
                    uint src184 = cpu.A2;
                    cpu.A2 = cpu.A2 + 0xA00;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(6, 6, 0xA00, cpu.A2, src184);
                    uint src185 = cpu.A3;
                    cpu.A3 = cpu.A3 >> 31;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Srl(7, 7, 0x1F, cpu.A3, src185);
                    cpu.RA = 0x8010D754;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, cpu.RA);
                    CastlevaniaChronicles_main.func_80029658(cpu, mem);
                    goto label_0045;
                // label_0039 reads the table at 0x80100D88 only when +0x90 == 1 and the sub-step
                // in +0x8C is below 7. Apart from the Dispatcher.Call default, every path,
                // including those that skip the table, ends at label_0044, which decays +0x60.
                label_0039:
                    cpu.V1 = rsp.ReadU32(cpu.S0 + 0x90);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, cpu.S0 + 0x90, cpu.V1);
                    cpu.V0 = 0x1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    if (cpu.V1 == cpu.V0)
                    {
                        cpu.V1 = rsp.ReadU32(cpu.S0 + 0x8C);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, cpu.S0 + 0x8C, cpu.V1);
                        uint src186 = cpu.V1;
                        cpu.V0 = (cpu.V1 < 0x7) ? 1u : 0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sltiu(2, 3, 0x7, cpu.V0, src186);
                        if (cpu.V0 == 0)
                        {
                            cpu.V0 = 0x80100000;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, cpu.V0);
                        }
                        else
                        {
                            cpu.V0 = 0x80100000;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, cpu.V0);
                            uint src187 = cpu.V0;
                            cpu.V0 = cpu.V0 + 0xD88;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 2, 0xD88, cpu.V0, src187);
                            uint src188 = cpu.V1;
                            cpu.V1 = cpu.V1 << 2;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sll(3, 3, 2, cpu.V1, src188);
                            uint lhs189 = cpu.V1;
                            uint rhs189 = cpu.V0;
                            cpu.V1 = lhs189 + rhs189;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Add(3, 3, 2, cpu.V1, lhs189, rhs189);
                            cpu.V0 = rsp.ReadU32(cpu.V1);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, cpu.V1, cpu.V0);
                            // The five known entries lead to label_0040 through label_0044. Any
                            // other word reaches Dispatcher.Call, and the method returns at once.
                            switch (cpu.V0)
                            {
                                case 0x8010D79C:
                                    goto label_0040;
                                case 0x8010D7B8:
                                    goto label_0041;
                                case 0x8010D7CC:
                                    goto label_0042;
                                case 0x8010D7E0:
                                    goto label_0043;
                                case 0x8010D804:
                                    goto label_0044;
                                default:
                                    Dispatcher.Call(cpu, mem, cpu.V0);
                                    return;
                            }
                        // label_0040 sets bits 0x8800 in +0x94 and calls func_80015C88(8), then
                        // goes to label_0044.
                        label_0040:
                            cpu.V0 = rsp.ReadU32(cpu.S0 + 0x94);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, cpu.S0 + 0x94, cpu.V0);
                            cpu.A0 = 0x8;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(4, cpu.A0);
                            uint src190 = cpu.V0;
                            cpu.V0 = cpu.V0 | 0x8800;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Ori(2, 2, 0x8800, cpu.V0, src190);
                            rsp.WriteU32(cpu.S0 + 0x94, cpu.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, cpu.S0 + 0x94, cpu.V0);
                            cpu.RA = 0x8010D7B0;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(31, cpu.RA);
                            CastlevaniaChronicles_main.func_80015C88(cpu, mem);
                            goto label_0044;
                        // label_0041 clears +0x60 and masks +0x94 with 0x7FFF, which clears bit 15
                        // and the upper half. The decay at label_0044 then finds +0x60 zero and
                        // does nothing.
                        label_0041:
                            cpu.V0 = rsp.ReadU32(cpu.S0 + 0x94);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, cpu.S0 + 0x94, cpu.V0);
                            rsp.WriteU32(cpu.S0 + 0x60, 0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(0, cpu.S0 + 0x60, 0);
                            uint src191 = cpu.V0;
                            cpu.V0 = cpu.V0 & 0x7FFF;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Andi(2, 2, 0x7FFF, cpu.V0, src191);
                            rsp.WriteU32(cpu.S0 + 0x94, cpu.V0);
                            if (!Pgxp.CpuTracking)
                                goto label_0044;
                            PgxpCpu.Sw(2, cpu.S0 + 0x94, cpu.V0);
                            goto label_0044;
                        // label_0042 masks +0x94 with 0xFBFF, clearing bit 10 and the upper half.
                        label_0042:
                            cpu.V0 = rsp.ReadU32(cpu.S0 + 0x94);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, cpu.S0 + 0x94, cpu.V0);
                            uint src192 = cpu.V0;
                            cpu.V0 = cpu.V0 & 0xFBFF;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Andi(2, 2, 0xFBFF, cpu.V0, src192);
                            rsp.WriteU32(cpu.S0 + 0x94, cpu.V0);
                            if (!Pgxp.CpuTracking)
                                goto label_0044;
                            PgxpCpu.Sw(2, cpu.S0 + 0x94, cpu.V0);
                            goto label_0044;
                        // label_0043 resets the fields: +0x84 = 4, +0x88 = 1, state +5 = 0, +0x8C
                        // = 0, +0x90 = 0xFF and +0x80 = 0. It then reaches label_0044 at the end
                        // of both enclosing blocks.
                        label_0043:
                            cpu.V0 = 0x4;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, cpu.V0);
                            rsp.WriteU32(cpu.S0 + 0x84, cpu.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, cpu.S0 + 0x84, cpu.V0);
                            cpu.V0 = 0x1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, cpu.V0);
                            rsp.WriteU32(cpu.S0 + 0x88, cpu.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, cpu.S0 + 0x88, cpu.V0);
                            cpu.V0 = 0xFF;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(2, cpu.V0);
                            rsp.WriteU8(cpu.S0 + 0x5, (byte)0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.InvalidateMem(cpu.S0 + 0x5, 0);
                            rsp.WriteU32(cpu.S0 + 0x8C, 0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(0, cpu.S0 + 0x8C, 0);
                            rsp.WriteU32(cpu.S0 + 0x90, cpu.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, cpu.S0 + 0x90, cpu.V0);
                            rsp.WriteU32(cpu.S0 + 0x80, 0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(0, cpu.S0 + 0x80, 0);
                        }
                    }
                // label_0044: a nonzero +0x60 loses a sixteenth per call, with 15 added to
                // negatives so the sixteenth rounds toward zero. Example: 0x400 becomes 0x3C0; -20
                // gives (-5) >> 4 = -1, so -19. Values from -15 to 15 have a sixteenth of 0 and
                // stay as they are.
                label_0044:
                    cpu.V1 = rsp.ReadU32(cpu.S0 + 0x60);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, cpu.S0 + 0x60, cpu.V1);
                    if (cpu.V1 != 0)
                    {
                        if ((int)cpu.V1 >= 0)
                        {
                            cpu.V0 = cpu.V1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(2, 3, cpu.V0);
                        }
                        else
                        {
                            cpu.V0 = cpu.V1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(2, 3, cpu.V0);
                            uint src193 = cpu.V1;
                            cpu.V0 = cpu.V1 + 0xF;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 3, 0xF, cpu.V0, src193);
                        }
                        uint src194 = cpu.V0;
                        cpu.V0 = (uint)((int)cpu.V0 >> 4);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sra(2, 2, 0x4, cpu.V0, src194);
                        uint lhs195 = cpu.V1;
                        uint rhs195 = cpu.V0;
                        cpu.V0 = lhs195 - rhs195;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(2, 3, 2, cpu.V0, lhs195, rhs195);
                        rsp.WriteU32(cpu.S0 + 0x60, cpu.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, cpu.S0 + 0x60, cpu.V0);
                    }
                }
            // label_0045 is where every state handler ends. Code at 0x8010E4DC is dispatched and
            // func_8010E1D0 is called, both with the object. The word at +0x80 is then sorted into
            // the same two classes as A0 was earlier, to update byte +3 and record [+9].
            label_0045:
                cpu.A0 = cpu.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 16, cpu.A0);
                cpu.RA = 0x8010D834;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, cpu.RA);
                Dispatcher.Call(cpu, mem, 0x8010E4DC);
                cpu.A0 = cpu.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 16, cpu.A0);
                cpu.RA = 0x8010D83C;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, cpu.RA);
                func_8010E1D0(cpu, mem);
                cpu.V1 = rsp.ReadU32(cpu.S0 + 0x80);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, cpu.S0 + 0x80, cpu.V1);
                // Negative values, 7 to 0x11, and 0x13 or more go to label_0047 with V0 = 3. 0 to
                // 6 and exactly 0x12 go on to the halfword at 0x8005A820. Example: +0x80 = 0x12
                // reads the halfword, while 0x13 does not.
                if ((int)cpu.V1 < 0)
                {
                    uint src196 = cpu.V1;
                    cpu.V0 = ((int)cpu.V1 < 0x7) ? 1u : 0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(2, 3, 0x7, cpu.V0, src196);
                }
                else
                {
                    uint src197 = cpu.V1;
                    cpu.V0 = ((int)cpu.V1 < 0x7) ? 1u : 0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(2, 3, 0x7, cpu.V0, src197);
                    if (cpu.V0 != 0)
                    {
                        cpu.V0 = 0x80060000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, cpu.V0);
                    }
                    else
                    {
                        cpu.V0 = 0x80060000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, cpu.V0);
                        cpu.V0 = 0x12;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                        if (cpu.V1 != cpu.V0)
                        {
                            cpu.V0 = 0x3;
                            if (!Pgxp.CpuTracking)
                                goto label_0047;
                            PgxpCpu.Const(2, cpu.V0);
                            goto label_0047;
                        }
                        cpu.V0 = 0x3;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                        cpu.V0 = 0x80060000;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, cpu.V0);
                    }
                    // A halfword of 2 sets +3 to 3, and any other value clears +3; either way
                    // label_0046 follows.
                    cpu.V1 = rsp.ReadU16(cpu.V0 - 0x57E0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, cpu.V0 - 0x57E0, cpu.V1);
                    cpu.V0 = 0x2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, cpu.V0);
                    if (cpu.V1 != cpu.V0)
                    {
                        cpu.V0 = 0x3;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                    }
                    else
                    {
                        cpu.V0 = 0x3;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, cpu.V0);
                        rsp.WriteU8(cpu.S0 + 0x3, (byte)cpu.V0);
                        if (!Pgxp.CpuTracking)
                            goto label_0046;
                        PgxpCpu.InvalidateMem(cpu.S0 + 0x3, cpu.V0);
                        goto label_0046;
                    }
                    rsp.WriteU8(cpu.S0 + 0x3, (byte)0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(cpu.S0 + 0x3, 0);
                // label_0046 gives record [+9] 0x11 in byte +3 and 1 in byte +0x10. Its address is
                // built twice from byte +9 with the usual stride.
                label_0046:
                    cpu.A0 = 0x80060000;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(4, cpu.A0);
                    cpu.V0 = rsp.ReadU8(cpu.S0 + 0x9);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    uint src198 = cpu.A0;
                    cpu.A0 = cpu.A0 - 0x57B8;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 4, unchecked((short)0xA848), cpu.A0, src198);
                    uint src199 = cpu.V0;
                    cpu.V1 = cpu.V0 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 2, 1, cpu.V1, src199);
                    uint lhs200 = cpu.V1;
                    uint rhs200 = cpu.V0;
                    cpu.V1 = lhs200 + rhs200;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(3, 3, 2, cpu.V1, lhs200, rhs200);
                    uint src201 = cpu.V1;
                    cpu.V0 = cpu.V1 << 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 3, 4, cpu.V0, src201);
                    uint lhs202 = cpu.V0;
                    uint rhs202 = cpu.V1;
                    cpu.V0 = lhs202 - rhs202;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 2, 3, cpu.V0, lhs202, rhs202);
                    uint src203 = cpu.V0;
                    cpu.V0 = cpu.V0 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 2, cpu.V0, src203);
                    uint lhs204 = cpu.V0;
                    uint rhs204 = cpu.A0;
                    cpu.V0 = lhs204 + rhs204;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 4, cpu.V0, lhs204, rhs204);
                    cpu.V1 = 0x11;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(3, cpu.V1);
                    rsp.WriteU8(cpu.V0 + 0x3, (byte)cpu.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(cpu.V0 + 0x3, cpu.V1);
                    cpu.V0 = rsp.ReadU8(cpu.S0 + 0x9);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    uint src205 = cpu.V0;
                    cpu.V1 = cpu.V0 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 2, 1, cpu.V1, src205);
                    uint lhs206 = cpu.V1;
                    uint rhs206 = cpu.V0;
                    cpu.V1 = lhs206 + rhs206;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(3, 3, 2, cpu.V1, lhs206, rhs206);
                    uint src207 = cpu.V1;
                    cpu.V0 = cpu.V1 << 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 3, 4, cpu.V0, src207);
                    uint lhs208 = cpu.V0;
                    uint rhs208 = cpu.V1;
                    cpu.V0 = lhs208 - rhs208;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 2, 3, cpu.V0, lhs208, rhs208);
                    uint src209 = cpu.V0;
                    cpu.V0 = cpu.V0 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 2, cpu.V0, src209);
                    uint lhs210 = cpu.V0;
                    uint rhs210 = cpu.A0;
                    cpu.V0 = lhs210 + rhs210;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 4, cpu.V0, lhs210, rhs210);
                    cpu.V1 = 0x1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(3, cpu.V1);
                    rsp.WriteU8(cpu.V0 + 0x10, (byte)cpu.V1);
                    if (!Pgxp.CpuTracking)
                        goto label_0058;
                    PgxpCpu.InvalidateMem(cpu.V0 + 0x10, cpu.V1);
                    goto label_0058;
                }
                cpu.V0 = 0x3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
            // label_0047 sets +3 = 3, and record [+9] gets 0 in both byte +3 and byte +0x10, the
            // opposite of the label_0046 marking.
            label_0047:
                cpu.A0 = 0x80060000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(4, cpu.A0);
                rsp.WriteU8(cpu.S0 + 0x3, (byte)cpu.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(cpu.S0 + 0x3, cpu.V0);
                cpu.V0 = rsp.ReadU8(cpu.S0 + 0x9);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);
                uint src211 = cpu.A0;
                cpu.A0 = cpu.A0 - 0x57B8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, unchecked((short)0xA848), cpu.A0, src211);
                uint src212 = cpu.V0;
                cpu.V1 = cpu.V0 << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 2, 1, cpu.V1, src212);
                uint lhs213 = cpu.V1;
                uint rhs213 = cpu.V0;
                cpu.V1 = lhs213 + rhs213;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 2, cpu.V1, lhs213, rhs213);
                uint src214 = cpu.V1;
                cpu.V0 = cpu.V1 << 4;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 3, 4, cpu.V0, src214);
                uint lhs215 = cpu.V0;
                uint rhs215 = cpu.V1;
                cpu.V0 = lhs215 - rhs215;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 2, 3, cpu.V0, lhs215, rhs215);
                uint src216 = cpu.V0;
                cpu.V0 = cpu.V0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 2, cpu.V0, src216);
                uint lhs217 = cpu.V0;
                uint rhs217 = cpu.A0;
                cpu.V0 = lhs217 + rhs217;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 4, cpu.V0, lhs217, rhs217);
                rsp.WriteU8(cpu.V0 + 0x3, (byte)0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(cpu.V0 + 0x3, 0);
                cpu.V0 = rsp.ReadU8(cpu.S0 + 0x9);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);
                uint src218 = cpu.V0;
                cpu.V1 = cpu.V0 << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 2, 1, cpu.V1, src218);
                uint lhs219 = cpu.V1;
                uint rhs219 = cpu.V0;
                cpu.V1 = lhs219 + rhs219;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 2, cpu.V1, lhs219, rhs219);
                uint src220 = cpu.V1;
                cpu.V0 = cpu.V1 << 4;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 3, 4, cpu.V0, src220);
                uint lhs221 = cpu.V0;
                uint rhs221 = cpu.V1;
                cpu.V0 = lhs221 - rhs221;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 2, 3, cpu.V0, lhs221, rhs221);
                uint src222 = cpu.V0;
                cpu.V0 = cpu.V0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 2, cpu.V0, src222);
                uint lhs223 = cpu.V0;
                uint rhs223 = cpu.A0;
                cpu.V0 = lhs223 + rhs223;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 4, cpu.V0, lhs223, rhs223);
                rsp.WriteU8(cpu.V0 + 0x10, (byte)0);
                if (!Pgxp.CpuTracking)
                    goto label_0058;
                PgxpCpu.InvalidateMem(cpu.V0 + 0x10, 0);
                goto label_0058;
            }
            // Byte +8 = 0x11 path: one group of four 16-bit fields from +0x12. The first field
            // comes from byte +6 (zero gives -22, nonzero 18), followed by -16 and 4. 0x18 is
            // written at label_0051, which also sets the group count +0x10 to 1. -22 = -(18 + 4),
            // where 4 is the +0x16 value.
            cpu.V0 = rsp.ReadU8(cpu.S0 + 0x6);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            if (cpu.V0 == 0)
            {
                cpu.V0 = unchecked((uint)-22);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
            }
            else
            {
                cpu.V0 = 0x12;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
            }
            // The ushort cast keeps the low 16 bits, so -22 (0xFFFFFFEA) is stored as 0xFFEA and
            // reads back as -22 only through a signed 16-bit load.
            rsp.WriteU16(cpu.S0 + 0x12, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x12, cpu.V0);
            cpu.V0 = unchecked((uint)-16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
            rsp.WriteU16(cpu.S0 + 0x14, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x14, cpu.V0);
            cpu.V0 = 0x4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
            rsp.WriteU16(cpu.S0 + 0x16, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x16, cpu.V0);
            cpu.V0 = 0x18;
            if (!Pgxp.CpuTracking)
                goto label_0051;
            PgxpCpu.Const(2, cpu.V0);
            goto label_0051;
        // label_0048 (byte +8 = 0x12): a set +0xB is cleared and traded for +2 = 0x20 and +7 = 1.
        // The group layout then depends on the word at +0x80 and on byte +6.
        label_0048:
            cpu.V0 = rsp.ReadU8(cpu.S0 + 0xB);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            // V0 = 0x20 is loaded on both arms; only the arm where +0xB is set stores it into +2.
            if (cpu.V0 == 0)
            {
                cpu.V0 = 0x20;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
            }
            else
            {
                cpu.V0 = 0x20;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
                rsp.WriteU8(cpu.S0 + 0x2, (byte)cpu.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(cpu.S0 + 0x2, cpu.V0);
                cpu.V0 = 0x1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
                rsp.WriteU8(cpu.S0 + 0xB, (byte)0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(cpu.S0 + 0xB, 0);
                rsp.WriteU8(cpu.S0 + 0x7, (byte)cpu.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(cpu.S0 + 0x7, cpu.V0);
            }
            // +0x80 - 7 is compared unsigned with 0xE, which keeps only 7 to 20 (0x14). Values
            // below 7 wrap to large numbers and fail, and every failure clears the count at
            // label_0057. Example: +0x80 = 9 reads the table word at 0x80100DA8 + 2 * 4 =
            // 0x80100DB0.
            cpu.V0 = rsp.ReadU32(cpu.S0 + 0x80);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, cpu.S0 + 0x80, cpu.V0);
            uint src224 = cpu.V0;
            cpu.V1 = cpu.V0 - 0x7;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 2, unchecked((short)0xFFF9), cpu.V1, src224);
            uint src225 = cpu.V1;
            cpu.V0 = (cpu.V1 < 0xE) ? 1u : 0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sltiu(2, 3, 0xE, cpu.V0, src225);
            if (cpu.V0 == 0)
            {
                cpu.V0 = 0x80100000;
                if (!Pgxp.CpuTracking)
                    goto label_0057;
                PgxpCpu.Lui(2, cpu.V0);
                goto label_0057;
            }
            cpu.V0 = 0x80100000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, cpu.V0);
            uint src226 = cpu.V0;
            cpu.V0 = cpu.V0 + 0xDA8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, 0xDA8, cpu.V0, src226);
            uint src227 = cpu.V1;
            cpu.V1 = cpu.V1 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 3, 2, cpu.V1, src227);
            uint lhs228 = cpu.V1;
            uint rhs228 = cpu.V0;
            cpu.V1 = lhs228 + rhs228;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 2, cpu.V1, lhs228, rhs228);
            cpu.V0 = rsp.ReadU32(cpu.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, cpu.V1, cpu.V0);
            // Five table words have handlers. label_0049 and label_0050 fill one group, label_0052
            // and label_0054 fill four, and 0x8010DB64 clears the count. Any other word reaches
            // Dispatcher.Call, and the method returns at once.
            switch (cpu.V0)
            {
                case 0x8010D9BC:
                    goto label_0049;
                case 0x8010D9F4:
                    goto label_0050;
                case 0x8010DA30:
                    goto label_0052;
                case 0x8010DAA8:
                    goto label_0054;
                case 0x8010DB64:
                    goto label_0057;
                default:
                    Dispatcher.Call(cpu, mem, cpu.V0);
                    return;
            }
        // label_0049: the first field is -12 or 4, chosen by byte +6, followed by -64, 8 and, at
        // label_0051, 0x20; the count becomes 1. As in the 0x11 layout, -12 = -(4 + 8).
        label_0049:
            cpu.V0 = rsp.ReadU8(cpu.S0 + 0x6);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            if (cpu.V0 == 0)
            {
                cpu.V0 = unchecked((uint)-12);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
            }
            else
            {
                cpu.V0 = 0x4;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
            }
            rsp.WriteU16(cpu.S0 + 0x12, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x12, cpu.V0);
            cpu.V0 = unchecked((uint)-64);
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
            rsp.WriteU16(cpu.S0 + 0x14, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x14, cpu.V0);
            cpu.V0 = 0x8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
            rsp.WriteU16(cpu.S0 + 0x16, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x16, cpu.V0);
            cpu.V0 = 0x20;
            if (!Pgxp.CpuTracking)
                goto label_0051;
            PgxpCpu.Const(2, cpu.V0);
            goto label_0051;
        // label_0050: the first field is 0x18 (24) when byte +6 is set and -56 otherwise, followed
        // by -8, 0x20 and, via label_0051, 8. -56 = -(24 + 32).
        label_0050:
            cpu.V0 = rsp.ReadU8(cpu.S0 + 0x6);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            if (cpu.V0 != 0)
            {
                cpu.V0 = 0x18;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
            }
            else
            {
                cpu.V0 = 0x18;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
                cpu.V0 = unchecked((uint)-56);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
            }
            rsp.WriteU16(cpu.S0 + 0x12, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x12, cpu.V0);
            cpu.V0 = unchecked((uint)-8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
            rsp.WriteU16(cpu.S0 + 0x14, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x14, cpu.V0);
            cpu.V0 = 0x20;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
            rsp.WriteU16(cpu.S0 + 0x16, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x16, cpu.V0);
            cpu.V0 = 0x8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
        // label_0051 writes the fourth field of the single group from V0 and sets the count byte
        // +0x10 to 1, ending at label_0058.
        label_0051:
            rsp.WriteU16(cpu.S0 + 0x18, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x18, cpu.V0);
            cpu.V0 = 0x1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
            rsp.WriteU8(cpu.S0 + 0x10, (byte)cpu.V0);
            if (!Pgxp.CpuTracking)
                goto label_0058;
            PgxpCpu.InvalidateMem(cpu.S0 + 0x10, cpu.V0);
            goto label_0058;
        // label_0052 fills four groups at +0x12, +0x1A, +0x22 and +0x2A, eight bytes apart, each
        // of four 16-bit fields. With byte +6 set, the first fields are 10, 18, 26 and 34;
        // otherwise they are -20, -28, -36 and -44. The second fields are 0, 8, 0x10 and 0x18,
        // every third and fourth field is 8 (V1), and the count ends as 4.
        label_0052:
            cpu.V0 = rsp.ReadU8(cpu.S0 + 0x6);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            // V1 = 8 is loaded on both arms; it is the value of every third and fourth field in
            // all four groups.
            if (cpu.V0 != 0)
            {
                cpu.V1 = 0x8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(3, cpu.V1);
            }
            else
            {
                cpu.V1 = 0x8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(3, cpu.V1);
                cpu.V0 = unchecked((uint)-20);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
                rsp.WriteU16(cpu.S0 + 0x12, (ushort)cpu.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, cpu.S0 + 0x12, cpu.V0);
                cpu.V0 = unchecked((uint)-28);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
                rsp.WriteU16(cpu.S0 + 0x1A, (ushort)cpu.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, cpu.S0 + 0x1A, cpu.V0);
                cpu.V0 = unchecked((uint)-36);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
                rsp.WriteU16(cpu.S0 + 0x22, (ushort)cpu.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, cpu.S0 + 0x22, cpu.V0);
                cpu.V0 = 0x10;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
                rsp.WriteU16(cpu.S0 + 0x24, (ushort)cpu.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, cpu.S0 + 0x24, cpu.V0);
                cpu.V0 = unchecked((uint)-44);
                if (!Pgxp.CpuTracking)
                    goto label_0053;
                PgxpCpu.Const(2, cpu.V0);
                goto label_0053;
            }
            cpu.V0 = 0xA;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
            rsp.WriteU16(cpu.S0 + 0x12, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x12, cpu.V0);
            cpu.V0 = 0x12;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
            rsp.WriteU16(cpu.S0 + 0x1A, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x1A, cpu.V0);
            cpu.V0 = 0x1A;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
            rsp.WriteU16(cpu.S0 + 0x22, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x22, cpu.V0);
            cpu.V0 = 0x10;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
            rsp.WriteU16(cpu.S0 + 0x24, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x24, cpu.V0);
            cpu.V0 = 0x22;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
        // label_0053 writes the fourth group's first field to +0x2A from V0, then loads V0 = 0x18
        // for +0x2C. It clears +0x14 and gives +0x16, +0x18 and +0x1C the value 8 before
        // label_0056 writes the rest.
        label_0053:
            rsp.WriteU16(cpu.S0 + 0x2A, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x2A, cpu.V0);
            cpu.V0 = 0x18;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
            rsp.WriteU16(cpu.S0 + 0x14, (ushort)0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(0, cpu.S0 + 0x14, 0);
            rsp.WriteU16(cpu.S0 + 0x16, (ushort)cpu.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, cpu.S0 + 0x16, cpu.V1);
            rsp.WriteU16(cpu.S0 + 0x18, (ushort)cpu.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, cpu.S0 + 0x18, cpu.V1);
            rsp.WriteU16(cpu.S0 + 0x1C, (ushort)cpu.V1);
            if (!Pgxp.CpuTracking)
                goto label_0056;
            PgxpCpu.Sh(3, cpu.S0 + 0x1C, cpu.V1);
            goto label_0056;
        // label_0054 uses the same four-group layout. With byte +6 set, the first fields are 12,
        // 20, 28 and 36 and the second fields -16, -24, -32 and -40. Otherwise the first fields
        // are -24, -32, -40 and -48 and the second fields -20, -28, -36 and -44. Third and fourth
        // fields are 8, and the count ends as 4.
        label_0054:
            cpu.V0 = rsp.ReadU8(cpu.S0 + 0x6);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            // V1 = 8 again supplies the third and fourth fields of every group on both arms.
            if (cpu.V0 != 0)
            {
                cpu.V1 = 0x8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(3, cpu.V1);
            }
            else
            {
                cpu.V1 = 0x8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(3, cpu.V1);
                cpu.V0 = unchecked((uint)-24);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
                rsp.WriteU16(cpu.S0 + 0x12, (ushort)cpu.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, cpu.S0 + 0x12, cpu.V0);
                cpu.V0 = unchecked((uint)-20);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
                rsp.WriteU16(cpu.S0 + 0x14, (ushort)cpu.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, cpu.S0 + 0x14, cpu.V0);
                cpu.V0 = unchecked((uint)-32);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
                rsp.WriteU16(cpu.S0 + 0x1A, (ushort)cpu.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, cpu.S0 + 0x1A, cpu.V0);
                cpu.V0 = unchecked((uint)-28);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
                rsp.WriteU16(cpu.S0 + 0x1C, (ushort)cpu.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, cpu.S0 + 0x1C, cpu.V0);
                cpu.V0 = unchecked((uint)-40);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
                rsp.WriteU16(cpu.S0 + 0x22, (ushort)cpu.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, cpu.S0 + 0x22, cpu.V0);
                cpu.V0 = unchecked((uint)-36);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
                rsp.WriteU16(cpu.S0 + 0x24, (ushort)cpu.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, cpu.S0 + 0x24, cpu.V0);
                cpu.V0 = unchecked((uint)-48);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, cpu.V0);
                rsp.WriteU16(cpu.S0 + 0x2A, (ushort)cpu.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, cpu.S0 + 0x2A, cpu.V0);
                cpu.V0 = unchecked((uint)-44);
                if (!Pgxp.CpuTracking)
                    goto label_0055;
                PgxpCpu.Const(2, cpu.V0);
                goto label_0055;
            }
            cpu.V0 = 0xC;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
            rsp.WriteU16(cpu.S0 + 0x12, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x12, cpu.V0);
            cpu.V0 = unchecked((uint)-16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
            rsp.WriteU16(cpu.S0 + 0x14, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x14, cpu.V0);
            cpu.V0 = 0x14;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
            rsp.WriteU16(cpu.S0 + 0x1A, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x1A, cpu.V0);
            cpu.V0 = unchecked((uint)-24);
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
            rsp.WriteU16(cpu.S0 + 0x1C, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x1C, cpu.V0);
            cpu.V0 = 0x1C;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
            rsp.WriteU16(cpu.S0 + 0x22, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x22, cpu.V0);
            cpu.V0 = unchecked((uint)-32);
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
            rsp.WriteU16(cpu.S0 + 0x24, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x24, cpu.V0);
            cpu.V0 = 0x24;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
            rsp.WriteU16(cpu.S0 + 0x2A, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x2A, cpu.V0);
            cpu.V0 = unchecked((uint)-40);
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
        // label_0055 writes the third and fourth fields of the first group. label_0052's path
        // stores those itself in label_0053 before joining at label_0056.
        label_0055:
            rsp.WriteU16(cpu.S0 + 0x16, (ushort)cpu.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, cpu.S0 + 0x16, cpu.V1);
            rsp.WriteU16(cpu.S0 + 0x18, (ushort)cpu.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, cpu.S0 + 0x18, cpu.V1);
        // label_0056 writes the remaining third and fourth fields of groups two to four from V1
        // (8), sets +0x2C from V0 (the last second field), and sets the count byte +0x10 to 4.
        label_0056:
            rsp.WriteU16(cpu.S0 + 0x1E, (ushort)cpu.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, cpu.S0 + 0x1E, cpu.V1);
            rsp.WriteU16(cpu.S0 + 0x20, (ushort)cpu.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, cpu.S0 + 0x20, cpu.V1);
            rsp.WriteU16(cpu.S0 + 0x26, (ushort)cpu.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, cpu.S0 + 0x26, cpu.V1);
            rsp.WriteU16(cpu.S0 + 0x28, (ushort)cpu.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, cpu.S0 + 0x28, cpu.V1);
            rsp.WriteU16(cpu.S0 + 0x2C, (ushort)cpu.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, cpu.S0 + 0x2C, cpu.V0);
            rsp.WriteU16(cpu.S0 + 0x2E, (ushort)cpu.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, cpu.S0 + 0x2E, cpu.V1);
            rsp.WriteU16(cpu.S0 + 0x30, (ushort)cpu.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, cpu.S0 + 0x30, cpu.V1);
            cpu.V0 = 0x4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, cpu.V0);
            rsp.WriteU8(cpu.S0 + 0x10, (byte)cpu.V0);
            if (!Pgxp.CpuTracking)
                goto label_0058;
            PgxpCpu.InvalidateMem(cpu.S0 + 0x10, cpu.V0);
            goto label_0058;
        // label_0057 sets the count to 0. It is reached when +0x80 is outside 7 to 20 or its table
        // word is 0x8010DB64.
        label_0057:
            rsp.WriteU8(cpu.S0 + 0x10, (byte)0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(cpu.S0 + 0x10, 0);
        // label_0058: RA, S2, S1 and S0 come back from the frame and SP rises by 0x28, so the
        // caller gets its registers and stack pointer back. Every path that does not return
        // through a Dispatcher.Call default case comes through here.
        label_0058:
            cpu.RA = rsp.ReadU32(cpu.SP + 0x24);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, cpu.SP + 0x24, cpu.RA);
            cpu.S2 = rsp.ReadU32(cpu.SP + 0x20);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(18, cpu.SP + 0x20, cpu.S2);
            cpu.S1 = rsp.ReadU32(cpu.SP + 0x1C);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, cpu.SP + 0x1C, cpu.S1);
            cpu.S0 = rsp.ReadU32(cpu.SP + 0x18);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, cpu.SP + 0x18, cpu.S0);
            // frameSp only feeds the PgxpCpu.Addi call that mirrors the release of the frame.
            uint frameSp = cpu.SP;
            cpu.SP = cpu.SP + 0x28;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 0x28, cpu.SP, frameSp);
        }
    }
}
