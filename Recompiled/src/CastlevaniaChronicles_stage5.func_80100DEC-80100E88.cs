/*
 * Runs one step of a routine keyed on a signed halfword mode at 0x80060000 - 28034, working on
 * emulated CPU registers and memory, and mirrors each register or memory change into Pgxp tracking
 * when Pgxp.CpuTracking is on. Modes 4 and 7 share one path and mode 15 has its own, which does
 * the same work with different constants: advance a counter word at 0x80110000 - 13376, call
 * func_8001CC04 while the old count is below 32, and otherwise clear the mode and the counter and
 * write a byte. When that counter is zero, two words at 0x80060000 - 22520 are first divided by
 * 2048 into halfwords. Any other mode only stores 15 into a byte near the mode. Every path then
 * makes the same four calls with the saved argument, increments a word at 0x80060000 - 27912 and
 * releases a 24-byte stack frame. func_80100E88_stage5 runs only the func_8001CC04 call of the
 * mode 4/7 path and that shared tail, using a frame its caller built.
 */
namespace Recompiled
{
    using RecompOne.Runtime.Context;  // CpuContext
    using RecompOne.Runtime.Memory;   // IMemory
    using RecompOne.Runtime.Dispatch; // Dispatcher.Call
    using RecompOne.Runtime.Pgxp;     // Pgxp.CpuTracking
    using System.Runtime.CompilerServices;

    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// Takes its argument in A0, keeps it in S0 across every call, and restores the caller's S0
        /// and RA from its own frame before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80100DEC(CpuContext c, IMemory m)
        {
            // The typed reads and writes below need PSMemory, so any other IMemory makes this cast
            // throw InvalidCastException.
            PSMemory e = (PSMemory)m;
            uint old_sp;
            uint old_V0;
            uint old_V1;
            uint old_s1;
            uint old_a2;
            uint old_v1_2;
            // These flags stand in for jumps: checkAlternate sends modes other than 4 and 7 to the
            // lower branches, calledCounter marks that func_8001CC04 already ran and A0 is already
            // reloaded, and resetCounter marks the count-expired case.
            bool checkAlternate = false;
            bool calledCounter = false;
            bool resetCounter = false;
            // Builds a 24-byte frame: S0 goes to SP+16 and RA to SP+20, and the epilogue reads
            // both back from the same offsets.
            old_sp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -24, c.SP, old_sp);
            }
            e.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            // S0 keeps the incoming argument, because each later call may overwrite A0; A0 is
            // reloaded from S0 before every call.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // The halfword is sign-extended, so a stored 0xFFFF compares as -1 and matches none of
            // the mode constants 4, 7 or 15.
            c.V1 = (uint)(short)e.ReadU16(c.V0 - 28034);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.V0 - 28034, c.V1);
            }
            c.V0 = 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // Mode 4 goes straight to the counter path; the RA save is done in both arms so it
            // runs on every path.
            if (c.V1 == c.V0)
            {
                e.WriteU32(c.SP + 20, c.RA);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(31, c.SP + 20, c.RA);
                }
            }
            else
            {
                e.WriteU32(c.SP + 20, c.RA);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(31, c.SP + 20, c.RA);
                }
                c.V0 = 7;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // A mode other than 4 or 7 sets checkAlternate; A0 = 15 is then compared with the
                // mode below. For mode 7, A0 is overwritten before it is used.
                if (c.V1 != c.V0)
                {
                    c.A0 = 15;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                    checkAlternate = true;
                }
                else
                {
                    c.A0 = 15;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                }
            }
            // Counter path for modes 4 and 7. A nonzero counter skips the conversion and goes
            // straight to the increment.
            if (!checkAlternate)
            {
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint address1 = c.V0 - 13376;
                c.V0 = e.ReadU32(address1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, address1, c.V0);
                }
                if (c.V0 != 0)
                {
                    c.A0 = 2148597760;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                }
                else
                {
                    c.A0 = 2148597760;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // The conversion runs only when the counter is zero, so it happens once per
                    // count cycle.
                    c.V1 = e.ReadU32(c.V0 - 22520);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.V0 - 22520, c.V1);
                    }
                    // A negative word gets a 2047 bias so the arithmetic shift by 11 rounds toward
                    // zero instead of down. For example, -1 becomes 2046 >> 11 = 0, and -4096
                    // becomes -2049 >> 11 = -2.
                    if ((int)c.V1 >= 0)
                    {
                        old_s1 = c.V0;
                        c.A1 = c.V0 - 22520;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 2, -22520, c.A1, old_s1);
                        }
                    }
                    else
                    {
                        old_a2 = c.V0;
                        c.A1 = c.V0 - 22520;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 2, -22520, c.A1, old_a2);
                        }
                        old_v1_2 = c.V1;
                        c.V1 = c.V1 + 2047;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, 2047, c.V1, old_v1_2);
                        }
                    }
                    c.A0 = e.ReadU32(c.A1 + 4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.A1 + 4, c.A0);
                    }
                    old_V1 = c.V1;
                    // A signed shift right by 11 divides by 2048. For example, 6144 >> 11 = 3;
                    // only the low 16 bits are stored.
                    c.V0 = (uint)((int)c.V1 >> 11);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 3, 11, c.V0, old_V1);
                    }
                    // The store of the first result comes before the bias for the second word. The
                    // order matters only for register use, because both arms write the same
                    // halfword.
                    if ((int)c.A0 >= 0)
                    {
                        e.WriteU16(c.A1 + 52, (ushort)(c.V0));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.A1 + 52, c.V0);
                        }
                    }
                    else
                    {
                        e.WriteU16(c.A1 + 52, (ushort)(c.V0));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.A1 + 52, c.V0);
                        }
                        old_V0 = c.A0;
                        // Same toward-zero bias for the second word, read at offset 4, whose
                        // quotient goes to offset 54.
                        c.A0 = c.A0 + 2047;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, 2047, c.A0, old_V0);
                        }
                    }
                    old_v1_2 = c.A0;
                    c.V0 = (uint)((int)c.A0 >> 11);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 4, 11, c.V0, old_v1_2);
                    }
                    e.WriteU16(c.A1 + 54, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.A1 + 54, c.V0);
                    }
                    // Reloading A0 makes both arms meet with A0 = 0x80110000, which the counter
                    // access below uses as its base.
                    c.A0 = 2148597760;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                }
                c.V0 = e.ReadU32(c.A0 - 13376);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.A0 - 13376, c.V0);
                }
                // V1 keeps the old count for the comparison and V0 holds count + 1 for the store.
                // The test is signed, so a count that has wrapped negative counts as below 32.
                c.V1 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(3, 2, c.V1);
                }
                old_V0 = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 1, c.V0, old_V0);
                }
                old_v1_2 = c.V1;
                c.V1 = (uint)((int)c.V1 < 32 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(3, 3, 32, c.V1, old_v1_2);
                }
                // An old count of 32 or more still stores count + 1 here, but the reset path then
                // overwrites the counter with 0.
                if (c.V1 == 0)
                {
                    e.WriteU32(c.A0 - 13376, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.A0 - 13376, c.V0);
                    }
                }
                else
                {
                    // Old count below 32: store count + 1 and call func_8001CC04 with A0 =
                    // 0x80060000 - 22520 and A1 = 16384.
                    e.WriteU32(c.A0 - 13376, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.A0 - 13376, c.V0);
                    }
                    c.A0 = 2147876864;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    old_s1 = c.A0;
                    c.A0 = c.A0 - 22520;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, -22520, c.A0, old_s1);
                    }
                    c.A1 = 16384;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }
                    // RA is set to a fixed address before each call, so the called routine sees
                    // the same return address the guest call would give it.
                    c.RA = 2148535952;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_8001CC04(c, m);
                    // Setting calledCounter skips both the reset and the later A0 reload, since A0
                    // already holds S0 here.
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                    calledCounter = true;
                }
                // Count expired: clear the mode halfword to 0. V0 = 15 and V1 = 0x80060000 go to
                // the reset step, which writes the byte through V1.
                if (!calledCounter)
                {
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V1 = 2147876864;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    e.WriteU16(c.V0 - 28034, (ushort)(0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, c.V0 - 28034, 0);
                    }
                    c.V0 = 15;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    resetCounter = true;
                }
            }
            else if (c.V1 != c.A0)
            {
                // Any mode other than 4, 7 or 15: store 15 into the byte at 0x80060000 - 28026 and
                // leave the counter alone, without calling func_8001CC04.
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                e.WriteU8(c.V0 - 28026, (byte)(c.A0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 - 28026, c.A0);
                }
            }
            else
            {
                // Mode 15 path: the same zero-counter conversion and count test as the mode 4/7
                // path, with different constants.
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint address2 = c.V0 - 13376;
                c.V0 = e.ReadU32(address2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, address2, c.V0);
                }
                if (c.V0 != 0)
                {
                    c.A0 = 2148597760;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                }
                else
                {
                    c.A0 = 2148597760;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V1 = e.ReadU32(c.V0 - 22520);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.V0 - 22520, c.V1);
                    }
                    // Same toward-zero division by 2048 as above, writing the halfwords at offsets
                    // 52 and 54.
                    if ((int)c.V1 >= 0)
                    {
                        old_V0 = c.V0;
                        c.A1 = c.V0 - 22520;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 2, -22520, c.A1, old_V0);
                        }
                    }
                    else
                    {
                        old_v1_2 = c.V0;
                        c.A1 = c.V0 - 22520;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 2, -22520, c.A1, old_v1_2);
                        }
                        old_V1 = c.V1;
                        c.V1 = c.V1 + 2047;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, 2047, c.V1, old_V1);
                        }
                    }
                    c.A0 = e.ReadU32(c.A1 + 4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.A1 + 4, c.A0);
                    }
                    old_v1_2 = c.V1;
                    c.V0 = (uint)((int)c.V1 >> 11);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 3, 11, c.V0, old_v1_2);
                    }
                    if ((int)c.A0 >= 0)
                    {
                        e.WriteU16(c.A1 + 52, (ushort)(c.V0));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.A1 + 52, c.V0);
                        }
                    }
                    else
                    {
                        e.WriteU16(c.A1 + 52, (ushort)(c.V0));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.A1 + 52, c.V0);
                        }
                        old_v1_2 = c.A0;
                        c.A0 = c.A0 + 2047;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, 2047, c.A0, old_v1_2);
                        }
                    }
                    old_V1 = c.A0;
                    c.V0 = (uint)((int)c.A0 >> 11);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 4, 11, c.V0, old_V1);
                    }
                    e.WriteU16(c.A1 + 54, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.A1 + 54, c.V0);
                    }
                    c.A0 = 2148597760;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                }
                c.V0 = e.ReadU32(c.A0 - 13376);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.A0 - 13376, c.V0);
                }
                c.V1 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(3, 2, c.V1);
                }
                old_v1_2 = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, 1, c.V0, old_v1_2);
                }
                old_V0 = c.V1;
                c.V1 = (uint)((int)c.V1 < 32 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(3, 3, 32, c.V1, old_V0);
                }
                // As above, an old count of 32 or more leads to the reset step, which overwrites
                // the stored count + 1 with 0.
                if (c.V1 == 0)
                {
                    e.WriteU32(c.A0 - 13376, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.A0 - 13376, c.V0);
                    }
                }
                else
                {
                    e.WriteU32(c.A0 - 13376, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.A0 - 13376, c.V0);
                    }
                    c.A0 = 2147876864;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    old_a2 = c.A0;
                    c.A0 = c.A0 - 22520;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, -22520, c.A0, old_a2);
                    }
                    // This path passes A1 = 4096 to func_8001CC04, where the mode 4/7 path passes
                    // 16384.
                    c.A1 = 4096;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }
                    c.RA = 2148536108;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_8001CC04(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                    calledCounter = true;
                }
                if (!calledCounter)
                {
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    c.V1 = 2147876864;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, c.V1);
                    }
                    e.WriteU16(c.V0 - 28034, (ushort)(0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, c.V0 - 28034, 0);
                    }
                    // On expiry in mode 15 the byte gets 20, where modes 4 and 7 give it 15.
                    c.V0 = 20;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    resetCounter = true;
                }
            }
            // For example, mode 4 with a count of 32: 33 is stored first, then this step writes 0,
            // the mode was already cleared to 0, and the byte at 0x80060000 - 28026 becomes 15.
            if (resetCounter)
            {
                e.WriteU32(c.A0 - 13376, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.A0 - 13376, 0);
                }
                // V1 holds 0x80060000 only because the reset branches set it; A0 still holds the
                // 0x80110000 base for the counter.
                e.WriteU8(c.V1 - 28026, (byte)(c.V0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0);
                }
            }
            // Paths that did not call func_8001CC04 reload the argument here; the other paths
            // reloaded it right after that call.
            if (!calledCounter)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 16, c.A0);
                }
            }
            // Shared tail reached by every path: func_8001E0F0 with A1 = 0xFFFFFFFF, then
            // func_80022118, then the routine at 0x80100904, then func_8001771C with A1 = 16. Each
            // gets the saved argument in A0.
            c.A1 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            c.RA = 2148536160;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_8001E0F0(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2148536168;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80022118(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2148536176;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // This call is resolved through Dispatcher.Call by guest address, not by a direct C#
            // method call.
            Dispatcher.Call(c, m, 0x80100904);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.A1 = 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            c.RA = 2148536188;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_8001771C(c, m);
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // The word at 0x80060000 - 27912 is incremented once on every call. RA and S0 are
            // restored between its load and store, which touch different locations, so the order
            // does not change the result.
            c.V0 = e.ReadU32(c.V1 - 27912);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 - 27912, c.V0);
            }
            c.RA = e.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 20, c.RA);
            }
            c.S0 = e.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            old_V0 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 1, c.V0, old_V0);
            }
            e.WriteU32(c.V1 - 27912, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 - 27912, c.V0);
            }
            // Pops the 24-byte frame, so SP ends where the caller left it.
            old_sp = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, old_sp);
            }
            return;
        }

        /// <summary>
        /// Sets up no frame of its own but restores RA and S0 from SP+20 and SP+16 and pops 24
        /// bytes, so the caller must have built a frame laid out like func_80100DEC's and set A0
        /// and S0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80100E88_stage5(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            uint old_V1;
            // Same func_8001CC04 call as the mode 4/7 counter path, with A1 = 16384 and whatever
            // A0 the caller left.
            c.A1 = 16384;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            c.RA = 2148535952;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_8001CC04(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            // From here the body matches the shared tail above: the four calls with A0 reloaded
            // from S0 each time, then the increment at 0x80060000 - 27912.
            c.A1 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            c.RA = 2148536160;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_8001E0F0(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2148536168;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80022118(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2148536176;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            Dispatcher.Call(c, m, 0x80100904);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.A1 = 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            c.RA = 2148536188;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_8001771C(c, m);
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = e.ReadU32(c.V1 - 27912);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 - 27912, c.V0);
            }
            // These values come from the caller's frame; the S0 restored here is the one saved
            // there, not the S0 used as the argument above.
            c.RA = e.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 20, c.RA);
            }
            c.S0 = e.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            old_V1 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 1, c.V0, old_V1);
            }
            e.WriteU32(c.V1 - 27912, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 - 27912, c.V0);
            }
            old_V1 = c.SP;
            // Releases the 24 bytes the caller reserved, so this method must not be entered unless
            // a frame of that size exists.
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, old_V1);
            }
            return;
        }
    }
}
