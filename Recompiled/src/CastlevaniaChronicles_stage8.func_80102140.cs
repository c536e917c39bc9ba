/*
 * Takes a pointer in A0 and keeps it in S1. It first calls func_8001456C, then reads the byte at
 * 0x80060000 - 28026. When that byte is 15 to 22, it loads a jump target from an eight-word table
 * at 0x80100134 and runs the matching switch case. Some cases pass the pointer to one routine.
 * Others run a longer chain of calls that ends by adding one to the word at 0x80060000 - 27912.
 * Listed cases, and bytes outside the range, end by calling func_80012640 with the pointer and
 * then restoring S0, S1, RA and SP. An unlisted target goes to the dispatcher, and the method
 * returns right after. When Pgxp.CpuTracking is on, each register operation is also reported to
 * PgxpCpu.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80102140(CpuContext c, IMemory m)
        {
            // The cast gives typed byte and word access for the reads and writes here, while the
            // called routines still receive m.
            var memory = (PSMemory)m;
            uint origSp = c.SP;
            // Opens a 32-byte frame with S0 at SP+16, S1 at SP+20 and RA at SP+24. The epilogue
            // reads the same three slots before raising SP by 32 again.
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, origSp);
            memory.WriteU32(c.SP + 20, c.S1);  if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // S1 carries the incoming A0 through every call below, because those calls are free to
            // overwrite A0. S1's old value is stored first so it can be handed back to the caller.
            c.S1 = c.A0;  if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            memory.WriteU32(c.SP + 24, c.RA);  if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            memory.WriteU32(c.SP + 16, c.S0);  if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);

            // RA is set to the address the callee would return to, so any code that reads RA sees
            // a consistent value.
            c.RA = 0x80102158; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001456C(c, m);

            c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = memory.ReadU8(c.V0 - 28026u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint s = c.V0;
            // The subtraction is unsigned, so byte 14 wraps to 0xFFFFFFFF. That lets one unsigned
            // test against 8 reject both low and high bytes: 15 gives index 0, 22 gives 7, and 23
            // gives 8, which is rejected.
            c.V1 = c.V0 - 15u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)-15, c.V1, s);
            uint s1 = c.V1;
            c.V0 = (uint)(c.V1 < 8u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 8, c.V0, s1);
            // When the byte is out of range, only the upper half of the table address is loaded
            // and control goes straight to the common tail.
            if (c.V0 == 0u)
            {
                c.V0 = 0x80100000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80100000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The entry address is 0x80100134 plus index times 4. For example, byte 18 gives
                // index 3 and entry 0x80100140.
                c.V0 = c.V0 + 0x134u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)308, c.V0, c.V0 - 308u);
                uint v0p = c.V1;
                c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, v0p);
                uint v1p = c.V1;
                c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v1p, c.V0);
                // The target is read from memory at run time, so the table contents pick the case.
                // Each listed address stands for a block of code inlined below.
                c.V0 = memory.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);

                uint target = c.V0;
                switch (target)
                {
                    // After func_800181D4, the byte is read again because that call may have
                    // changed it. A value of 10 skips the rest of this case and goes to the common
                    // tail.
                    case 0x80102190u:
                    {
                        c.RA = 0x80102198; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_800181D4(c, m);
                        c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = memory.ReadU8(c.V0 - 28026u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 10u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            break;
                        }
                        else
                        {
                            c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.A0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            // Only when the byte is not 10, func_8001CC04 gets A1 = the word at
                            // 0x80060000 - 28048 and A0 = 0x80060000 - 22520, which is 0x8005A808.
                            c.A1 = memory.ReadU32(c.V0 - 28048u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28048u, c.A1);
                            uint a0p = c.A0;
                            c.A0 = c.A0 - 22520u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-22520, c.A0, a0p);
                            c.RA = 0x801021BC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_8001CC04(c, m);
                        }
                        c.RA = 0x801021C4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80017CE0(c, m);
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        // 0xFFFFFFFF is passed as the second argument, alongside the pointer from
                        // S1.
                        c.A1 = 0xFFFFFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.RA = 0x801021D0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001E0F0(c, m);
                        c.RA = 0x801021D8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80021E80(c, m);
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x801021E0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80022118(c, m);
                        c.RA = 0x801021E8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80017CE0(c, m);
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x801021F0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // This routine is reached through the dispatcher by its address rather
                        // than by a direct method call.
                        Dispatcher.Call(c, m, 0x80101C10u);
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        // A1 = 16 is set here so that it is still in place when func_8001771C
                        // runs.
                        c.A1 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);

                        c.RA = 0x801022A4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001771C(c, m);
                        c.V1 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // The word at 0x80060000 - 27912 is read, incremented and written back. It
                        // is 32-bit, so 0xFFFFFFFF becomes 0.
                        c.V0 = memory.ReadU32(c.V1 - 27912u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
                        uint v0q = c.V0;
                        c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, v0q);
                        memory.WriteU32(c.V1 - 27912u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
                        break;
                    }
                    // Each single-call case passes the pointer in A0 and then goes on to the
                    // common tail.
                    case 0x801021FCu:
                    {
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x80102204; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001956C(c, m);
                        break;
                    }
                    case 0x8010220Cu:
                    {
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x80102214; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80101DAC(c, m);
                        break;
                    }
                    case 0x8010221Cu:
                    {
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x80102224; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80101F84(c, m);
                        break;
                    }
                    case 0x8010222Cu:
                    {
                        // This case opens with the same check as 0x80102190. A byte of 10 jumps to
                        // the tail; otherwise func_8001CC04 is called with the same two arguments.
                        c.RA = 0x80102234; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_800181D4(c, m);
                        c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = memory.ReadU8(c.V0 - 28026u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 10u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            break;
                        }
                        else
                        {
                            c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.A0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            c.A1 = memory.ReadU32(c.V0 - 28048u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28048u, c.A1);
                            uint a0p = c.A0;
                            c.A0 = c.A0 - 22520u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-22520, c.A0, a0p);
                            c.RA = 0x80102258; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_8001CC04(c, m);
                        }
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.A1 = 0xFFFFFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.RA = 0x80102264; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001E0F0(c, m);
                        // S0 is set to 0x80060000 - 22456. S0 is used instead of a temporary so
                        // the value survives the first dispatched call and can be passed again as
                        // A1 to the second. This is why the prologue saves S0.
                        c.S0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                        uint s0p = c.S0;
                        c.S0 = c.S0 - 22456u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)-22456, c.S0, s0p);
                        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80102274; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Dispatcher.Call(c, m, 0x8010B5D0u);
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                        c.RA = 0x80102280; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Dispatcher.Call(c, m, 0x8010B72Cu);
                        c.RA = 0x80102288; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80017CE0(c, m);
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x80102290; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80019854(c, m);
                        c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // Unlike the 0x80102190 case, which passes the constant 16, this one
                        // passes the word at 0x80060000 - 28032 as A1.
                        c.A1 = memory.ReadU32(c.V0 - 28032u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28032u, c.A1);
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);

                        c.RA = 0x801022A4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001771C(c, m);
                        c.V1 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V0 = memory.ReadU32(c.V1 - 27912u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
                        uint v0q = c.V0;
                        c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, v0q);
                        memory.WriteU32(c.V1 - 27912u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
                        break;
                    }
                    case 0x801022BCu:
                    {
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x801022C4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001947C(c, m);
                        break;
                    }
                    case 0x801022CCu:
                    {
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x801022D4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80017274(c, m);
                        break;
                    }
                    // Target 0x801022D4 has no case body and goes straight to the common tail.
                    case 0x801022D4u:
                        break;
                    default:
                        // The dispatched code runs in place of any listed case. The method then
                        // returns at once, so the common tail and the register restore below do
                        // not run on this path.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }

            // Reached from the out-of-range path and from every listed case. It passes the
            // original pointer, still held in S1, to func_80012640.
            c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x801022DC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80012640(c, m);

            // Reloads RA, S1 and S0 from the slots written at the start, then releases the frame.
            // The caller gets back its own S0, S1 and SP.
            c.RA = memory.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = memory.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = memory.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint spR = c.SP;
            c.SP += 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, spR);
        }
    }
}
