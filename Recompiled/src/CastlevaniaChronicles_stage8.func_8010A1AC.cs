using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>
    /// Expects the record address in A0 and keeps it in S1 for the whole body, so every field
    /// offset below is relative to S1. Callees that need the record get it back in A0 = S1, and
    /// each call first sets c.RA to a fixed return-address constant, as the MIPS convention this
    /// code follows expects.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010A1AC(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is some other IMemory implementation, so
        // callers must pass the PSMemory instance.
        PSMemory p = (PSMemory) m;
        // writeFrame and copyPositions route several branches into shared tail code after the
        // if/else tree. writeFrame relies on V0 = 1, V1 = word +116 and A0 = word +120 being
        // loaded before it is set.
        bool writeFrame = false;
        bool copyPositions = false;
        // tmp_0 keeps the old SP only so the tracker can record the subtraction. The 32-byte frame
        // holds S0 at +16, S1 at +20 and RA at +24, and the matching restore at the end must use
        // the same offsets.
        uint tmp_0 = c.SP;
        c.SP -= 32;
        // Tracker calls use MIPS register numbers: 2 v0, 3 v1, 4 a0, 5 a1, 6 a2, 16 s0, 17 s1, 29
        // sp, 31 ra. Each one gets the result after the step and the inputs captured before it.
        if (CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, tmp_0);
        // S1 is saved before it is reused as the record pointer. S0 and RA are saved as well,
        // since the body overwrites S0 and the calls overwrite RA.
        p.WriteU32(c.SP + 20, c.S1);
        if (CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = c.A0;
        if (CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        p.WriteU32(c.SP + 24, c.RA);
        if (CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        p.WriteU32(c.SP + 16, c.S0);
        if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // ReadU16 zero-extends, so the mode V1 = A0 >> 8 is always in 0..255. For example, +86 =
        // 0xFE41 gives mode 254 and count 0x41.
        c.A0 = p.ReadU16(c.S1 + 86);
        if (CpuTracking) PgxpCpu.Lh(4, c.S1 + 86, c.A0);
        c.V0 = 254;
        if (CpuTracking) PgxpCpu.Const(2, c.V0);
        uint tmp_1 = c.A0;
        c.V1 = c.A0 >> 8;
        if (CpuTracking) PgxpCpu.Srl(3, 4, 8, c.V1, tmp_1);
        // Mode 254 takes the countdown branch. Any other mode goes to the second test, which
        // splits 255 from everything lower.
        if (c.V1 == c.V0)
        {
            uint tmp_2 = c.V1;
            uint tmp_3 = c.V0;
            c.V0 = (uint)((tmp_2 < tmp_3) ? 1 : 0);
            if (CpuTracking) PgxpCpu.Sltu(2, 3, 2, c.V0, tmp_2, tmp_3);
            // The byte at +86 is the counter byte, the one the 0xFF00 mask below keeps apart from
            // the mode. Byte loads are not tracked, so A1 is invalidated.
            c.A1 = p.ReadU8(c.S1 + 86);
            if (CpuTracking) PgxpCpu.Invalidate(5);
            uint tmp_4 = c.A1;
            // Decrements the counter mod 256 and writes it back under the unchanged high byte. For
            // example, 0xFE41 becomes 0xFE40, and a count of 0 wraps to 0xFEFF.
            c.A1 = c.A1 - 1;
            if (CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, tmp_4);
            uint tmp_5 = c.A1;
            c.V0 = c.A1 & 255;
            if (CpuTracking) PgxpCpu.Andi(2, 5, 255, c.V0, tmp_5);
            c.S0 = c.V0;
            if (CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            uint tmp_6 = c.A0;
            c.V0 = c.A0 & 65280;
            if (CpuTracking) PgxpCpu.Andi(2, 4, 65280, c.V0, tmp_6);
            uint tmp_7 = c.V0;
            uint tmp_8 = c.S0;
            c.V0 = tmp_7 | tmp_8;
            if (CpuTracking) PgxpCpu.Bitwise(2, 2, 16, c.V0, tmp_7, tmp_8);
            p.WriteU16(c.S1 + 86, (ushort)(c.V0 & 0xFFFF));
            if (CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            uint tmp_9 = c.A1;
            c.V0 = c.A1 & 255;
            if (CpuTracking) PgxpCpu.Andi(2, 5, 255, c.V0, tmp_9);
            // A counter still nonzero after the decrement keeps the countdown going. Zero means it
            // has just expired.
            if (c.V0 != 0)
            {
                uint tmp_10 = c.V0;
                c.V0 = (uint)((tmp_10 < 64) ? 1 : 0);
                if (CpuTracking) PgxpCpu.Sltiu(2, 2, 64, c.V0, tmp_10);
                // Counts of 64 or more only copy +116/+120 into +160/+164 and leave byte +9 alone.
                // This includes 255 after a wrap from 0.
                if (c.V0 == 0)
                {
                    uint tmp_11 = c.S0;
                    c.V0 = c.S0 & 63;
                    if (CpuTracking) PgxpCpu.Andi(2, 16, 63, c.V0, tmp_11);
                    copyPositions = true;
                }
                else
                {
                    // For counts 1..63, S0 = (count >> 4) + 2, which lies in 2..5. For example, 42
                    // gives 2 + 2 = 4, 63 gives 5 and 1 gives 2.
                    uint tmp_12 = c.S0;
                    c.V0 = c.S0 & 63;
                    if (CpuTracking) PgxpCpu.Andi(2, 16, 63, c.V0, tmp_12);
                    uint tmp_13 = c.V0;
                    c.V0 = c.V0 >> 4;
                    if (CpuTracking) PgxpCpu.Srl(2, 2, 4, c.V0, tmp_13);
                    uint tmp_14 = c.V0;
                    c.S0 = c.V0 + 2;
                    if (CpuTracking) PgxpCpu.Addi(16, 2, 2, c.S0, tmp_14);
                    // Preloads the registers the writeFrame tail stores: V1 and A0 go to
                    // +160/+164, and V0 = 1 goes to byte +6.
                    c.V1 = p.ReadU32(c.S1 + 116);
                    if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 116, c.V1);
                    c.A0 = p.ReadU32(c.S1 + 120);
                    if (CpuTracking) PgxpCpu.Lw(4, c.S1 + 120, c.A0);
                    c.V0 = 1;
                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Only the low 8 bits of S0 are stored. The tracker cannot follow byte stores,
                    // so it is told the memory is invalid instead.
                    p.WriteU8(c.S1 + 9, (byte)(c.S0 & 0xFF));
                    if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9, c.S0);
                    writeFrame = true;
                }
            }
            else
            {
                uint tmp_15 = c.V0;
                c.V0 = (uint)((tmp_15 < 64) ? 1 : 0);
                if (CpuTracking) PgxpCpu.Sltiu(2, 2, 64, c.V0, tmp_15);
                // When the countdown reaches zero, the record is passed in A0 to func_80029720.
                // Neither tail runs on this path, so +6, +9, +160 and +164 are not written here.
                c.A0 = c.S1;
                if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2148574568;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029720(c, m);
            }
        }
        else
        {
            uint tmp_16 = c.V1;
            uint tmp_17 = c.V0;
            // The mode is not 254, so this tests mode < 254. Zero here means the mode is 255,
            // because an 8-bit high byte cannot exceed 255.
            c.V0 = (uint)((tmp_16 < tmp_17) ? 1 : 0);
            if (CpuTracking) PgxpCpu.Sltu(2, 3, 2, c.V0, tmp_16, tmp_17);
            if (c.V0 == 0)
            {
                uint tmp_18 = c.A0;
                // Before the call, V0 holds the counter byte and A0 holds the record. Every field
                // below is read fresh from memory after func_8010C7FC returns.
                c.V0 = c.A0 & 255;
                if (CpuTracking) PgxpCpu.Andi(2, 4, 255, c.V0, tmp_18);
                c.A0 = c.S1;
                if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2148574356;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8010C7FC(c, m);
                c.V1 = p.ReadU32(c.S1 + 124);
                if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 124, c.V1);
                // Signed divide by 256 rounding toward zero: 255 is added before the arithmetic
                // shift only when the value is negative. For example, -600 gives -345 >> 8 = -2,
                // where a bare shift would give -3; 600 gives 2.
                if ((int)c.V1 < 0)
                {
                    uint tmp_19 = c.V1;
                    c.V1 = c.V1 + 255;
                    if (CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, tmp_19);
                }
                uint tmp_20 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, tmp_20);
                // +116 += (+124) / 256. The loads of +128 and of +86 are interleaved with this
                // update.
                c.V0 = p.ReadU32(c.S1 + 116);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
                c.A0 = p.ReadU32(c.S1 + 128);
                if (CpuTracking) PgxpCpu.Lw(4, c.S1 + 128, c.A0);
                uint tmp_21 = c.V0;
                uint tmp_22 = c.V1;
                c.V0 = tmp_21 + tmp_22;
                if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_21, tmp_22);
                p.WriteU32(c.S1 + 116, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                // The same toward-zero scaling is applied to +128 before it is added into +120.
                if ((int)c.A0 < 0)
                {
                    uint tmp_23 = c.A0;
                    c.A0 = c.A0 + 255;
                    if (CpuTracking) PgxpCpu.Addi(4, 4, 255, c.A0, tmp_23);
                }
                uint tmp_24 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 8);
                if (CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, tmp_24);
                // Rereads +86 after the call and decrements its counter mod 256 under the
                // unchanged high byte, exactly as in the 254 branch.
                c.A1 = p.ReadU8(c.S1 + 86);
                if (CpuTracking) PgxpCpu.Invalidate(5);
                c.V1 = p.ReadU16(c.S1 + 86);
                if (CpuTracking) PgxpCpu.Lh(3, c.S1 + 86, c.V1);
                uint tmp_25 = c.A1;
                c.A1 = c.A1 - 1;
                if (CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, tmp_25);
                uint tmp_26 = c.A1;
                c.V0 = c.A1 & 255;
                if (CpuTracking) PgxpCpu.Andi(2, 5, 255, c.V0, tmp_26);
                c.S0 = c.V0;
                if (CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                uint tmp_27 = c.V1;
                c.V1 = c.V1 & 65280;
                if (CpuTracking) PgxpCpu.Andi(3, 3, 65280, c.V1, tmp_27);
                c.V0 = p.ReadU32(c.S1 + 120);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 120, c.V0);
                uint tmp_28 = c.V1;
                uint tmp_29 = c.S0;
                c.V1 = tmp_28 | tmp_29;
                if (CpuTracking) PgxpCpu.Bitwise(3, 3, 16, c.V1, tmp_28, tmp_29);
                p.WriteU16(c.S1 + 86, (ushort)(c.V1 & 0xFFFF));
                if (CpuTracking) PgxpCpu.Sh(3, c.S1 + 86, c.V1);
                uint tmp_30 = c.V0;
                uint tmp_31 = c.A0;
                // +120 += (+128) / 256, the second half of the pair update.
                c.V0 = tmp_30 + tmp_31;
                if (CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, tmp_30, tmp_31);
                p.WriteU32(c.S1 + 120, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 120, c.V0);
                uint tmp_32 = c.A1;
                c.V0 = c.A1 & 255;
                if (CpuTracking) PgxpCpu.Andi(2, 5, 255, c.V0, tmp_32);
                // The counter expired, so +86 is reloaded. func_80014754's V0 is masked to r in
                // 0..63, and r - 448 keeps 0xFE in the high byte and puts 64 + r in the low byte.
                // For example, r = 10 gives -438, whose low 16 bits are 0xFE4A: mode 254 with
                // count 74.
                if (c.V0 == 0)
                {
                    c.RA = 2148574472;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    uint tmp_33 = c.V0;
                    c.V0 = c.V0 & 63;
                    if (CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, tmp_33);
                    uint tmp_34 = c.V0;
                    c.V0 = c.V0 - 448;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, -448, c.V0, tmp_34);
                    p.WriteU16(c.S1 + 86, (ushort)(c.V0 & 0xFFFF));
                    if (CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
                }
                uint tmp_35 = c.S0;
                // Uses S0, the decremented count computed before any reload, not the new +86. Byte
                // +9 = ((count >> 2) & 15) + 4, in 4..19. For example, 200 gives 50 & 15 = 2, so
                // 6, and 60 gives 19.
                c.V0 = c.S0 >> 2;
                if (CpuTracking) PgxpCpu.Srl(2, 16, 2, c.V0, tmp_35);
                uint tmp_36 = c.V0;
                c.V0 = c.V0 & 15;
                if (CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, tmp_36);
                // Loads +116 and +120 and sets V0 = 1 for the writeFrame tail, as in the 254
                // branch.
                c.V1 = p.ReadU32(c.S1 + 116);
                if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 116, c.V1);
                c.A0 = p.ReadU32(c.S1 + 120);
                if (CpuTracking) PgxpCpu.Lw(4, c.S1 + 120, c.A0);
                uint tmp_37 = c.V0;
                c.V0 = c.V0 + 4;
                if (CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, tmp_37);
                p.WriteU8(c.S1 + 9, (byte)(c.V0 & 0xFF));
                if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9, c.V0);
                c.V0 = 1;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                writeFrame = true;
            }
            else
            {
                uint tmp_38 = c.A0;
                // S0 = counter * 2, up to 510, and A0 keeps that mod 256 with bit 0 clear. For
                // example, 144 gives 288 and A0 = 32. A1 and A2 are the addresses of the halfwords
                // at +112 and +114.
                c.V0 = c.A0 & 255;
                if (CpuTracking) PgxpCpu.Andi(2, 4, 255, c.V0, tmp_38);
                uint tmp_39 = c.V0;
                c.S0 = c.V0 << 1;
                if (CpuTracking) PgxpCpu.Sll(16, 2, 1, c.S0, tmp_39);
                uint tmp_40 = c.S0;
                c.A0 = c.S0 & 254;
                if (CpuTracking) PgxpCpu.Andi(4, 16, 254, c.A0, tmp_40);
                uint tmp_41 = c.S1;
                c.A1 = c.S1 + 112;
                if (CpuTracking) PgxpCpu.Addi(5, 17, 112, c.A1, tmp_41);
                uint tmp_42 = c.S1;
                c.A2 = c.S1 + 114;
                if (CpuTracking) PgxpCpu.Addi(6, 17, 114, c.A2, tmp_42);
                c.RA = 2148573680;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001468C(c, m);
                // Both halfwords are read after the call and sign-extended to 32 bits, so negative
                // values carry through the scaling below.
                c.V0 = (uint)((int)((short)p.ReadU16(c.S1 + 112)));
                if (CpuTracking) PgxpCpu.Lh(2, c.S1 + 112, c.V0);
                c.V1 = (uint)((int)((short)p.ReadU16(c.S1 + 114)));
                if (CpuTracking) PgxpCpu.Lh(3, c.S1 + 114, c.V1);
                // +156 and +160 serve as scratch. After this run of stores, +156 = 2 * h112 and
                // +160 = 2 * h114, which later loads pick up. For example, h112 = 300 leaves 600.
                p.WriteU32(c.S1 + 156, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 156, c.V0);
                uint tmp_43 = c.V0;
                c.V0 = c.V0 << 1;
                if (CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, tmp_43);
                p.WriteU32(c.S1 + 160, c.V1);
                if (CpuTracking) PgxpCpu.Sw(3, c.S1 + 160, c.V1);
                p.WriteU32(c.S1 + 156, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 156, c.V0);
                c.V0 = c.V1;
                if (CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                c.V1 = p.ReadU32(c.S1 + 156);
                if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 156, c.V1);
                uint tmp_44 = c.V0;
                c.V0 = c.V0 << 1;
                if (CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, tmp_44);
                p.WriteU32(c.S1 + 160, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 160, c.V0);
                // +88 += (2 * h112) / 256, rounding toward zero. For example, 600 adds 2 and -600
                // adds -2.
                if ((int)c.V1 < 0)
                {
                    uint tmp_45 = c.V1;
                    c.V1 = c.V1 + 255;
                    if (CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, tmp_45);
                }
                uint tmp_46 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, tmp_46);
                c.V0 = p.ReadU32(c.S1 + 88);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 88, c.V0);
                c.A0 = p.ReadU32(c.S1 + 160);
                if (CpuTracking) PgxpCpu.Lw(4, c.S1 + 160, c.A0);
                uint tmp_47 = c.V0;
                uint tmp_48 = c.V1;
                c.V0 = tmp_47 + tmp_48;
                if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_47, tmp_48);
                p.WriteU32(c.S1 + 88, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 88, c.V0);
                // +92 += (2 * h114) / 256, using the doubled value reread from +160.
                if ((int)c.A0 < 0)
                {
                    uint tmp_49 = c.A0;
                    c.A0 = c.A0 + 255;
                    if (CpuTracking) PgxpCpu.Addi(4, 4, 255, c.A0, tmp_49);
                }
                uint tmp_50 = c.A0;
                c.V1 = (uint)((int)c.A0 >> 8);
                if (CpuTracking) PgxpCpu.Sra(3, 4, 8, c.V1, tmp_50);
                c.V0 = p.ReadU32(c.S1 + 92);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 92, c.V0);
                c.A1 = p.ReadU32(c.S1 + 156);
                if (CpuTracking) PgxpCpu.Lw(5, c.S1 + 156, c.A1);
                uint tmp_51 = c.V0;
                uint tmp_52 = c.V1;
                c.V0 = tmp_51 + tmp_52;
                if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_51, tmp_52);
                p.WriteU32(c.S1 + 92, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 92, c.V0);
                // +116 -= (2 * h112) / 256, so +88 and +116 move by the same amount in opposite
                // directions.
                if ((int)c.A1 < 0)
                {
                    uint tmp_53 = c.A1;
                    c.A1 = c.A1 + 255;
                    if (CpuTracking) PgxpCpu.Addi(5, 5, 255, c.A1, tmp_53);
                }
                uint tmp_54 = c.A1;
                c.V1 = (uint)((int)c.A1 >> 8);
                if (CpuTracking) PgxpCpu.Sra(3, 5, 8, c.V1, tmp_54);
                c.V0 = p.ReadU32(c.S1 + 116);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
                c.A0 = p.ReadU32(c.S1 + 160);
                if (CpuTracking) PgxpCpu.Lw(4, c.S1 + 160, c.A0);
                uint tmp_55 = c.V0;
                uint tmp_56 = c.V1;
                c.V0 = tmp_55 - tmp_56;
                if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp_55, tmp_56);
                p.WriteU32(c.S1 + 116, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                // +120 -= (2 * h114) / 256, mirroring +92. A0 then preloads +100 for the damping
                // step.
                if ((int)c.A0 < 0)
                {
                    uint tmp_57 = c.A0;
                    c.A0 = c.A0 + 255;
                    if (CpuTracking) PgxpCpu.Addi(4, 4, 255, c.A0, tmp_57);
                }
                uint tmp_58 = c.A0;
                c.V1 = (uint)((int)c.A0 >> 8);
                if (CpuTracking) PgxpCpu.Sra(3, 4, 8, c.V1, tmp_58);
                c.V0 = p.ReadU32(c.S1 + 120);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 120, c.V0);
                c.A0 = p.ReadU32(c.S1 + 100);
                if (CpuTracking) PgxpCpu.Lw(4, c.S1 + 100, c.A0);
                uint tmp_59 = c.V0;
                uint tmp_60 = c.V1;
                c.V0 = tmp_59 - tmp_60;
                if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp_59, tmp_60);
                p.WriteU32(c.S1 + 120, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 120, c.V0);
                p.WriteU32(c.S1 + 156, c.A0);
                if (CpuTracking) PgxpCpu.Sw(4, c.S1 + 156, c.A0);
                // A nonzero +100 gets 8192 added, and a result that is not negative becomes 0,
                // with +156 as scratch. For example, -20000 gives -11808, -5000 gives 0 and 300
                // gives 0. A zero value is left as it is.
                if (c.A0 != 0)
                {
                    uint tmp_61 = c.A0;
                    c.V0 = c.A0 + 8192;
                    if (CpuTracking) PgxpCpu.Addi(2, 4, 8192, c.V0, tmp_61);
                    p.WriteU32(c.S1 + 156, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 156, c.V0);
                    if ((int)c.V0 >= 0)
                    {
                        p.WriteU32(c.S1 + 156, 0);
                        if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 156, 0);
                    }
                    c.V0 = p.ReadU32(c.S1 + 156);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 156, c.V0);
                    p.WriteU32(c.S1 + 100, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                }
                // +128 is damped the same way: plus 8192, with a result of zero or more stored as
                // 0.
                c.V0 = p.ReadU32(c.S1 + 128);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
                p.WriteU32(c.S1 + 156, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 156, c.V0);
                if (c.V0 != 0)
                {
                    uint tmp_62 = c.V0;
                    c.V0 = c.V0 + 8192;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, 8192, c.V0, tmp_62);
                    p.WriteU32(c.S1 + 156, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 156, c.V0);
                    if ((int)c.V0 >= 0)
                    {
                        p.WriteU32(c.S1 + 156, 0);
                        if (CpuTracking) PgxpCpu.Sw(0, c.S1 + 156, 0);
                    }
                    c.V0 = p.ReadU32(c.S1 + 156);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 156, c.V0);
                    p.WriteU32(c.S1 + 128, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 128, c.V0);
                }
                // +88 += (+96) / 256, rounding toward zero. +156 receives a copy of +96 only as
                // scratch.
                c.V0 = p.ReadU32(c.S1 + 96);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 96, c.V0);
                c.V1 = c.V0;
                if (CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                p.WriteU32(c.S1 + 156, c.V1);
                if (CpuTracking) PgxpCpu.Sw(3, c.S1 + 156, c.V1);
                if ((int)c.V1 < 0)
                {
                    uint tmp_63 = c.V1;
                    c.V1 = c.V1 + 255;
                    if (CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, tmp_63);
                }
                c.V0 = p.ReadU32(c.S1 + 88);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 88, c.V0);
                uint tmp_64 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, tmp_64);
                uint tmp_65 = c.V0;
                uint tmp_66 = c.V1;
                c.V0 = tmp_65 + tmp_66;
                if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_65, tmp_66);
                p.WriteU32(c.S1 + 88, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 88, c.V0);
                // The scaled +88 is compared as unsigned, so a negative quotient counts as large.
                // Anything outside 0..256 fails, for example 66048 gives 258 and -512 gives -2,
                // and that negates +96.
                if ((int)c.V0 < 0)
                {
                    uint tmp_67 = c.V0;
                    c.V0 = c.V0 + 255;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, tmp_67);
                }
                uint tmp_68 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp_68);
                uint tmp_69 = c.V0;
                c.V0 = (uint)((tmp_69 < 257) ? 1 : 0);
                if (CpuTracking) PgxpCpu.Sltiu(2, 2, 257, c.V0, tmp_69);
                if (c.V0 == 0)
                {
                    // +96 = 0 - +96, with the sign flipped as a 32-bit wraparound subtraction.
                    c.V0 = p.ReadU32(c.S1 + 96);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 96, c.V0);
                    uint tmp_70 = 0;
                    uint tmp_71 = c.V0;
                    c.V0 = tmp_70 - tmp_71;
                    if (CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmp_70, tmp_71);
                    p.WriteU32(c.S1 + 96, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 96, c.V0);
                }
                // The same 0..256 test on +92 / 256 decides whether +100 is negated.
                c.V0 = p.ReadU32(c.S1 + 92);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 92, c.V0);
                if ((int)c.V0 < 0)
                {
                    uint tmp_72 = c.V0;
                    c.V0 = c.V0 + 255;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, tmp_72);
                }
                uint tmp_73 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp_73);
                uint tmp_74 = c.V0;
                c.V0 = (uint)((tmp_74 < 257) ? 1 : 0);
                if (CpuTracking) PgxpCpu.Sltiu(2, 2, 257, c.V0, tmp_74);
                if (c.V0 == 0)
                {
                    c.V0 = p.ReadU32(c.S1 + 100);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 100, c.V0);
                    uint tmp_75 = 0;
                    uint tmp_76 = c.V0;
                    c.V0 = tmp_75 - tmp_76;
                    if (CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmp_75, tmp_76);
                    p.WriteU32(c.S1 + 100, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                }
                // +116 += (+124) / 256, and then +120 += (+128) / 256. A0 ends up with the new
                // +116 for the range test.
                c.V1 = p.ReadU32(c.S1 + 124);
                if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 124, c.V1);
                if ((int)c.V1 < 0)
                {
                    uint tmp_77 = c.V1;
                    c.V1 = c.V1 + 255;
                    if (CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, tmp_77);
                }
                uint tmp_78 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, tmp_78);
                c.V0 = p.ReadU32(c.S1 + 116);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 116, c.V0);
                c.A1 = p.ReadU32(c.S1 + 128);
                if (CpuTracking) PgxpCpu.Lw(5, c.S1 + 128, c.A1);
                uint tmp_79 = c.V0;
                uint tmp_80 = c.V1;
                c.V0 = tmp_79 + tmp_80;
                if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_79, tmp_80);
                p.WriteU32(c.S1 + 116, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
                if ((int)c.A1 < 0)
                {
                    uint tmp_81 = c.A1;
                    c.A1 = c.A1 + 255;
                    if (CpuTracking) PgxpCpu.Addi(5, 5, 255, c.A1, tmp_81);
                }
                uint tmp_82 = c.A1;
                c.V1 = (uint)((int)c.A1 >> 8);
                if (CpuTracking) PgxpCpu.Sra(3, 5, 8, c.V1, tmp_82);
                c.V0 = p.ReadU32(c.S1 + 120);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 120, c.V0);
                c.A0 = p.ReadU32(c.S1 + 116);
                if (CpuTracking) PgxpCpu.Lw(4, c.S1 + 116, c.A0);
                uint tmp_83 = c.V0;
                uint tmp_84 = c.V1;
                c.V0 = tmp_83 + tmp_84;
                if (CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_83, tmp_84);
                p.WriteU32(c.S1 + 120, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 120, c.V0);
                // If +116 / 256 falls outside 0..256, +124 is negated. The next test does the same
                // with +120 and +128.
                if ((int)c.A0 < 0)
                {
                    uint tmp_85 = c.A0;
                    c.A0 = c.A0 + 255;
                    if (CpuTracking) PgxpCpu.Addi(4, 4, 255, c.A0, tmp_85);
                }
                uint tmp_86 = c.A0;
                c.V0 = (uint)((int)c.A0 >> 8);
                if (CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, tmp_86);
                uint tmp_87 = c.V0;
                c.V0 = (uint)((tmp_87 < 257) ? 1 : 0);
                if (CpuTracking) PgxpCpu.Sltiu(2, 2, 257, c.V0, tmp_87);
                if (c.V0 == 0)
                {
                    c.V0 = p.ReadU32(c.S1 + 124);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 124, c.V0);
                    uint tmp_88 = 0;
                    uint tmp_89 = c.V0;
                    c.V0 = tmp_88 - tmp_89;
                    if (CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmp_88, tmp_89);
                    p.WriteU32(c.S1 + 124, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 124, c.V0);
                }
                c.V0 = p.ReadU32(c.S1 + 120);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 120, c.V0);
                if ((int)c.V0 < 0)
                {
                    uint tmp_90 = c.V0;
                    c.V0 = c.V0 + 255;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, tmp_90);
                }
                uint tmp_91 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, tmp_91);
                uint tmp_92 = c.V0;
                c.V0 = (uint)((tmp_92 < 257) ? 1 : 0);
                if (CpuTracking) PgxpCpu.Sltiu(2, 2, 257, c.V0, tmp_92);
                if (c.V0 == 0)
                {
                    c.V0 = p.ReadU32(c.S1 + 128);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 128, c.V0);
                    uint tmp_93 = 0;
                    uint tmp_94 = c.V0;
                    c.V0 = tmp_93 - tmp_94;
                    if (CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmp_93, tmp_94);
                    p.WriteU32(c.S1 + 128, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 128, c.V0);
                }
                // Rereads +86 and increments its counter mod 256 under the unchanged high byte.
                // For example, a count of 255 wraps to 0. V0 preloads +100 for the branch below.
                c.A1 = p.ReadU8(c.S1 + 86);
                if (CpuTracking) PgxpCpu.Invalidate(5);
                c.V1 = p.ReadU16(c.S1 + 86);
                if (CpuTracking) PgxpCpu.Lh(3, c.S1 + 86, c.V1);
                uint tmp_95 = c.A1;
                c.A1 = c.A1 + 1;
                if (CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, tmp_95);
                uint tmp_96 = c.A1;
                c.V0 = c.A1 & 255;
                if (CpuTracking) PgxpCpu.Andi(2, 5, 255, c.V0, tmp_96);
                c.S0 = c.V0;
                if (CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                uint tmp_97 = c.V1;
                c.V1 = c.V1 & 65280;
                if (CpuTracking) PgxpCpu.Andi(3, 3, 65280, c.V1, tmp_97);
                c.V0 = p.ReadU32(c.S1 + 100);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 100, c.V0);
                uint tmp_98 = c.V1;
                uint tmp_99 = c.S0;
                c.V1 = tmp_98 | tmp_99;
                if (CpuTracking) PgxpCpu.Bitwise(3, 3, 16, c.V1, tmp_98, tmp_99);
                p.WriteU16(c.S1 + 86, (ushort)(c.V1 & 0xFFFF));
                if (CpuTracking) PgxpCpu.Sh(3, c.S1 + 86, c.V1);
                // The path depends on whether +100, the value after damping and any negation, is
                // nonzero.
                if (c.V0 != 0)
                {
                    // S0 = min(count >> 4, 3) + 2, in 2..5. The else arm adds 2 and then
                    // overwrites S0 with 3 + 2 = 5. For example, a count of 20 gives 3 and a count
                    // of 200 gives 5.
                    uint tmp_100 = c.S0;
                    c.V0 = c.S0 & 0xFFFF;
                    if (CpuTracking) PgxpCpu.Andi(2, 16, 65535, c.V0, tmp_100);
                    uint tmp_101 = c.V0;
                    c.S0 = c.V0 >> 4;
                    if (CpuTracking) PgxpCpu.Srl(16, 2, 4, c.S0, tmp_101);
                    uint tmp_102 = c.S0;
                    c.V0 = (uint)(((int)tmp_102 < 4) ? 1 : 0);
                    if (CpuTracking) PgxpCpu.Slti(2, 16, 4, c.V0, tmp_102);
                    if (c.V0 != 0)
                    {
                        uint tmp_103 = c.S0;
                        c.S0 = c.S0 + 2;
                        if (CpuTracking) PgxpCpu.Addi(16, 16, 2, c.S0, tmp_103);
                    }
                    else
                    {
                        uint tmp_104 = c.S0;
                        c.S0 = c.S0 + 2;
                        if (CpuTracking) PgxpCpu.Addi(16, 16, 2, c.S0, tmp_104);
                        c.S0 = 3;
                        if (CpuTracking) PgxpCpu.Const(16, c.S0);
                        uint tmp_105 = c.S0;
                        c.S0 = c.S0 + 2;
                        if (CpuTracking) PgxpCpu.Addi(16, 16, 2, c.S0, tmp_105);
                    }
                    // The later pair of stores leaves +160 = +116 and +164 = +120. +144 gets the
                    // 2..5 value as a full word, and bytes +6 and +9 are not written on this path.
                    c.V1 = p.ReadU32(c.S1 + 88);
                    if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 88, c.V1);
                    c.A0 = p.ReadU32(c.S1 + 92);
                    if (CpuTracking) PgxpCpu.Lw(4, c.S1 + 92, c.A0);
                    c.A1 = p.ReadU32(c.S1 + 116);
                    if (CpuTracking) PgxpCpu.Lw(5, c.S1 + 116, c.A1);
                    c.A2 = p.ReadU32(c.S1 + 120);
                    if (CpuTracking) PgxpCpu.Lw(6, c.S1 + 120, c.A2);
                    uint tmp_106 = c.S0;
                    c.V0 = c.S0 & 0xFFFF;
                    if (CpuTracking) PgxpCpu.Andi(2, 16, 65535, c.V0, tmp_106);
                    p.WriteU32(c.S1 + 144, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 144, c.V0);
                    p.WriteU32(c.S1 + 160, c.V1);
                    if (CpuTracking) PgxpCpu.Sw(3, c.S1 + 160, c.V1);
                    p.WriteU32(c.S1 + 164, c.A0);
                    if (CpuTracking) PgxpCpu.Sw(4, c.S1 + 164, c.A0);
                    p.WriteU32(c.S1 + 160, c.A1);
                    if (CpuTracking) PgxpCpu.Sw(5, c.S1 + 160, c.A1);
                    p.WriteU32(c.S1 + 164, c.A2);
                    if (CpuTracking) PgxpCpu.Sw(6, c.S1 + 164, c.A2);
                }
                else
                {
                    // When +100 is zero, the count instead produces ((count >> 2) & 15) + 4 in
                    // byte +9, the same formula as in mode 255, followed by the writeFrame tail.
                    uint tmp_107 = c.S0;
                    c.V0 = c.S0 >> 2;
                    if (CpuTracking) PgxpCpu.Srl(2, 16, 2, c.V0, tmp_107);
                    uint tmp_108 = c.V0;
                    c.V0 = c.V0 & 15;
                    if (CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, tmp_108);
                    c.V1 = p.ReadU32(c.S1 + 116);
                    if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 116, c.V1);
                    c.A0 = p.ReadU32(c.S1 + 120);
                    if (CpuTracking) PgxpCpu.Lw(4, c.S1 + 120, c.A0);
                    uint tmp_109 = c.V0;
                    c.V0 = c.V0 + 4;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, tmp_109);
                    p.WriteU8(c.S1 + 9, (byte)(c.V0 & 0xFF));
                    if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9, c.V0);
                    c.V0 = 1;
                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    writeFrame = true;
                }
            }
        }
        // Byte +6 receives V0, which every path that sets writeFrame leaves at 1. +160/+164
        // receive the +116/+120 values loaded just before.
        if (writeFrame)
        {
            p.WriteU8(c.S1 + 6, (byte)(c.V0 & 0xFF));
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6, c.V0);
            p.WriteU32(c.S1 + 160, c.V1);
            if (CpuTracking) PgxpCpu.Sw(3, c.S1 + 160, c.V1);
            p.WriteU32(c.S1 + 164, c.A0);
            if (CpuTracking) PgxpCpu.Sw(4, c.S1 + 164, c.A0);
        }
        // The later stores win, so +160/+164 end up holding +116/+120; the +88/+92 values written
        // first do not remain.
        if (copyPositions)
        {
            c.V0 = p.ReadU32(c.S1 + 88);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 88, c.V0);
            c.V1 = p.ReadU32(c.S1 + 92);
            if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 92, c.V1);
            c.A0 = p.ReadU32(c.S1 + 116);
            if (CpuTracking) PgxpCpu.Lw(4, c.S1 + 116, c.A0);
            c.A1 = p.ReadU32(c.S1 + 120);
            if (CpuTracking) PgxpCpu.Lw(5, c.S1 + 120, c.A1);
            p.WriteU32(c.S1 + 160, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S1 + 160, c.V0);
            p.WriteU32(c.S1 + 164, c.V1);
            if (CpuTracking) PgxpCpu.Sw(3, c.S1 + 164, c.V1);
            p.WriteU32(c.S1 + 160, c.A0);
            if (CpuTracking) PgxpCpu.Sw(4, c.S1 + 160, c.A0);
            p.WriteU32(c.S1 + 164, c.A1);
            if (CpuTracking) PgxpCpu.Sw(5, c.S1 + 164, c.A1);
        }
        // Restores RA, S1 and S0 from the offsets used in the prologue and releases the 32-byte
        // frame, so the caller gets its S0 and S1 back unchanged.
        c.RA = p.ReadU32(c.SP + 24);
        if (CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = p.ReadU32(c.SP + 20);
        if (CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = p.ReadU32(c.SP + 16);
        if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint tmp_110 = c.SP;
        c.SP = c.SP + 32;
        if (CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, tmp_110);
    }
}
