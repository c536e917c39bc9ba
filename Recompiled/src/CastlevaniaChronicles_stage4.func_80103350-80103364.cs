/*
 * Draws a column of 16-wide, 16-high sprites through an emulated MIPS-style CpuContext. Each
 * method builds one sprite record in its stack frame and then calls
 * CastlevaniaChronicles_main.func_80028638 with two words from the record pointed to by S3, which
 * gives the base position. It then submits the record to GsSortFastSprite once for each unit of
 * the count byte at S3+8, adding 16 to the second position halfword on each pass. func_80103350 is
 * the full routine with its own 88-byte frame. func_80103364_stage4 runs the same body but relies
 * on a frame and S3/S4 values that are already set up. When Pgxp.CpuTracking is on, each register
 * or memory step is also mirrored into the PGXP tracker.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4 {
    /// <summary>
    /// Takes a value in A0, which it keeps in S4 and passes to every GsSortFastSprite call, and a
    /// record pointer in A1, which it keeps in S3. The 88-byte frame holds RA and S0–S4 at
    /// SP+64..84, a sprite record at SP+16..35 and two output slots at SP+56 and SP+60. On return,
    /// SP, RA and S0–S4 match their entry values, while V0, V1 and A0–A3 are left changed.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80103350(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // The cast needs the memory object to be a PSMemory; any other IMemory implementation
        // throws InvalidCastException here.
        RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)m;
        uint spOld = c.SP;
        c.SP = c.SP - 88u;
        // Each guarded call like this repeats the step just before it into the PGXP tracker using
        // MIPS register numbers (29 is SP, 31 RA, 16–20 S0–S4, 2 V0, 4–7 A0–A3). When tracking is
        // off these calls are skipped and only CpuContext and memory change.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -88, c.SP, spOld);
        // S4 and S3 are saved before the incoming arguments overwrite them, because the epilogue
        // reloads them from SP+80 and SP+76.
        e.WriteU32(c.SP + 80u, c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 80u, c.S4);
        c.S4 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 4, c.S4);
        e.WriteU32(c.SP + 76u, c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 76u, c.S3);
        c.S3 = c.A1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 5, c.S3);
        uint spOld1 = c.SP;
        // A2 here and A3 below point at the frame slots SP+56 and SP+60 that func_80028638
        // receives; the drawing loop later reads a halfword from each.
        c.A2 = c.SP + 56u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, 56, c.A2, spOld1);
        c.V0 = 64u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        // These are the fixed fields of the sprite record: word 64 at SP+16, then halfwords 27 at
        // SP+28, 48 at SP+32 and 480 at SP+34. Bytes 32 and 80 at SP+30 and SP+31 are added after
        // the call. Only the halfwords at SP+20..26 change on each pass.
        e.WriteU32(c.SP + 16u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        c.V0 = 27u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 28u, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 28u, c.V0);
        c.V0 = 48u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 32u, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 32u, c.V0);
        // The 480 stays in V0 while the register saves below run and is stored at SP+34 only
        // afterward, so any V0 write placed between here and that store would corrupt the field.
        c.V0 = 480u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        e.WriteU32(c.SP + 84u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 84u, c.RA);
        e.WriteU32(c.SP + 72u, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 72u, c.S2);
        e.WriteU32(c.SP + 68u, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 68u, c.S1);
        e.WriteU32(c.SP + 64u, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 64u, c.S0);
        e.WriteU16(c.SP + 34u, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        // The words at offsets 88 and 92 of the S3 record become A0 and A1 for func_80028638.
        c.A0 = e.ReadU32(c.S3 + 88u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S3 + 88u, c.A0);
        c.A1 = e.ReadU32(c.S3 + 92u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S3 + 92u, c.A1);
        uint spOld2 = c.SP;
        c.A3 = c.SP + 60u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, 60, c.A3, spOld2);
        // RA is overwritten before every call, which is why the entry RA was first saved at SP+84;
        // it is reloaded at the end.
        c.RA = 2148545448u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        c.V0 = 32u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        // For these byte stores the tracker is told to invalidate the address rather than record a
        // value, unlike the word and halfword stores above.
        e.WriteU8(c.SP + 30u, (byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
        c.V0 = 80u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.SP + 31u, (byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
        // The byte at S3+8 is the sprite count. When it is zero, nothing is drawn and S0 is only
        // cleared; otherwise the loop runs until that many sprites are submitted.
        c.V0 = e.ReadU8(c.S3 + 8u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        if (c.V0 == 0u) {
            c.S0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
        } else {
            c.S0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
            // S2 holds 16 for both size halfwords at SP+24 and SP+26. S1 is the running offset
            // added to the second base halfword; it starts at 16.
            c.S2 = 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
            c.S1 = 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
            while (true) {
                // Interrupts are polled at the top of every pass, so they get serviced while a
                // long sprite column is being submitted.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                uint spOld3 = c.SP;
                // GsSortFastSprite receives the record address SP+16 in A0, the saved S4 value in
                // A1 and 15 in A2.
                c.A0 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, spOld3);
                c.A1 = c.S4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 20, c.A1);
                c.A2 = 15u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                // The base halfwords are read again from SP+56 and SP+60 on every pass. V0 and V1
                // are not preserved across the GsSortFastSprite call, so each position is rebuilt
                // from the bases rather than accumulated.
                c.V0 = e.ReadU16(c.SP + 56u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                c.V1 = e.ReadU16(c.SP + 60u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                uint s0Old = c.S0;
                c.S0 = c.S0 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, 1, c.S0, s0Old);
                e.WriteU16(c.SP + 24u, (ushort)c.S2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(18, c.SP + 24u, c.S2);
                e.WriteU16(c.SP + 26u, (ushort)c.S2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(18, c.SP + 26u, c.S2);
                uint v0Old = c.V0;
                // The position halfwords are base1 − 8 and base2 + S1. For example, bases 100 and
                // 40 with a count of 3 give (92,56), (92,72) and (92,88). Values are cut to 16
                // bits when stored.
                c.V0 = c.V0 - 8u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -8, c.V0, v0Old);
                uint v1Old = c.V1;
                uint s1Value = c.S1;
                c.V1 = v1Old + s1Value;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 17, c.V1, v1Old, s1Value);
                e.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                e.WriteU16(c.SP + 22u, (ushort)c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                c.RA = 2148545540u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // The count is read from S3+8 again after each draw, so a change to that byte
                // during the loop changes how many sprites are drawn.
                c.V0 = e.ReadU8(c.S3 + 8u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                uint s0Cmp = c.S0;
                uint v0Cmp = c.V0;
                // The compare is signed, but S0 counts up from 1 and the count is a zero-extended
                // byte (0–255), so it behaves like a plain less-than. With count 3, S0 goes 1, 2,
                // 3, and the loop exits after the third draw.
                c.V0 = (int)s0Cmp < (int)v0Cmp ? 1u : 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 16, 2, c.V0, s0Cmp, v0Cmp);
                if (c.V0 == 0u) {
                    break;
                }
                uint s1Old = c.S1;
                // S1 only advances when another pass follows, so the n-th sprite uses an offset of
                // 16·n.
                c.S1 = c.S1 + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 16, c.S1, s1Old);
            }
            uint s1Last = c.S1;
            c.S1 = c.S1 + 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 16, c.S1, s1Last);
        }
        // Restores RA and S0–S4 from the frame, then pops the 88 bytes, undoing the prologue.
        c.RA = e.ReadU32(c.SP + 84u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 84u, c.RA);
        c.S4 = e.ReadU32(c.SP + 80u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 80u, c.S4);
        c.S3 = e.ReadU32(c.SP + 76u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 76u, c.S3);
        c.S2 = e.ReadU32(c.SP + 72u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 72u, c.S2);
        c.S1 = e.ReadU32(c.SP + 68u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 68u, c.S1);
        c.S0 = e.ReadU32(c.SP + 64u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 64u, c.S0);
        uint spOld4 = c.SP;
        c.SP = c.SP + 88u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 88, c.SP, spOld4);
        return;
    }

    /// <summary>
    /// Runs the body of func_80103350 from the argument setup onward without building a frame. It
    /// never lowers SP and never saves or loads S3 and S4, yet it writes SP+16..84, restores RA and
    /// S0–S4 from SP+64..84 and adds 88 to SP. The caller must therefore enter with SP already
    /// lowered by 88, the old S3 and S4 saved at SP+76 and SP+80, S3 holding the record pointer and
    /// S4 the GsSortFastSprite argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80103364_stage4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // As in func_80103350, this throws InvalidCastException unless m is a PSMemory.
        RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)m;
        uint spOld = c.SP;
        // A2 and A3 point at the SP+56 and SP+60 slots that func_80028638 receives, inside the
        // frame the caller is assumed to have built.
        c.A2 = c.SP + 56u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, 56, c.A2, spOld);
        c.V0 = 64u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        e.WriteU32(c.SP + 16u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        c.V0 = 27u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 28u, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 28u, c.V0);
        c.V0 = 48u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 32u, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 32u, c.V0);
        c.V0 = 480u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        // Only RA and S0–S2 are saved here; the SP+76 and SP+80 slots must already hold the
        // caller's S3 and S4, since they are reloaded below.
        e.WriteU32(c.SP + 84u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 84u, c.RA);
        e.WriteU32(c.SP + 72u, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 72u, c.S2);
        e.WriteU32(c.SP + 68u, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 68u, c.S1);
        e.WriteU32(c.SP + 64u, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 64u, c.S0);
        e.WriteU16(c.SP + 34u, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        // S3 is used as the record pointer without being set in this method, so it must hold that
        // pointer on entry.
        c.A0 = e.ReadU32(c.S3 + 88u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S3 + 88u, c.A0);
        c.A1 = e.ReadU32(c.S3 + 92u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S3 + 92u, c.A1);
        uint spOld1 = c.SP;
        c.A3 = c.SP + 60u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, 60, c.A3, spOld1);
        c.RA = 2148545448u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        c.V0 = 32u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.SP + 30u, (byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
        c.V0 = 80u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.SP + 31u, (byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
        c.V0 = e.ReadU8(c.S3 + 8u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        // A zero count at S3+8 skips drawing and leaves S0 cleared, the same as in func_80103350.
        if (c.V0 == 0u) {
            c.S0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
        } else {
            c.S0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
            c.S2 = 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
            c.S1 = 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
            while (true) {
                // Same loop as in func_80103350: a poll, then one GsSortFastSprite call per count,
                // with position (base1 − 8, base2 + 16·n).
                RecompOne.Runtime.Interrupts.Poll(c, m);
                uint spOld2 = c.SP;
                c.A0 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, spOld2);
                // A1 comes straight from S4, which this method never sets, so the caller's S4 is
                // what reaches GsSortFastSprite.
                c.A1 = c.S4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 20, c.A1);
                c.A2 = 15u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                c.V0 = e.ReadU16(c.SP + 56u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                c.V1 = e.ReadU16(c.SP + 60u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                uint s0Old = c.S0;
                c.S0 = c.S0 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, 1, c.S0, s0Old);
                e.WriteU16(c.SP + 24u, (ushort)c.S2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(18, c.SP + 24u, c.S2);
                e.WriteU16(c.SP + 26u, (ushort)c.S2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(18, c.SP + 26u, c.S2);
                uint v0Old = c.V0;
                c.V0 = c.V0 - 8u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -8, c.V0, v0Old);
                uint v1Old = c.V1;
                uint s1Value = c.S1;
                c.V1 = v1Old + s1Value;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 17, c.V1, v1Old, s1Value);
                e.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                e.WriteU16(c.SP + 22u, (ushort)c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                c.RA = 2148545540u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // Reading the count again after each draw means a change to S3+8 during the loop
                // changes how many sprites are drawn.
                c.V0 = e.ReadU8(c.S3 + 8u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                uint s0Cmp = c.S0;
                uint v0Cmp = c.V0;
                c.V0 = (int)s0Cmp < (int)v0Cmp ? 1u : 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 16, 2, c.V0, s0Cmp, v0Cmp);
                if (c.V0 == 0u) {
                    break;
                }
                uint s1Old = c.S1;
                c.S1 = c.S1 + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 16, c.S1, s1Old);
            }
            uint s1Last = c.S1;
            c.S1 = c.S1 + 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 16, c.S1, s1Last);
        }
        // Reloading S3 and S4 from SP+76 and SP+80 and adding 88 to SP only restores the caller's
        // state if the frame preconditions above held on entry.
        c.RA = e.ReadU32(c.SP + 84u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 84u, c.RA);
        c.S4 = e.ReadU32(c.SP + 80u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 80u, c.S4);
        c.S3 = e.ReadU32(c.SP + 76u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 76u, c.S3);
        c.S2 = e.ReadU32(c.SP + 72u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 72u, c.S2);
        c.S1 = e.ReadU32(c.SP + 68u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 68u, c.S1);
        c.S0 = e.ReadU32(c.SP + 64u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 64u, c.S0);
        uint spOld3 = c.SP;
        c.SP = c.SP + 88u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 88, c.SP, spOld3);
        return;
    }
}
