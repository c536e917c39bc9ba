/*
 * Two routines that work on a CPU register context and emulated memory. The first passes control
 * to whatever address V0 holds, through the dispatcher. The second fills twelve 36-byte records
 * that all copy the same two source words and also get stepped 16-bit values and fixed byte
 * fields. It then stores 2 into a byte off S2 and unwinds a 48-byte stack frame. When
 * Pgxp.CpuTracking is on, each register or memory operation is mirrored to PgxpCpu, so the tracker
 * sees the same sequence of values.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4 {
    /// <summary>
    /// Indirect jump: V0 must already hold the target address, and the dispatcher runs that routine
    /// with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801041F8_stage4(CpuContext c, IMemory m) {
        Dispatcher.Call(c, m, c.V0);
        return;
    }

    /// <summary>
    /// Expects S2 to point at writable memory, and the frame at SP to hold saved RA, S3, S2, S1 and
    /// S0 at offsets 40, 36, 32, 28 and 24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010432C_stage4(CpuContext c, IMemory m) {
        // The cast needs a PSMemory; any other IMemory throws InvalidCastException.
        var em = (PSMemory)m;
        var tmp_a0_tmp_0 = c.A0;
        c.A0 = tmp_a0_tmp_0 + 4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 4, 4, c.A0, tmp_a0_tmp_0);
        var tmp_a1_tmp_0 = 0u;
        c.A1 = 45056;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(5, 0, 45056, c.A1, tmp_a1_tmp_0);
        c.A0 = 64;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(4, c.A0);
        c.S1 = 0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(17, 0, c.S1);
        // A2 is 0x80120000. T3 = A2 - 18560 is the source address, read at offsets 0 and 4 on
        // every pass.
        c.A2 = 2148663296u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(6, c.A2);
        var tmp_t3_tmp_0 = c.A2;
        c.T3 = tmp_t3_tmp_0 - 18560;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(11, 6, (short)-18560, c.T3, tmp_t3_tmp_0);
        // These constant bytes go to record offsets 24, 25, 27 and 28 in every record.
        c.T2 = 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(10, c.T2);
        c.T1 = 239;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(9, c.T1);
        c.T0 = 24;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(8, c.T0);
        c.A3 = 231;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(7, c.A3);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        // V1 = 0x80120000 - 18992 is the first destination record, and it advances by 36 each
        // pass.
        var tmp_v1_tmp_0 = c.V0;
        c.V1 = tmp_v1_tmp_0 - 18992;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(3, 2, (short)-18992, c.V1, tmp_v1_tmp_0);
        // Runs exactly twelve times as S1 counts up; interrupts are polled at the top of each
        // pass.
        do {
            Interrupts.Poll(c, m);
            c.V0 = em.ReadU32(c.A2 - 18560);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.A2 - 18560, c.V0);
            em.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.V1, c.V0);
            // The second source word waits in V0 and is stored at V1+4 only at the end of the
            // pass.
            c.V0 = em.ReadU32(c.T3 + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.T3 + 4, c.V0);
            var tmp_s1_tmp_0 = c.S1;
            c.S1 = tmp_s1_tmp_0 + 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(17, 17, 1, c.S1, tmp_s1_tmp_0);
            // Record k gets 45056 + 512k at offset 18 and 64 + 3072k at offset 22; for k = 11
            // these are 50688 and 33856, both within 16 bits.
            em.WriteU16(c.V1 + 18, (ushort)c.A1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(5, c.V1 + 18, c.A1);
            var tmp_a1_tmp_1 = c.A1;
            c.A1 = tmp_a1_tmp_1 + 512;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(5, 5, 512, c.A1, tmp_a1_tmp_1);
            em.WriteU16(c.V1 + 22, (ushort)c.A0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(4, c.V1 + 22, c.A0);
            var tmp_a0_tmp_1 = c.A0;
            c.A0 = tmp_a0_tmp_1 + 3072;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, 3072, c.A0, tmp_a0_tmp_1);
            // Offsets 8 through 23 end up cleared or set, while bytes 32 to 35 of each record are
            // never written.
            em.WriteU32(c.V1 + 8, 0u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.V1 + 8, 0u);
            em.WriteU32(c.V1 + 12, 0u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.V1 + 12, 0u);
            em.WriteU16(c.V1 + 16, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.V1 + 16, 0u);
            em.WriteU16(c.V1 + 20, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.V1 + 20, 0u);
            em.WriteU8(c.V1 + 24, (byte)c.T2);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V1 + 24, c.T2);
            em.WriteU8(c.V1 + 25, (byte)c.T1);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V1 + 25, c.T1);
            em.WriteU8(c.V1 + 26, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V1 + 26, 0u);
            em.WriteU8(c.V1 + 27, (byte)c.T0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V1 + 27, c.T0);
            em.WriteU8(c.V1 + 28, (byte)c.A3);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V1 + 28, c.A3);
            em.WriteU8(c.V1 + 29, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V1 + 29, 0u);
            em.WriteU8(c.V1 + 30, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V1 + 30, 0u);
            em.WriteU8(c.V1 + 31, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V1 + 31, 0u);
            em.WriteU32(c.V1 + 4, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.V1 + 4, c.V0);
            var tmp_v0_tmp_0 = c.S1;
            // Signed compare: after the twelfth pass S1 is 12, so the loop exits before the
            // pointer step.
            c.V0 = (int)c.S1 < 12 ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 17, 12, c.V0, tmp_v0_tmp_0);
            if (c.V0 == 0)
                break;
            var tmp_v1_tmp_1 = c.V1;
            c.V1 = tmp_v1_tmp_1 + 36;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, 36, c.V1, tmp_v1_tmp_1);
        } while (true);
        // This step still runs once after exit, so V1 ends 36 bytes past the twelfth record.
        var tmp_v1_tmp_2 = c.V1;
        c.V1 = tmp_v1_tmp_2 + 36;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(3, 3, 36, c.V1, tmp_v1_tmp_2);
        // Uses S2 as it was on entry, before S2 is reloaded from the stack.
        c.V0 = 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        em.WriteU8(c.S2 + 5, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.S2 + 5, c.V0);
        // Restores the saved registers and pops the 48-byte frame, so RA again holds the caller's
        // return address.
        c.RA = em.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 40, c.RA);
        c.S3 = em.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 36, c.S3);
        c.S2 = em.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 32, c.S2);
        c.S1 = em.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = em.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 24, c.S0);
        var tmp_sp_tmp_0 = c.SP;
        c.SP = tmp_sp_tmp_0 + 48;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 48, c.SP, tmp_sp_tmp_0);
        return;
    }
}
