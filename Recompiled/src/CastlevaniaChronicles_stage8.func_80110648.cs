/*
 * Runs one step of a state machine for the record whose address arrives in A0, using a MIPS
 * register context and a memory object. It first copies 48 bytes from the fixed address 0x80100E90
 * into a stack buffer. Later code reads that buffer as a table of 8-byte rows. Byte +0x02 of the
 * record picks the path. When it is nonzero, the active path calls func_80027134 and then runs the
 * countdowns at +0x7C, +0x78 and +0x74, and it can fill a 180-byte slot in the array at
 * 0x8005A848. When it is zero, the idle path acts on request byte +0x0B and can set +0x02 so that
 * a later call takes the active path. S0 holds the record across all helper calls, and S0, S1, S2
 * and RA are saved in the frame on entry and reloaded before return.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>
    /// Takes the record address in A0. The 0x60-byte frame holds the copied table at
    /// SP+0x10..SP+0x3F and a scratch block at SP+0x40 whose address goes to func_8002921C. The
    /// saved S0, S1, S2 and RA sit at SP+0x50..SP+0x5F. When Pgxp.CpuTracking is set, each register
    /// or memory update is followed by a PgxpCpu call. The numbers in those calls are MIPS register
    /// indices (2 = V0, 3 = V1, 4 = A0, 16 = S0, 29 = SP, 31 = RA). The calls receive both the new
    /// value and the previous source value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80110648(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any other IMemory implementation. Both
        // references name the same object. The untyped m is the one passed on to Interrupts.Poll
        // and to every helper called below.
        var memory = (PSMemory) m;
        // prev_sp keeps the old stack pointer so the tracking call can be given both operands of
        // the subtraction. Without it, the source value would already be overwritten by the time
        // Addi is reported.
        var prev_sp = c.SP;
        c.SP -= 0x60u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -96, c.SP, prev_sp);
        }
        // S0 has to be stored before the next step overwrites it with the argument. The other
        // saved registers are stored further down, mixed in with the copy setup. All four slots
        // are read back in the epilogue.
        memory.WriteU32(c.SP + 0x50u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 0x50u, c.S0);
        }
        // From here on S0 is the record pointer. Callee-saved registers keep their value across
        // calls, so S0 can be used after each helper returns while A0 is reused for arguments.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }
        // The prev_* locals capture a register before an in-place update, as in V1 = V1 + 0x10, so
        // the tracking call still gets the source operand. lhs and rhs serve the same purpose for
        // two-register add, subtract and compare steps.
        uint prev_a0, prev_a1, prev_v0, prev_v1, lhs, rhs;
        prev_sp = c.SP;
        // A0 becomes the copy destination, the start of the 48-byte table at SP+0x10.
        c.A0 = c.SP + 0x10u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 29, 16, c.A0, prev_sp);
        }
        // The copy source is assembled in two steps: 0x80100000 here, then plus 0xE90, which gives
        // V1 = 0x80100E90.
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        prev_v0 = c.V0;
        c.V1 = c.V0 + 0xE90u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 2, 3728, c.V1, prev_v0);
        }
        prev_v1 = c.V1;
        // The low two bits of the source decide which copy loop runs. Nonzero bits select the loop
        // that builds each word from left/right partial accesses. Zero bits select the loop that
        // uses plain 32-bit loads and stores.
        c.V0 = c.V1 & 3u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 3, 3, c.V0, prev_v1);
        }
        // RA, S2 and S1 are stored at SP+0x5C, SP+0x58 and SP+0x54. The epilogue reads the same
        // offsets, so moving either side means moving both.
        memory.WriteU32(c.SP + 0x5Cu, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 0x5Cu, c.RA);
        }
        memory.WriteU32(c.SP + 0x58u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 0x58u, c.S2);
        }
        memory.WriteU32(c.SP + 0x54u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 0x54u, c.S1);
        }
        if (c.V0 != 0u)
        {
            prev_v1 = c.V1;
            // The loop end is the source plus 0x30, so each loop makes three 16-byte passes. V1
            // takes the values 0x80100E90, 0x80100EA0 and 0x80100EB0, then reaches 0x80100EC0 and
            // the loop stops.
            c.V0 = c.V1 + 0x30u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 3, 48, c.V0, prev_v1);
            }
            while (true)
            {
                // Interrupts.Poll runs once at the top of each pass, so it is called three times
                // during the copy.
                Interrupts.Poll(c, m);
                // Each source word is put together from a left partial load ending at byte +3 and
                // a right partial load starting at byte +0, and T0..T3 carry four such words. The
                // tracker does not follow partial loads, so these registers are invalidated rather
                // than given values.
                c.T0 = memory.ReadWordLeft(c.T0, c.V1 + 3u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(8);
                }
                c.T0 = memory.ReadWordRight(c.T0, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(8);
                }
                c.T1 = memory.ReadWordLeft(c.T1, c.V1 + 7u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(9);
                }
                c.T1 = memory.ReadWordRight(c.T1, c.V1 + 4u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(9);
                }
                c.T2 = memory.ReadWordLeft(c.T2, c.V1 + 11u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(10);
                }
                c.T2 = memory.ReadWordRight(c.T2, c.V1 + 8u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(10);
                }
                c.T3 = memory.ReadWordLeft(c.T3, c.V1 + 15u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(11);
                }
                c.T3 = memory.ReadWordRight(c.T3, c.V1 + 12u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(11);
                }
                // The destination uses the same left/right pairs, so the stack address needs no
                // 4-byte alignment on this path. The tracker marks each touched memory word as
                // unknown.
                memory.WriteWordLeft(c.A0 + 3u, c.T0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + 3u, c.T0);
                }
                memory.WriteWordRight(c.A0, c.T0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0, c.T0);
                }
                memory.WriteWordLeft(c.A0 + 7u, c.T1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + 7u, c.T1);
                }
                memory.WriteWordRight(c.A0 + 4u, c.T1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + 4u, c.T1);
                }
                memory.WriteWordLeft(c.A0 + 11u, c.T2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + 11u, c.T2);
                }
                memory.WriteWordRight(c.A0 + 8u, c.T2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + 8u, c.T2);
                }
                memory.WriteWordLeft(c.A0 + 15u, c.T3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + 15u, c.T3);
                }
                memory.WriteWordRight(c.A0 + 12u, c.T3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + 12u, c.T3);
                }
                prev_v1 = c.V1;
                c.V1 = c.V1 + 0x10u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, 16, c.V1, prev_v1);
                }
                // The exit test comes before A0 advances. At exit A0 still points at the last
                // 16-byte block, at SP+0x30.
                if (c.V1 == c.V0)
                {
                    break;
                }
                prev_a0 = c.A0;
                c.A0 = c.A0 + 0x10u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 16, c.A0, prev_a0);
                }
            }
        }
        else
        {
            prev_v1 = c.V1;
            c.V0 = c.V1 + 0x30u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 3, 48, c.V0, prev_v1);
            }
            while (true)
            {
                Interrupts.Poll(c, m);
                // Plain word loads reported as Lw, so the values in T0..T3 stay tracked through to
                // the stores below.
                c.T0 = memory.ReadU32(c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(8, c.V1, c.T0);
                }
                c.T1 = memory.ReadU32(c.V1 + 4u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(9, c.V1 + 4u, c.T1);
                }
                c.T2 = memory.ReadU32(c.V1 + 8u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(10, c.V1 + 8u, c.T2);
                }
                c.T3 = memory.ReadU32(c.V1 + 0xCu);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(11, c.V1 + 0xCu, c.T3);
                }
                // The four words are stored in the order they were loaded, at A0, A0+4, A0+8 and
                // A0+0xC. Each store is reported as Sw with its register.
                memory.WriteU32(c.A0, c.T0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(8, c.A0, c.T0);
                }
                memory.WriteU32(c.A0 + 4u, c.T1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(9, c.A0 + 4u, c.T1);
                }
                memory.WriteU32(c.A0 + 8u, c.T2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(10, c.A0 + 8u, c.T2);
                }
                memory.WriteU32(c.A0 + 0xCu, c.T3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(11, c.A0 + 0xCu, c.T3);
                }
                prev_v1 = c.V1;
                c.V1 = c.V1 + 0x10u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, 16, c.V1, prev_v1);
                }
                // Same exit rule as the partial-word loop: V1 is compared with source + 0x30 after
                // adding 16, so there are three passes.
                if (c.V1 == c.V0)
                {
                    break;
                }
                prev_a0 = c.A0;
                c.A0 = c.A0 + 0x10u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, 16, c.A0, prev_a0);
                }
            }
        }
        // This increment runs after either loop and brings A0 to SP+0x40, just past the copied
        // table.
        prev_a0 = c.A0;
        c.A0 = c.A0 + 0x10u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, 16, c.A0, prev_a0);
        }
        // Byte +0x02 divides the method. Nonzero takes the active path, which starts by calling
        // func_80027134 on the record. Zero jumps to the idle path near the end, which looks only
        // at request byte +0x0B.
        c.V0 = memory.ReadU8(c.S0 + 0x2u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        if (c.V0 != 0u)
        {
            // The record is the only argument set up for func_80027134.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            // RA is loaded with the address after the call site before each helper runs. This
            // leaves RA as a MIPS jal would, for any helper that saves or returns through it.
            c.RA = 0x80110714u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80027134(c, m);
            // A result of 0xFFFFFFFF (-1) sends control to the reset block at the end of the
            // active path. Any other value goes on to the state checks. Only V0 is compared, so
            // other registers the helper changed are not looked at.
            c.V1 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            if (c.V0 != c.V1)
            {
                // S2 = 0xFF lives in a callee-saved register because it is needed twice. It is the
                // sentinel compared with state byte +0x05, and later it is the value written into
                // +0x05 of a new slot, after func_8002921C has been called.
                c.S2 = 0xFFu;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(18, c.S2);
                }
                // State byte +0x05: 0xFF is handed to func_80110514, 0 is the watch state and 1 is
                // the timed state. Any other value gets no state action below.
                c.V0 = memory.ReadU8(c.S0 + 0x5u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                // In state 0xFF the whole step is handed to func_80110514 with the record in A0.
                // The countdown and request handling below do not run for that state.
                if (c.V0 == c.S2)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                    c.RA = 0x80110758u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_80110514(c, m);
                }
                else
                {
                    // Byte +0x0B works as a one-shot request. When it is set, func_80016348 is
                    // called with 0x12, and byte +0x07 and word +0x7C are both set to 10. Then
                    // +0x0B is cleared so the request fires once.
                    c.V0 = memory.ReadU8(c.S0 + 0xBu);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    if (c.V0 != 0u)
                    {
                        c.A0 = 0x12u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(4, c.A0);
                        }
                        c.RA = 0x80110778u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_80016348(c, m);
                        c.V0 = 0xAu;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // Only the low byte of V0 goes to +0x07. The next step reloads 10 into V0
                        // for the word store to +0x7C.
                        memory.WriteU8(c.S0 + 0x7u, (byte) c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 0x7u, c.V0);
                        }
                        c.V0 = 0xAu;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // +0x7C = 10 starts a delay. The same call already decrements it to 9
                        // below. The state logic is then skipped on this call and the next nine,
                        // and runs again on the eleventh.
                        memory.WriteU32(c.S0 + 0x7Cu, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.S0 + 0x7Cu, c.V0);
                        }
                        memory.WriteU8(c.S0 + 0xBu, (byte) 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 0xBu, 0u);
                        }
                    }
                    // Word +0x7C is compared signed. Zero or negative lets the state logic run. A
                    // positive value is decremented and stored by the final else branch of this
                    // block, and nothing else happens on that call.
                    c.V0 = memory.ReadU32(c.S0 + 0x7Cu);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 0x7Cu, c.V0);
                    }
                    if ((int) c.V0 <= 0)
                    {
                        prev_v0 = c.V0;
                        c.V0 = c.V0 - 0x1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, -1, c.V0, prev_v0);
                        }
                        // The global halfword at 0x80060000 - 0x6CE4 = 0x8005931C must read zero
                        // for the state logic to go ahead. When it is nonzero, the call ends with
                        // the record unchanged apart from the request handling above.
                        c.V0 = 0x80060000u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        var address = c.V0 - 0x6CE4u;
                        c.V0 = memory.ReadU16(address);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, address, c.V0);
                        }
                        if (c.V0 == 0u)
                        {
                            // S1 caches state byte +0x05. As a callee-saved register it keeps that
                            // value across func_8002921C, and in the slot fill it supplies the 1
                            // written to three slot fields.
                            c.S1 = memory.ReadU8(c.S0 + 0x5u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(17);
                            }
                            // Zero goes to the watch-state branch at the end of this block. A
                            // nonzero value other than 1 matches neither branch and leaves the
                            // record unchanged.
                            if (c.S1 != 0u)
                            {
                                c.V0 = 0x1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                if (c.S1 == c.V0)
                                {
                                    // In state 1, word +0x78 is an 8-call step timer. Each call
                                    // decrements it. When it reaches zero it is reloaded with 8
                                    // and step count +0x74 rises by one.
                                    c.V0 = memory.ReadU32(c.S0 + 0x78u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S0 + 0x78u, c.V0);
                                    }
                                    prev_v0 = c.V0;
                                    c.V0 = c.V0 - 0x1u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(2, 2, -1, c.V0, prev_v0);
                                    }
                                    // Both branches store the decremented value. The zero branch
                                    // then writes 8 over it further down and goes on to advance
                                    // the step count.
                                    if (c.V0 != 0u)
                                    {
                                        memory.WriteU32(c.S0 + 0x78u, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + 0x78u, c.V0);
                                        }
                                    }
                                    else
                                    {
                                        memory.WriteU32(c.S0 + 0x78u, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + 0x78u, c.V0);
                                        }
                                        // The step count is read before +0x78 is reloaded. The
                                        // reload does not affect it, and the count is then
                                        // incremented and stored.
                                        c.V0 = memory.ReadU32(c.S0 + 0x74u);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(2, c.S0 + 0x74u, c.V0);
                                        }
                                        c.V1 = 0x8u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(3, c.V1);
                                        }
                                        memory.WriteU32(c.S0 + 0x78u, c.V1);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(3, c.S0 + 0x78u, c.V1);
                                        }
                                        prev_v0 = c.V0;
                                        c.V0 = c.V0 + 0x1u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(2, 2, 1, c.V0, prev_v0);
                                        }
                                        // Worked timing: entering state 1 leaves +0x78 = 8 and, if
                                        // +0x74 was 0, +0x74 = 1. Eight calls later the count
                                        // becomes 2. After sixteen calls it becomes 3, which
                                        // passes the test below.
                                        memory.WriteU32(c.S0 + 0x74u, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + 0x74u, c.V0);
                                        }
                                        prev_v0 = c.V0;
                                        // This is a signed comparison with 3. Below 3, the call
                                        // only sets A0 to SP+0x40 and ends. At 3 or more, the slot
                                        // fill and the return to state 0 run.
                                        c.V0 = (uint) ((int) c.V0 < 3 ? 1 : 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Slti(2, 2, 3, c.V0, prev_v0);
                                        }
                                        if (c.V0 != 0u)
                                        {
                                            prev_sp = c.SP;
                                            c.A0 = c.SP + 0x40u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(4, 29, 64, c.A0, prev_sp);
                                            }
                                        }
                                        else
                                        {
                                            // A0 points at the scratch block at SP+0x40, which is
                                            // the argument to func_8002921C.
                                            prev_sp = c.SP;
                                            c.A0 = c.SP + 0x40u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(4, 29, 64, c.A0, prev_sp);
                                            }
                                            c.V0 = 0x9Au;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(2, c.V0);
                                            }
                                            // 0x9A is written at SP+0x44, the second word of the
                                            // scratch block, before the call.
                                            memory.WriteU32(c.A0 + 0x4u, c.V0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sw(2, c.A0 + 0x4u, c.V0);
                                            }
                                            c.RA = 0x801108BCu;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(31, c.RA);
                                            }
                                            CastlevaniaChronicles_main.func_8002921C(c, m);
                                            // The helper's V0 is used as a slot index. A negative
                                            // result skips the slot fill, but the return to state
                                            // 0 after it still runs.
                                            c.V1 = c.V0;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Move(3, 2, c.V1);
                                            }
                                            if ((int) c.V1 < 0)
                                            {
                                                prev_v1 = c.V1;
                                                c.V0 = c.V1 << 1;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(2, 3, 1, c.V0, prev_v1);
                                                }
                                            }
                                            else
                                            {
                                                // The slot offset is index × 180, built from shifts
                                                // and adds: 2n, then 3n, then 48n - 3n = 45n, then
                                                // 45n << 2 = 180n. For n = 2 the offset is 360
                                                // (0x168).
                                                prev_v1 = c.V1;
                                                c.V0 = c.V1 << 1;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(2, 3, 1, c.V0, prev_v1);
                                                }
                                                lhs = c.V0;
                                                rhs = c.V1;
                                                c.V0 = lhs + rhs;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                                }
                                                prev_v0 = c.V0;
                                                c.V1 = c.V0 << 4;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(3, 2, 4, c.V1, prev_v0);
                                                }
                                                lhs = c.V1;
                                                rhs = c.V0;
                                                c.V1 = lhs - rhs;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                                                }
                                                prev_v1 = c.V1;
                                                c.V1 = c.V1 << 2;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sll(3, 3, 2, c.V1, prev_v1);
                                                }
                                                c.V0 = 0x80060000u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Lui(2, c.V0);
                                                }
                                                prev_v0 = c.V0;
                                                // The array base is 0x80060000 - 0x57B8 =
                                                // 0x8005A848, so slot n starts at 0x8005A848 + 180n.
                                                // Index 2 gives 0x8005A9B0.
                                                c.V0 = c.V0 - 0x57B8u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Addi(2, 2, -22456, c.V0, prev_v0);
                                                }
                                                lhs = c.V1;
                                                rhs = c.V0;
                                                c.A0 = lhs + rhs;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Add(4, 3, 2, c.A0, lhs, rhs);
                                                }
                                                c.V0 = 0x3u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Const(2, c.V0);
                                                }
                                                // The fixed fields are written in this order: byte
                                                // +0x03 = 3, halfword +0x12 = -8 (0xFFF8), +0x14 =
                                                // -4 (0xFFFC) and +0x16 = 0x10. For the halfword
                                                // stores only the low 16 bits of each constant are
                                                // kept.
                                                memory.WriteU8(c.A0 + 0x3u, (byte) c.V0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.InvalidateMem(c.A0 + 0x3u, c.V0);
                                                }
                                                c.V0 = 0xFFFFFFF8u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Const(2, c.V0);
                                                }
                                                memory.WriteU16(c.A0 + 0x12u, (ushort) c.V0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sh(2, c.A0 + 0x12u, c.V0);
                                                }
                                                c.V0 = 0xFFFFFFFCu;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Const(2, c.V0);
                                                }
                                                memory.WriteU16(c.A0 + 0x14u, (ushort) c.V0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sh(2, c.A0 + 0x14u, c.V0);
                                                }
                                                c.V0 = 0x10u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Const(2, c.V0);
                                                }
                                                memory.WriteU16(c.A0 + 0x16u, (ushort) c.V0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sh(2, c.A0 + 0x16u, c.V0);
                                                }
                                                // V0 = 6 is loaded here but stored only later, at
                                                // +0x18, after the byte stores that take their
                                                // values from S1 and S2.
                                                c.V0 = 0x6u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Const(2, c.V0);
                                                }
                                                // S1 still holds state 1 and S2 still holds 0xFF
                                                // from before the call. The slot therefore gets 1 at
                                                // +0x02, +0x04 and +0x10, 0xFF at +0x05, and zero at
                                                // halfword +0x56.
                                                memory.WriteU8(c.A0 + 0x2u, (byte) c.S1);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.InvalidateMem(c.A0 + 0x2u, c.S1);
                                                }
                                                memory.WriteU8(c.A0 + 0x5u, (byte) c.S2);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.InvalidateMem(c.A0 + 0x5u, c.S2);
                                                }
                                                memory.WriteU8(c.A0 + 0x4u, (byte) c.S1);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.InvalidateMem(c.A0 + 0x4u, c.S1);
                                                }
                                                memory.WriteU16(c.A0 + 0x56u, (ushort) 0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sh(0, c.A0 + 0x56u, 0u);
                                                }
                                                memory.WriteU8(c.A0 + 0x10u, (byte) c.S1);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.InvalidateMem(c.A0 + 0x10u, c.S1);
                                                }
                                                memory.WriteU16(c.A0 + 0x18u, (ushort) c.V0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sh(2, c.A0 + 0x18u, c.V0);
                                                }
                                                // Record byte +0x06 is copied into the slot and then
                                                // sets the direction of two slot words. Nonzero
                                                // gives +0x60 = 0x400 and +0x58 = record +0x68 plus
                                                // 0x30. Zero gives +0x60 = -0x400 (0xFFFFFC00) and
                                                // +0x58 = record +0x68 minus 0x30.
                                                c.V0 = memory.ReadU8(c.S0 + 0x6u);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Invalidate(2);
                                                }
                                                memory.WriteU8(c.A0 + 0x6u, (byte) c.V0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.InvalidateMem(c.A0 + 0x6u, c.V0);
                                                }
                                                prev_v0 = c.V0;
                                                c.V0 = c.V0 & 0xFFu;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Andi(2, 2, 255, c.V0, prev_v0);
                                                }
                                                if (c.V0 != 0u)
                                                {
                                                    c.V1 = 0x400u;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Const(3, c.V1);
                                                    }
                                                    // The record's +0x68 is read after the 0x400
                                                    // constant is loaded but before it is stored. The
                                                    // store to slot +0x60 goes through A0 and does not
                                                    // change V0.
                                                    c.V0 = memory.ReadU32(c.S0 + 0x68u);
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Lw(2, c.S0 + 0x68u, c.V0);
                                                    }
                                                    memory.WriteU32(c.A0 + 0x60u, c.V1);
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Sw(3, c.A0 + 0x60u, c.V1);
                                                    }
                                                    prev_v0 = c.V0;
                                                    c.V0 = c.V0 + 0x30u;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Addi(2, 2, 48, c.V0, prev_v0);
                                                    }
                                                }
                                                else
                                                {
                                                    c.V1 = 0x400u;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Const(3, c.V1);
                                                    }
                                                    c.V0 = memory.ReadU32(c.S0 + 0x68u);
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Lw(2, c.S0 + 0x68u, c.V0);
                                                    }
                                                    // For the zero case the constant is replaced by its
                                                    // negative before the store, so slot +0x60 ends as
                                                    // 0xFFFFFC00.
                                                    c.V1 = 0xFFFFFC00u;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Const(3, c.V1);
                                                    }
                                                    memory.WriteU32(c.A0 + 0x60u, c.V1);
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Sw(3, c.A0 + 0x60u, c.V1);
                                                    }
                                                    prev_v0 = c.V0;
                                                    c.V0 = c.V0 - 0x30u;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Addi(2, 2, -48, c.V0, prev_v0);
                                                    }
                                                }
                                                // Both branches leave the adjusted record +0x68 in
                                                // V0, and this single store writes it to slot +0x58.
                                                // For +0x68 = 0x1000, that is 0x1030 or 0xFD0.
                                                memory.WriteU32(c.A0 + 0x58u, c.V0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sw(2, c.A0 + 0x58u, c.V0);
                                                }
                                                // Record byte +0x08 chooses slot +0x5C. Zero gives
                                                // record +0x6C minus 0xC00, nonzero gives record
                                                // +0x6C plus 0x200. For +0x6C = 0x5000 the results
                                                // are 0x4400 and 0x5200.
                                                c.V0 = memory.ReadU8(c.S0 + 0x8u);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Invalidate(2);
                                                }
                                                if (c.V0 == 0u)
                                                {
                                                    c.V0 = memory.ReadU32(c.S0 + 0x6Cu);
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Lw(2, c.S0 + 0x6Cu, c.V0);
                                                    }
                                                    prev_v0 = c.V0;
                                                    c.V0 = c.V0 - 0xC00u;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Addi(2, 2, -3072, c.V0, prev_v0);
                                                    }
                                                }
                                                else
                                                {
                                                    c.V0 = memory.ReadU32(c.S0 + 0x6Cu);
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Lw(2, c.S0 + 0x6Cu, c.V0);
                                                    }
                                                    prev_v0 = c.V0;
                                                    c.V0 = c.V0 + 0x200u;
                                                    if (Pgxp.CpuTracking)
                                                    {
                                                        PgxpCpu.Addi(2, 2, 512, c.V0, prev_v0);
                                                    }
                                                }
                                                memory.WriteU32(c.A0 + 0x5Cu, c.V0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sw(2, c.A0 + 0x5Cu, c.V0);
                                                }
                                                // Slot word +0x64 is cleared last, which ends the
                                                // slot fill.
                                                memory.WriteU32(c.A0 + 0x64u, 0u);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sw(0, c.A0 + 0x64u, 0u);
                                                }
                                            }
                                            // Reached each time the step count gets to 3, whether
                                            // or not a slot was filled. func_80015C88 is called
                                            // with 0x10, and then the record returns to state 0.
                                            c.A0 = 0x10u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(4, c.A0);
                                            }
                                            c.RA = 0x80110994u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(31, c.RA);
                                            }
                                            CastlevaniaChronicles_main.func_80015C88(c, m);
                                            // Halfword +0x54 goes up by one each time state 1 is
                                            // entered. Its low three bits select a column of the
                                            // stack table.
                                            c.V1 = memory.ReadU16(c.S0 + 0x54u);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lh(3, c.S0 + 0x54u, c.V1);
                                            }
                                            c.V0 = 0x80060000u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lui(2, c.V0);
                                            }
                                            // Clearing +0x05 puts the record back into the watch
                                            // state for the next call.
                                            memory.WriteU8(c.S0 + 0x5u, (byte) 0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.InvalidateMem(c.S0 + 0x5u, 0u);
                                            }
                                            // The global byte at 0x80060000 - 0x6D14 = 0x800592EC
                                            // selects the row. Rows are 8 bytes wide, so the row
                                            // number is shifted left by 3.
                                            c.V0 = memory.ReadU8(c.V0 - 0x6D14u);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Invalidate(2);
                                            }
                                            prev_v1 = c.V1;
                                            c.V1 = c.V1 & 0x7u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Andi(3, 3, 7, c.V1, prev_v1);
                                            }
                                            prev_v0 = c.V0;
                                            c.V0 = c.V0 << 3;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sll(2, 2, 3, c.V0, prev_v0);
                                            }
                                            // index = row × 8 + column, added to SP and offset by
                                            // 0x10 into the table. For row 2 and +0x54 = 13, the
                                            // column is 13 & 7 = 5 and the index is 21, so the
                                            // byte read is at SP+0x25.
                                            lhs = c.V1;
                                            rhs = c.V0;
                                            c.V0 = lhs + rhs;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
                                            }
                                            lhs = c.SP;
                                            rhs = c.V0;
                                            c.V0 = lhs + rhs;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Add(2, 29, 2, c.V0, lhs, rhs);
                                            }
                                            c.V0 = memory.ReadU8(c.V0 + 0x10u);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Invalidate(2);
                                            }
                                            // The step count is reset, so the next entry into
                                            // state 1 counts from 1 again. The table byte becomes
                                            // the new +0x56 cooldown, which state 0 uses up before
                                            // it can trigger again.
                                            memory.WriteU32(c.S0 + 0x74u, 0u);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sw(0, c.S0 + 0x74u, 0u);
                                            }
                                            memory.WriteU16(c.S0 + 0x56u, (ushort) c.V0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sh(2, c.S0 + 0x56u, c.V0);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // State 0 compares the record with globals. The first difference
                                // is the word at 0x80060000 - 0x57F4 = 0x8005A80C minus record
                                // word +0x5C. The V0 = 1 loaded first is replaced before any use.
                                c.V0 = 0x1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                c.V0 = 0x80060000u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lui(2, c.V0);
                                }
                                c.V1 = memory.ReadU32(c.V0 - 0x57F4u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(3, c.V0 - 0x57F4u, c.V1);
                                }
                                c.V0 = memory.ReadU32(c.S0 + 0x5Cu);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.S0 + 0x5Cu, c.V0);
                                }
                                lhs = c.V1;
                                rhs = c.V0;
                                c.V0 = lhs - rhs;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 3, 2, c.V0, lhs, rhs);
                                }
                                // This is a signed division by 256 that truncates toward zero:
                                // negative values get 255 added before the arithmetic shift. For
                                // -300, -300 + 255 = -45 and -45 >> 8 = -1, where a plain shift
                                // would give -2.
                                if ((int) c.V0 >= 0)
                                {
                                    prev_v0 = c.V0;
                                    c.V1 = (uint) ((int) c.V0 >> 8);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sra(3, 2, 8, c.V1, prev_v0);
                                    }
                                }
                                else
                                {
                                    prev_v0 = c.V0;
                                    c.V1 = (uint) ((int) c.V0 >> 8);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sra(3, 2, 8, c.V1, prev_v0);
                                    }
                                    prev_v0 = c.V0;
                                    c.V0 = c.V0 + 0xFFu;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(2, 2, 255, c.V0, prev_v0);
                                    }
                                    prev_v0 = c.V0;
                                    c.V1 = (uint) ((int) c.V0 >> 8);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sra(3, 2, 8, c.V1, prev_v0);
                                    }
                                }
                                prev_v1 = c.V1;
                                // Adding 95 and comparing unsigned against 159 accepts quotients
                                // from -95 to 63 in one test. -95 maps to 0 and 63 to 158. 64
                                // gives 159, and -96 wraps to 0xFFFFFFFF, so both are rejected.
                                // Outside that range the call changes nothing.
                                c.V0 = c.V1 + 0x5Fu;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 3, 95, c.V0, prev_v1);
                                }
                                prev_v0 = c.V0;
                                c.V0 = c.V0 < 0x9Fu ? 1u : 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sltiu(2, 2, 159, c.V0, prev_v0);
                                }
                                if (c.V0 != 0u)
                                {
                                    // Inside the range, +0x56 acts as a cooldown. A nonzero value
                                    // is decremented and stored as a halfword. Only when it is
                                    // zero does the position check below run, so a cooldown of 5
                                    // delays that check by five calls.
                                    c.V0 = memory.ReadU16(c.S0 + 0x56u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(2, c.S0 + 0x56u, c.V0);
                                    }
                                    if (c.V0 != 0u)
                                    {
                                        prev_v0 = c.V0;
                                        c.V0 = c.V0 - 0x1u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(2, 2, -1, c.V0, prev_v0);
                                        }
                                        memory.WriteU16(c.S0 + 0x56u, (ushort) c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sh(2, c.S0 + 0x56u, c.V0);
                                        }
                                    }
                                    else
                                    {
                                        prev_v0 = c.V0;
                                        c.V0 = c.V0 - 0x1u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(2, 2, -1, c.V0, prev_v0);
                                        }
                                        // Record word +0x58 is scaled into A0 with the same
                                        // truncating division. For example 0x12345 gives 0x123,
                                        // and -0x12345 gives -0x123.
                                        c.V1 = memory.ReadU32(c.S0 + 0x58u);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(3, c.S0 + 0x58u, c.V1);
                                        }
                                        if ((int) c.V1 >= 0)
                                        {
                                            c.A0 = c.V1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Move(4, 3, c.A0);
                                            }
                                        }
                                        else
                                        {
                                            c.A0 = c.V1;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Move(4, 3, c.A0);
                                            }
                                            prev_v1 = c.V1;
                                            c.A0 = c.V1 + 0xFFu;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(4, 3, 255, c.A0, prev_v1);
                                            }
                                        }
                                        c.V0 = 0x80060000u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lui(2, c.V0);
                                        }
                                        // A1 is the halfword at 0x80060000 - 0x6DB8 = 0x80059248,
                                        // sign-extended. The trigger needs A1 < A0 < A1 + 256 as
                                        // signed values. With A1 = 100, values of A0 from 101 to
                                        // 355 trigger.
                                        c.A1 = (uint) (short) memory.ReadU16(c.V0 - 0x6DB8u);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lh(5, c.V0 - 0x6DB8u, c.A1);
                                        }
                                        prev_a0 = c.A0;
                                        c.A0 = (uint) ((int) c.A0 >> 8);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sra(4, 4, 8, c.A0, prev_a0);
                                        }
                                        lhs = c.A1;
                                        rhs = c.A0;
                                        c.V0 = (uint) ((int) lhs < (int) rhs ? 1 : 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Slt(2, 5, 4, c.V0, lhs, rhs);
                                        }
                                        // When A0 is at or below A1, the record is left unchanged.
                                        // The A1 + 256 computed in this branch is not used.
                                        if (c.V0 == 0u)
                                        {
                                            prev_a1 = c.A1;
                                            c.V0 = c.A1 + 0x100u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(2, 5, 256, c.V0, prev_a1);
                                            }
                                        }
                                        else
                                        {
                                            prev_a1 = c.A1;
                                            c.V0 = c.A1 + 0x100u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(2, 5, 256, c.V0, prev_a1);
                                            }
                                            lhs = c.A0;
                                            rhs = c.V0;
                                            c.V0 = (uint) ((int) lhs < (int) rhs ? 1 : 0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);
                                            }
                                            // When A0 is at or above A1 + 256, the record is also
                                            // left unchanged. Only the branch below enters state
                                            // 1.
                                            if (c.V0 == 0u)
                                            {
                                                c.V0 = 0x1u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Const(2, c.V0);
                                                }
                                            }
                                            else
                                            {
                                                c.V0 = 0x1u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Const(2, c.V0);
                                                }
                                                // Entering state 1 sets +0x05 = 1 and the step timer
                                                // +0x78 = 8, and advances step count +0x74 by one.
                                                // It also advances +0x54 by one, so the next table
                                                // lookup uses the next column.
                                                memory.WriteU8(c.S0 + 0x5u, (byte) c.V0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.InvalidateMem(c.S0 + 0x5u, c.V0);
                                                }
                                                c.V0 = 0x8u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Const(2, c.V0);
                                                }
                                                memory.WriteU32(c.S0 + 0x78u, c.V0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sw(2, c.S0 + 0x78u, c.V0);
                                                }
                                                c.V0 = memory.ReadU32(c.S0 + 0x74u);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Lw(2, c.S0 + 0x74u, c.V0);
                                                }
                                                c.V1 = memory.ReadU16(c.S0 + 0x54u);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Lh(3, c.S0 + 0x54u, c.V1);
                                                }
                                                prev_v0 = c.V0;
                                                c.V0 = c.V0 + 0x1u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Addi(2, 2, 1, c.V0, prev_v0);
                                                }
                                                prev_v1 = c.V1;
                                                c.V1 = c.V1 + 0x1u;
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Addi(3, 3, 1, c.V1, prev_v1);
                                                }
                                                memory.WriteU32(c.S0 + 0x74u, c.V0);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sw(2, c.S0 + 0x74u, c.V0);
                                                }
                                                // +0x54 is stored as a halfword, so it wraps from
                                                // 0xFFFF to 0. Only its low three bits are used
                                                // elsewhere, as the table column.
                                                memory.WriteU16(c.S0 + 0x54u, (ushort) c.V1);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Sh(3, c.S0 + 0x54u, c.V1);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A positive +0x7C is decremented and stored, and the state logic is
                        // skipped for this call. For example, 1 becomes 0, and the state logic
                        // runs on the next call.
                        prev_v0 = c.V0;
                        c.V0 = c.V0 - 0x1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, -1, c.V0, prev_v0);
                        }
                        memory.WriteU32(c.S0 + 0x7Cu, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.S0 + 0x7Cu, c.V0);
                        }
                    }
                }
            }
            else
            {
                // Reset after func_80027134 returned -1. +0x02 and +0x0B are cleared, so the next
                // call takes the idle path and no request is pending. +0x04 is cleared in both
                // branches. +0x01 is cleared only when state +0x05 is 0xFF.
                c.S2 = 0xFFu;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(18, c.S2);
                }
                // The state byte is read before the clears. None of the stores touch +0x05, so the
                // test below sees the state as it was on entry.
                c.V1 = memory.ReadU8(c.S0 + 0x5u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 0xFFu;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                memory.WriteU8(c.S0 + 0x2u, (byte) 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 0x2u, 0u);
                }
                memory.WriteU8(c.S0 + 0xBu, (byte) 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 0xBu, 0u);
                }
                if (c.V1 != c.V0)
                {
                    memory.WriteU8(c.S0 + 0x4u, (byte) 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 0x4u, 0u);
                    }
                }
                else
                {
                    memory.WriteU8(c.S0 + 0x4u, (byte) 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 0x4u, 0u);
                    }
                    memory.WriteU8(c.S0 + 0x1u, (byte) 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 0x1u, 0u);
                    }
                }
            }
        }
        else
        {
            // On the idle path the request byte +0x0B decides everything. Zero means nothing
            // happens on this call.
            c.A0 = memory.ReadU8(c.S0 + 0xBu);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(4);
            }
            if (c.A0 == 0u)
            {
                c.V0 = 0xFFu;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 0xFFu;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                c.V1 = memory.ReadU8(c.S0 + 0x5u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                // When the state is not 0xFF, func_80015C88 is called with 2. Then func_80027DEC
                // is called with the record in A0 and its words +0x58 and +0x5C in A1 and A2.
                // After that, +0x0B and +0x03 are cleared and func_800193B8 is called.
                if (c.V1 != c.V0)
                {
                    c.V0 = 0x1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.A0 = 0x2u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                    c.RA = 0x80110A90u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                    c.A1 = memory.ReadU32(c.S0 + 0x58u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(5, c.S0 + 0x58u, c.A1);
                    }
                    c.A2 = memory.ReadU32(c.S0 + 0x5Cu);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(6, c.S0 + 0x5Cu, c.A2);
                    }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                    c.RA = 0x80110AA0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80027DEC(c, m);
                    // A0 = 0x190 is set before the two clears. The byte stores go through S0 and
                    // do not change A0, so func_800193B8 receives 400.
                    c.A0 = 0x190u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                    memory.WriteU8(c.S0 + 0xBu, (byte) 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 0xBu, 0u);
                    }
                    memory.WriteU8(c.S0 + 0x3u, (byte) 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 0x3u, 0u);
                    }
                    c.RA = 0x80110AB0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_800193B8(c, m);
                }
                else
                {
                    c.V0 = 0x1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // In state 0xFF, request value 1 starts activation below. Any other nonzero
                    // request calls func_80029658 with 0xF, the record's +0x58 and +0x5C, and A3 =
                    // 0. It then clears +0x0B, +0x01, +0x04 and +0x03 and calls func_800193B8 with
                    // 100 (0x64).
                    if (c.A0 != c.V0)
                    {
                        c.V1 = c.A0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(3, 4, c.V1);
                        }
                        c.A0 = 0xFu;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(4, c.A0);
                        }
                        c.A1 = memory.ReadU32(c.S0 + 0x58u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(5, c.S0 + 0x58u, c.A1);
                        }
                        c.A2 = memory.ReadU32(c.S0 + 0x5Cu);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(6, c.S0 + 0x5Cu, c.A2);
                        }
                        c.A3 = 0x0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(7, 0, c.A3);
                        }
                        c.RA = 0x80110A74u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_80029658(c, m);
                        // A0 = 0x64 stays in place through the four byte clears, which address
                        // through S0, so it is still there as the argument to func_800193B8.
                        c.A0 = 0x64u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(4, c.A0);
                        }
                        memory.WriteU8(c.S0 + 0xBu, (byte) 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 0xBu, 0u);
                        }
                        memory.WriteU8(c.S0 + 0x1u, (byte) 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 0x1u, 0u);
                        }
                        memory.WriteU8(c.S0 + 0x4u, (byte) 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 0x4u, 0u);
                        }
                        memory.WriteU8(c.S0 + 0x3u, (byte) 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 0x3u, 0u);
                        }
                        c.RA = 0x80110AB0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_800193B8(c, m);
                    }
                    else
                    {
                        c.V1 = c.A0;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(3, 4, c.V1);
                        }
                        // Activation with request 1. +0x56 is written twice as a halfword and ends
                        // as 1 + 0x80 = 0x81, which is the cooldown state 0 will use up. +0x02 is
                        // set to 1 from V0, so the next call takes the active path.
                        memory.WriteU16(c.S0 + 0x56u, (ushort) c.A0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(4, c.S0 + 0x56u, c.A0);
                        }
                        prev_v1 = c.V1;
                        c.V1 = c.V1 + 0x80u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, 128, c.V1, prev_v1);
                        }
                        memory.WriteU16(c.S0 + 0x56u, (ushort) c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(3, c.S0 + 0x56u, c.V1);
                        }
                        c.V1 = memory.ReadU32(c.S0 + 0x58u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.S0 + 0x58u, c.V1);
                        }
                        // A0 is set to 0x80060000 and then to 0x80060000 - 0x57F8 = 0x8005A808 in
                        // both branches below. It serves as the base for the words at 0x8005A808
                        // and 0x8005A80C and the byte at 0x8005A82C. The word at 0x8005A80C is the
                        // same one state 0 compares against.
                        c.A0 = 0x80060000u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(4, c.A0);
                        }
                        memory.WriteU8(c.S0 + 0xBu, (byte) 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 0xBu, 0u);
                        }
                        // V0 still holds 1 from the request test, so this writes 1 into +0x02.
                        // Bytes +0x03 and +0x10 are cleared next.
                        memory.WriteU8(c.S0 + 0x2u, (byte) c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 0x2u, c.V0);
                        }
                        memory.WriteU8(c.S0 + 0x3u, (byte) 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 0x3u, 0u);
                        }
                        memory.WriteU8(c.S0 + 0x10u, (byte) 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 0x10u, 0u);
                        }
                        c.V0 = memory.ReadU32(c.A0 - 0x57F8u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.A0 - 0x57F8u, c.V0);
                        }
                        // +0x78 = (record +0x58 - word at 0x8005A808) / 256, truncated toward
                        // zero. A difference of 0x1280 gives 0x12, and -0x1280 gives -0x12. In
                        // state 1 the same word is used as the step timer.
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 3, 2, c.V0, lhs, rhs);
                        }
                        if ((int) c.V0 >= 0)
                        {
                            prev_a0 = c.A0;
                            c.A0 = c.A0 - 0x57F8u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(4, 4, -22520, c.A0, prev_a0);
                            }
                        }
                        else
                        {
                            prev_a0 = c.A0;
                            c.A0 = c.A0 - 0x57F8u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(4, 4, -22520, c.A0, prev_a0);
                            }
                            prev_v0 = c.V0;
                            c.V0 = c.V0 + 0xFFu;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, 255, c.V0, prev_v0);
                            }
                        }
                        // Record +0x5C is loaded into V1 before the shift, ready for the second
                        // difference.
                        c.V1 = memory.ReadU32(c.S0 + 0x5Cu);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.S0 + 0x5Cu, c.V1);
                        }
                        prev_v0 = c.V0;
                        c.V0 = (uint) ((int) c.V0 >> 8);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(2, 2, 8, c.V0, prev_v0);
                        }
                        memory.WriteU32(c.S0 + 0x78u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.S0 + 0x78u, c.V0);
                        }
                        // +0x7C = (record +0x5C - word at 0x8005A80C) / 256, with the same
                        // truncation. On the active path a positive +0x7C is counted down by one
                        // per call before any state logic runs. So a result of 3 gives three
                        // skipped calls.
                        c.V0 = memory.ReadU32(c.A0 + 0x4u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.A0 + 0x4u, c.V0);
                        }
                        lhs = c.V1;
                        rhs = c.V0;
                        c.V0 = lhs - rhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 3, 2, c.V0, lhs, rhs);
                        }
                        // The same bias step as above: add 255 before the arithmetic shift only
                        // when the difference is negative, so the result truncates toward zero.
                        if ((int) c.V0 < 0)
                        {
                            prev_v0 = c.V0;
                            c.V0 = c.V0 + 0xFFu;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, 255, c.V0, prev_v0);
                            }
                        }
                        prev_v0 = c.V0;
                        c.V0 = (uint) ((int) c.V0 >> 8);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(2, 2, 8, c.V0, prev_v0);
                        }
                        memory.WriteU32(c.S0 + 0x7Cu, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.S0 + 0x7Cu, c.V0);
                        }
                        // The byte at 0x8005A82C is zero-extended and stored as the full 32-bit
                        // word at record +0x80.
                        c.V0 = memory.ReadU8(c.A0 + 0x24u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        memory.WriteU32(c.S0 + 0x80u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.S0 + 0x80u, c.V0);
                        }
                    }
                }
            }
        }
        // The epilogue reloads RA, S2, S1 and S0 from the slots written on entry and then releases
        // the 0x60-byte frame. Every path above ends here, so the caller gets back its own S0, S1
        // and S2.
        c.RA = memory.ReadU32(c.SP + 0x5Cu);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 0x5Cu, c.RA);
        }
        c.S2 = memory.ReadU32(c.SP + 0x58u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 0x58u, c.S2);
        }
        c.S1 = memory.ReadU32(c.SP + 0x54u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 0x54u, c.S1);
        }
        c.S0 = memory.ReadU32(c.SP + 0x50u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 0x50u, c.S0);
        }
        prev_sp = c.SP;
        // Adding back 0x60 undoes the frame reserved at entry. After this, the table at SP+0x10
        // and the scratch block at SP+0x40 are outside the frame.
        c.SP = c.SP + 0x60u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 96, c.SP, prev_sp);
        }
    }
}
