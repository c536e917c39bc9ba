/*
 * Moves an object whose address arrives in A0 by adding its two velocity words (offsets 96 and
 * 100, each shifted right by 8) to its two position words (offsets 88 and 92), unless a global
 * halfword is nonzero. The new positions are converted to whole units and offset by two global
 * signed halfwords. The object goes to func_80029720 if either result falls outside -32..288 for
 * the first coordinate or -16..256 for the second. Inside those bounds, both positions are divided
 * by 2048 and passed to func_80028780; a result of 1 clears byte 2 of the object, calls
 * func_801169E4, and then also leads to func_80029720. Registers live in the CpuContext and guest
 * memory behind PSMemory, and every step is repeated into PgxpCpu when Pgxp.CpuTracking is on.
 * func_80116964_stage8 repeats the tail from the second coordinate's upper-bound test and depends
 * on the frame and registers set up here.
 */
namespace Recompiled
{
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Takes the object address in A0. S0, S1 and RA are kept in a 32-byte frame at SP+16,
        /// SP+20 and SP+24, and all three, together with SP, are restored on every path before
        /// returning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801168BC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The IMemory is cast to PSMemory for the typed reads and writes; passing any other
            // IMemory implementation throws InvalidCastException at this line.
            var e = (PSMemory)m;
            // V0 is set to a fixed base, and the halfword just below it is read next as a
            // zero/nonzero gate for the whole update.
            c.V0 = 2147876864u;
            // Each Pgxp block repeats the step just done into the PgxpCpu tracker, using MIPS
            // register numbers (2 = V0, 3 = V1, 4-6 = A0-A2, 16/17 = S0/S1, 29 = SP, 31 = RA) and
            // the input values the step used. The guest values are computed whether or not the
            // flag is set.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            var address = c.V0 - 27876u;
            c.V0 = e.ReadU16(address);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, address, c.V0);
            }
            // u1 keeps the old SP so the tracker can record the subtraction with its true source
            // value.
            var u1 = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -32, c.SP, u1);
            }
            // S1 is stored before it is overwritten with the object pointer and reloaded from
            // SP+20 at the end, so the caller gets its own S1 back.
            e.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            c.S1 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 4, c.S1);
            }
            e.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            }
            // When the gate is nonzero, only S0 is saved and control drops to the epilogue,
            // leaving the object untouched. S0 is stored on both sides so the restore from SP+16
            // always reads a saved value.
            if (c.V0 != 0)
            {
                e.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                }
            }
            else
            {
                e.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                }
                // S0 acts as the marker for calling func_80029720. It starts at 0, and each failed
                // bounds test below sets it to 1.
                c.S0 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 0, c.S0);
                }
                c.V1 = e.ReadU32(c.S1 + 96u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S1 + 96u, c.V1);
                }
                c.V0 = e.ReadU32(c.S1 + 88u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
                }
                c.A0 = e.ReadU32(c.S1 + 100u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S1 + 100u, c.A0);
                }
                // The shift is arithmetic, so a negative velocity rounds down. A velocity of -1
                // shifted by 8 stays -1 instead of becoming 0, which moves the position by -1 per
                // update.
                var s1 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 3, (byte)8, c.V1, s1);
                }
                var u3 = c.V0;
                var u4 = c.V1;
                c.V0 = u3 + u4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, c.V0, u3, u4);
                }
                var s2 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(4, 4, (byte)8, c.A0, s2);
                }
                // The first position is written back before it is reread into A2, so A2 holds the
                // updated value that every later test uses.
                e.WriteU32(c.S1 + 88u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S1 + 88u, c.V0);
                }
                c.V0 = e.ReadU32(c.S1 + 92u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
                }
                c.A2 = e.ReadU32(c.S1 + 88u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(6, c.S1 + 88u, c.A2);
                }
                var u5 = c.V0;
                var u6 = c.A0;
                // A1 is the updated second position. It is stored at offset 92 on both sides of
                // the branch below; the branches differ only in how A0 is rounded.
                c.A1 = u5 + u6;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(5, 2, 4, c.A1, u5, u6);
                }
                c.A0 = c.A2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 6, c.A0);
                }
                // Adding 255 to a negative value before the arithmetic shift makes the later >>8
                // round toward zero instead of down. For example, -300 gives (-300+255)>>8 =
                // -45>>8 = -1, whereas -300>>8 would be -2.
                if ((int)c.A2 >= 0)
                {
                    e.WriteU32(c.S1 + 92u, c.A1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(5, c.S1 + 92u, c.A1);
                    }
                }
                else
                {
                    e.WriteU32(c.S1 + 92u, c.A1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(5, c.S1 + 92u, c.A1);
                    }
                    var u7 = c.A2;
                    c.A0 = c.A2 + 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 6, 255, c.A0, u7);
                    }
                }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // The short cast sign-extends the halfword that is subtracted, so negative offsets
                // work as expected.
                c.V1 = (uint)(short)e.ReadU16(c.V0 - 28088u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.V0 - 28088u, c.V1);
                }
                var s3 = c.A0;
                c.V0 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 4, (byte)8, c.V0, s3);
                }
                // V1 is the whole-unit first position minus the global halfword. For example, a
                // position of 20480 (80 after >>8) with a halfword of 100 gives -20, which passes
                // both tests.
                var i1 = c.V0;
                var i2 = c.V1;
                c.V1 = i1 - i2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(3, 2, 3, c.V1, i1, i2);
                }
                var i3 = c.V1;
                // Two SLTI results make up the range check. Being below -32 sets S0 in the else
                // branch, and not being below 289 sets it in the following if. S0 therefore
                // becomes 1 for any value outside -32..288 and is left unchanged otherwise.
                c.V0 = (uint)((int)c.V1 < -32 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 3, -32, c.V0, i3);
                }
                if (c.V0 == 0)
                {
                    var i4 = c.V1;
                    c.V0 = (uint)((int)c.V1 < 289 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 3, 289, c.V0, i4);
                    }
                }
                else
                {
                    var i5 = c.V1;
                    c.V0 = (uint)((int)c.V1 < 289 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 3, 289, c.V0, i5);
                    }
                    c.S0 = 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(16, c.S0);
                    }
                }
                if (c.V0 == 0)
                {
                    c.S0 = 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(16, c.S0);
                    }
                }
                // The second position in A1 gets the same round-toward-zero adjustment before its
                // >>8.
                if ((int)c.A1 >= 0)
                {
                    c.A0 = c.A1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 5, c.A0);
                    }
                }
                else
                {
                    c.A0 = c.A1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 5, c.A0);
                    }
                    var i6 = c.A1;
                    c.A0 = c.A1 + 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 5, 255, c.A0, i6);
                    }
                }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // The second coordinate is measured against the halfword two bytes above the one
                // used for the first coordinate.
                c.V1 = (uint)(short)e.ReadU16(c.V0 - 28086u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.V0 - 28086u, c.V1);
                }
                var s4 = c.A0;
                c.V0 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 4, (byte)8, c.V0, s4);
                }
                var j1 = c.V0;
                var j2 = c.V1;
                c.V1 = j1 - j2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(3, 2, 3, c.V1, j1, j2);
                }
                var j3 = c.V1;
                // Here the bounds are -16..256 inclusive, so a value of -17 or 257 each sets S0 to
                // 1.
                c.V0 = (uint)((int)c.V1 < -16 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 3, -16, c.V0, j3);
                }
                if (c.V0 == 0)
                {
                    var j4 = c.V1;
                    c.V0 = (uint)((int)c.V1 < 257 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 3, 257, c.V0, j4);
                    }
                }
                else
                {
                    var j5 = c.V1;
                    c.V0 = (uint)((int)c.V1 < 257 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 3, 257, c.V0, j5);
                    }
                    c.S0 = 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(16, c.S0);
                    }
                }
                if (c.V0 == 0)
                {
                    c.S0 = 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(16, c.S0);
                    }
                }
                // With S0 set, A0 is loaded from A2 but is replaced by the object pointer before
                // func_80029720 is called.
                if (c.S0 != 0)
                {
                    c.A0 = c.A2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 6, c.A0);
                    }
                }
                else
                {
                    c.A0 = c.A2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 6, c.A0);
                    }
                    // Within bounds, both positions are divided by 2048 with rounding toward zero,
                    // by adding 2047 first when the value is negative. For example, -3000 becomes
                    // (-3000+2047)>>11 = -953>>11 = -1, and 20480 becomes 10.
                    if ((int)c.A0 >= 0)
                    {
                        c.V0 = c.A1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(2, 5, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = c.A1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(2, 5, c.V0);
                        }
                        var j6 = c.A0;
                        c.A0 = c.A0 + 2047u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, 2047, c.A0, j6);
                        }
                    }
                    // The sign of the second position is tested after A0 has been adjusted, and
                    // its 2047 is added after A0 is shifted. The two coordinates do not depend on
                    // each other, so this interleaving does not change either result.
                    if ((int)c.V0 >= 0)
                    {
                        var k1 = c.A0;
                        c.A0 = (uint)((int)c.A0 >> 11);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(4, 4, (byte)11, c.A0, k1);
                        }
                    }
                    else
                    {
                        var k2 = c.A0;
                        c.A0 = (uint)((int)c.A0 >> 11);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(4, 4, (byte)11, c.A0, k2);
                        }
                        var k3 = c.V0;
                        c.V0 = c.V0 + 2047u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, 2047, c.V0, k3);
                        }
                    }
                    var k4 = c.V0;
                    c.A1 = (uint)((int)c.V0 >> 11);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(5, 2, (byte)11, c.A1, k4);
                    }
                    // Before each call, RA is loaded with the guest address the callee is expected
                    // to return to.
                    c.RA = 2148624804u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // func_80028780 receives the two divided positions in A0 and A1, and its V0 is
                    // compared with 1. Any other result leaves S0 at 0, so neither func_801169E4
                    // nor func_80029720 is called.
                    CastlevaniaChronicles_main.func_80028780(c, m);
                    c.V1 = 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(3, c.V1);
                    }
                    if (c.V0 == c.V1)
                    {
                        c.S0 = c.V1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(16, 3, c.S0);
                        }
                        // Byte 2 of the object is cleared, and the tracker is told to invalidate
                        // that address instead of recording a register store.
                        e.WriteU8(c.S1 + 2u, (byte)(byte)(0u & 0xFF));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S1 + 2u, 0);
                        }
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 17, c.A0);
                        }
                        c.RA = 2148624832u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // S0 has already been set to 1, so after func_801169E4 returns, the check
                        // below also passes the object to func_80029720.
                        func_801169E4(c, m);
                    }
                }
                // This check is reached from the out-of-bounds path and from the func_80028780 ==
                // 1 path. Either way, func_80029720 receives the object pointer in A0.
                if (c.S0 != 0)
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 17, c.A0);
                    }
                    c.RA = 2148624848u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80029720(c, m);
                }
            }
            // This epilogue is shared by all paths: RA, S1 and S0 are reloaded from the slots they
            // were saved to, and SP is raised by 32 to remove the frame.
            c.RA = e.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            }
            c.S1 = e.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            var u8 = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 32, c.SP, u8);
            }
            return;
        }
        /// <summary>
        /// Continues the work of func_801168BC from the second coordinate's upper-bound test. V0
        /// must hold the result of the &lt; -16 test, V1 the relative second coordinate, A1 and A2
        /// the updated positions, S0 the marker so far, and S1 the object pointer. SP must point at
        /// a frame laid out as func_801168BC builds it, because RA, S1 and S0 are reloaded from
        /// SP+24, SP+20 and SP+16 before 32 bytes are popped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80116964_stage8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // This cast has the same requirement as in func_801168BC: m must be a PSMemory.
            var e = (PSMemory)m;
            // A nonzero V0 means the value was below -16. Either that or V1 being 257 or more sets
            // S0 to 1.
            if (c.V0 == 0)
            {
                var l1 = c.V1;
                c.V0 = (uint)((int)c.V1 < 257 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 3, 257, c.V0, l1);
                }
            }
            else
            {
                var l2 = c.V1;
                c.V0 = (uint)((int)c.V1 < 257 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 3, 257, c.V0, l2);
                }
                c.S0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(16, c.S0);
                }
            }
            if (c.V0 == 0)
            {
                c.S0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(16, c.S0);
                }
            }
            // From here the steps match the tail of func_801168BC, including the truncating
            // division by 2048 and the func_80028780 == 1 path that clears byte 2 of the object.
            if (c.S0 != 0)
            {
                c.A0 = c.A2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 6, c.A0);
                }
            }
            else
            {
                c.A0 = c.A2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 6, c.A0);
                }
                if ((int)c.A0 >= 0)
                {
                    c.V0 = c.A1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(2, 5, c.V0);
                    }
                }
                else
                {
                    c.V0 = c.A1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(2, 5, c.V0);
                    }
                    var l3 = c.A0;
                    c.A0 = c.A0 + 2047u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 2047, c.A0, l3);
                    }
                }
                // A negative second position gets its 2047 added only after A0 has been shifted;
                // the result is the same as rounding each coordinate toward zero separately.
                if ((int)c.V0 >= 0)
                {
                    var l4 = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 11);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(4, 4, (byte)11, c.A0, l4);
                    }
                }
                else
                {
                    var l5 = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 11);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(4, 4, (byte)11, c.A0, l5);
                    }
                    var l6 = c.V0;
                    c.V0 = c.V0 + 2047u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, 2047, c.V0, l6);
                    }
                }
                var l7 = c.V0;
                c.A1 = (uint)((int)c.V0 >> 11);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(5, 2, (byte)11, c.A1, l7);
                }
                c.RA = 2148624804u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // A0 and A1 now hold the divided positions, and only a V0 of exactly 1 from this
                // call leads to func_801169E4.
                CastlevaniaChronicles_main.func_80028780(c, m);
                c.V1 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
                if (c.V0 == c.V1)
                {
                    c.S0 = c.V1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(16, 3, c.S0);
                    }
                    e.WriteU8(c.S1 + 2u, (byte)(byte)(0u & 0xFF));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S1 + 2u, 0);
                    }
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 17, c.A0);
                    }
                    c.RA = 2148624832u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    func_801169E4(c, m);
                }
            }
            // S0 is 1 here if either bound failed or func_80028780 returned 1, and only then does
            // func_80029720 receive the object pointer.
            if (c.S0 != 0)
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 17, c.A0);
                }
                c.RA = 2148624848u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80029720(c, m);
            }
            // This pops the frame the method was entered with: the words at SP+24, SP+20 and SP+16
            // become RA, S1 and S0, and SP rises by 32.
            c.RA = e.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            }
            c.S1 = e.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            var l8 = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 32, c.SP, l8);
            }
            return;
        }
    }
}
