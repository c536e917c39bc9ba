/*
 * Applies one per-call update to the object whose address arrives in A0, using a MIPS-style
 * register set (c) and memory (m), and picks a branch from the object's byte 1 through a table of
 * code addresses held in memory; byte values outside 89–118 go straight to a -1 result. Most
 * branches test the object's word at +88, and S3 (the result of func_800286E8), against the two
 * words of a shared record at 2147876864 − 22520. Below, these words are called G0 and G1, with G1
 * at − 22516. When the tested values fall inside set windows, a branch moves G0, G1 or object
 * halfwords and returns 0 in V0; a failed test returns uint.MaxValue. Two branches also walk an
 * array of 84 records of 180 bytes each, and the labels after L_Epilogue walk such records and
 * call a handler for each type byte. S0–S5 and RA are saved in a 64-byte frame at entry and read
 * back at L_Epilogue, and each register step is mirrored to PgxpCpu when Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
    /// <summary>
    /// The result goes in V0: 0 when a branch has finished its updates, or uint.MaxValue (-1 as a
    /// signed word) when a range test fails or the type byte is out of range. NoInlining stops the
    /// JIT from folding this large body into its callers. Callers pass the same CpuContext and
    /// memory that every routine called from here also receives.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010432C_stage5(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The cast throws InvalidCastException if m is some other IMemory. The cast copy is used
        // only for this method's own reads and writes; the original m is what gets passed on to
        // every called routine.
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        // Reserves a 64-byte frame. SP+16, +20 and +24 receive three table words that the first
        // branch scans, and SP+32 to SP+56 hold the saved S0–S5 and RA. L_Epilogue reads those
        // back from the same offsets, so any new slot must stay clear of both ranges.
        uint saveSp = c.SP;
        c.SP = c.SP - 64u;
        // Each Pgxp line repeats the step just above it, passing MIPS register numbers (29 is SP,
        // 18 is S2, 31 is RA and so on) and the values involved. The line runs only when
        // Pgxp.CpuTracking is set, and keeping each one next to its step keeps the tracked values
        // in order.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-64), c.SP, saveSp);
        mem.WriteU32(c.SP + 40u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
        // S2 is a callee-saved register, so the object pointer it now holds survives the calls
        // below. Every jump-table branch reads object fields through it.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        // Lui gives only the upper half of an address. The three-word table at +360 and the jump
        // table at +372 are both addressed from this base.
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 56u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56u, c.RA);
        mem.WriteU32(c.SP + 52u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52u, c.S5);
        mem.WriteU32(c.SP + 48u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48u, c.S4);
        mem.WriteU32(c.SP + 44u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44u, c.S3);
        mem.WriteU32(c.SP + 36u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
        mem.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        uint v0pre_60 = c.V0;
        // Copies three consecutive words from base + 360 to SP+16..SP+24. Only L_801043B0 reads
        // them again, as the offsets w it tries one after another.
        c.T3 = c.V0 + 360u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)360, c.T3, v0pre_60);
        c.T0 = mem.ReadU32(c.T3 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3 + 0u, c.T0);
        c.T1 = mem.ReadU32(c.T3 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T3 + 4u, c.T1);
        c.T2 = mem.ReadU32(c.T3 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T3 + 8u, c.T2);
        mem.WriteU32(c.SP + 16u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 16u, c.T0);
        mem.WriteU32(c.SP + 20u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 20u, c.T1);
        mem.WriteU32(c.SP + 24u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 24u, c.T2);
        // The object's word at +92 is the only argument of func_800286E8. RA is loaded with a
        // fixed return address before each call in this method, as MIPS callers do.
        c.A0 = mem.ReadU32(c.S2 + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 92u, c.A0);
        c.RA = 2148549500u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_800286E8(c, m);
        // V1 gets the object's type byte at +1. Byte loads report Invalidate to the tracker
        // instead of a load record.
        c.V1 = mem.ReadU8(c.S2 + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // The value returned in V0 moves to callee-saved S3, which survives later calls and is the
        // base of most G1 windows below.
        c.S3 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
        uint v1pre_d8 = c.V1;
        // Subtracting 89 and then testing unsigned < 30 checks 89 ≤ byte ≤ 118 in one compare,
        // because a byte below 89 wraps to a huge unsigned value. For example, byte 88 becomes
        // 4294967295, the test fails and the method returns -1.
        c.V1 = c.V1 - 89u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-89), c.V1, v1pre_d8);
        uint v1pre_e4 = c.V1;
        c.V0 = c.V1 < 30u ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)30, c.V0, v1pre_e4);
        // Out-of-range types reach L_80104B1C, which only sets V0 = -1 before the epilogue, so
        // neither the object nor the shared record is touched.
        if (c.V0 == 0u)
        {
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_80104B1C;
        }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint v0pre_1 = c.V0;
        // The index times 4 selects one word of the jump table at base + 372. Byte 91, for
        // example, gives index 2 and reads base + 380.
        c.V0 = c.V0 + 372u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)372, c.V0, v0pre_1);
        uint v1pre_120 = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, v1pre_120);
        uint v1pre_128 = c.V1;
        uint v0pre_128 = c.V0;
        c.V1 = v1pre_128 + v0pre_128;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v1pre_128, v0pre_128);
        c.V0 = mem.ReadU32(c.V1 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0u, c.V0);
        // The word read is a code address. The switch maps each known address to its label, and
        // several entries share labels with the table-driven loops after L_Epilogue.
        uint targetAddr_142 = c.V0;
        switch (targetAddr_142)
        {
            case 2148549552u: goto L_801043B0;
            case 2148549800u: goto L_801044A8;
            case 2148550024u: goto L_80104588;
            case 2148550560u: goto L_801047A0;
            case 2148550712u: goto L_80104838;
            case 2148551156u: goto L_801049F4;
            case 2148551452u: goto L_80104B1C;
            case 2148553608u: goto L_80105388;
            case 2148553624u: goto L_80105398;
            case 2148553640u: goto L_801053A8;
            case 2148553656u: goto L_801053B8;
            case 2148553672u: goto L_801053C8;
            case 2148553688u: goto L_801053D8;
            case 2148553704u: goto L_801053E8;
            case 2148553720u: goto L_801053F8;
            case 2148553736u: goto L_80105408;
            case 2148553752u: goto L_80105418;
            case 2148553768u: goto L_80105428;
            case 2148553784u: goto L_80105438;
            case 2148553800u: goto L_80105448;
            case 2148553816u: goto L_80105458;
            case 2148553832u: goto L_80105468;
            case 2148553840u: goto L_80105470;
            case 2148554000u: goto L_80105510;
            case 2148554020u: goto L_80105524;
            case 2148554040u: goto L_80105538;
            case 2148554060u: goto L_8010554C;
            case 2148554080u: goto L_80105560;
            case 2148554100u: goto L_80105574;
            case 2148554120u: goto L_80105588;
            case 2148554140u: goto L_8010559C;
            case 2148554160u: goto L_801055B0;
            case 2148554180u: goto L_801055C4;
            case 2148554200u: goto L_801055D8;
            case 2148554220u: goto L_801055EC;
            case 2148554240u: goto L_80105600;
            case 2148554260u: goto L_80105614;
            case 2148554280u: goto L_80105628;
            case 2148554300u: goto L_8010563C;
            case 2148554320u: goto L_80105650;
            case 2148554340u: goto L_80105664;
            case 2148554360u: goto L_80105678;
            case 2148554372u: goto L_80105684;
        }
        // An address missing from the switch is handed to Dispatcher.Call with the current
        // registers, and this method returns as soon as that call does.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, targetAddr_142);
        return;
    // When byte 8 is 0, this branch tests G0 against obj+88 and then tries the three stacked
    // offsets against G1. A nonzero byte 8 moves to L_CheckKind with V0 preset to 2.
    L_801043B0:
        c.V1 = mem.ReadU8(c.S2 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        if (c.V1 != 0u)
        {
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_CheckKind;
        }
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // A2 gets the upper half of the shared record's address. Base − 22520 is G0 and base −
        // 22516 is G1 in every branch.
        c.A2 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        c.A0 = mem.ReadU32(c.S2 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 88u, c.A0);
        c.V1 = mem.ReadU32(c.A2 - 22520u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 - 22520u, c.V1);
        uint a0pre_2 = c.A0;
        // Both tests below are signed, and the branch goes on only if obj+88 − 6144 < G0 < obj+88
        // + 6144. With obj+88 = 50000, G0 must lie in 43857..56143, or the result is -1.
        c.V0 = c.A0 - 6144u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)(-6144), c.V0, a0pre_2);
        uint v0pre_3 = c.V0;
        uint v1pre_3 = c.V1;
        c.V0 = (int)v0pre_3 < (int)v1pre_3 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, v0pre_3, v1pre_3);
        if (c.V0 == 0u)
        {
            uint a0pre_4 = c.A0;
            c.V0 = c.A0 + 6144u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)6144, c.V0, a0pre_4);
            goto L_80104B1C;
        }
        uint a0pre_5 = c.A0;
        c.V0 = c.A0 + 6144u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)6144, c.V0, a0pre_5);
        uint v1pre_6 = c.V1;
        uint v0pre_6 = c.V0;
        c.V0 = (int)v1pre_6 < (int)v0pre_6 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, v1pre_6, v0pre_6);
        if (c.V0 == 0u)
        {
            // A1 counts the offsets tried, A3 keeps the record address for L_StoreOffset, A2 now
            // holds G1, and A0 points at the first stacked word.
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            goto L_80104B1C;
        }
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        uint a2pre_7 = c.A2;
        c.A3 = c.A2 - 22520u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 6, (short)(-22520), c.A3, a2pre_7);
        c.A2 = mem.ReadU32(c.A3 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A3 + 4u, c.A2);
        uint sppre_8 = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, sppre_8);
    // One pass per stacked word w. Interrupts.Poll runs at the top of each pass, as at every loop
    // head in this method.
    L_ScanLoop:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V1 = mem.ReadU32(c.A0 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0u, c.V1);
        uint v1pre_9 = c.V1;
        // A hit needs S3 + w − 3584 < G1 < S3 + w + 512. This line builds the lower bound, and the
        // failing case skips to the next word without testing the upper bound.
        c.V0 = c.V1 - 3584u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-3584), c.V0, v1pre_9);
        uint s3pre_10 = c.S3;
        uint v0pre_10 = c.V0;
        c.V0 = s3pre_10 + v0pre_10;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, s3pre_10, v0pre_10);
        uint v0pre_11 = c.V0;
        uint a2pre_11 = c.A2;
        c.V0 = (int)v0pre_11 < (int)a2pre_11 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 6, c.V0, v0pre_11, a2pre_11);
        if (c.V0 == 0u)
        {
            uint v1pre_12 = c.V1;
            c.V0 = c.V1 + 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)512, c.V0, v1pre_12);
            goto L_ScanNext;
        }
        uint v1pre_13 = c.V1;
        c.V0 = c.V1 + 512u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)512, c.V0, v1pre_13);
        uint s3pre_14 = c.S3;
        uint v0pre_14 = c.V0;
        c.V0 = s3pre_14 + v0pre_14;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, s3pre_14, v0pre_14);
        uint a2pre_15 = c.A2;
        uint v0pre_15 = c.V0;
        c.V0 = (int)a2pre_15 < (int)v0pre_15 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, a2pre_15, v0pre_15);
        // The first hit leaves w − 1536 in V0 for L_StoreOffset. With S3 = 10000 and w = 2000 the
        // window is 8416..12512, both exclusive, so G1 = 9000 hits and becomes 10464.
        if (c.V0 != 0u)
        {
            uint v1pre_16 = c.V1;
            c.V0 = c.V1 - 1536u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-1536), c.V0, v1pre_16);
            goto L_StoreOffset;
        }
        uint v1pre_17 = c.V1;
        c.V0 = c.V1 - 1536u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-1536), c.V0, v1pre_17);
    L_ScanNext:
        uint a1pre_18 = c.A1;
        // A1 counts tries against 3 while A0 steps 4 bytes to the next stacked word. After three
        // misses, G1 is left unchanged and V0 = -1.
        c.A1 = c.A1 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, a1pre_18);
        uint a1pre_19 = c.A1;
        c.V0 = (int)c.A1 < 3 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)3, c.V0, a1pre_19);
        if (c.V0 != 0u)
        {
            uint a0pre_20 = c.A0;
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)4, c.A0, a0pre_20);
            goto L_ScanLoop;
        }
        uint a0pre_21 = c.A0;
        c.A0 = c.A0 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)4, c.A0, a0pre_21);
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_Epilogue;
    // Reached only from L_801043B0, with V1 = byte 8 and V0 = 2. Any byte 8 other than 2, or a
    // nonzero byte 5, returns -1 without writing anything.
    L_CheckKind:
        if (c.V1 != c.V0)
        {
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_Epilogue;
        }
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = mem.ReadU8(c.S2 + 5u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0u)
        {
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_Epilogue;
        }
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint v0pre_22 = c.V0;
        // A1 keeps the record address for the G1 read and write below. G0 must again lie strictly
        // within 6144 of obj+88.
        c.A1 = c.V0 - 22520u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)(-22520), c.A1, v0pre_22);
        c.A0 = mem.ReadU32(c.S2 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 88u, c.A0);
        c.V1 = mem.ReadU32(c.V0 - 22520u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 22520u, c.V1);
        uint a0pre_23 = c.A0;
        c.V0 = c.A0 - 6144u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)(-6144), c.V0, a0pre_23);
        uint v0pre_24 = c.V0;
        uint v1pre_24 = c.V1;
        c.V0 = (int)v0pre_24 < (int)v1pre_24 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, v0pre_24, v1pre_24);
        if (c.V0 == 0u)
        {
            uint a0pre_25 = c.A0;
            c.V0 = c.A0 + 6144u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)6144, c.V0, a0pre_25);
            goto L_80104B1C;
        }
        uint a0pre_26 = c.A0;
        c.V0 = c.A0 + 6144u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)6144, c.V0, a0pre_26);
        uint v1pre_27 = c.V1;
        uint v0pre_27 = c.V0;
        c.V0 = (int)v1pre_27 < (int)v0pre_27 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, v1pre_27, v0pre_27);
        if (c.V0 == 0u)
        {
            uint s3pre_28 = c.S3;
            // G1 is then tested against a fixed window, S3 − 3584 < G1 < S3 + 512. This is the
            // scan's window with w = 0.
            c.V0 = c.S3 - 3584u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, (short)(-3584), c.V0, s3pre_28);
            goto L_80104B1C;
        }
        uint s3pre_29 = c.S3;
        c.V0 = c.S3 - 3584u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, (short)(-3584), c.V0, s3pre_29);
        c.V1 = mem.ReadU32(c.A1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4u, c.V1);
        uint v0pre_30 = c.V0;
        uint v1pre_30 = c.V1;
        c.V0 = (int)v0pre_30 < (int)v1pre_30 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, v0pre_30, v1pre_30);
        if (c.V0 == 0u)
        {
            uint s3pre_31 = c.S3;
            c.V0 = c.S3 + 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, (short)512, c.V0, s3pre_31);
            goto L_80104B1C;
        }
        uint s3pre_32 = c.S3;
        c.V0 = c.S3 + 512u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, (short)512, c.V0, s3pre_32);
        uint v1pre_33 = c.V1;
        uint v0pre_33 = c.V0;
        c.V0 = (int)v1pre_33 < (int)v0pre_33 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, v1pre_33, v0pre_33);
        if (c.V0 == 0u)
        {
            uint s3pre_34 = c.S3;
            c.V0 = c.S3 - 1536u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, (short)(-1536), c.V0, s3pre_34);
            goto L_80104B1C;
        }
        uint s3pre_35 = c.S3;
        // On a hit, G1 is set to S3 − 1536. For example, S3 = 10000 accepts G1 from 6417 to 10511
        // and stores 8464.
        c.V0 = c.S3 - 1536u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, (short)(-1536), c.V0, s3pre_35);
        mem.WriteU32(c.A1 + 4u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 4u, c.V0);
    // Common success exit: one more Poll, then V0 = 0, then the jump to L_Epilogue so the saved
    // registers are restored.
    L_ReturnZero:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        goto L_Epilogue;
    // Picks a half-width A1 and a scale S5. When byte 8 is 128, the net values are A1 = 8192 and
    // S5 = 1024; for any other byte they are A1 = 16384 and S5 = 4096.
    L_801044A8:
        c.V1 = mem.ReadU8(c.S2 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            c.A1 = 16384u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A1 = 8192u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.S5 = 1024u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
            goto L_RangeSetup;
        }
        c.A1 = 16384u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.S5 = 4096u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
    L_RangeSetup:
        c.S0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.A0 = mem.ReadU32(c.S2 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 88u, c.A0);
        c.V1 = mem.ReadU32(c.S0 - 22520u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 - 22520u, c.V1);
        uint a0pre_36 = c.A0;
        uint a1pre_36 = c.A1;
        c.V0 = a0pre_36 - a1pre_36;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 5, c.V0, a0pre_36, a1pre_36);
        uint v0pre_37 = c.V0;
        uint v1pre_37 = c.V1;
        c.V0 = (int)v0pre_37 < (int)v1pre_37 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, v0pre_37, v1pre_37);
        if (c.V0 == 0u)
        {
            uint s0pre_38 = c.S0;
            c.S1 = c.S0 - 22520u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, (short)(-22520), c.S1, s0pre_38);
            goto L_80104B1C;
        }
        uint s0pre_39 = c.S0;
        c.S1 = c.S0 - 22520u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, (short)(-22520), c.S1, s0pre_39);
        uint a0pre_40 = c.A0;
        uint a1pre_40 = c.A1;
        c.V0 = a0pre_40 + a1pre_40;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 5, c.V0, a0pre_40, a1pre_40);
        uint v1pre_41 = c.V1;
        uint v0pre_41 = c.V0;
        c.V0 = (int)v1pre_41 < (int)v0pre_41 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, v1pre_41, v0pre_41);
        if (c.V0 == 0u)
        {
            uint v1pre_42 = c.V1;
            uint a0pre_42 = c.A0;
            c.V0 = v1pre_42 - a0pre_42;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, v1pre_42, a0pre_42);
            goto L_80104B1C;
        }
        uint v1pre_43 = c.V1;
        uint a0pre_43 = c.A0;
        // d = G0 − obj+88 is made non-negative and shifted right 8. The add-255 step makes a
        // negative value round toward zero. For d = 1024 the result is 4.
        c.V0 = v1pre_43 - a0pre_43;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, v1pre_43, a0pre_43);
        if ((int)c.V0 < 0)
        {
            uint zeropre_44 = 0u;
            uint v0pre_44 = c.V0;
            c.V0 = zeropre_44 - v0pre_44;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, zeropre_44, v0pre_44);
        }
        if ((int)c.V0 < 0)
        {
            uint v0pre_45 = c.V0;
            c.V0 = c.V0 + 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, v0pre_45);
        }
        uint v0pre_46 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, v0pre_46);
        uint v0pre_47 = c.V0;
        uint v0pre_47b = c.V0;
        // Only the low word of the square is used. S5 minus the square becomes func_800147AC's
        // argument: with S5 = 4096 and d = 1024 that is 4096 − 16 = 4080.
        long signed_47 = (long)(int)v0pre_47 * (long)(int)v0pre_47b;
        c.LO = (uint)signed_47;
        c.HI = (uint)(signed_47 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 2, c.HI, c.LO, v0pre_47, v0pre_47b, true);
        c.T0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
        uint s5pre_48 = c.S5;
        uint t0pre_48 = c.T0;
        c.A0 = s5pre_48 - t0pre_48;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 21, 8, c.A0, s5pre_48, t0pre_48);
        c.RA = 2148549920u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_800147AC(c, m);
        uint v0pre_49 = c.V0;
        // The returned value, shifted left 8, is subtracted from S3 to give a new centre A0. G1
        // must then satisfy A0 + 2048 < G1 < A0 + 6144, or the branch returns -1.
        c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, v0pre_49);
        uint s3pre_50 = c.S3;
        uint v0pre_50 = c.V0;
        c.A0 = s3pre_50 - v0pre_50;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 19, 2, c.A0, s3pre_50, v0pre_50);
        c.V1 = mem.ReadU32(c.S1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
        uint a0pre_51 = c.A0;
        c.V0 = c.A0 + 2048u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)2048, c.V0, a0pre_51);
        uint v0pre_52 = c.V0;
        uint v1pre_52 = c.V1;
        c.V0 = (int)v0pre_52 < (int)v1pre_52 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, v0pre_52, v1pre_52);
        if (c.V0 == 0u)
        {
            uint a0pre_53 = c.A0;
            c.V0 = c.A0 + 6144u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)6144, c.V0, a0pre_53);
            goto L_80104B1C;
        }
        uint a0pre_54 = c.A0;
        c.V0 = c.A0 + 6144u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)6144, c.V0, a0pre_54);
        uint v1pre_55 = c.V1;
        uint v0pre_55 = c.V0;
        c.V0 = (int)v1pre_55 < (int)v0pre_55 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, v1pre_55, v0pre_55);
        if (c.V0 == 0u)
        {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_80104B1C;
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Two bits of the global word at base − 28048 give a small offset S4. Bit 32768 alone
        // gives 64, bit 8192 alone gives −64, and both set or neither set give 0.
        c.V1 = mem.ReadU32(c.V0 - 28048u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 28048u, c.V1);
        uint v1pre_154c = c.V1;
        c.V0 = c.V1 & 32768u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)32768, c.V0, v1pre_154c);
        uint zeropre_1550 = 0u;
        uint v0pre_1550 = c.V0;
        // Sltu against zero turns the masked bit into 0 or 1 before the shift by 6.
        c.V0 = zeropre_1550 < v0pre_1550 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, zeropre_1550, v0pre_1550);
        uint v1pre_1558 = c.V1;
        c.V1 = c.V1 & 8192u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)8192, c.V1, v1pre_1558);
        if (c.V1 == 0u)
        {
            uint v0pre_56 = c.V0;
            c.S4 = c.V0 << 6;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 2, 6, c.S4, v0pre_56);
        }
        else
        {
            uint v0pre_57 = c.V0;
            c.S4 = c.V0 << 6;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 2, 6, c.S4, v0pre_57);
            uint s4pre_57 = c.S4;
            c.S4 = c.S4 - 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)(-64), c.S4, s4pre_57);
        }
        // V0 = 0 here is the branch's return value. The jump to L_AddOffset goes straight on to
        // L_Epilogue, without the Poll in L_ReturnZero.
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        c.V1 = mem.ReadU32(c.S2 + 100u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 100u, c.V1);
        uint a0pre_157c = c.A0;
        // G1 becomes A0 + 4096, the middle of the window just tested.
        c.A0 = c.A0 + 4096u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)4096, c.A0, a0pre_157c);
        mem.WriteU32(c.S1 + 4u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 4u, c.A0);
        c.A0 = mem.ReadU32(c.S0 - 22520u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 22520u, c.A0);
        uint v1pre_159c = c.V1;
        // G0 will grow at L_AddOffset by the object's word at +100 times 16, plus S4. For example,
        // word 3 with only bit 32768 set adds 48 + 64 = 112.
        c.V1 = c.V1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, v1pre_159c);
        uint v1pre_15a4 = c.V1;
        uint s4pre_15a4 = c.S4;
        c.V1 = v1pre_15a4 + s4pre_15a4;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 20, c.V1, v1pre_15a4, s4pre_15a4);
        goto L_AddOffset;
    // Byte 9 of the object picks one of two scalings that set halfword +22 from halfword +112.
    // Halfwords +22 and +18 are written before the G0 tests, so they change even when the branch
    // returns -1.
    L_80104588:
        c.V0 = mem.ReadU8(c.S2 + 9u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0u)
        {
            c.V0 = mem.ReadU16(c.S2 + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 112u, c.V0);
            uint v0pre_1174 = c.V0;
            // The <<16, >>16 pair sign-extends the halfword. Adding the sign bit before the
            // arithmetic shift by 1 halves toward zero, so −7 gives −3, not −4.
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, v0pre_1174);
            uint v0pre_1178 = c.V0;
            c.A0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, v0pre_1178);
            uint v0pre_117c = c.V0;
            c.V0 = c.V0 >> 31;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 31, c.V0, v0pre_117c);
            uint a0pre_1184 = c.A0;
            uint v0pre_1180 = c.V0;
            c.A0 = a0pre_1184 + v0pre_1180;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, a0pre_1184, v0pre_1180);
            uint a0pre_1188 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 1, c.A0, a0pre_1188);
            c.RA = 2148550072u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rcos(c, m);
            // The Lui and Ori together form 715827883. Keeping the high word of the signed
            // product, shifting it right by 4 and subtracting the sign word (−1 for negatives)
            // scales rcos's result with rounding toward zero.
            c.V1 = 715784192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint v1pre_118c = c.V1;
            c.V1 = c.V1 | 43691u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)43691, c.V1, v1pre_118c);
            uint v0pre_11b4 = c.V0;
            uint v1pre_11b4 = c.V1;
            long signed_11b0 = (long)(int)v0pre_11b4 * (long)(int)v1pre_11b4;
            c.LO = (uint)signed_11b0;
            c.HI = (uint)(signed_11b0 >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, v0pre_11b4, v1pre_11b4, true);
            uint v0pre_11b0 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, v0pre_11b0);
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            uint t0pre_11c4 = c.T0;
            c.V1 = (uint)((int)c.T0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 4, c.V1, t0pre_11c4);
            uint v1pre_11c8 = c.V1;
            uint v0pre_11c8 = c.V0;
            c.V1 = v1pre_11c8 - v0pre_11c8;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v1pre_11c8, v0pre_11c8);
            uint v1pre_11cc = c.V1;
            // For an rcos result of 4096, the high word is 682, the shift gives 42, and 82 is
            // stored in +22 after adding 40.
            c.V1 = c.V1 + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)40, c.V1, v1pre_11cc);
            mem.WriteU16(c.S2 + 22u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S2 + 22u, c.V1);
        }
        else
        {
            c.V0 = mem.ReadU16(c.S2 + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 112u, c.V0);
            uint v0pre_1204 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, v0pre_1204);
            uint v0pre_1208 = c.V0;
            c.A0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, v0pre_1208);
            uint v0pre_120c = c.V0;
            c.V0 = c.V0 >> 31;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 31, c.V0, v0pre_120c);
            uint a0pre_1214 = c.A0;
            uint v0pre_1210 = c.V0;
            c.A0 = a0pre_1214 + v0pre_1210;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, a0pre_1214, v0pre_1210);
            uint a0pre_1218 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 1, c.A0, a0pre_1218);
            c.RA = 2148550144u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rcos(c, m);
            // Here the result is divided by 64 with rounding toward zero, since 63 is added only
            // when it is negative, and then 64 is added. So 4096 gives 128 and −4096 gives 0.
            if ((int)c.V0 < 0)
            {
                uint v0pre_121c = c.V0;
                c.V0 = c.V0 + 63u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)63, c.V0, v0pre_121c);
            }
            uint v0pre_1218 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 6);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, v0pre_1218);
            uint v0pre_121c_1 = c.V0;
            c.V0 = c.V0 + 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)64, c.V0, v0pre_121c_1);
            mem.WriteU16(c.S2 + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 22u, c.V0);
        }
        c.S0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        // The halfword is sign-extended on this read. Halfword +18 becomes −(+22) / 2, rounded
        // toward zero: +22 = 82 gives −41.
        c.V0 = (uint)(short)mem.ReadU16(c.S2 + 22u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 22u, c.V0);
        c.A0 = mem.ReadU32(c.S2 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 88u, c.A0);
        uint zeropre_58 = 0u;
        uint v0pre_58 = c.V0;
        c.V0 = zeropre_58 - v0pre_58;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, zeropre_58, v0pre_58);
        uint v0pre_59 = c.V0;
        c.V1 = c.V0 >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, v0pre_59);
        uint v0pre_61 = c.V0;
        uint v1pre_61 = c.V1;
        c.V0 = v0pre_61 + v1pre_61;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0pre_61, v1pre_61);
        uint v0pre_62 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, v0pre_62);
        mem.WriteU16(c.S2 + 18u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 18u, c.V0);
        uint v0pre_63 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, v0pre_63);
        uint v0pre_64 = c.V0;
        c.V1 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, v0pre_64);
        uint v1pre_65 = c.V1;
        // G0 passes only if obj+88 + (+18 << 8) < G0 < obj+88 + ((+18 + +22) << 8). With +22 = 82
        // that is obj+88 − 10496 to obj+88 + 10496, both exclusive.
        c.V0 = c.V1 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 8, c.V0, v1pre_65);
        c.A1 = mem.ReadU32(c.S0 - 22520u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 - 22520u, c.A1);
        uint a0pre_66 = c.A0;
        uint v0pre_66 = c.V0;
        c.V0 = a0pre_66 + v0pre_66;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, a0pre_66, v0pre_66);
        uint v0pre_67 = c.V0;
        uint a1pre_67 = c.A1;
        c.V0 = (int)v0pre_67 < (int)a1pre_67 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, v0pre_67, a1pre_67);
        if (c.V0 == 0u)
        {
            uint s0pre_68 = c.S0;
            c.S1 = c.S0 - 22520u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, (short)(-22520), c.S1, s0pre_68);
            goto L_80104B1C;
        }
        uint s0pre_69 = c.S0;
        // S1 keeps the record address for the G1 reads and writes from here on.
        c.S1 = c.S0 - 22520u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, (short)(-22520), c.S1, s0pre_69);
        c.V0 = (uint)(short)mem.ReadU16(c.S2 + 22u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 22u, c.V0);
        uint v1pre_70 = c.V1;
        uint v0pre_70 = c.V0;
        c.V0 = v1pre_70 + v0pre_70;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, v1pre_70, v0pre_70);
        uint v0pre_71 = c.V0;
        c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, v0pre_71);
        uint a0pre_72 = c.A0;
        uint v0pre_72 = c.V0;
        c.V0 = a0pre_72 + v0pre_72;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, a0pre_72, v0pre_72);
        uint a1pre_73 = c.A1;
        uint v0pre_73 = c.V0;
        c.V0 = (int)a1pre_73 < (int)v0pre_73 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, a1pre_73, v0pre_73);
        if (c.V0 == 0u)
        {
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_Epilogue;
        }
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = mem.ReadU16(c.S2 + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 112u, c.V0);
        uint v0pre_15c4 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, v0pre_15c4);
        uint v0pre_15c8 = c.V0;
        // Halfword +112 is halved toward zero, as above, and passed to rsin. A0 is overwritten by
        // rsin's argument, so the gap is taken again afterwards.
        c.A0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, v0pre_15c8);
        uint v0pre_15cc = c.V0;
        c.V0 = c.V0 >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 31, c.V0, v0pre_15cc);
        uint a0pre_15d4 = c.A0;
        uint v0pre_15d0 = c.V0;
        c.A0 = a0pre_15d4 + v0pre_15d0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, a0pre_15d4, v0pre_15d0);
        uint a0pre_15d8 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 1, c.A0, a0pre_15d8);
        c.RA = 2148550296u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.rsin(c, m);
        c.A0 = mem.ReadU32(c.S0 - 22520u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 22520u, c.A0);
        c.V1 = mem.ReadU32(c.S2 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 88u, c.V1);
        uint a0pre_15fc = c.A0;
        uint v1pre_15fc = c.V1;
        // Gap = G0 − obj+88. Its product with rsin's result is shifted right 12 with rounding
        // toward zero and added to S3 to give A1. An rsin result of 2048 with a gap of 1000 gives
        // S3 + 500.
        c.A0 = a0pre_15fc - v1pre_15fc;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, a0pre_15fc, v1pre_15fc);
        uint v0pre_1604 = c.V0;
        uint a0pre_1604 = c.A0;
        long signed_1600 = (long)(int)v0pre_1604 * (long)(int)a0pre_1604;
        c.LO = (uint)signed_1600;
        c.HI = (uint)(signed_1600 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, v0pre_1604, a0pre_1604, true);
        c.V0 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
        if ((int)c.V0 < 0)
        {
            uint v0pre_1610 = c.V0;
            c.V0 = c.V0 + 4095u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4095, c.V0, v0pre_1610);
        }
        uint v0pre_1618 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 12);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 12, c.V0, v0pre_1618);
        uint s3pre_1624 = c.S3;
        uint v0pre_1624 = c.V0;
        c.A1 = s3pre_1624 + v0pre_1624;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 19, 2, c.A1, s3pre_1624, v0pre_1624);
        c.V1 = mem.ReadU32(c.S1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
        uint a1pre_162c = c.A1;
        // G1 must satisfy A1 − 4096 < G1 < A1. Otherwise V0 = -1, with +22 and +18 already
        // written.
        c.V0 = c.A1 - 4096u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)(-4096), c.V0, a1pre_162c);
        uint v0pre_1634 = c.V0;
        uint v1pre_1634 = c.V1;
        c.V0 = (int)v0pre_1634 < (int)v1pre_1634 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, v0pre_1634, v1pre_1634);
        if (c.V0 == 0u)
        {
            uint v1pre_74 = c.V1;
            uint a1pre_74 = c.A1;
            c.V0 = (int)v1pre_74 < (int)a1pre_74 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, v1pre_74, a1pre_74);
            goto L_80104B1C;
        }
        uint v1pre_1638 = c.V1;
        uint a1pre_1638 = c.A1;
        c.V0 = (int)v1pre_1638 < (int)a1pre_1638 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, v1pre_1638, a1pre_1638);
        if (c.V0 == 0u)
        {
            c.V0 = 1374355456u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_80104B1C;
        }
        // 1374355456 | 34079 is 1374389535. The high word of the gap times that value, shifted
        // right 7 and sign-corrected, is added to halfword +112. A gap of 1000 adds 2, and a gap
        // of −1000 subtracts 2.
        c.V0 = 1374355456u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint v0pre_16ac = c.V0;
        c.V0 = c.V0 | 34079u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)34079, c.V0, v0pre_16ac);
        uint a0pre_16ac = c.A0;
        uint v0pre_16b0 = c.V0;
        long signed_16a8 = (long)(int)a0pre_16ac * (long)(int)v0pre_16b0;
        c.LO = (uint)signed_16a8;
        c.HI = (uint)(signed_16a8 >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, a0pre_16ac, v0pre_16b0, true);
        uint a0pre_16ac_1 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 31);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, a0pre_16ac_1);
        c.V0 = mem.ReadU16(c.S2 + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 112u, c.V0);
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        uint t0pre_16a8 = c.T0;
        c.V1 = (uint)((int)c.T0 >> 7);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 7, c.V1, t0pre_16a8);
        uint v1pre_16b8 = c.V1;
        uint a0pre_16b8 = c.A0;
        c.V1 = v1pre_16b8 - a0pre_16b8;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, v1pre_16b8, a0pre_16b8);
        uint v0pre_16c8 = c.V0;
        uint v1pre_16c8 = c.V1;
        c.V0 = v0pre_16c8 + v1pre_16c8;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0pre_16c8, v1pre_16c8);
        // Only the low 16 bits are stored. The sign extension that follows makes the clamp tests
        // see the halfword as signed.
        mem.WriteU16(c.S2 + 112u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 112u, c.V0);
        uint v0pre_16dc = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, v0pre_16dc);
        uint v0pre_16e0 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, v0pre_16e0);
        uint v0pre_16e8 = c.V0;
        // Clamps +112 to −1536..1536. The value 4294965760 is −1536 as a 32-bit word, and its low
        // 16 bits are what gets stored.
        c.V0 = (int)c.V0 < -1536 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)(-1536), c.V0, v0pre_16e8);
        if (c.V0 == 0u)
        {
            c.V0 = 4294965760u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 4294965760u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S2 + 112u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 112u, c.V0);
        }
        c.V0 = (uint)(short)mem.ReadU16(c.S2 + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 112u, c.V0);
        uint v0pre_16ec = c.V0;
        c.V0 = (int)c.V0 < 1537 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)1537, c.V0, v0pre_16ec);
        if (c.V0 != 0u)
        {
            c.V0 = 1536u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 1536u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S2 + 112u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 112u, c.V0);
        }
        // The clamped value is read back sign-extended, and 15 is added only when it is negative,
        // so the later >>4 rounds toward zero.
        c.V1 = (uint)(short)mem.ReadU16(c.S2 + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 112u, c.V1);
        if ((int)c.V1 >= 0)
        {
            uint a1pre_1704 = c.A1;
            c.V0 = c.A1 - 2048u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)(-2048), c.V0, a1pre_1704);
        }
        else
        {
            uint a1pre_170c = c.A1;
            c.V0 = c.A1 - 2048u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)(-2048), c.V0, a1pre_170c);
            uint v1pre_1714 = c.V1;
            c.V1 = c.V1 + 15u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)15, c.V1, v1pre_1714);
        }
        // G1 becomes A1 − 2048, the middle of the window tested above.
        mem.WriteU32(c.S1 + 4u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4u, c.V0);
        c.V0 = mem.ReadU32(c.S0 - 22520u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 22520u, c.V0);
        uint v1pre_17c0 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, v1pre_17c0);
        uint v0pre_17a4 = c.V0;
        uint v1pre_17b0 = c.V1;
        // G0 moves by +112 / 16. A clamped 1536 adds 96, and −1536 subtracts 96.
        c.V0 = v0pre_17a4 + v1pre_17b0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0pre_17a4, v1pre_17b0);
        mem.WriteU32(c.S0 - 22520u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 22520u, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.S2 + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 112u, c.V0);
        // +112 is read again and divided by 16 toward zero. If the step was 0 (|+112| < 16), the
        // branch returns 0 at once.
        if ((int)c.V0 < 0)
        {
            uint v0pre_17cc = c.V0;
            c.V0 = c.V0 + 15u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)15, c.V0, v0pre_17cc);
        }
        uint v0pre_17d0 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, v0pre_17d0);
        if (c.V0 == 0u)
        {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_ReturnZero;
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint address1 = c.V0 - 27912u;
        c.V0 = mem.ReadU32(address1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
        uint v0pre_1808 = c.V0;
        // func_80015C88 is called with 9 only when the low three bits of the global word at base −
        // 27912 are zero. Both outcomes return 0.
        c.V0 = c.V0 & 7u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, v0pre_1808);
        if (c.V0 != 0u)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            goto L_Epilogue;
        }
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        c.A0 = 9u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2148550552u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80015C88(c, m);
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        goto L_Epilogue;
    // Returns -1 when the record halfword at G + 24 equals 16 or when byte 8 is nonzero. Otherwise
    // G0 must lie strictly within 4096 of obj+88.
    L_801047A0:
        c.S0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        uint s0pre_1870 = c.S0;
        c.S1 = c.S0 - 22520u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, (short)(-22520), c.S1, s0pre_1870);
        c.V1 = mem.ReadU16(c.S1 + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 24u, c.V1);
        c.V0 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_Epilogue;
        }
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = mem.ReadU8(c.S2 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0u)
        {
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_Epilogue;
        }
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V1 = mem.ReadU32(c.S2 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 88u, c.V1);
        c.A0 = mem.ReadU32(c.S0 - 22520u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 22520u, c.A0);
        uint v1pre_1878 = c.V1;
        c.V0 = c.V1 - 4096u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-4096), c.V0, v1pre_1878);
        uint v0pre_1880 = c.V0;
        uint a0pre_1880 = c.A0;
        c.V0 = (int)v0pre_1880 < (int)a0pre_1880 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, v0pre_1880, a0pre_1880);
        if (c.V0 == 0u)
        {
            uint v1pre_1890 = c.V1;
            c.V0 = c.V1 + 4096u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)4096, c.V0, v1pre_1890);
            goto L_80104B1C;
        }
        uint v1pre_1898 = c.V1;
        c.V0 = c.V1 + 4096u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)4096, c.V0, v1pre_1898);
        uint a0pre_18a0 = c.A0;
        uint v0pre_18a0 = c.V0;
        c.V0 = (int)a0pre_18a0 < (int)v0pre_18a0 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, a0pre_18a0, v0pre_18a0);
        if (c.V0 == 0u)
        {
            uint s3pre_18b8 = c.S3;
            // G1 must lie strictly between S3 − 8192 and S3 − 4096, or the branch returns -1.
            c.V0 = c.S3 - 8192u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, (short)(-8192), c.V0, s3pre_18b8);
            goto L_80104B1C;
        }
        uint s3pre_18c0 = c.S3;
        c.V0 = c.S3 - 8192u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, (short)(-8192), c.V0, s3pre_18c0);
        c.V1 = mem.ReadU32(c.S1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
        uint v0pre_187c = c.V0;
        uint v1pre_187c = c.V1;
        c.V0 = (int)v0pre_187c < (int)v1pre_187c ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, v0pre_187c, v1pre_187c);
        if (c.V0 == 0u)
        {
            uint s3pre_1884 = c.S3;
            c.V0 = c.S3 - 4096u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, (short)(-4096), c.V0, s3pre_1884);
            goto L_80104B1C;
        }
        uint s3pre_18c8 = c.S3;
        c.V0 = c.S3 - 4096u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, (short)(-4096), c.V0, s3pre_18c8);
        uint v1pre_18cc = c.V1;
        uint v0pre_18cc = c.V0;
        c.V0 = (int)v1pre_18cc < (int)v0pre_18cc ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, v1pre_18cc, v0pre_18cc);
        if (c.V0 == 0u)
        {
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_Epilogue;
        }
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The signed halfword at +114 goes to rsin. The result times 8 is added to G0 at
        // L_AddOffset, so an rsin result of −100 lowers G0 by 800.
        c.A0 = (uint)(short)mem.ReadU16(c.S2 + 114u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2 + 114u, c.A0);
        c.RA = 2148550680u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.rsin(c, m);
        uint v0pre_18e8 = c.V0;
        c.V1 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 3, c.V1, v0pre_18e8);
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        c.A0 = mem.ReadU32(c.S0 - 22520u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 22520u, c.A0);
        uint s3pre_18fc = c.S3;
        // G1 is set to S3 − 6144, the middle of the window just tested, before G0 is updated.
        c.A1 = c.S3 - 6144u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, (short)(-6144), c.A1, s3pre_18fc);
        mem.WriteU32(c.S1 + 4u, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S1 + 4u, c.A1);
    // Shared tail of L_801044A8 and L_801047A0. A0 holds G0, V1 holds the amount, and the sum is
    // written back to G0. Both callers set V0 = 0 beforehand, so the result is 0.
    L_AddOffset:
        uint a0pre_1914 = c.A0;
        uint v1pre_1914 = c.V1;
        c.A0 = a0pre_1914 + v1pre_1914;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, a0pre_1914, v1pre_1914);
        mem.WriteU32(c.S0 - 22520u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 - 22520u, c.A0);
        goto L_Epilogue;
    // Bit 1 of byte 10 decides the shape of the windows. With the bit clear, the net values are A1
    // = 4096 and S5 = +114 × 32.
    L_80104838:
        c.V1 = mem.ReadU8(c.S2 + 10u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint v1pre_1244 = c.V1;
        c.V0 = c.V1 & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)1, c.V0, v1pre_1244);
        if (c.V0 == 0u)
        {
            c.A1 = 4294963200u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.V0 = (uint)(short)mem.ReadU16(c.S2 + 114u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 114u, c.V0);
            c.A1 = 4096u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            uint v0pre_1264 = c.V0;
            c.S5 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 2, 5, c.S5, v0pre_1264);
            goto L_Flags;
        }
        // With the bit set, A1 stays at −4096 (4294963200 as a 32-bit word) and S5 = ((byte 10 &
        // 128) − (+114 − 256)) × 32. For example, bit 128 clear and +114 = 100 give 156 × 32 =
        // 4992.
        c.A1 = 4294963200u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.V0 = (uint)(short)mem.ReadU16(c.S2 + 114u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 114u, c.V0);
        uint v1pre_1288 = c.V1;
        c.V1 = c.V1 & 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)128, c.V1, v1pre_1288);
        uint v0pre_128c = c.V0;
        c.V0 = c.V0 - 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-256), c.V0, v0pre_128c);
        uint v1pre_75 = c.V1;
        uint v0pre_75 = c.V0;
        c.V1 = v1pre_75 - v0pre_75;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v1pre_75, v0pre_75);
        uint v1pre_12c8 = c.V1;
        c.S5 = c.V1 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(21, 3, 5, c.S5, v1pre_12c8);
    L_Flags:
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = mem.ReadU8(c.S2 + 10u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint v1pre_12a0 = c.V1;
        c.A2 = c.V1 - 22520u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 3, (short)(-22520), c.A2, v1pre_12a0);
        uint v0pre_1260 = c.V0;
        c.V0 = c.V0 & 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)128, c.V0, v0pre_1260);
        uint v0pre_1264b = c.V0;
        // S4 is 16384 when bit 128 of byte 10 is clear and 0 when it is set, because Sltiu by 1
        // turns the masked value into its own negation as 0 or 1.
        c.V0 = c.V0 < 1u ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, v0pre_1264b);
        uint v0pre_1268 = c.V0;
        c.S4 = c.V0 << 14;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(20, 2, 14, c.S4, v0pre_1268);
        c.V0 = mem.ReadU32(c.S2 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
        uint address2 = c.V1 - 22520u;
        c.V1 = mem.ReadU32(address2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address2, c.V1);
        uint v0pre_1274 = c.V0;
        uint a1pre_1274 = c.A1;
        // G0 must lie strictly within 6144 of obj+88 + A1, so bit 1 shifts this window 4096 up or
        // down.
        c.A0 = v0pre_1274 + a1pre_1274;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 5, c.A0, v0pre_1274, a1pre_1274);
        uint a0pre_1278 = c.A0;
        c.V0 = c.A0 - 6144u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)(-6144), c.V0, a0pre_1278);
        uint v0pre_1290 = c.V0;
        uint v1pre_1290 = c.V1;
        c.V0 = (int)v0pre_1290 < (int)v1pre_1290 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, v0pre_1290, v1pre_1290);
        if (c.V0 == 0u)
        {
            uint a0pre_76 = c.A0;
            c.V0 = c.A0 + 6144u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)6144, c.V0, a0pre_76);
            goto L_80104B1C;
        }
        uint a0pre_12ac = c.A0;
        c.V0 = c.A0 + 6144u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)6144, c.V0, a0pre_12ac);
        uint v1pre_12b8 = c.V1;
        uint v0pre_12b4 = c.V0;
        c.V0 = (int)v1pre_12b8 < (int)v0pre_12b4 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, v1pre_12b8, v0pre_12b4);
        if (c.V0 == 0u)
        {
            uint s3pre_77 = c.S3;
            uint s4pre_77 = c.S4;
            c.V0 = s3pre_77 + s4pre_77;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 20, c.V0, s3pre_77, s4pre_77);
            goto L_80104B1C;
        }
        uint s3pre_19dc = c.S3;
        uint s4pre_19dc = c.S4;
        c.V0 = s3pre_19dc + s4pre_19dc;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 20, c.V0, s3pre_19dc, s4pre_19dc);
        uint v0pre_19e8 = c.V0;
        uint s5pre_19e8 = c.S5;
        // With A0 = S3 + S4 + S5, G1 must satisfy A0 + 6144 < G1 < A0 + 10240, a band 4096 wide.
        // Otherwise the result is -1.
        c.A0 = v0pre_19e8 + s5pre_19e8;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 21, c.A0, v0pre_19e8, s5pre_19e8);
        c.V1 = mem.ReadU32(c.A2 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 4u, c.V1);
        uint a0pre_19f4 = c.A0;
        c.V0 = c.A0 + 6144u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)6144, c.V0, a0pre_19f4);
        uint v0pre_19fc = c.V0;
        uint v1pre_19fc = c.V1;
        c.V0 = (int)v0pre_19fc < (int)v1pre_19fc ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, v0pre_19fc, v1pre_19fc);
        if (c.V0 == 0u)
        {
            uint a0pre_78 = c.A0;
            c.V0 = c.A0 + 10240u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)10240, c.V0, a0pre_78);
            goto L_80104B1C;
        }
        uint a0pre_1a0c = c.A0;
        c.V0 = c.A0 + 10240u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)10240, c.V0, a0pre_1a0c);
        uint v1pre_1a18 = c.V1;
        uint v0pre_1a18 = c.V0;
        c.V0 = (int)v1pre_1a18 < (int)v0pre_1a18 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, v1pre_1a18, v0pre_1a18);
        if (c.V0 == 0u)
        {
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_Epilogue;
        }
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = mem.ReadU8(c.S2 + 5u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // A nonzero byte 5 skips the record walk and goes straight to the G1 store.
        if (c.V0 != 0u)
        {
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            goto L_SetScrollTarget;
        }
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // S1 counts records to 84, and S0 walks the array that starts at base − 22456, 180 bytes
        // per record.
        c.S1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint v0pre_79 = c.V0;
        c.S0 = c.V0 - 22456u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)(-22456), c.S0, v0pre_79);
    L_ObjectLoop:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        // A record is changed only if its byte 1 is 110 and bit 128 of its byte 10 matches the
        // object's. Any other record goes to L_NextEntry.
        c.V1 = mem.ReadU8(c.S0 + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 110u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) { goto L_NextEntry; }
        c.V0 = mem.ReadU8(c.S0 + 10u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = mem.ReadU8(c.S2 + 10u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint v0pre_80 = c.V0;
        c.A0 = c.V0 & 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, (ushort)128, c.A0, v0pre_80);
        uint v1pre_81 = c.V1;
        c.V0 = c.V1 & 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)128, c.V0, v1pre_81);
        if (c.A0 != c.V0)
        {
            uint v1pre_82 = c.V1;
            c.V0 = c.V1 & 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)1, c.V0, v1pre_82);
            goto L_NextEntry;
        }
        uint v1pre_83 = c.V1;
        c.V0 = c.V1 & 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)1, c.V0, v1pre_83);
        // Bit 1 of the object's byte 10 picks the direction. Set goes to L_Decrease with V0 = the
        // record's bit 128 plus 256, the start value the countdown tests; clear raises the
        // record's halfword +114.
        if (c.V0 != 0u)
        {
            uint a0pre_84 = c.A0;
            c.V0 = c.A0 + 256u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)256, c.V0, a0pre_84);
            goto L_Decrease;
        }
        uint a0pre_85 = c.A0;
        c.V0 = c.A0 + 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)256, c.V0, a0pre_85);
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 114u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 114u, c.V0);
        // On the rising path, func_80015C88 gets 10 only when the record's +114 is 0 before the
        // step.
        if (c.V0 == 0u)
        {
            c.A0 = 10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2148550968u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80015C88(c, m);
        }
        c.V0 = mem.ReadU16(c.S0 + 114u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 114u, c.V0);
        c.V1 = mem.ReadU8(c.S0 + 10u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint v0pre_86 = c.V0;
        c.V0 = c.V0 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16, c.V0, v0pre_86);
        // +114 rises by 16 per call. The cap is (record bit 128) | 256, that is 256 or 384, tested
        // signed.
        mem.WriteU16(c.S0 + 114u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 114u, c.V0);
        uint v0pre_87 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, v0pre_87);
        uint v0pre_88 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, v0pre_88);
        uint v1pre_89 = c.V1;
        c.A0 = c.V1 & 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 3, (ushort)128, c.A0, v1pre_89);
        uint a0pre_90 = c.A0;
        c.V1 = c.A0 | 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 4, (ushort)256, c.V1, a0pre_90);
        uint v1pre_91 = c.V1;
        uint v0pre_91 = c.V0;
        c.V1 = (int)v1pre_91 < (int)v0pre_91 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, v1pre_91, v0pre_91);
        if (c.V1 == 0u)
        {
            uint a0pre_92 = c.A0;
            c.V0 = c.A0 | 256u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)256, c.V0, a0pre_92);
            goto L_NextEntry;
        }
        uint a0pre_93 = c.A0;
        c.V0 = c.A0 | 256u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 4, (ushort)256, c.V0, a0pre_93);
        // Only when a step goes past the cap is +114 clipped and halfword +86 stepped, against the
        // word at +152 plus 2. Going from 240 to 256 is not past a cap of 256, so nothing else
        // happens.
        mem.WriteU16(c.S0 + 114u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 114u, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 152u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 152u, c.V0);
        c.V1 = mem.ReadU16(c.S0 + 86u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 86u, c.V1);
        uint v0pre_94 = c.V0;
        c.V0 = c.V0 + 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2, c.V0, v0pre_94);
        goto L_FrameStep;
    // func_80015C88 gets 10 while +114 still equals the start value. +114 then drops by 16, and
    // the record is left alone until its sign bit is set.
    L_Decrease:
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 114u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 114u, c.V1);
        if (c.V1 == c.V0)
        {
            c.A0 = 10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2148551056u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80015C88(c, m);
        }
        c.V0 = mem.ReadU16(c.S0 + 114u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 114u, c.V0);
        uint v0pre_95 = c.V0;
        c.V0 = c.V0 - 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-16), c.V0, v0pre_95);
        mem.WriteU16(c.S0 + 114u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 114u, c.V0);
        uint v0pre_96 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, v0pre_96);
        if ((int)c.V0 >= 0) { goto L_NextEntry; }
        c.V0 = mem.ReadU32(c.S0 + 152u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 152u, c.V0);
        c.V1 = mem.ReadU16(c.S0 + 86u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 86u, c.V1);
        // Once +114 goes negative it is reset to 0, and +86 is stepped as on the rising path.
        mem.WriteU16(c.S0 + 114u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 114u, 0u);
        uint v0pre_97 = c.V0;
        c.V0 = c.V0 + 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2, c.V0, v0pre_97);
    // Halfword +86 rises by 1 only while it is below the word at +152 plus 2, so it stops at that
    // limit. A word of 4 lets it climb to 6.
    L_FrameStep:
        uint v1pre_98 = c.V1;
        uint v0pre_98 = c.V0;
        c.V0 = (int)v1pre_98 < (int)v0pre_98 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, v1pre_98, v0pre_98);
        if (c.V0 == 0u)
        {
            uint v1pre_99 = c.V1;
            c.V0 = c.V1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, v1pre_99);
        }
        else
        {
            uint v1pre_100 = c.V1;
            c.V0 = c.V1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, v1pre_100);
            mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
        }
    // After the last of the 84 records, V1 is reloaded with the base for the G1 store.
    L_NextEntry:
        uint s1pre_101 = c.S1;
        c.S1 = c.S1 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, s1pre_101);
        uint s1pre_102 = c.S1;
        c.V0 = (int)c.S1 < 84 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)84, c.V0, s1pre_102);
        if (c.V0 != 0u)
        {
            uint s0pre_103 = c.S0;
            c.S0 = c.S0 + 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)180, c.S0, s0pre_103);
            goto L_ObjectLoop;
        }
        uint s0pre_104 = c.S0;
        c.S0 = c.S0 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)180, c.S0, s0pre_104);
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    // G1 is set to S3 + S4 + S5 + 8192, the middle of the band tested above, at base − 22516 (G +
    // 4). The branch then returns 0.
    L_SetScrollTarget:
        uint s3pre_1a9c = c.S3;
        uint s4pre_1a9c = c.S4;
        c.V0 = s3pre_1a9c + s4pre_1a9c;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 20, c.V0, s3pre_1a9c, s4pre_1a9c);
        uint v0pre_1a98 = c.V0;
        uint s5pre_1a98 = c.S5;
        c.V0 = v0pre_1a98 + s5pre_1a98;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, v0pre_1a98, s5pre_1a98);
        uint v0pre_105 = c.V0;
        c.V0 = c.V0 + 8192u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)8192, c.V0, v0pre_105);
        mem.WriteU32(c.V1 - 22516u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 22516u, c.V0);
        goto L_ReturnZero;
    // Returns -1 when byte 8 is nonzero. Otherwise it needs obj+88 − 12288 < G0 < obj+88 + 6144, a
    // window that is not centred on obj+88.
    L_801049F4:
        c.V0 = mem.ReadU8(c.S2 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0u)
        {
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_Epilogue;
        }
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint v0pre_1980 = c.V0;
        c.A1 = c.V0 - 22520u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)(-22520), c.A1, v0pre_1980);
        c.V1 = mem.ReadU32(c.S2 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 88u, c.V1);
        c.A0 = mem.ReadU32(c.V0 - 22520u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 22520u, c.A0);
        uint v1pre_106 = c.V1;
        c.V0 = c.V1 - 12288u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-12288), c.V0, v1pre_106);
        uint v0pre_107 = c.V0;
        uint a0pre_107 = c.A0;
        c.V0 = (int)v0pre_107 < (int)a0pre_107 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, v0pre_107, a0pre_107);
        if (c.V0 == 0u)
        {
            uint v1pre_108 = c.V1;
            c.V0 = c.V1 + 6144u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)6144, c.V0, v1pre_108);
            goto L_80104B1C;
        }
        uint v1pre_109 = c.V1;
        c.V0 = c.V1 + 6144u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)6144, c.V0, v1pre_109);
        uint a0pre_110 = c.A0;
        uint v0pre_110 = c.V0;
        c.V0 = (int)a0pre_110 < (int)v0pre_110 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, a0pre_110, v0pre_110);
        if (c.V0 == 0u)
        {
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_Epilogue;
        }
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.S2 + 114u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 114u, c.V0);
        c.A0 = mem.ReadU32(c.A1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 4u, c.A0);
        uint v0pre_111 = c.V0;
        // Shift left 3, subtract, then shift left 2 gives +114 × 28, and S3 is added to that to
        // give V1.
        c.V1 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 3, c.V1, v0pre_111);
        uint v1pre_112 = c.V1;
        uint v0pre_112 = c.V0;
        c.V1 = v1pre_112 - v0pre_112;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, v1pre_112, v0pre_112);
        uint v1pre_113 = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, v1pre_113);
        uint s3pre_114 = c.S3;
        uint v1pre_114 = c.V1;
        c.V1 = s3pre_114 + v1pre_114;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 19, 3, c.V1, s3pre_114, v1pre_114);
        uint v1pre_115 = c.V1;
        // G1 must satisfy V1 + 20480 < G1 < V1 + 24576. For +114 = 100, that is strictly between
        // S3 + 23280 and S3 + 27376.
        c.V0 = c.V1 + 20480u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)20480, c.V0, v1pre_115);
        uint v0pre_116 = c.V0;
        uint a0pre_116 = c.A0;
        c.V0 = (int)v0pre_116 < (int)a0pre_116 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, v0pre_116, a0pre_116);
        if (c.V0 == 0u)
        {
            uint v1pre_117 = c.V1;
            c.V0 = c.V1 + 24576u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)24576, c.V0, v1pre_117);
            goto L_80104B1C;
        }
        uint v1pre_118 = c.V1;
        c.V0 = c.V1 + 24576u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)24576, c.V0, v1pre_118);
        uint a0pre_119 = c.A0;
        uint v0pre_119 = c.V0;
        c.V0 = (int)a0pre_119 < (int)v0pre_119 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, a0pre_119, v0pre_119);
        if (c.V0 == 0u)
        {
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            goto L_80104B1C;
        }
        c.S1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        // Walk over the same 84-record array. A1 = 114 is the type byte looked for, and A0 = 512
        // is the cap.
        c.A1 = 114u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A0 = 512u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint v0pre_120 = c.V0;
        c.V1 = c.V0 - 22456u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-22456), c.V1, v0pre_120);
    L_ScrollLoop:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V0 = mem.ReadU8(c.V1 + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // Each record whose byte 1 is 114 has +114 raised by 8 and capped at 512, so 508 becomes
        // 516 and is cut back to 512.
        if (c.V0 == c.A1)
        {
            c.V0 = mem.ReadU16(c.V1 + 114u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 114u, c.V0);
            uint v0pre_121 = c.V0;
            c.V0 = c.V0 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)8, c.V0, v0pre_121);
            mem.WriteU16(c.V1 + 114u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 114u, c.V0);
            uint v0pre_122 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, v0pre_122);
            uint v0pre_123 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, v0pre_123);
            uint v0pre_124 = c.V0;
            c.V0 = (int)c.V0 < 513 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)513, c.V0, v0pre_124);
            if (c.V0 == 0u)
            {
                mem.WriteU16(c.V1 + 114u, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 + 114u, c.A0);
            }
        }
        uint s1pre_125 = c.S1;
        c.S1 = c.S1 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, s1pre_125);
        uint s1pre_126 = c.S1;
        c.V0 = (int)c.S1 < 84 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)84, c.V0, s1pre_126);
        if (c.V0 != 0u)
        {
            uint v1pre_127 = c.V1;
            c.V1 = c.V1 + 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)180, c.V1, v1pre_127);
            goto L_ScrollLoop;
        }
        uint v1pre_129 = c.V1;
        c.V1 = c.V1 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)180, c.V1, v1pre_129);
        c.V1 = (uint)(short)mem.ReadU16(c.S2 + 114u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 114u, c.V1);
        c.A0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint v1pre_130 = c.V1;
        // After the walk, G1 is set from the object's own +114 as S3 + 28 × +114 + 22528, the
        // middle of the band tested above.
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, v1pre_130);
        uint v0pre_131 = c.V0;
        uint v1pre_131 = c.V1;
        c.V0 = v0pre_131 - v1pre_131;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0pre_131, v1pre_131);
        uint v0pre_132 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0pre_132);
        uint s3pre_133 = c.S3;
        uint v0pre_133 = c.V0;
        c.V0 = s3pre_133 + v0pre_133;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, s3pre_133, v0pre_133);
        uint v0pre_134 = c.V0;
        c.V0 = c.V0 + 22528u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)22528, c.V0, v0pre_134);
        mem.WriteU32(c.A0 - 22516u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 - 22516u, c.V0);
        c.V1 = (uint)(short)mem.ReadU16(c.S2 + 114u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 114u, c.V1);
        c.V0 = 512u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Once the object's +114 equals 512, the branch returns 0 without the call. Otherwise
        // func_80015C88 gets 9 when the low three bits of the word at base − 27912 are zero.
        if (c.V1 == c.V0)
        {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_ReturnZero;
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint address3 = c.V0 - 27912u;
        c.V0 = mem.ReadU32(address3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address3, c.V0);
        uint v0pre_135 = c.V0;
        c.V0 = c.V0 & 7u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, v0pre_135);
        if (c.V0 != 0u)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            goto L_Epilogue;
        }
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        c.A0 = 9u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 2148551432u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80015C88(c, m);
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        goto L_Epilogue;
    // Reached from the scan with V0 = w − 1536 and A3 = the record address. It stores S3 + w −
    // 1536 to G1 and returns 0.
    L_StoreOffset:
        uint v0pre_1238 = c.S3;
        uint v1pre_1238 = c.V0;
        c.V0 = v0pre_1238 + v1pre_1238;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, v0pre_1238, v1pre_1238);
        mem.WriteU32(c.A3 + 4u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3 + 4u, c.V0);
        goto L_ReturnZero;
    // Failure exit that every range test uses: V0 = uint.MaxValue.
    L_80104B1C:
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // Reads RA and S0–S5 back from the offsets written at entry and releases the 64-byte frame. V0
    // is left as the result.
    L_Epilogue:
        c.RA = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56u, c.RA);
        c.S5 = mem.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        uint saveSp2 = c.SP;
        c.SP = c.SP + 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, c.SP, saveSp2);
        return;
    // Walks records with S1 as the pointer, S0 moving in step, and S2 counting to 84. Records
    // whose byte 3 is not 1 skip to L_80105470.
    L_UpdateLoop:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V1 = mem.ReadU8(c.S1 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) { goto L_80105470; }
        c.V0 = mem.ReadU8(c.S1 + 6u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // Byte 6 counts down by 1 per pass and stays at 0, because the decremented value is stored
        // only when the byte was nonzero.
        if (c.V0 == 0u)
        {
            uint v0pre_2044 = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, v0pre_2044);
        }
        else
        {
            uint v0pre_204c = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, v0pre_204c);
            mem.WriteU8(c.S1 + 6u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, c.V0);
        }
        c.V0 = mem.ReadU8(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint v0pre_2054 = c.V0;
        // Byte 0 minus 16, tested unsigned below 124, means only bytes 16..139 select a word of
        // the table at S3. Byte 20, for example, reads S3 + 16.
        c.V1 = c.V0 - 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-16), c.V1, v0pre_2054);
        uint v1pre_2058 = c.V1;
        c.V0 = c.V1 < 124u ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)124, c.V0, v1pre_2058);
        if (c.V0 == 0u)
        {
            uint v1pre_2068 = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, v1pre_2068);
            goto L_80105470;
        }
        uint v1pre_205c = c.V1;
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, v1pre_205c);
        uint v0pre_2068 = c.V0;
        uint s3pre_206c = c.S3;
        c.V0 = v0pre_2068 + s3pre_206c;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, v0pre_2068, s3pre_206c);
        uint address4 = c.V0 + 0u;
        c.V0 = mem.ReadU32(address4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address4, c.V0);
        uint targetAddr_2070 = c.V0;
        switch (targetAddr_2070)
        {
            case 2148553608u: goto L_80105388;
            case 2148553624u: goto L_80105398;
            case 2148553640u: goto L_801053A8;
            case 2148553656u: goto L_801053B8;
            case 2148553672u: goto L_801053C8;
            case 2148553688u: goto L_801053D8;
            case 2148553704u: goto L_801053E8;
            case 2148553720u: goto L_801053F8;
            case 2148553736u: goto L_80105408;
            case 2148553752u: goto L_80105418;
            case 2148553768u: goto L_80105428;
            case 2148553784u: goto L_80105438;
            case 2148553800u: goto L_80105448;
            case 2148553816u: goto L_80105458;
            case 2148553832u: goto L_80105468;
            case 2148553840u: goto L_80105470;
            case 2148554000u: goto L_80105510;
            case 2148554020u: goto L_80105524;
            case 2148554040u: goto L_80105538;
            case 2148554060u: goto L_8010554C;
            case 2148554080u: goto L_80105560;
            case 2148554100u: goto L_80105574;
            case 2148554120u: goto L_80105588;
            case 2148554140u: goto L_8010559C;
            case 2148554160u: goto L_801055B0;
            case 2148554180u: goto L_801055C4;
            case 2148554200u: goto L_801055D8;
            case 2148554220u: goto L_801055EC;
            case 2148554240u: goto L_80105600;
            case 2148554260u: goto L_80105614;
            case 2148554280u: goto L_80105628;
            case 2148554300u: goto L_8010563C;
            case 2148554320u: goto L_80105650;
            case 2148554340u: goto L_80105664;
            case 2148554360u: goto L_80105678;
            case 2148554372u: goto L_80105684;
        }
        // A table target missing from the switch goes to Dispatcher.Call, and the method returns
        // once that call does.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, targetAddr_2070);
        return;
    // Each handler in this group gets S0 in A0, and then S1 moves on by 180 bytes. L_80105468
    // falls through into L_80105470, which makes the same move.
    L_80105388:
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148553616u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80103E28(c, m);
        uint s1pre_IC1 = c.S1;
        c.S1 = c.S1 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)180, c.S1, s1pre_IC1);
        goto L_80105474;
    L_80105398:
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148553632u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80104CDC(c, m);
        uint s1pre_IC2 = c.S1;
        c.S1 = c.S1 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)180, c.S1, s1pre_IC2);
        goto L_80105474;
    L_801053A8:
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148553648u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80104F98(c, m);
        uint s1pre_IC3 = c.S1;
        c.S1 = c.S1 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)180, c.S1, s1pre_IC3);
        goto L_80105474;
    L_801053B8:
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148553664u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801050DC(c, m);
        uint s1pre_IC4 = c.S1;
        c.S1 = c.S1 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)180, c.S1, s1pre_IC4);
        goto L_80105474;
    L_801053C8:
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148553680u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80103A68(c, m);
        uint s1pre_IC5 = c.S1;
        c.S1 = c.S1 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)180, c.S1, s1pre_IC5);
        goto L_80105474;
    L_801053D8:
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148553696u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801033C4(c, m);
        uint s1pre_IC6 = c.S1;
        c.S1 = c.S1 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)180, c.S1, s1pre_IC6);
        goto L_80105474;
    L_801053E8:
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148553712u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801056B8(c, m);
        uint s1pre_IC7 = c.S1;
        c.S1 = c.S1 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)180, c.S1, s1pre_IC7);
        goto L_80105474;
    L_801053F8:
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148553728u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_800232C8(c, m);
        uint s1pre_IC8 = c.S1;
        c.S1 = c.S1 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)180, c.S1, s1pre_IC8);
        goto L_80105474;
    L_80105408:
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148553744u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_800284A8(c, m);
        uint s1pre_IC9 = c.S1;
        c.S1 = c.S1 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)180, c.S1, s1pre_IC9);
        goto L_80105474;
    L_80105418:
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148553760u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80020EC4(c, m);
        uint s1pre_IC10 = c.S1;
        c.S1 = c.S1 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)180, c.S1, s1pre_IC10);
        goto L_80105474;
    L_80105428:
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148553776u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80022B5C(c, m);
        uint s1pre_IC11 = c.S1;
        c.S1 = c.S1 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)180, c.S1, s1pre_IC11);
        goto L_80105474;
    L_80105438:
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148553792u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001FFA8(c, m);
        uint s1pre_IC12 = c.S1;
        c.S1 = c.S1 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)180, c.S1, s1pre_IC12);
        goto L_80105474;
    L_80105448:
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148553808u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80022F0C(c, m);
        uint s1pre_IC13 = c.S1;
        c.S1 = c.S1 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)180, c.S1, s1pre_IC13);
        goto L_80105474;
    L_80105458:
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148553824u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8002D00C(c, m);
        uint s1pre_IC14 = c.S1;
        c.S1 = c.S1 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)180, c.S1, s1pre_IC14);
        goto L_80105474;
    L_80105468:
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148553840u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80027A7C(c, m);
    L_80105470:
        uint s1pre_IC15 = c.S1;
        c.S1 = c.S1 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)180, c.S1, s1pre_IC15);
    // S2 counts to 84, and S0 moves on by 180 bytes so it stays in step with S1.
    L_80105474:
        uint s2pre_19b4 = c.S2;
        c.S2 = c.S2 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, s2pre_19b4);
        uint s2pre_19b8 = c.S2;
        c.V0 = (int)c.S2 < 84 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)84, c.V0, s2pre_19b8);
        if (c.V0 != 0u)
        {
            uint s0pre_19bc = c.S0;
            c.S0 = c.S0 + 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)180, c.S0, s0pre_19bc);
            goto L_UpdateLoop;
        }
        uint s0pre_19c0 = c.S0;
        c.S0 = c.S0 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)180, c.S0, s0pre_19c0);
        // After 84 records, RA is read from SP+32 and S0–S3 from SP+16..SP+28, and SP rises by 40.
        c.RA = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        c.S3 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint saveSp3 = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, saveSp3);
        return;
    // The same walk with other registers: S2 points at the record, S0 moves in step, S3 counts to
    // 84 and S4 holds the handler table. Byte 3 must be 1, and byte 0 must lie in 16..139.
    L_HandlerLoop:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V1 = mem.ReadU8(c.S2 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) { goto L_80105684; }
        c.V0 = mem.ReadU8(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint v0pre_1FEC = c.V0;
        c.V1 = c.V0 - 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-16), c.V1, v0pre_1FEC);
        uint v1pre_1FF0 = c.V1;
        c.V0 = c.V1 < 124u ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)124, c.V0, v1pre_1FF0);
        if (c.V0 == 0u)
        {
            uint v1pre_1ff8 = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, v1pre_1ff8);
            goto L_80105684;
        }
        uint v1pre_1ff4 = c.V1;
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, v1pre_1ff4);
        uint v0pre_1FFC = c.V0;
        uint s4pre_1FFC = c.S4;
        // The entry at S4 + (byte 0 − 16) × 4 is matched against known handler addresses, and an
        // unmatched one goes to Dispatcher.Call, after which the method returns.
        c.V0 = v0pre_1FFC + s4pre_1FFC;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, v0pre_1FFC, s4pre_1FFC);
        uint address5 = c.V0 + 0u;
        c.V0 = mem.ReadU32(address5);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address5, c.V0);
        uint targetAddr_2004 = c.V0;
        switch (targetAddr_2004)
        {
            case 2148554000u: goto L_80105510;
            case 2148554020u: goto L_80105524;
            case 2148554040u: goto L_80105538;
            case 2148554060u: goto L_8010554C;
            case 2148554080u: goto L_80105560;
            case 2148554100u: goto L_80105574;
            case 2148554120u: goto L_80105588;
            case 2148554140u: goto L_8010559C;
            case 2148554160u: goto L_801055B0;
            case 2148554180u: goto L_801055C4;
            case 2148554200u: goto L_801055D8;
            case 2148554220u: goto L_801055EC;
            case 2148554240u: goto L_80105600;
            case 2148554260u: goto L_80105614;
            case 2148554280u: goto L_80105628;
            case 2148554300u: goto L_8010563C;
            case 2148554320u: goto L_80105650;
            case 2148554340u: goto L_80105664;
            case 2148554360u: goto L_80105678;
            case 2148554372u: goto L_80105684;
        }
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, targetAddr_2004);
        return;
    // Handlers here get S1 in A0 and S0 in A1, and then S2 advances by 180 bytes.
    L_80105510:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148554012u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010C38C(c, m);
        uint s2pre_21B0 = c.S2;
        c.S2 = c.S2 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, s2pre_21B0);
        goto L_80105688;
    L_80105524:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148554032u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010BA30(c, m);
        uint s2pre_21B1 = c.S2;
        c.S2 = c.S2 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, s2pre_21B1);
        goto L_80105688;
    L_80105538:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148554052u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Three handlers in this group are reached only through Dispatcher.Call with a fixed
        // address, not through a direct method call.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148548880u);
        uint s2pre_21B2 = c.S2;
        c.S2 = c.S2 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, s2pre_21B2);
        goto L_80105688;
    L_8010554C:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148554072u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148551736u);
        uint s2pre_21B3 = c.S2;
        c.S2 = c.S2 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, s2pre_21B3);
        goto L_80105688;
    L_80105560:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148554092u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148552172u);
        uint s2pre_21B4 = c.S2;
        c.S2 = c.S2 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, s2pre_21B4);
        goto L_80105688;
    L_80105574:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148554112u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80102218(c, m);
        uint s2pre_21B5 = c.S2;
        c.S2 = c.S2 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, s2pre_21B5);
        goto L_80105688;
    L_80105588:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148554132u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80104E74(c, m);
        uint s2pre_21B6 = c.S2;
        c.S2 = c.S2 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, s2pre_21B6);
        goto L_80105688;
    L_8010559C:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148554152u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80102BFC(c, m);
        uint s2pre_21B7 = c.S2;
        c.S2 = c.S2 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, s2pre_21B7);
        goto L_80105688;
    L_801055B0:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148554172u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80102D60(c, m);
        uint s2pre_21B8 = c.S2;
        c.S2 = c.S2 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, s2pre_21B8);
        goto L_80105688;
    L_801055C4:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148554192u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80102FF4(c, m);
        uint s2pre_21B9 = c.S2;
        c.S2 = c.S2 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, s2pre_21B9);
        goto L_80105688;
    L_801055D8:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148554212u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010360C(c, m);
        uint s2pre_21BA = c.S2;
        c.S2 = c.S2 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, s2pre_21BA);
        goto L_80105688;
    L_801055EC:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148554232u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80105F3C(c, m);
        uint s2pre_21BB = c.S2;
        c.S2 = c.S2 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, s2pre_21BB);
        goto L_80105688;
    L_80105600:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148554252u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80023D94(c, m);
        uint s2pre_21BC = c.S2;
        c.S2 = c.S2 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, s2pre_21BC);
        goto L_80105688;
    L_80105614:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148554272u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80103B38(c, m);
        uint s2pre_21BD = c.S2;
        c.S2 = c.S2 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, s2pre_21BD);
        goto L_80105688;
    L_80105628:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148554292u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80022C38(c, m);
        uint s2pre_21BE = c.S2;
        c.S2 = c.S2 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, s2pre_21BE);
        goto L_80105688;
    L_8010563C:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148554312u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_800204C8(c, m);
        uint s2pre_21BF = c.S2;
        c.S2 = c.S2 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, s2pre_21BF);
        goto L_80105688;
    L_80105650:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148554332u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80021B4C(c, m);
        uint s2pre_21C0 = c.S2;
        c.S2 = c.S2 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, s2pre_21C0);
        goto L_80105688;
    L_80105664:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148554352u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8002CAD4(c, m);
        uint s2pre_21C1 = c.S2;
        c.S2 = c.S2 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, s2pre_21C1);
        goto L_80105688;
    L_80105678:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148554372u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80026204(c, m);
    // Also the skip target for records that fail the byte 3 or type test; it advances S2 to the
    // next record.
    L_80105684:
        uint s2pre_21C2 = c.S2;
        c.S2 = c.S2 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)180, c.S2, s2pre_21C2);
    // S3 counts to 84, and S0 advances in step with S2.
    L_80105688:
        uint s3pre_22dc = c.S3;
        c.S3 = c.S3 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, s3pre_22dc);
        uint s3pre_22e0 = c.S3;
        c.V0 = (int)c.S3 < 84 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)84, c.V0, s3pre_22e0);
        if (c.V0 != 0u)
        {
            uint s0pre_22e4 = c.S0;
            c.S0 = c.S0 + 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)180, c.S0, s0pre_22e4);
            goto L_HandlerLoop;
        }
        uint s0pre_22e8 = c.S0;
        c.S0 = c.S0 + 180u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)180, c.S0, s0pre_22e8);
        // RA is read from SP+36 and S0–S4 from SP+16..SP+32, and then SP rises by 40 before the
        // method ends.
        c.RA = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S4 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint saveSp4 = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, saveSp4);
    }
}
