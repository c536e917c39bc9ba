/*
 * Both methods fill three records of 16436 bytes that start 3936 bytes below the base 2148597760,
 * then patch a few fields in each record. func_80101684_stage4 makes two calls to
 * CastlevaniaChronicles_main.func_80012E1C, each with a word from a small table just below the
 * base and a constant pair. It then calls func_80013A44 once and func_80013850 twice, passing one
 * record address apiece. Finally it loops over as many records as a count byte near 2147876864
 * says. func_801016AC_stage4 runs the same sequence from the second func_80012E1C call onward,
 * with A0, A1 and A2 taken as the caller left them. All data moves through CpuContext registers
 * and emulated memory, and each method ends by releasing a 32-byte frame it did not allocate.
 */
namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    /// <summary>
    /// Needs a stack frame already set up, with the saved RA at SP+28 and the saved S0 at SP+24,
    /// because the tail restores both from there and adds 32 to SP. Results are left in memory and
    /// in registers such as A1 (loop count) and V1 (record pointer).
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80101684_stage4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The cast to PSMemory throws InvalidCastException if m is any other IMemory
        // implementation, so callers must pass the PlayStation memory object.
        var e = (RecompOne.Runtime.Memory.PSMemory)m;

        // Arguments for the first func_80012E1C call: A1=23 and A2=992, with A0 from the table
        // word at base-3944 and A3=0. The pair 23/992 comes back later as A2/A3 for the first
        // func_80013850 call.
        c.A1 = 23u;
        // With PGXP CPU tracking on, each register write is mirrored to PgxpCpu using MIPS
        // register numbers (2=V0, 3=V1, 4=A0, 5=A1, 6=A2, 7=A3, 8=T0, 16=S0, 29=SP, 31=RA), so its
        // shadow state stays in step with c.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);

        c.A2 = 992u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);

        c.V0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);

        // uint subtraction wraps, so 2148597760 - 3944 is simply the address 3944 bytes below the
        // base.
        c.A0 = e.ReadU32(c.V0 - 3944u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V0 - 3944u, c.A0);

        c.A3 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);

        // RA is set to a fixed value before each call, as a MIPS jal would, so the callee sees the
        // same return address it would get on hardware.
        c.RA = 2148538012u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80012E1C(c, m);

        // Second func_80012E1C call: the pair 26/1008 with the table word at base-3940. This pair
        // matches the A2/A3 of the second func_80013850 call.
        c.A1 = 26u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);

        c.A2 = 1008u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);

        c.V0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);

        c.A0 = e.ReadU32(c.V0 - 3940u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V0 - 3940u, c.A0);

        c.A3 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);

        c.RA = 2148538036u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80012E1C(c, m);

        // S0 is set to the first record (base-3936) and passed in A0. Later steps compute the
        // second record from S0, which relies on S0 being preserved across func_80013A44 under the
        // MIPS calling convention.
        c.S0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0);

        uint _prev_s0 = c.S0;
        c.S0 = (c.S0 - 3936u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)-3936, c.S0, _prev_s0);

        c.A0 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);

        // func_80013A44 gets the first record in A0, the table word at base-3976 in A1, A2=4 and
        // A3=960.
        c.A2 = 4u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);

        c.V0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);

        c.A1 = e.ReadU32(c.V0 - 3976u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.V0 - 3976u, c.A1);

        c.A3 = 960u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);

        // A fifth argument of 0 goes in the stack slot at SP+16, where MIPS callers place
        // arguments beyond A0–A3. The same slot is cleared again before each later call.
        e.WriteU32(c.SP + 16u, 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 16u, 0u);

        c.RA = 2148538072u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80013A44(c, m);

        // Second record: S0+16436, which is base-3936+16436 = base+12500.
        uint _prev_s0_2 = c.S0;
        c.A0 = (c.S0 + 16436u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)16436, c.A0, _prev_s0_2);

        // func_80013850 gets A2=23, A3=992 and the table word at base-3972 in A1.
        c.A2 = 23u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);

        c.V0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);

        c.A1 = e.ReadU32(c.V0 - 3972u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.V0 - 3972u, c.A1);

        c.A3 = 992u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);

        e.WriteU32(c.SP + 16u, 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 16u, 0u);

        c.RA = 2148538100u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80013850(c, m);

        c.A0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);

        // Third record: 28936 = -3936 + 2*16436, so A0 points two record strides past the first
        // record.
        uint _prev_a0 = c.A0;
        c.A0 = (c.A0 + 28936u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)28936, c.A0, _prev_a0);

        // Second func_80013850 call, with A2=26, A3=1008 and the table word at base-3968.
        c.A2 = 26u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);

        c.V0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);

        c.A1 = e.ReadU32(c.V0 - 3968u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.V0 - 3968u, c.A1);

        c.A3 = 1008u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);

        e.WriteU32(c.SP + 16u, 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 16u, 0u);

        c.RA = 2148538132u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80013850(c, m);

        // Reads an unsigned count byte at 2147876864-27951. A count of zero skips the loop and
        // only sets A1=0.
        c.V1 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);

        c.V0 = e.ReadU8(c.V1 - 27951u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);

        if (c.V0 == 0u)
        {
            c.A1 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
        }
        else
        {
            c.A1 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);

            // A2=128 is the byte value stored three times into each record inside the loop.
            c.A2 = 128u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);

            // T0 keeps the same 2147876864 base so the loop can read a flag byte at T0-28080 on
            // every pass.
            c.T0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(8, c.T0);

            // A3 keeps the count base because V1 is reused below as the record pointer; the count
            // is read through A3 on each pass.
            c.A3 = c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 3, c.A3);

            c.V0 = 2148597760u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);

            // V1 starts at the first record, base-3936, the same address S0 holds.
            uint _prev_v1 = c.V0;
            c.V1 = (c.V0 - 3936u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, (short)-3936, c.V1, _prev_v1);

            // Handles records 0, 1, 2… while the running index in A1 stays below the count. With
            // count 3, it writes to base-3936, +16436 and +32872, then exits with A1=3.
            while (true)
            {
                // Interrupts.Poll runs at the top of every pass, before that pass's stores and
                // before the count is read again.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // Bytes at record offsets 16, 17 and 18 each receive the low byte of A2, which is
                // 128.
                e.WriteU8(c.V1 + 16u, (byte)c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 16u, c.A2);
                e.WriteU8(c.V1 + 17u, (byte)c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 17u, c.A2);
                e.WriteU8(c.V1 + 18u, (byte)c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 18u, c.A2);

                // The flag byte at 2147876864-28080 is read on every pass, so a change to it takes
                // effect on the next record.
                c.A0 = e.ReadU8(c.T0 - 28080u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);

                // Offset 6 gets the halfword 40 when the flag is nonzero and 16 when it is zero.
                if (c.A0 != 0u)
                {
                    c.V0 = 40u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    // 40 is loaded first and then replaced, so the zero-flag path stores 16.
                    c.V0 = 40u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    c.V0 = 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }

                e.WriteU16(c.V1 + 6u, (ushort)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.V1 + 6u, c.V0);

                // Offset 10 gets 192 when the flag is nonzero and 232 when it is zero.
                if (c.A0 != 0u)
                {
                    c.V0 = 192u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 192u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    c.V0 = 232u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }

                e.WriteU16(c.V1 + 10u, (ushort)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.V1 + 10u, c.V0);

                // The count is read again after each pass, so the bound follows its current value
                // rather than the one seen before the loop.
                c.V0 = e.ReadU8(c.A3 - 27951u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);

                uint _prev_a1 = c.A1;
                c.A1 = (c.A1 + 1u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)1, c.A1, _prev_a1);

                // A signed compare of the next index against the count; because the count is a
                // zero-extended byte, it acts as a plain 0–255 bound.
                uint _slt_lhs = c.A1;
                uint _slt_rhs = c.V0;
                c.V0 = ((int)_slt_lhs < (int)_slt_rhs) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 2, c.V0, _slt_lhs, _slt_rhs);

                // Exits once A1 reaches the count, before V1 is advanced.
                if (c.V0 == 0u) break;

                // Moves V1 to the next record only when another pass will run.
                uint _prev_v1_2 = c.V1;
                c.V1 = (c.V1 + 16436u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)16436, c.V1, _prev_v1_2);
            }

            // One more stride after the loop leaves V1 just past the last record written. With
            // count 3 that is base-3936 + 3*16436.
            uint _prev_v1_3 = c.V1;
            c.V1 = (c.V1 + 16436u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)16436, c.V1, _prev_v1_3);
        }

        // Restores RA and S0 from the caller-prepared frame and pops its 32 bytes. S0 holds the
        // first record address only until this point.
        c.RA = e.ReadU32(c.SP + 28u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 28u, c.RA);

        c.S0 = e.ReadU32(c.SP + 24u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 24u, c.S0);

        uint _prev_sp = c.SP;
        c.SP = (c.SP + 32u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, _prev_sp);
    }

    /// <summary>
    /// Runs the steps of func_80101684_stage4 from the second func_80012E1C call onward. A0, A1 and
    /// A2 for that call are used exactly as the caller set them, while A3 is forced to 0. The same
    /// 32-byte frame precondition applies, with RA at SP+28 and S0 at SP+24.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801016AC_stage4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        var e = (RecompOne.Runtime.Memory.PSMemory)m;

        // Only A3 and RA are set before the call; A0, A1 and A2 must already hold the values
        // func_80012E1C expects.
        c.A3 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);

        // Uses the same return value as the matching call in func_80101684_stage4, so the callee
        // sees an identical RA from either method.
        c.RA = 2148538036u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80012E1C(c, m);

        // From here on the record setup and the three calls match func_80101684_stage4: records at
        // base-3936, base+12500 and base+28936.
        c.S0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0);
        uint _prev_s0 = c.S0;
        c.S0 = (c.S0 - 3936u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)-3936, c.S0, _prev_s0);

        c.A0 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);

        c.A2 = 4u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);

        c.V0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);

        c.A1 = e.ReadU32(c.V0 - 3976u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.V0 - 3976u, c.A1);

        c.A3 = 960u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);

        // The zero stack argument at SP+16 is written into the caller's frame before each of the
        // three calls.
        e.WriteU32(c.SP + 16u, 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 16u, 0u);

        c.RA = 2148538072u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80013A44(c, m);

        uint _prev_s0_2 = c.S0;
        c.A0 = (c.S0 + 16436u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)16436, c.A0, _prev_s0_2);

        c.A2 = 23u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);

        c.V0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);

        c.A1 = e.ReadU32(c.V0 - 3972u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.V0 - 3972u, c.A1);

        c.A3 = 992u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);

        e.WriteU32(c.SP + 16u, 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 16u, 0u);

        c.RA = 2148538100u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80013850(c, m);

        c.A0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
        uint _prev_a0 = c.A0;
        c.A0 = (c.A0 + 28936u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)28936, c.A0, _prev_a0);

        c.A2 = 26u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);

        c.V0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);

        c.A1 = e.ReadU32(c.V0 - 3968u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.V0 - 3968u, c.A1);

        c.A3 = 1008u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);

        e.WriteU32(c.SP + 16u, 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 16u, 0u);

        c.RA = 2148538132u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80013850(c, m);

        // The count byte decides whether any record fields are patched. A zero count leaves A1=0
        // and V1 at 2147876864.
        c.V1 = 2147876864u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);

        c.V0 = e.ReadU8(c.V1 - 27951u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);

        if (c.V0 == 0u)
        {
            c.A1 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
        }
        else
        {
            c.A1 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);

            c.A2 = 128u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);

            c.T0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(8, c.T0);

            // A3 takes over the count base so that V1 can be used as the record pointer.
            c.A3 = c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 3, c.A3);

            c.V0 = 2148597760u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);

            uint _prev_v1 = c.V0;
            c.V1 = (c.V0 - 3936u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, (short)-3936, c.V1, _prev_v1);

            // Same loop as in the other method: three byte stores of 128, a flag-dependent
            // halfword at offset 6 (40 or 16) and one at offset 10 (192 or 232) for each record.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                e.WriteU8(c.V1 + 16u, (byte)c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 16u, c.A2);
                e.WriteU8(c.V1 + 17u, (byte)c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 17u, c.A2);
                e.WriteU8(c.V1 + 18u, (byte)c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 18u, c.A2);

                // With the flag zero, each record gets 16 and 232; with it nonzero, 40 and 192.
                c.A0 = e.ReadU8(c.T0 - 28080u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);

                if (c.A0 != 0u)
                {
                    c.V0 = 40u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 40u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    c.V0 = 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }

                e.WriteU16(c.V1 + 6u, (ushort)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.V1 + 6u, c.V0);

                if (c.A0 != 0u)
                {
                    c.V0 = 192u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 192u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    c.V0 = 232u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }

                e.WriteU16(c.V1 + 10u, (ushort)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.V1 + 10u, c.V0);

                // The count is read again after every pass, so a count changed during
                // Interrupts.Poll changes how many records are visited.
                c.V0 = e.ReadU8(c.A3 - 27951u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);

                uint _prev_a1 = c.A1;
                c.A1 = (c.A1 + 1u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)1, c.A1, _prev_a1);

                uint _slt_lhs = c.A1;
                uint _slt_rhs = c.V0;
                // The loop ends when A1 is no longer below the count; a count of 1 handles only
                // the first record.
                c.V0 = ((int)_slt_lhs < (int)_slt_rhs) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 2, c.V0, _slt_lhs, _slt_rhs);

                if (c.V0 == 0u) break;

                uint _prev_v1_2 = c.V1;
                c.V1 = (c.V1 + 16436u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)16436, c.V1, _prev_v1_2);
            }

            // V1 ends one stride past the last record handled.
            uint _prev_v1_3 = c.V1;
            c.V1 = (c.V1 + 16436u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)16436, c.V1, _prev_v1_3);
        }

        // Restores RA and S0 and releases the 32-byte frame, which must have been set up before
        // entry.
        c.RA = e.ReadU32(c.SP + 28u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 28u, c.RA);

        c.S0 = e.ReadU32(c.SP + 24u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 24u, c.S0);

        uint _prev_sp = c.SP;
        c.SP = (c.SP + 32u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, _prev_sp);
    }
}
