/*
 * Two entry points into one nested loop that works on an emulated CPU context and PSMemory, where
 * every local value lives in a register field of c or in the stack frame at c.SP.
 * func_80101774_stage3 first stores a GetClut result into the halfword at S1+54 and then advances
 * the S0 counter, while func_80101780 only advances it, so both share the same tail. While S0 is
 * below 5, control passes to func_8010175C. While S3 stays below the product of the halfwords at
 * S4+38 and S4+40, control passes to func_80101750 with S2 moved on by 8, so those methods must
 * leave S0 through S4 in the state read here. Each PgxpCpu call repeats the step before it for
 * PGXP tracking and runs only while Pgxp.CpuTracking is set.
 */
namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    /// <summary>
    /// Stores the GetClut result for the entry at S1, then runs the shared counter checks. When
    /// both counters are exhausted, it fills a run of blocks, writes one halfword, restores RA and
    /// S0–S4 from the 496-byte frame and pops it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80101774_stage3(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // The explicit cast requires m to be a PSMemory; any other IMemory implementation throws
        // InvalidCastException here.
        RecompOne.Runtime.Memory.PSMemory mPS = (RecompOne.Runtime.Memory.PSMemory)m;
        // A0 comes in from the caller and A1 = 236 is the second argument; the result of GetClut
        // comes back in V0.
        c.A1 = 236U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
        // RA is loaded with the fixed return address a call would leave, before GetClut runs.
        c.RA = 2148538236U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GetClut(c, m);
        // Only the low 16 bits of the result are kept, at offset 54 of the entry S1 points to.
        mPS.WriteU16(c.S1 + 54U, (ushort)(c.V0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 54U, (c.V0)); }
        uint oldS0 = c.S0;
        c.S0 = c.S0 + 1U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)(1), (c.S0), oldS0); }
        uint cmpS0 = c.S0;
        // Signed test, as for slt. With S0 now 3, V0 = 1 and the first loop goes on in
        // func_8010175C with V0 = 12, the byte offset of slot 3.
        c.V0 = ((int)c.S0 < 5) ? 1U : 0U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, (short)(5), (c.V0), cmpS0); }
        if (c.V0 != 0U) {
            uint shiftS0 = c.S0;
            c.V0 = c.S0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, (c.V0), shiftS0); }
            // Tail call, so nothing after it runs in this method on this path.
            func_8010175C(c, m);
            return;
        }
        uint shiftS0Exit = c.S0;
        c.V0 = c.S0 << 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, (c.V0), shiftS0Exit); }
        // With the first loop done, S0 restarts at 0 and S1 takes S2's value. S1 is not moved
        // inside the next loop, so all five passes check the same halfword at S1+54.
        c.S0 = 0U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, (c.S0)); }
        c.S1 = c.S2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 18, (c.S1)); }
        uint shiftS0Start = c.S0;
        c.V0 = c.S0 << 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, (c.V0), shiftS0Start); }
        // Second loop, five passes with S0 = 0..4. V0 enters as S0 * 4, so pass k reads the stack
        // word at SP + 48 + 4k, that is SP+48 through SP+64.
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            uint loopSp = c.SP;
            uint loopOffset = c.V0;
            c.V0 = loopSp + loopOffset;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 2, (c.V0), loopSp, loopOffset); }
            // A zero-extended halfword is compared with a full 32-bit stack word, so a match needs
            // that word's upper 16 bits to be zero.
            c.V1 = mPS.ReadU16(c.S1 + 54U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S1 + 54U, (c.V1)); }
            uint address1 = c.V0 + 48U;
            c.V0 = mPS.ReadU32(address1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, address1, (c.V0)); }
            // A0 ends as 960 on both paths. Only on a match is GetClut called again with A0 = 960
            // and A1 = 240 and the halfword at S1+54 replaced, so later passes compare against the
            // new value.
            if (c.V1 != c.V0)
            {
                c.A0 = 960U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
            }
            else
            {
                c.A0 = 960U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
                c.A1 = 240U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
                c.RA = 2148538300U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.GetClut(c, m);
                mPS.WriteU16(c.S1 + 54U, (ushort)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 54U, (c.V0)); }
            }
            uint loopOldS0 = c.S0;
            // The loop ends once S0 reaches 5, so after the last pass S0 = 5.
            c.S0 = c.S0 + 1U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)(1), (c.S0), loopOldS0); }
            uint loopCmpS0 = c.S0;
            c.V0 = ((int)c.S0 < 5) ? 1U : 0U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, (short)(5), (c.V0), loopCmpS0); }
            if (c.V0 == 0U) {
                break;
            }
            uint loopShiftS0 = c.S0;
            c.V0 = c.S0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, (c.V0), loopShiftS0); }
        }
        uint endShiftS0 = c.S0;
        c.V0 = c.S0 << 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, (c.V0), endShiftS0); }
        // The halfwords at S4+38 and S4+40 give the limit for the outer counter S3.
        c.V1 = mPS.ReadU16(c.S4 + 38U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S4 + 38U, (c.V1)); }
        c.V0 = mPS.ReadU16(c.S4 + 40U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S4 + 40U, (c.V0)); }
        uint width = c.V1;
        uint height = c.V0;
        // The signed 64-bit product is split into LO (low 32 bits) and HI (high 32 bits), and only
        // LO is used. For example, 4 and 3 give LO = 12, so S3 keeps looping until it reaches 12.
        long product = (long)(int)width * (long)(int)height;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, width, height, true); }
        uint oldS3 = c.S3;
        c.S3 = c.S3 + 1U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)(1), (c.S3), oldS3); }
        c.T0 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, c.T0, c.LO); }
        uint countS3 = c.S3;
        uint limitT0 = c.T0;
        // Signed compare of the advanced S3 with the limit in T0.
        c.V0 = ((int)countS3 < (int)limitT0) ? 1U : 0U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 19, 8, (c.V0), countS3, limitT0); }
        // More outer passes remain: S2 steps 8 bytes to the next entry and func_80101750 carries
        // on; nothing after this runs.
        if (c.V0 != 0U) {
            uint oldS2Branch = c.S2;
            c.S2 = c.S2 + 8U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, (short)(8), (c.S2), oldS2Branch); }
            // Branch to 80101750
            func_80101750(c, m);
            return;
        }
        // Last outer pass: S2 is still advanced, so it ends one entry past the last one handled.
        uint oldS2 = c.S2;
        c.S2 = c.S2 + 8U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, (short)(8), (c.S2), oldS2); }
        // V1 holds the upper base for two byte values: a count at V1 - 27951 and a flag at V1 -
        // 28080.
        c.V1 = 2147876864U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
        c.V0 = mPS.ReadU8(c.V1 - 27951U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
        // When the count byte is zero, the block-fill loop is skipped and S3 is just cleared.
        if (c.V0 == 0U)
        {
            c.S3 = 0U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, (c.S3)); }
        }
        else
        {
            // Loop setup: A1 = 128 is the byte to write, A2 keeps the count base for re-reading,
            // A3 keeps the flag base, and V1 starts 10240 bytes past the base in V0.
            c.S3 = 0U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, (c.S3)); }
            c.A1 = 128U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
            c.A3 = 2147876864U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(7, c.A3); }
            c.A2 = c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 3, c.A2); }
            c.V0 = 2148597760U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            uint baseV0 = c.V0;
            c.V1 = c.V0 + 10240U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, (short)(10240), (c.V1), baseV0); }
            // Do-while over blocks 16436 bytes apart; the count byte is re-read on each pass, so
            // the limit follows its current value. With a count of 2, S3 goes to 1 (continue, V1
            // += 16436) and then to 2 (stop), so two blocks are filled.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // Bytes 16, 17 and 18 of each block all get 128.
                mPS.WriteU8(c.V1 + 16U, (byte)(c.A1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 16U, c.A1); }
                mPS.WriteU8(c.V1 + 17U, (byte)(c.A1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 17U, c.A1); }
                mPS.WriteU8(c.V1 + 18U, (byte)(c.A1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 18U, c.A1); }
                // The flag byte picks the pair of halfwords written. A nonzero flag gives 40 at
                // offset 6 and 192 at offset 10; zero gives 16 and 232.
                c.A0 = mPS.ReadU8(c.A3 - 28080U);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4); }
                if (c.A0 != 0U)
                {
                    c.V0 = 40U;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                }
                else
                {
                    c.V0 = 40U;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                    c.V0 = 16U;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                }
                mPS.WriteU16(c.V1 + 6U, (ushort)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.V1 + 6U, (c.V0)); }
                if (c.A0 != 0U)
                {
                    c.V0 = 192U;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                }
                else
                {
                    c.V0 = 192U;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                    c.V0 = 232U;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                }
                mPS.WriteU16(c.V1 + 10U, (ushort)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.V1 + 10U, (c.V0)); }
                c.V0 = mPS.ReadU8(c.A2 - 27951U);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                uint loopOldS3 = c.S3;
                c.S3 = c.S3 + 1U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)(1), (c.S3), loopOldS3); }
                uint loopCountS3 = c.S3;
                uint loopLimitV0 = c.V0;
                // Signed compare against the count byte just re-read.
                c.V0 = ((int)loopCountS3 < (int)loopLimitV0) ? 1U : 0U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 19, 2, (c.V0), loopCountS3, loopLimitV0); }
                if (c.V0 == 0U) {
                    break;
                }
                uint loopOldV1 = c.V1;
                c.V1 = c.V1 + 16436U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)(16436), (c.V1), loopOldV1); }
            }
            // V1 also steps past the last block on exit, but it is reloaded below before use.
            uint endOldV1 = c.V1;
            c.V1 = c.V1 + 16436U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)(16436), (c.V1), endOldV1); }
        }
        // A0 = 8 is written when the flag byte is nonzero. Otherwise A0 becomes 4294967280, whose
        // low 16 bits store as 0xFFF0 (-16).
        c.A0 = 8U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
        c.V0 = 2148597760U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        c.V1 = 2147876864U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
        c.V1 = mPS.ReadU8(c.V1 - 28080U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
        if (c.V1 != 0U)
        {
            uint offsetBaseSet = c.V0;
            c.V0 = c.V0 + 10240U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(10240), (c.V0), offsetBaseSet); }
        }
        else
        {
            uint offsetBaseClear = c.V0;
            c.V0 = c.V0 + 10240U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(10240), (c.V0), offsetBaseClear); }
            c.A0 = 4294967280U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
        }
        // The target is base + 10240 + 16442 = base + 26682, which is offset 6 of the second block
        // (10240 + 16436 + 6). This overrides what the fill loop put there, and it is written even
        // when the count byte is 0 and the loop did not run.
        mPS.WriteU16(c.V0 + 16442U, (ushort)(c.A0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, c.V0 + 16442U, (c.A0)); }
        // Restores RA and S0–S4 saved at SP+472 through SP+492 and drops the 496-byte frame; the
        // tail-call paths above return without doing this.
        c.RA = mPS.ReadU32(c.SP + 492U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 492U, (c.RA)); }
        c.S4 = mPS.ReadU32(c.SP + 488U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 488U, (c.S4)); }
        c.S3 = mPS.ReadU32(c.SP + 484U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 484U, (c.S3)); }
        c.S2 = mPS.ReadU32(c.SP + 480U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 480U, (c.S2)); }
        c.S1 = mPS.ReadU32(c.SP + 476U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 476U, (c.S1)); }
        c.S0 = mPS.ReadU32(c.SP + 472U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 472U, (c.S0)); }
        uint oldSp = c.SP;
        c.SP = c.SP + 496U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(496), (c.SP), oldSp); }
        return;
    }

    /// <summary>
    /// Same counter logic as func_80101774_stage3, without the first GetClut store. On the final
    /// exit it advances S2, loads V1 with the same base and passes control to func_80101B1C.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80101780(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        RecompOne.Runtime.Memory.PSMemory mPS = (RecompOne.Runtime.Memory.PSMemory)m;
        uint oldS0 = c.S0;
        c.S0 = c.S0 + 1U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)(1), (c.S0), oldS0); }
        uint cmpS0 = c.S0;
        // Entering with S0 = 4 gives 5, so V0 = 0 and the five-pass check starts; any lower S0
        // goes on in func_8010175C.
        c.V0 = ((int)c.S0 < 5) ? 1U : 0U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, (short)(5), (c.V0), cmpS0); }
        if (c.V0 != 0U) {
            uint shiftS0 = c.S0;
            c.V0 = c.S0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, (c.V0), shiftS0); }
            func_8010175C(c, m);
            return;
        }
        uint shiftS0Exit = c.S0;
        c.V0 = c.S0 << 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, (c.V0), shiftS0Exit); }
        // S0 restarts at 0 and S1 takes S2, so the check below works on the entry S2 points to.
        c.S0 = 0U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, (c.S0)); }
        c.S1 = c.S2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 18, (c.S1)); }
        uint shiftS0Start = c.S0;
        c.V0 = c.S0 << 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, (c.V0), shiftS0Start); }
        // Five-pass check as in the method above: it compares the halfword at S1+54 with the stack
        // words at SP+48 through SP+64 and replaces it through GetClut(960, 240) on a match.
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            uint loopSp = c.SP;
            uint loopOffset = c.V0;
            c.V0 = loopSp + loopOffset;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 2, (c.V0), loopSp, loopOffset); }
            c.V1 = mPS.ReadU16(c.S1 + 54U);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S1 + 54U, (c.V1)); }
            uint address2 = c.V0 + 48U;
            c.V0 = mPS.ReadU32(address2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, address2, (c.V0)); }
            if (c.V1 != c.V0)
            {
                c.A0 = 960U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
            }
            else
            {
                c.A0 = 960U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
                c.A1 = 240U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
                c.RA = 2148538300U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.GetClut(c, m);
                mPS.WriteU16(c.S1 + 54U, (ushort)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 54U, (c.V0)); }
            }
            uint loopOldS0 = c.S0;
            c.S0 = c.S0 + 1U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)(1), (c.S0), loopOldS0); }
            uint loopCmpS0 = c.S0;
            c.V0 = ((int)c.S0 < 5) ? 1U : 0U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, (short)(5), (c.V0), loopCmpS0); }
            if (c.V0 == 0U) {
                break;
            }
            uint loopShiftS0 = c.S0;
            c.V0 = c.S0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, (c.V0), loopShiftS0); }
        }
        uint endShiftS0 = c.S0;
        c.V0 = c.S0 << 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, (c.V0), endShiftS0); }
        // Outer-counter check against the signed product of the halfwords at S4+38 and S4+40. For
        // example, 10 × 2 = 20 means S3 values 1 through 19 loop back through func_80101750.
        c.V1 = mPS.ReadU16(c.S4 + 38U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S4 + 38U, (c.V1)); }
        c.V0 = mPS.ReadU16(c.S4 + 40U);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S4 + 40U, (c.V0)); }
        uint width = c.V1;
        uint height = c.V0;
        long product = (long)(int)width * (long)(int)height;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, width, height, true); }
        uint oldS3 = c.S3;
        c.S3 = c.S3 + 1U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)(1), (c.S3), oldS3); }
        c.T0 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, c.T0, c.LO); }
        uint countS3 = c.S3;
        uint limitT0 = c.T0;
        c.V0 = ((int)countS3 < (int)limitT0) ? 1U : 0U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 19, 8, (c.V0), countS3, limitT0); }
        if (c.V0 != 0U) {
            uint oldS2Branch = c.S2;
            c.S2 = c.S2 + 8U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, (short)(8), (c.S2), oldS2Branch); }
            // Branch to 80101750
            func_80101750(c, m);
            return;
        }
        uint oldS2 = c.S2;
        c.S2 = c.S2 + 8U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, (short)(8), (c.S2), oldS2); }
        // V1 carries the same base used for the count and flag bytes into func_80101B1C. RA and
        // the saved registers are not restored here.
        c.V1 = 2147876864U;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
        func_80101B1C(c, m);
        return;
    }
}
