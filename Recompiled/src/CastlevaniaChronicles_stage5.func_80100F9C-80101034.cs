/*
 * Runs one update step for the value passed in A0, working on an emulated CPU context and emulated
 * memory. The method builds a 32-byte stack frame, calls func_8001456C, and then reads a state
 * byte. When that byte is 15 to 22, it loads an address from an eight-word table and runs the
 * branch for that address; any other byte goes straight to the shared tail. Every path except the
 * switch's default ends by calling func_80012640 with the value and popping the frame.
 * func_80101034_stage5 repeats the end of the first branch and needs that frame already in place,
 * while func_80100FE0_stage5 only forwards to the address in V0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// Register and stack handling follows the MIPS convention the context models: S0, S1 and
        /// RA are saved at the start and read back at the end, because the method overwrites them
        /// and the calls it makes can change RA.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static void func_80100F9C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint prev;
            uint addend;
            
            // Reserves 32 bytes of emulated stack. S0 goes to SP+16, S1 to SP+20 and RA to SP+24,
            // and both restore sequences read back those same offsets, so the layout must stay in
            // step with them.
            prev = c.SP;
            c.SP -= 32;
            // Each PgxpCpu call gets the register numbers (29 is SP, 17 is S1, 4 is A0, 31 is RA)
            // together with the old and new values of the step just done, and it runs only while
            // Pgxp.CpuTracking is set.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, prev); }
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
            // Keeps the incoming A0 in callee-saved S1 so it survives every call below; it is
            // copied back into A0 before each call that takes it.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24, c.RA); }
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            // Before each direct call, RA is set to the address after the call site, as a MIPS jal
            // would set it.
            c.RA = 0x80100FB4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8001456C(c, m);
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // Reads the state byte at 0x80059286 (0x80060000 - 0x6D7A). Two branches read the same
            // byte again after calling func_800181D4.
            c.V0 = mem.ReadU8(c.V0 - 0x6D7A);
            // The byte loads are reported to PgxpCpu as an Invalidate of the target register, not
            // as a load record.
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            prev = c.V0;
            // Subtracting 15 in unsigned arithmetic wraps any value below 15 to a huge number, so
            // the single "< 8" test lets through only the bytes 15 to 22. For example, 9 - 15 =
            // 0xFFFFFFFA, which fails the test and takes the first branch.
            c.V1 = c.V0 - 15;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)-15), c.V1, prev); }
            prev = c.V1;
            c.V0 = c.V1 < 8 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, (ushort)8, c.V0, prev); }
            // For a byte out of range, only V0 is set and control falls through to the shared
            // tail.
            if (c.V0 == 0)
            {
                c.V0 = 0x80100000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                // Set only by the two long branches, so that both share the func_8001771C call and
                // the counter update after the switch.
                bool countFrame = false;

                // The table entry address is 0x80100004 + index * 4; for a byte of 17 the index is
                // 2 and the word is read from 0x8010000C.
                c.V0 = 0x80100000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                prev = c.V0;
                c.V0 += 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)4), c.V0, prev); }
                prev = c.V1;
                c.V1 <<= 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, prev); }
                prev = c.V1;
                addend = c.V0;
                c.V1 = prev + addend;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prev, addend); }
                c.V0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                // The loaded table word is compared against eight known addresses, and each case
                // runs the branch for one of those targets.
                switch (c.V0)
                {
                    // Calls func_800181D4 and reads the state byte again; if it is now 10, the
                    // branch stops here and goes to the shared tail without the counter update.
                    case 0x80100FEC:
                        c.RA = 0x80100FF4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_800181D4(c, m);
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V1 = mem.ReadU8(c.V0 - 0x6D7A);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        c.V0 = 10;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 0x80060000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            break;
                        }
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.A0 = 0x80060000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                        // A1 gets the word at 0x80059270, and A0 the address 0x8005A808
                        // (0x80060000 - 0x57F8); both are arguments to func_8001CC04.
                        c.A1 = mem.ReadU32(c.V0 - 0x6D90);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 - 0x6D90, c.A1); }
                        prev = c.A0;
                        c.A0 -= 0x57F8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)-22520), c.A0, prev); }
                        c.RA = 0x80101018;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_8001CC04(c, m);
                        c.RA = 0x80101020;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_80017CE0(c, m);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        // All bits set, which is -1 as a signed value, passed with S1 to
                        // func_8001E0F0.
                        c.A1 = uint.MaxValue;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        c.RA = 0x8010102C;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_8001E0F0(c, m);
                        c.RA = 0x80101034;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // The calls run in a fixed order: func_80021E80, then func_80022118(S1),
                        // then func_80017CE0. func_80101034_stage5 repeats the steps from
                        // func_80022118 onward.
                        func_80021E80(c, m);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        c.RA = 0x8010103C;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_80022118(c, m);
                        c.RA = 0x80101044;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_80017CE0(c, m);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        c.RA = 0x8010104C;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // Targets given as raw addresses are reached through Dispatcher.Call
                        // instead of a direct method call.
                        Dispatcher.Call(c, m, 0x80100904);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        // A0 = S1 and A1 = 16 become the arguments of func_8001771C, which is
                        // called after the switch.
                        c.A1 = 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        countFrame = true;
                        break;
                    // This case and the next two, plus the two after the second long branch, each
                    // pass S1 as A0 to one routine and then go to the shared tail.
                    case 0x80101058:
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        c.RA = 0x80101060;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_8001956C(c, m);
                        break;
                    case 0x80101068:
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        c.RA = 0x80101070;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_80100DEC(c, m);
                        break;
                    case 0x80101078:
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        c.RA = 0x80101080;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Dispatcher.Call(c, m, 0x80100B48);
                        break;
                    // Starts like the first branch, including the early exit when the byte reads
                    // 10, but has a different middle section.
                    case 0x80101088:
                        c.RA = 0x80101090;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_800181D4(c, m);
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V1 = mem.ReadU8(c.V0 - 0x6D7A);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        c.V0 = 10;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 0x80060000;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            break;
                        }
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.A0 = 0x80060000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                        c.A1 = mem.ReadU32(c.V0 - 0x6D90);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 - 0x6D90, c.A1); }
                        prev = c.A0;
                        c.A0 -= 0x57F8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)-22520), c.A0, prev); }
                        c.RA = 0x801010B4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_8001CC04(c, m);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        c.A1 = uint.MaxValue;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        c.RA = 0x801010C0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_8001E0F0(c, m);
                        // S0 is set to 0x8005A848 (0x80060000 - 0x57B8). Because S0 is
                        // callee-saved, it keeps this value across the call to 0x8010C2B0 and can
                        // be passed again as A1 to 0x8010BEC0, which is why the start of the
                        // method saves S0.
                        c.S0 = 0x80060000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                        prev = c.S0;
                        c.S0 -= 0x57B8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)-22456), c.S0, prev); }
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        c.RA = 0x801010D0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Dispatcher.Call(c, m, 0x8010C2B0);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                        c.RA = 0x801010DC;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Dispatcher.Call(c, m, 0x8010BEC0);
                        c.RA = 0x801010E4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_80017CE0(c, m);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        c.RA = 0x801010EC;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Dispatcher.Call(c, m, 0x80100904);
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        // In this branch, the second argument of func_8001771C is the word at
                        // 0x80059280 instead of the constant 16.
                        c.A1 = mem.ReadU32(c.V0 - 0x6D80);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 - 0x6D80, c.A1); }
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        countFrame = true;
                        break;
                    case 0x80101118:
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        c.RA = 0x80101120;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_8001947C(c, m);
                        break;
                    case 0x80101128:
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        c.RA = 0x80101130;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_80017274(c, m);
                        break;
                    // This case does nothing and goes straight to the shared tail.
                    case 0x80101130:
                        break;
                    // Any other table value is called through the dispatcher, and the method then
                    // returns at once, skipping func_80012640 and the restore of registers and
                    // stack below.
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
                // Calls func_8001771C(S1, A1) and then adds one to the 32-bit word at 0x800592F8,
                // which wraps from 0xFFFFFFFF to 0 under uint arithmetic.
                if (countFrame)
                {
                    c.RA = 0x80101100;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_8001771C(c, m);
                    c.V1 = 0x80060000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    c.V0 = mem.ReadU32(c.V1 - 0x6D08);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 - 0x6D08, c.V0); }
                    prev = c.V0;
                    c.V0 += 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, prev); }
                    mem.WriteU32(c.V1 - 0x6D08, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 - 0x6D08, c.V0); }
                }
            }
            // Shared tail for every path except the default case: calls func_80012640 with S1 as
            // A0.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.RA = 0x80101138;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80012640(c, m);
            // Reloads RA, S1 and S0 from their slots and releases the 32 bytes, so SP, S0, S1 and
            // RA end as they were on entry.
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            prev = c.SP;
            c.SP += 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, prev); }
        }

        /// <summary>
        /// Forwards to whatever address V0 holds, through Dispatcher.Call; it reads no other
        /// register and changes nothing itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static void func_80100FE0_stage5(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, c.V0);
        }

        /// <summary>
        /// Runs the end of the first long branch, from func_80022118 onward, then the counter
        /// update, the call to func_80012640 and the restore. It pushes no frame yet pops 32 bytes,
        /// reading RA, S1 and S0 from SP+24, +20 and +16. It must therefore be entered with SP at a
        /// frame laid out as func_80100F9C builds it and with S1 holding the value to pass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public static void func_80101034_stage5(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint prev;
            
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.RA = 0x8010103C;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80022118(c, m);
            c.RA = 0x80101044;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80017CE0(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.RA = 0x8010104C;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Dispatcher.Call(c, m, 0x80100904);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            // A1 = 16 is the second argument of func_8001771C, as in the first long branch.
            c.A1 = 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.RA = 0x80101100;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8001771C(c, m);
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // Adds one to the same counter word at 0x800592F8, wrapping at 2^32.
            c.V0 = mem.ReadU32(c.V1 - 0x6D08);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 - 0x6D08, c.V0); }
            prev = c.V0;
            c.V0 += 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, prev); }
            mem.WriteU32(c.V1 - 0x6D08, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 - 0x6D08, c.V0); }
            // Same tail as above: func_80012640 with S1 as A0.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.RA = 0x80101138;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80012640(c, m);
            // Reloads the saved registers and releases the 32-byte frame that the caller must have
            // built.
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            prev = c.SP;
            c.SP += 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, prev); }
        }
    }
}
