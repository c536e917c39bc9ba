/*
 * Five routines that update two fields of an object whose address arrives in A0: the byte at
 * offset 5 and the halfword at offset 86. They operate on an emulated register set (CpuContext)
 * and memory (PSMemory). func_8010B028 and func_8010B078 consult
 * CastlevaniaChronicles_main.func_8001497C and, only when it returns V0 == 0, call further helpers
 * and add one to the +5 byte. func_8010B028 also loads 144 into the +86 halfword, while
 * func_8010B078 first counts that halfword down to zero. func_8010B0E0 and func_8010B190 count the
 * halfword up, act at set values, then call func_80106BF8. func_8010B090_stage8 reuses
 * func_8010B078's stack frame, so it is only valid where that frame already exists. Whenever
 * Pgxp.CpuTracking is set, each register or memory step is also reported to PgxpCpu by register
 * number, so its shadow state follows the same values.
 */
using System.Runtime.CompilerServices;
using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// If func_8001497C leaves V0 == 0, calls func_801043F0, then func_8001584C with A0 = 12,
        /// then sets the +86 halfword to 144 and adds one to the +5 byte; otherwise it only
        /// returns. Uses a 24-byte frame holding S0 at SP+16 and RA at SP+20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010B028(CpuContext c, IMemory m)
        {
            unsafe
            {
                // The cast throws InvalidCastException if m is any IMemory other than PSMemory; m
                // itself, not mem, is what gets passed on to callees.
                var mem = (PSMemory)m;
                uint t = c.SP;
                // The frame must be reserved before the two stores below, because they write into
                // the new 24 bytes at SP+16 and SP+20.
                c.SP = c.SP - 24u;

                // The old SP in t is passed along so the tracker can derive the new SP from it,
                // just as the addition did.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(29, 29, (short)(-24), c.SP, t);
                }
                // S0 is saved because the next steps overwrite it, and the caller expects S0 back
                // unchanged when this returns.
                mem.WriteU32(c.SP + 16u, c.S0);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, ((c.SP + 16u) + (uint)(int)0), c.S0);
                }
                mem.WriteU32(c.SP + 20u, c.RA);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(31, ((c.SP + 20u) + (uint)(int)0), c.RA);
                }
                // The object address is moved from A0 into S0 because the called helpers may
                // overwrite A0. The fields at S0+5 and S0+86 are reached through it after those
                // calls, and A0 is set to 12 before func_8001584C.
                c.S0 = c.A0;


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 4, c.S0);
                }
                // Loading RA before each call overwrites the caller's return value, which is why
                // it was saved at SP+20 first and is reloaded at the end.
                c.RA = 2148577340u;


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_8001497C(c, m);
                uint u;

                // Only a zero V0 from func_8001497C leads to the updates; any nonzero result skips
                // straight to the epilogue.
                if (c.V0 == 0u)
                {
                    c.RA = 2148577356u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_801043F0(c, m);
                    // A0 = 12 is the only argument set up for func_8001584C; S0 still holds the
                    // object.
                    c.A0 = 12u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                    c.RA = 2148577364u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_8001584C(c, m);
                    // The byte is read before the halfword store and written back after it; the
                    // store to +86 does not touch +5, so the order does not change the result.
                    c.V0 = mem.ReadU8(((c.S0 + 5u) + (uint)(int)0));


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    c.V1 = 144u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(3, c.V1);
                    }
                    // Only the low 16 bits of V1 are written, so the halfword becomes exactly 144.
                    mem.WriteU16(c.S0 + 86u, (ushort)c.V1);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, ((c.S0 + 86u) + (uint)(int)0), c.V1);
                    }
                    u = c.V0;
                    // The increment wraps through the byte store, so 255 becomes 0 at S0+5.
                    c.V0 = c.V0 + 1u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)1, c.V0, u);
                    }
                    mem.WriteU8(c.S0 + 5u, (byte)c.V0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(((c.S0 + 5u) + (uint)(int)0), c.V0);
                    }
                }
                // RA and S0 are reloaded from the same slots the prologue wrote, and SP is
                // restored last, so the caller sees its own RA, S0 and SP.
                c.RA = mem.ReadU32(((c.SP + 20u) + (uint)(int)0));


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(31, ((c.SP + 20u) + (uint)(int)0), c.RA);
                }
                c.S0 = mem.ReadU32(((c.SP + 16u) + (uint)(int)0));


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(16, ((c.SP + 16u) + (uint)(int)0), c.S0);
                }
                uint s = c.SP;
                c.SP = c.SP + 24u;


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(29, 29, (short)24, c.SP, s);
                }
            }
        }

        /// <summary>
        /// Counts the +86 halfword down by one and stores it. When the result is 0, or the halfword
        /// was already 0, calls func_8001497C, and on V0 == 0 also calls func_80014C2C and adds one
        /// to the +5 byte. Example: 3 becomes 2 and returns; 1 becomes 0 and reaches the calls; 0
        /// stays 0, since the decremented value is not stored, and also reaches the calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010B078(CpuContext c, IMemory m)
        {
            unsafe
            {
                var mem = (PSMemory)m;
                uint u = c.SP;
                c.SP = c.SP - 24u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(29, 29, (short)(-24), c.SP, u);
                }
                mem.WriteU32(c.SP + 16u, c.S0);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, ((c.SP + 16u) + (uint)(int)0), c.S0);
                }
                // S0 keeps the object across the calls below; func_8010B090_stage8 relies on S0
                // holding it at the same point.
                c.S0 = c.A0;


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 4, c.S0);
                }
                mem.WriteU32(c.SP + 20u, c.RA);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(31, ((c.SP + 20u) + (uint)(int)0), c.RA);
                }
                // ReadU16 zero-extends, so V0 ranges from 0 to 65535 and the zero test below sees
                // the full halfword.
                c.V0 = mem.ReadU16(((c.S0 + 86u) + (uint)(int)0));


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, ((c.S0 + 86u) + (uint)(int)0), c.V0);
                }
                uint x, f, o;
                bool call = true;

                // A zero halfword is decremented in V0 only and never stored, so the field stays 0
                // and call remains true.
                if (c.V0 == 0u)
                {
                    x = c.V0;
                    c.V0 = c.V0 - 1u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)(-1), c.V0, x);
                    }
                }
                else
                {
                    // For a nonzero count, the new value is stored first, then masked to 16 bits
                    // so the test matches what was written.
                    f = c.V0;
                    c.V0 = c.V0 - 1u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)(-1), c.V0, f);
                    }
                    mem.WriteU16(c.S0 + 86u, (ushort)c.V0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, ((c.S0 + 86u) + (uint)(int)0), c.V0);
                    }
                    o = c.V0;
                    c.V0 = c.V0 & 65535u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, o);
                    }
                    // Only a count that has just reached 0 leads to the calls; any other value
                    // returns without them.
                    call = c.V0 == 0u;
                }
                uint v;

                // Past this point, the +86 halfword is 0 whichever branch was taken.
                if (call)
                {
                    c.RA = 2148577456u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_8001497C(c, m);

                    // The +5 byte advances only when func_8001497C returns zero; a nonzero result
                    // leaves both fields as they are.
                    if (c.V0 == 0u)
                    {
                        c.RA = 2148577472u;


                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // S0, unlike A0, still addresses the object after func_80014C2C, which is
                        // why the byte access uses S0+5.
                        CastlevaniaChronicles_main.func_80014C2C(c, m);
                        c.V0 = mem.ReadU8(((c.S0 + 5u) + (uint)(int)0));


                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        v = c.V0;
                        c.V0 = c.V0 + 1u;


                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, (short)1, c.V0, v);
                        }
                        mem.WriteU8(c.S0 + 5u, (byte)c.V0);

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(((c.S0 + 5u) + (uint)(int)0), c.V0);
                        }
                    }
                }
                // Restores RA from SP+20 and S0 from SP+16, then frees the 24 bytes reserved in
                // the prologue.
                c.RA = mem.ReadU32(((c.SP + 20u) + (uint)(int)0));


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(31, ((c.SP + 20u) + (uint)(int)0), c.RA);
                }
                c.S0 = mem.ReadU32(((c.SP + 16u) + (uint)(int)0));


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(16, ((c.SP + 16u) + (uint)(int)0), c.S0);
                }
                uint d = c.SP;
                c.SP = c.SP + 24u;


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(29, 29, (short)24, c.SP, d);
                }
            }
        }


        /// <summary>
        /// Runs the same steps as func_8010B078 from its zero test onward, but reserves no frame.
        /// It pops 24 bytes and reloads RA from SP+20 and S0 from SP+16, so on entry the caller
        /// must already have that frame in place. V0 must hold the +86 halfword and S0 the object
        /// address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010B090_stage8(CpuContext c, IMemory m)
        {
            unsafe
            {
                var mem = (PSMemory)m;
                uint p, s, u;
                bool call = true;

                // A zero V0 is decremented in the register only, so nothing is stored and the
                // calls still follow.
                if (c.V0 == 0u)
                {
                    p = c.V0;
                    c.V0 = c.V0 - 1u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)(-1), c.V0, p);
                    }
                }
                else
                {
                    s = c.V0;
                    c.V0 = c.V0 - 1u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)(-1), c.V0, s);
                    }
                    mem.WriteU16(c.S0 + 86u, (ushort)c.V0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, ((c.S0 + 86u) + (uint)(int)0), c.V0);
                    }
                    u = c.V0;
                    c.V0 = c.V0 & 65535u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, u);
                    }
                    call = c.V0 == 0u;
                }
                uint v;

                // The RA values and callees match func_8010B078 exactly, so both paths share the
                // same following behaviour.
                if (call)
                {
                    c.RA = 2148577456u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_8001497C(c, m);

                    if (c.V0 == 0u)
                    {
                        c.RA = 2148577472u;


                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.func_80014C2C(c, m);
                        c.V0 = mem.ReadU8(((c.S0 + 5u) + (uint)(int)0));


                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        v = c.V0;
                        c.V0 = c.V0 + 1u;


                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, (short)1, c.V0, v);
                        }
                        mem.WriteU8(c.S0 + 5u, (byte)c.V0);

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(((c.S0 + 5u) + (uint)(int)0), c.V0);
                        }
                    }
                }
                // These reads and the SP increment undo a frame this method never built, which is
                // why the caller's prologue is a precondition.
                c.RA = mem.ReadU32(((c.SP + 20u) + (uint)(int)0));


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(31, ((c.SP + 20u) + (uint)(int)0), c.RA);
                }
                c.S0 = mem.ReadU32(((c.SP + 16u) + (uint)(int)0));


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(16, ((c.SP + 16u) + (uint)(int)0), c.S0);
                }
                uint x = c.SP;
                c.SP = c.SP + 24u;


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(29, 29, (short)24, c.SP, x);
                }
            }
        }

        /// <summary>
        /// Adds one to the +86 halfword, stores it, then calls func_80106BF8. When the new value is
        /// 1, it scans a fixed table. When the new value is 64, it adds one to the +5 byte. Any
        /// other value leads straight to the call. Example: 0 becomes 1 and scans; 63 becomes 64
        /// and adds to the byte; 65535 becomes 0 after the mask and does neither.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010B0E0(CpuContext c, IMemory m)
        {
            unsafe
            {
                var mem = (PSMemory)m;
                uint p = c.SP;
                c.SP = c.SP - 24u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(29, 29, (short)(-24), c.SP, p);
                }
                mem.WriteU32(c.SP + 16u, c.RA);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(31, ((c.SP + 16u) + (uint)(int)0), c.RA);
                }
                // A0 is used directly, without copying it to S0, because it is not needed after
                // func_80106BF8 and only RA is saved.
                c.V0 = mem.ReadU16(((c.A0 + 86u) + (uint)(int)0));


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, ((c.A0 + 86u) + (uint)(int)0), c.V0);
                }
                uint s = c.V0;
                c.V0 = c.V0 + 1u;


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)1, c.V0, s);
                }
                uint u = c.V0;
                // V1 holds the new value masked to 16 bits, so it equals the stored halfword; V0
                // keeps the unmasked sum for the store.
                c.V1 = c.V0 & 65535u;


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(3, 2, (ushort)65535, c.V1, u);
                }
                mem.WriteU16(c.A0 + 86u, (ushort)c.V0);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, ((c.A0 + 86u) + (uint)(int)0), c.V0);
                }
                // V0 is reused for the constant 1, and V1 is compared against it next.
                c.V0 = 1u;


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                uint v, x, y, @as, by, @do;

                // A2 is cleared on both paths before func_80106BF8 is called.
                if (c.V1 != c.V0)
                {
                    c.A2 = 0u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(6, 0, c.A2);
                    }
                    c.V0 = 64u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    uint id;

                    // Only a new count of exactly 64 advances the +5 byte, which wraps from 255 to
                    // 0 through the byte store.
                    if (c.V1 == c.V0)
                    {
                        c.V0 = mem.ReadU8(c.A0 + 5u);


                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        id = c.V0;
                        c.V0 = c.V0 + 1u;


                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, (short)1, c.V0, id);
                        }
                        mem.WriteU8(c.A0 + 5u, (byte)c.V0);

                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(((c.A0 + 5u) + (uint)(int)0), c.V0);
                        }
                    }
                }
                else
                {
                    // On this path, A2 is the loop counter, T0 = 1 is the value the +4 byte must
                    // match, and A3 = 167 is the value the +1 byte must match.
                    c.A2 = 0u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(6, 0, c.A2);
                    }
                    c.T0 = c.V0;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(8, 2, c.T0);
                    }
                    c.A3 = 167u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(7, c.A3);
                    }
                    // V0 becomes a fixed table base address; V1 then points 86 bytes into the
                    // first entry, so each entry field is reached as a negative offset from V1.
                    c.V0 = 2147876864u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    v = c.V0;
                    c.V0 = c.V0 - 22456u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)(-22456), c.V0, v);
                    }
                    x = c.V0;
                    c.V1 = c.V0 + 86u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 2, (short)86, c.V1, x);
                    }
                    // Visits 84 entries spaced 180 bytes apart: A2 runs 0 to 83 and the loop exits
                    // when it reaches 84. Interrupts.Poll runs once per pass.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // The offset wraps to V1 - 82, which is entry + 4.
                        c.A1 = mem.ReadU8(((c.V1 + 4294967214u) + (uint)(int)0));


                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(5);
                        }
                        if (c.A1 == c.T0)
                        {
                            // V1 - 85 is entry + 1, and it is checked only after entry + 4 has
                            // matched.
                            c.V0 = mem.ReadU8(((c.V1 + 4294967211u) + (uint)(int)0));


                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            if (c.V0 == c.A3)
                            {
                                // V1 - 81 is entry + 5, set to A1, which equals 1 here. Then entry
                                // + 86 is cleared, the same two offsets this method updates on A0.
                                mem.WriteU8(((c.V1 + 4294967215u) + (uint)(int)0), (byte)c.A1);

                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(((c.V1 + 4294967215u) + (uint)(int)0), c.A1);
                                }
                                mem.WriteU16(c.V1, (ushort)0);

                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(0, ((c.V1 + 0u) + (uint)(int)0), 0u);
                                }
                            }
                        }
                        y = c.A2;
                        c.A2 = c.A2 + 1u;


                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(6, 6, (short)1, c.A2, y);
                        }
                        @as = c.A2;
                        // The signed compare against 84 sets V0 to 0 once A2 reaches 84, which
                        // ends the loop before V1 advances for that pass.
                        c.V0 = (uint)((int)c.A2 < (int)84 ? 1 : 0);


                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 6, (short)84, c.V0, @as);
                        }
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        by = c.V1;
                        c.V1 = c.V1 + 180u;


                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, (short)180, c.V1, by);
                        }
                    }
                    @do = c.V1;
                    // This extra step leaves V1 84 strides past its start: 83 steps inside the
                    // loop plus this one.
                    c.V1 = c.V1 + 180u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, (short)180, c.V1, @do);
                    }
                }
                c.RA = 2148577664u;


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // func_80106BF8 is reached from every path through this method, after the table
                // scan or the counter update.
                func_80106BF8(c, m);
                c.RA = mem.ReadU32(((c.SP + 16u) + (uint)(int)0));


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(31, ((c.SP + 16u) + (uint)(int)0), c.RA);
                }
                uint @if = c.SP;
                c.SP = c.SP + 24u;


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(29, 29, (short)24, c.SP, @if);
                }
            }
        }


        /// <summary>
        /// Adds one to the +86 halfword. When the new value reaches 96, it sets it back to 64 and
        /// adds one to the +5 byte; then it calls func_80106BF8. Example: 95 becomes 96, the
        /// halfword is stored as 64 and the byte goes up, so from 64 onward the byte advances once
        /// every 32 calls. A start below 64 just counts up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010B190(CpuContext c, IMemory m)
        {
            unsafe
            {
                var mem = (PSMemory)m;
                uint p = c.SP;
                c.SP = c.SP - 24u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(29, 29, (short)(-24), c.SP, p);
                }
                mem.WriteU32(c.SP + 16u, c.RA);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(31, ((c.SP + 16u) + (uint)(int)0), c.RA);
                }
                c.V0 = mem.ReadU16(((c.A0 + 86u) + (uint)(int)0));


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, ((c.A0 + 86u) + (uint)(int)0), c.V0);
                }
                // V1 holds 96 for the compare; on both branches it is then set to 64, so V1 is 64
                // when func_80106BF8 is called.
                c.V1 = 96u;


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
                uint s = c.V0;
                c.V0 = c.V0 + 1u;


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)1, c.V0, s);
                }
                mem.WriteU16(c.A0 + 86u, (ushort)c.V0);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, ((c.A0 + 86u) + (uint)(int)0), c.V0);
                }
                uint u = c.V0;
                c.V0 = c.V0 & 65535u;


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, u);
                }
                uint v;

                // The compare uses the value masked to 16 bits, so a halfword of 65535 wraps to 0
                // and does not match 96.
                if (c.V0 != c.V1)
                {
                    c.V1 = 64u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(3, c.V1);
                    }
                }
                else
                {
                    c.V1 = 64u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(3, c.V1);
                    }
                    c.V0 = mem.ReadU8(c.A0 + 5u);


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    // The 64 written here replaces the 96 stored just before, so 96 never stays in
                    // the field after this method returns.
                    mem.WriteU16(c.A0 + 86u, (ushort)c.V1);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, ((c.A0 + 86u) + (uint)(int)0), c.V1);
                    }
                    v = c.V0;
                    c.V0 = c.V0 + 1u;


                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)1, c.V0, v);
                    }
                    mem.WriteU8(c.A0 + 5u, (byte)c.V0);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(((c.A0 + 5u) + (uint)(int)0), c.V0);
                    }
                }
                c.RA = 2148577740u;


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // Called on every path, after the halfword and the byte have been updated.
                func_80106BF8(c, m);
                c.RA = mem.ReadU32(((c.SP + 16u) + (uint)(int)0));


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(31, ((c.SP + 16u) + (uint)(int)0), c.RA);
                }
                uint x = c.SP;
                // Only RA was saved in this frame, so it alone is restored before the 24 bytes are
                // freed.
                c.SP = c.SP + 24u;


                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(29, 29, (short)24, c.SP, x);
                }
            }
        }
    }
}
