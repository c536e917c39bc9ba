/*
 * Walks a table of 84 records of 180 bytes each, starting at the guest address in A0. For each
 * record whose byte at offset 4 equals 1, it counts the byte at offset 7 down toward zero and
 * passes the record to a handler chosen by its byte at offset 1. The handler is picked by nested
 * range tests over seven codes: 0x0E, 0x0F, 0x2B, 0x2D, 0x56, 0x57 and 0x70; any other code calls
 * nothing. S0, S1 and S2 carry the record base, base+1 and the record index across calls, and are
 * saved in a 32-byte stack frame on entry and restored before return. Every register step is
 * mirrored to the PGXP tracker when CPU tracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage3 {
        /// <summary>
        /// Inputs and outputs travel only through guest registers and memory, with A0 holding the
        /// table base on entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80109CE8_stage3(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory, whose
            // byte and word helpers the body uses.
            var ps = (PSMemory)m;
            {
                uint prev = c.SP;
                c.SP = c.SP - 32;
                // When tracking is on, the tracker receives MIPS register numbers (0x1D is SP,
                // 0x10 to 0x12 are S0 to S2, 0x1F is RA) together with the new and previous
                // values.
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(0x1D, 0x1D, -0x20, c.SP, prev);
            }
            {
                // S0, S2, S1 and RA are stored at SP+16, +24, +20 and +28 before being reused; the
                // epilogue reloads them from the same slots, so these offsets must stay in step
                // with it.
                ps.WriteU32(c.SP + 16, c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0x10, c.SP + 16, c.S0);
            }
            {
                // S0 holds the current record's base for the whole loop; A0 is rewritten before
                // each handler call, so the base has to live in S0 instead.
                c.S0 = c.A0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(0x10, 0x4, c.S0);
            }
            {
                ps.WriteU32(c.SP + 24, c.S2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0x12, c.SP + 24, c.S2);
            }
            {
                // S2 counts records from 0, and the loop ends once it reaches 84.
                c.S2 = 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(0x12, 0x0, c.S2);
            }
            {
                ps.WriteU32(c.SP + 20, c.S1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0x11, c.SP + 20, c.S1);
            }
            {
                uint prev = c.S0;
                // S1 runs one byte ahead of S0, so reads at S1+3, S1+6 and S1 reach record offsets
                // 4, 7 and 1. For example, with A0 = 0x80100000 the first flag byte is read from
                // 0x80100004.
                c.S1 = c.S0 + 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(0x11, 0x10, 0x1, c.S1, prev);
            }
            {
                ps.WriteU32(c.SP + 28, c.RA);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0x1F, c.SP + 28, c.RA);
            }
            // One pass per record; the exit test comes after the pointer advance, so the body runs
            // for indices 0 through 83.
            while (true) {
                // Interrupts.Poll runs once per record, including records that are skipped.
                Interrupts.Poll(c, m);
                {
                    c.V1 = ps.ReadU8(c.S1 + 3);
                    // Byte loads are not tracked, so the tracker marks V1 (register 3) invalid
                    // instead.
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(0x3);
                }
                {
                    c.V0 = 0x1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(0x2, c.V0);
                }
                // Only a flag byte of exactly 1 marks a record as active; any other value skips
                // straight to the advance at the bottom. ReadU8 zero-extends, so V1 is in 0..255.
                if (c.V1 == c.V0) {
                    {
                        // The byte at record offset 7 is a per-record countdown, lowered by one on
                        // each pass while the record is active.
                        c.V0 = ps.ReadU8(c.S1 + 6);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(0x2);
                    }
                    // A countdown already at zero stays at zero: the decrement here changes only
                    // V0, which is not stored and is replaced before it is read again.
                    if (c.V0 == 0) {
                        uint prev = c.V0;
                        c.V0 = c.V0 - 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(0x2, 0x2, -0x1, c.V0, prev);
                    } else {
                        {
                            uint prev = c.V0;
                            c.V0 = c.V0 - 1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(0x2, 0x2, -0x1, c.V0, prev);
                        }
                        // Only the low byte is written back. For example, 3 becomes 2 on this pass
                        // and 1 becomes 0; after that, later passes take the zero branch and leave
                        // it there.
                        ps.WriteU8(c.S1 + 6, (byte)(c.V0));
                        // InvalidateMem drops tracking for the byte just written.
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S1 + 6, c.V0);
                    }
                    {
                        // The type code at record offset 1 picks the handler, and dispatch happens
                        // whether or not the countdown had already reached zero.
                        c.V1 = ps.ReadU8(c.S1);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(0x3);
                    }
                    {
                        c.V0 = 0x2D;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(0x2, c.V0);
                    }
                    // Codes are matched by splitting on signed less-than against 0x2E, then
                    // against 0x58 or 0x10. Because the code came from a byte, signed and unsigned
                    // comparison agree. For example, code 0x56 is not 0x2D, is not below 0x2E, is
                    // not 0x57, is below 0x58, and then matches 0x56.
                    if (c.V1 == c.V0) {
                        {
                            uint prev = c.V1;
                            c.V0 = (uint)((int)c.V1 < 0x2E ? 1 : 0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Slti(0x2, 0x3, 0x2E, c.V0, prev);
                        }
                        {
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Move(0x4, 0x10, c.A0);
                        }
                        {
                            // RA is set to the guest return address for this call site before each
                            // call, so the callee sees the value the guest routine would hold;
                            // each call site uses its own value.
                            c.RA = 0x80109DD8;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(0x1F, c.RA);
                        }
                        // Handlers get the record base in A0. The loop reads S0, S1 and S2 after
                        // the call, so it relies on each handler leaving them unchanged.
                        CastlevaniaChronicles_main.func_80027958(c, m);
                    } else {
                        {
                            uint prev = c.V1;
                            c.V0 = (uint)((int)c.V1 < 0x2E ? 1 : 0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Slti(0x2, 0x3, 0x2E, c.V0, prev);
                        }
                        // V0 == 0 means the code is 0x2E or above.
                        if (c.V0 == 0) {
                            {
                                c.V0 = 0xF;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(0x2, c.V0);
                            }
                            {
                                c.V0 = 0x57;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(0x2, c.V0);
                            }
                            if (c.V1 == c.V0) {
                                {
                                    uint prev = c.V1;
                                    c.V0 = (uint)((int)c.V1 < 0x58 ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Slti(0x2, 0x3, 0x58, c.V0, prev);
                                }
                                {
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Move(0x4, 0x10, c.A0);
                                }
                                {
                                    c.RA = 0x80109DF8;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(0x1F, c.RA);
                                }
                                // Code 0x57 goes through the runtime dispatcher by guest address
                                // instead of a direct method call, so its target is looked up at
                                // run time.
                                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x8010853Cu);
                            } else {
                                {
                                    uint prev = c.V1;
                                    c.V0 = (uint)((int)c.V1 < 0x58 ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Slti(0x2, 0x3, 0x58, c.V0, prev);
                                }
                                // V0 == 0 means the code is at least 0x58, where only 0x70
                                // matches; the else branch covers 0x2E to 0x57, where only 0x56 is
                                // left to test.
                                if (c.V0 == 0) {
                                    {
                                        c.V0 = 0x56;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Const(0x2, c.V0);
                                    }
                                    {
                                        c.V0 = 0x70;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Const(0x2, c.V0);
                                    }
                                    if (c.V1 == c.V0) {
                                        {
                                            c.A0 = c.S0;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Move(0x4, 0x10, c.A0);
                                        }
                                        {
                                            c.RA = 0x80109E08;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Const(0x1F, c.RA);
                                        }
                                        func_80108BD0(c, m);
                                    }
                                } else {
                                    {
                                        c.V0 = 0x56;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Const(0x2, c.V0);
                                    }
                                    if (c.V1 == c.V0) {
                                        {
                                            c.A0 = c.S0;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Move(0x4, 0x10, c.A0);
                                        }
                                        {
                                            c.RA = 0x80109DE8;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Const(0x1F, c.RA);
                                        }
                                        func_80106434(c, m);
                                    }
                                }
                            }
                        } else {
                            {
                                c.V0 = 0xF;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(0x2, c.V0);
                            }
                            // For codes below 0x2E, 0x0F is tested first; then the range splits at
                            // 0x10, with 0x2B tested above the split and 0x0E below it.
                            if (c.V1 == c.V0) {
                                {
                                    uint prev = c.V1;
                                    c.V0 = (uint)((int)c.V1 < 0x10 ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Slti(0x2, 0x3, 0x10, c.V0, prev);
                                }
                                {
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Move(0x4, 0x10, c.A0);
                                }
                                {
                                    c.RA = 0x80109DB8;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(0x1F, c.RA);
                                }
                                CastlevaniaChronicles_main.func_80026468(c, m);
                            } else {
                                {
                                    uint prev = c.V1;
                                    c.V0 = (uint)((int)c.V1 < 0x10 ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Slti(0x2, 0x3, 0x10, c.V0, prev);
                                }
                                if (c.V0 == 0) {
                                    {
                                        c.V0 = 0xE;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Const(0x2, c.V0);
                                    }
                                    {
                                        c.V0 = 0x2B;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Const(0x2, c.V0);
                                    }
                                    if (c.V1 == c.V0) {
                                        {
                                            c.A0 = c.S0;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Move(0x4, 0x10, c.A0);
                                        }
                                        {
                                            c.RA = 0x80109E18;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Const(0x1F, c.RA);
                                        }
                                        CastlevaniaChronicles_main.func_80028038(c, m);
                                    }
                                } else {
                                    {
                                        c.V0 = 0xE;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Const(0x2, c.V0);
                                    }
                                    if (c.V1 == c.V0) {
                                        {
                                            c.A0 = c.S0;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Move(0x4, 0x10, c.A0);
                                        }
                                        {
                                            c.RA = 0x80109DC8;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Const(0x1F, c.RA);
                                        }
                                        CastlevaniaChronicles_main.func_80024CA8(c, m);
                                    }
                                }
                            }
                        }
                    }
                }
                {
                    // Advance to the next record: S1 steps by the 180-byte record size here, while
                    // S0 steps only if the loop continues.
                    uint prev = c.S1;
                    c.S1 = c.S1 + 180;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(0x11, 0x11, 0xB4, c.S1, prev);
                }
                {
                    uint prev = c.S2;
                    c.S2 = c.S2 + 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(0x12, 0x12, 0x1, c.S2, prev);
                }
                {
                    uint prev = c.S2;
                    // Exit test: after the 84th record, S2 becomes 84, 84 < 84 is false, and the
                    // loop breaks before S0 is stepped. The table spans 84 × 180 = 15120 bytes,
                    // with the last record starting at A0 + 14940.
                    c.V0 = (uint)((int)c.S2 < 0x54 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(0x2, 0x12, 0x54, c.V0, prev);
                }
                if (c.V0 == 0) break;
                {
                    uint prev = c.S0;
                    // S0 now points at the next record's base, again one byte behind S1.
                    c.S0 = c.S0 + 180;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(0x10, 0x10, 0xB4, c.S0, prev);
                }
            }
            {
                uint prev = c.S0;
                c.S0 = c.S0 + 180;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(0x10, 0x10, 0xB4, c.S0, prev);
            }
            {
                // Reload the caller's RA, S2, S1 and S0 from the slots written in the prologue;
                // these offsets must match the ones used on entry.
                c.RA = ps.ReadU32(c.SP + 28);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(0x1F, c.SP + 28, c.RA);
            }
            {
                c.S2 = ps.ReadU32(c.SP + 24);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(0x12, c.SP + 24, c.S2);
            }
            {
                c.S1 = ps.ReadU32(c.SP + 20);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(0x11, c.SP + 20, c.S1);
            }
            {
                c.S0 = ps.ReadU32(c.SP + 16);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(0x10, c.SP + 16, c.S0);
            }
            {
                // Release the 32-byte frame, so SP is back to its value on entry.
                uint prev = c.SP;
                c.SP = c.SP + 32;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(0x1D, 0x1D, 0x20, c.SP, prev);
            }
        }
    }
}
