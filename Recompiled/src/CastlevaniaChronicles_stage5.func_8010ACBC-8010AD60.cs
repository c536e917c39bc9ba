/*
 * Builds sprite draw requests from a table of 22-byte records and submits one to GsSortFlipSprite
 * on each loop pass. The last method only releases the 112-byte stack frame. The methods are entry
 * points into the same instruction stream at different offsets, so each later one repeats the tail
 * of an earlier one. A pass picks a record with S0 from base S2, copies its fields into a
 * parameter block at SP+16, adds stack halfwords at SP+80 and SP+84 to two of them, and passes A1
 * = S4 and A2 = 14 to the call. S0 and S1 both rise by one per pass; while S1 stays below 8,
 * control goes back to func_8010AC10, otherwise RA and S0 through S4 are reloaded from the frame.
 * When CpuTracking is set, register and memory updates are mirrored to the Pgxp tracker using MIPS
 * register numbers (2 = V0, 3 = V1, 16 = S0, 29 = SP, 31 = RA).
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using static RecompOne.Runtime.Dispatch.Dispatcher;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

public static partial class CastlevaniaChronicles_stage5 {
    /// <summary>
    /// Full-pass entry: it first takes A3 from the halfword at V0+4, where V0 is a pointer left by
    /// the caller, and A3 later offsets the coordinate stored at SP+20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010ACBC_stage5(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory) m;
        // The (short) cast sign-extends, so 0xFFF6 becomes 0xFFFFFFF6, and adding it to the SP+80
        // value subtracts 10 in the 16 bits that get stored.
        c.A3 = (uint) (short) e.ReadU16(c.V0 + 4);
        if (CpuTracking) Lh(7, c.V0 + 4, c.A3);
        uint t0 = c.S0;
        // This shift/add/sub chain computes V1 = 22*S0 + S2 without a multiply: 2s, 3s, 12s, 11s,
        // 22s. For S0 = 3 the steps give 6, 9, 36, 33, 66, so the record starts at S2+66.
        c.V1 = c.S0 << 1;
        if (CpuTracking) Sll(3, 16, 1, c.V1, t0);
        uint t1 = c.V1;
        uint t2 = c.S0;
        c.V1 = t1 + t2;
        if (CpuTracking) Add(3, 3, 16, c.V1, t1, t2);
        uint t3 = c.V1;
        c.V1 = c.V1 << 2;
        if (CpuTracking) Sll(3, 3, 2, c.V1, t3);
        uint t4 = c.V1;
        uint t5 = c.S0;
        c.V1 = t4 - t5;
        if (CpuTracking) Sub(3, 3, 16, c.V1, t4, t5);
        uint t6 = c.V1;
        c.V1 = c.V1 << 1;
        if (CpuTracking) Sll(3, 3, 1, c.V1, t6);
        uint t7 = c.V1;
        uint t8 = c.S2;
        c.V1 = t7 + t8;
        if (CpuTracking) Add(3, 3, 18, c.V1, t7, t8);
        // The record's byte at offset 0 is widened into the halfword at SP+28, and its bytes at 8
        // and 10 go to the single bytes at SP+30 and SP+31.
        c.V0 = e.ReadU8(c.V1);
        if (CpuTracking) Invalidate(2);
        // SP+40 and SP+42 are cleared on every pass because the same block at SP+16 is rebuilt in
        // place each time.
        e.WriteU16(c.SP + 42, 0);
        if (CpuTracking) Sh(0, c.SP + 42, 0);
        e.WriteU16(c.SP + 40, 0);
        if (CpuTracking) Sh(0, c.SP + 40, 0);
        e.WriteU16(c.SP + 28, (ushort) c.V0);
        if (CpuTracking) Sh(2, c.SP + 28, c.V0);
        c.V0 = e.ReadU8(c.V1 + 8);
        if (CpuTracking) Invalidate(2);
        e.WriteU8(c.SP + 30, (byte) c.V0);
        if (CpuTracking) InvalidateMem(c.SP + 30, c.V0);
        c.V0 = e.ReadU8(c.V1 + 10);
        if (CpuTracking) Invalidate(2);
        e.WriteU8(c.SP + 31, (byte) c.V0);
        if (CpuTracking) InvalidateMem(c.SP + 31, c.V0);
        c.V0 = e.ReadU16(c.V1 + 16);
        if (CpuTracking) Lh(2, c.V1 + 16, c.V0);
        uint t9 = c.SP;
        // A0 points to the parameter block, so the record fields written at SP+20 through SP+42
        // sit at offsets 4 through 26 from A0.
        c.A0 = c.SP + 16;
        if (CpuTracking) Addi(4, 29, 16, c.A0, t9);
        e.WriteU16(c.SP + 32, (ushort) c.V0);
        if (CpuTracking) Sh(2, c.SP + 32, c.V0);
        // SP+20 gets the SP+80 halfword plus A3. For example, 200 at SP+80 and A3 = -10 store 190.
        c.V0 = e.ReadU16(c.SP + 80);
        if (CpuTracking) Lh(2, c.SP + 80, c.V0);
        c.A2 = e.ReadU16(c.V1 + 18);
        if (CpuTracking) Lh(6, c.V1 + 18, c.A2);
        uint t0_1 = c.V0;
        uint t1_1 = c.A3;
        c.V0 = t0_1 + t1_1;
        if (CpuTracking) Add(2, 2, 7, c.V0, t0_1, t1_1);
        e.WriteU16(c.SP + 20, (ushort) c.V0);
        if (CpuTracking) Sh(2, c.SP + 20, c.V0);
        // SP+22 is built the same way from the SP+84 halfword plus the record's halfword at +6:
        // 100 and 20 give 120.
        c.V0 = e.ReadU16(c.SP + 84);
        if (CpuTracking) Lh(2, c.SP + 84, c.V0);
        c.A1 = c.S4;
        if (CpuTracking) Move(5, 20, c.A1);
        e.WriteU16(c.SP + 34, (ushort) c.A2);
        if (CpuTracking) Sh(6, c.SP + 34, c.A2);
        // A3 is reused here, because its earlier value from V0+4 has already been consumed at
        // SP+20.
        c.A3 = e.ReadU16(c.V1 + 6);
        if (CpuTracking) Lh(7, c.V1 + 6, c.A3);
        uint t0_2 = c.S0;
        // S0 advances only after V1 was formed from it, so the next pass reads the record 22 bytes
        // further on.
        c.S0 = c.S0 + 1;
        if (CpuTracking) Addi(16, 16, 1, c.S0, t0_2);
        uint t1_2 = c.V0;
        uint t2_1 = c.A3;
        c.V0 = t1_2 + t2_1;
        if (CpuTracking) Add(2, 2, 7, c.V0, t1_2, t2_1);
        e.WriteU16(c.SP + 22, (ushort) c.V0);
        if (CpuTracking) Sh(2, c.SP + 22, c.V0);
        c.V0 = e.ReadU16(c.V1 + 12);
        if (CpuTracking) Lh(2, c.V1 + 12, c.V0);
        uint t3_1 = c.S1;
        // S1 is the counter tested after the draw; it rises with S0, but the two need not start
        // from the same value.
        c.S1 = c.S1 + 1;
        if (CpuTracking) Addi(17, 17, 1, c.S1, t3_1);
        e.WriteU16(c.SP + 24, (ushort) c.V0);
        if (CpuTracking) Sh(2, c.SP + 24, c.V0);
        c.V0 = e.ReadU16(c.V1 + 14);
        if (CpuTracking) Lh(2, c.V1 + 14, c.V0);
        c.A2 = 14;
        if (CpuTracking) Const(6, c.A2);
        e.WriteU16(c.SP + 26, (ushort) c.V0);
        if (CpuTracking) Sh(2, c.SP + 26, c.V0);
        // RA holds the guest return address 0x8010AD54, which points just past the call site.
        c.RA = 0x8010AD54;
        if (CpuTracking) Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        uint t3_2 = c.S1;
        // The compare is signed. With S1 from 1 to 7 control loops back through func_8010AC10, a
        // value of 8 or more falls through to the epilogue, and a negative value also loops.
        c.V0 = ((int) c.S1 < 8) ? 1u : 0;
        if (CpuTracking) Slti(2, 17, 8, c.V0, t3_2);
        if (c.V0 != 0) {
            func_8010AC10(c, m);
            return;
        }
        // The epilogue reloads RA and S4 down to S0 from SP+108 through SP+88, then adds 112 to SP
        // to release the frame.
        c.RA = e.ReadU32(c.SP + 108);
        if (CpuTracking) Lw(31, c.SP + 108, c.RA);
        c.S4 = e.ReadU32(c.SP + 104);
        if (CpuTracking) Lw(20, c.SP + 104, c.S4);
        c.S3 = e.ReadU32(c.SP + 100);
        if (CpuTracking) Lw(19, c.SP + 100, c.S3);
        c.S2 = e.ReadU32(c.SP + 96);
        if (CpuTracking) Lw(18, c.SP + 96, c.S2);
        c.S1 = e.ReadU32(c.SP + 92);
        if (CpuTracking) Lw(17, c.SP + 92, c.S1);
        c.S0 = e.ReadU32(c.SP + 88);
        if (CpuTracking) Lw(16, c.SP + 88, c.S0);
        uint t6_1 = c.SP;
        c.SP = c.SP + 112;
        if (CpuTracking) Addi(29, 29, 112, c.SP, t6_1);
    }

    /// <summary>
    /// This mid-pass entry continues the index math from a V1 already set by the caller; if V1
    /// holds 2*S0, the result matches the full entry, 22*S0 + S2. It copies the leading record
    /// fields, loads the +16 halfword into V0 and hands off to address 0x8010AD04.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010ACC4_stage5(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory) m;
        uint t0 = c.V1;
        uint t1 = c.S0;
        c.V1 = t0 + t1;
        if (CpuTracking) Add(3, 3, 16, c.V1, t0, t1);
        uint t2 = c.V1;
        c.V1 = c.V1 << 2;
        if (CpuTracking) Sll(3, 3, 2, c.V1, t2);
        uint t3 = c.V1;
        uint t4 = c.S0;
        c.V1 = t3 - t4;
        if (CpuTracking) Sub(3, 3, 16, c.V1, t3, t4);
        uint t5 = c.V1;
        c.V1 = c.V1 << 1;
        if (CpuTracking) Sll(3, 3, 1, c.V1, t5);
        uint t6 = c.V1;
        uint t7 = c.S2;
        c.V1 = t6 + t7;
        if (CpuTracking) Add(3, 3, 18, c.V1, t6, t7);
        c.V0 = e.ReadU8(c.V1);
        if (CpuTracking) Invalidate(2);
        e.WriteU16(c.SP + 42, 0);
        if (CpuTracking) Sh(0, c.SP + 42, 0);
        e.WriteU16(c.SP + 40, 0);
        if (CpuTracking) Sh(0, c.SP + 40, 0);
        e.WriteU16(c.SP + 28, (ushort) c.V0);
        if (CpuTracking) Sh(2, c.SP + 28, c.V0);
        c.V0 = e.ReadU8(c.V1 + 8);
        if (CpuTracking) Invalidate(2);
        e.WriteU8(c.SP + 30, (byte) c.V0);
        if (CpuTracking) InvalidateMem(c.SP + 30, c.V0);
        c.V0 = e.ReadU8(c.V1 + 10);
        if (CpuTracking) Invalidate(2);
        e.WriteU8(c.SP + 31, (byte) c.V0);
        if (CpuTracking) InvalidateMem(c.SP + 31, c.V0);
        c.V0 = e.ReadU16(c.V1 + 16);
        if (CpuTracking) Lh(2, c.V1 + 16, c.V0);
        // Call dispatches by guest address. The body at 0x8010AD04 stores V0 at SP+32 first, so V0
        // must still hold the record's +16 halfword at this point.
        Call(c, m, 0x8010AD04);
    }

    /// <summary>
    /// This entry begins where A0 is set. It expects V1 to point at the current record, V0 to hold
    /// its +16 halfword and A3 to hold the offset added into SP+20.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010AD04_stage5(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory) m;
        uint t0 = c.SP;
        c.A0 = c.SP + 16;
        if (CpuTracking) Addi(4, 29, 16, c.A0, t0);
        e.WriteU16(c.SP + 32, (ushort) c.V0);
        if (CpuTracking) Sh(2, c.SP + 32, c.V0);
        c.V0 = e.ReadU16(c.SP + 80);
        if (CpuTracking) Lh(2, c.SP + 80, c.V0);
        c.A2 = e.ReadU16(c.V1 + 18);
        if (CpuTracking) Lh(6, c.V1 + 18, c.A2);
        uint t0_1 = c.V0;
        uint t1 = c.A3;
        c.V0 = t0_1 + t1;
        if (CpuTracking) Add(2, 2, 7, c.V0, t0_1, t1);
        e.WriteU16(c.SP + 20, (ushort) c.V0);
        if (CpuTracking) Sh(2, c.SP + 20, c.V0);
        c.V0 = e.ReadU16(c.SP + 84);
        if (CpuTracking) Lh(2, c.SP + 84, c.V0);
        c.A1 = c.S4;
        if (CpuTracking) Move(5, 20, c.A1);
        e.WriteU16(c.SP + 34, (ushort) c.A2);
        if (CpuTracking) Sh(6, c.SP + 34, c.A2);
        c.A3 = e.ReadU16(c.V1 + 6);
        if (CpuTracking) Lh(7, c.V1 + 6, c.A3);
        uint t0_2 = c.S0;
        c.S0 = c.S0 + 1;
        if (CpuTracking) Addi(16, 16, 1, c.S0, t0_2);
        uint t1_1 = c.V0;
        uint t2 = c.A3;
        c.V0 = t1_1 + t2;
        if (CpuTracking) Add(2, 2, 7, c.V0, t1_1, t2);
        e.WriteU16(c.SP + 22, (ushort) c.V0);
        if (CpuTracking) Sh(2, c.SP + 22, c.V0);
        c.V0 = e.ReadU16(c.V1 + 12);
        if (CpuTracking) Lh(2, c.V1 + 12, c.V0);
        uint t3 = c.S1;
        c.S1 = c.S1 + 1;
        if (CpuTracking) Addi(17, 17, 1, c.S1, t3);
        e.WriteU16(c.SP + 24, (ushort) c.V0);
        if (CpuTracking) Sh(2, c.SP + 24, c.V0);
        c.V0 = e.ReadU16(c.V1 + 14);
        if (CpuTracking) Lh(2, c.V1 + 14, c.V0);
        c.A2 = 14;
        if (CpuTracking) Const(6, c.A2);
        e.WriteU16(c.SP + 26, (ushort) c.V0);
        if (CpuTracking) Sh(2, c.SP + 26, c.V0);
        c.RA = 0x8010AD54;
        if (CpuTracking) Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        uint t3_1 = c.S1;
        // After the draw call this code reads only S1 and the saved frame, so whatever the call
        // leaves in V0 through A3 is not used here.
        c.V0 = ((int) c.S1 < 8) ? 1u : 0;
        if (CpuTracking) Slti(2, 17, 8, c.V0, t3_1);
        if (c.V0 != 0) {
            func_8010AC10(c, m);
            return;
        }
        c.RA = e.ReadU32(c.SP + 108);
        if (CpuTracking) Lw(31, c.SP + 108, c.RA);
        c.S4 = e.ReadU32(c.SP + 104);
        if (CpuTracking) Lw(20, c.SP + 104, c.S4);
        c.S3 = e.ReadU32(c.SP + 100);
        if (CpuTracking) Lw(19, c.SP + 100, c.S3);
        c.S2 = e.ReadU32(c.SP + 96);
        if (CpuTracking) Lw(18, c.SP + 96, c.S2);
        c.S1 = e.ReadU32(c.SP + 92);
        if (CpuTracking) Lw(17, c.SP + 92, c.S1);
        c.S0 = e.ReadU32(c.SP + 88);
        if (CpuTracking) Lw(16, c.SP + 88, c.S0);
        uint t6 = c.SP;
        c.SP = c.SP + 112;
        if (CpuTracking) Addi(29, 29, 112, c.SP, t6);
    }

    /// <summary>
    /// Entry for the point just after the draw call: it stores V0 at SP+26, then runs the same loop
    /// test and epilogue.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010AD50_stage5(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory) m;
        e.WriteU16(c.SP + 26, (ushort) c.V0);
        if (CpuTracking) Sh(2, c.SP + 26, c.V0);
        uint t0 = c.S1;
        c.V0 = ((int) c.S1 < 8) ? 1u : 0;
        if (CpuTracking) Slti(2, 17, 8, c.V0, t0);
        if (c.V0 != 0) {
            func_8010AC10(c, m);
            return;
        }
        c.RA = e.ReadU32(c.SP + 108);
        if (CpuTracking) Lw(31, c.SP + 108, c.RA);
        c.S4 = e.ReadU32(c.SP + 104);
        if (CpuTracking) Lw(20, c.SP + 104, c.S4);
        c.S3 = e.ReadU32(c.SP + 100);
        if (CpuTracking) Lw(19, c.SP + 100, c.S3);
        c.S2 = e.ReadU32(c.SP + 96);
        if (CpuTracking) Lw(18, c.SP + 96, c.S2);
        c.S1 = e.ReadU32(c.SP + 92);
        if (CpuTracking) Lw(17, c.SP + 92, c.S1);
        c.S0 = e.ReadU32(c.SP + 88);
        if (CpuTracking) Lw(16, c.SP + 88, c.S0);
        uint t1 = c.SP;
        c.SP = c.SP + 112;
        if (CpuTracking) Addi(29, 29, 112, c.SP, t1);
    }

    /// <summary>
    /// Epilogue-only entry with no loop test. SP must equal the frame base where RA and S0 to S4
    /// were saved, or wrong values are restored and SP is released by 112 from the wrong place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010AD60(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory) m;
        c.RA = e.ReadU32(c.SP + 108);
        if (CpuTracking) Lw(31, c.SP + 108, c.RA);
        c.S4 = e.ReadU32(c.SP + 104);
        if (CpuTracking) Lw(20, c.SP + 104, c.S4);
        c.S3 = e.ReadU32(c.SP + 100);
        if (CpuTracking) Lw(19, c.SP + 100, c.S3);
        c.S2 = e.ReadU32(c.SP + 96);
        if (CpuTracking) Lw(18, c.SP + 96, c.S2);
        c.S1 = e.ReadU32(c.SP + 92);
        if (CpuTracking) Lw(17, c.SP + 92, c.S1);
        c.S0 = e.ReadU32(c.SP + 88);
        if (CpuTracking) Lw(16, c.SP + 88, c.S0);
        uint t1 = c.SP;
        c.SP = c.SP + 112;
        if (CpuTracking) Addi(29, 29, 112, c.SP, t1);
    }
}
