// func_80102058 @ 0x80102058
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// Draws four sprites with GsSortSprite for the object whose pointer arrives in A1, into the
    /// ordering table passed in A0, unless func_80027134 returns -1 for that object. It builds one
    /// GsSPRITE on its stack frame and fills the fields that stay the same for every sprite. Then,
    /// for each sprite, it rewrites the per-sprite fields from a 12-entry packed halfword table
    /// copied onto the frame and submits that same struct again. S0, S1, S2 and RA are saved on
    /// entry and reloaded before return, because the body reuses them as loop state.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102058(CpuContext c, IMemory m)
    {
        // The body needs PSMemory's partial-word and sized accessors. An IMemory of any other type
        // makes this cast throw InvalidCastException before any guest state changes.
        PSMemory pg = (PSMemory)m;
        uint tmpSp;
        // Opens a 104-byte guest stack frame. Layout used below: SP+16..39 hold the copied
        // halfword table, SP+40..75 the sprite struct, SP+80 and SP+84 two output slots, and
        // SP+88..103 the saved registers.
        tmpSp = c.SP;
        c.SP = c.SP - 104u;
        // Each Pgxp call mirrors the instruction just executed into the precision tracker. Guest
        // registers are named by MIPS number: 29 is SP, 2 and 3 are V0 and V1, 4 to 7 are A0 to
        // A3, 16 to 18 are S0 to S2, 31 is RA. Skipping one leaves the tracker's view of that
        // register out of step with the real value.
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, -104, c.SP, tmpSp);
        // S2 is spilled before it is overwritten on the next step; reversing the two steps would
        // lose the caller's S2 for good.
        pg.WriteU32(c.SP + 96u, c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(18, c.SP + 96u, c.S2);
        // S2 keeps the first argument for the whole function, and every GsSortSprite call passes
        // it again in A1.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(18, 4, c.S2);
        // Same ordering rule as for S2: the caller's S0 is saved before A1 replaces it.
        pg.WriteU32(c.SP + 88u, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 88u, c.S0);
        // S0 holds the object pointer until the mode byte at offset 5 is read for the second time.
        // After that S0 becomes the sprite counter.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(16, 5, c.S0);
        // 0x80100000; adding 420 gives 0x801001A4, the start of the 24 bytes copied next.
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        // RA and S1 are saved too, because the calls below overwrite RA and the drawing loops use
        // S1 as the table base index.
        pg.WriteU32(c.SP + 100u, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 100u, c.RA);
        pg.WriteU32(c.SP + 92u, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 92u, c.S1);
        uint tmpV0;
        tmpV0 = c.V0;
        c.T3 = c.V0 + 420u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(11, 2, 420, c.T3, tmpV0);
        // Each ReadWordLeft at addr+3 followed by ReadWordRight at addr+0 builds one full
        // little-endian word without needing addr to be 4-byte aligned. The writes pair up the
        // same way. Three words per batch and two batches move 24 bytes in all.
        c.T0 = pg.ReadWordLeft(c.T0, c.T3 + 3u);
        // For partial-word loads and stores the tracker only marks the register or memory word as
        // unknown; it records no value.
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(8);
        c.T0 = pg.ReadWordRight(c.T0, c.T3 + 0u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(8);
        c.T1 = pg.ReadWordLeft(c.T1, c.T3 + 7u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(9);
        c.T1 = pg.ReadWordRight(c.T1, c.T3 + 4u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(9);
        c.T2 = pg.ReadWordLeft(c.T2, c.T3 + 11u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(10);
        c.T2 = pg.ReadWordRight(c.T2, c.T3 + 8u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(10);
        // The first three words land at SP+16..27, which hold table entries 0 to 5.
        pg.WriteWordLeft(c.SP + 19u, c.T0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 19u, c.T0);
        pg.WriteWordRight(c.SP + 16u, c.T0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 16u, c.T0);
        pg.WriteWordLeft(c.SP + 23u, c.T1);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 23u, c.T1);
        pg.WriteWordRight(c.SP + 20u, c.T1);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 20u, c.T1);
        pg.WriteWordLeft(c.SP + 27u, c.T2);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 27u, c.T2);
        pg.WriteWordRight(c.SP + 24u, c.T2);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 24u, c.T2);
        // The second batch copies source offsets 12..23 to SP+28..39, entries 6 to 11. This
        // completes the 12 halfwords that the drawing loops read at SP+16 + 2*index.
        c.T0 = pg.ReadWordLeft(c.T0, c.T3 + 15u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(8);
        c.T0 = pg.ReadWordRight(c.T0, c.T3 + 12u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(8);
        c.T1 = pg.ReadWordLeft(c.T1, c.T3 + 19u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(9);
        c.T1 = pg.ReadWordRight(c.T1, c.T3 + 16u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(9);
        c.T2 = pg.ReadWordLeft(c.T2, c.T3 + 23u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(10);
        c.T2 = pg.ReadWordRight(c.T2, c.T3 + 20u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(10);
        pg.WriteWordLeft(c.SP + 31u, c.T0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 31u, c.T0);
        pg.WriteWordRight(c.SP + 28u, c.T0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 28u, c.T0);
        pg.WriteWordLeft(c.SP + 35u, c.T1);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 35u, c.T1);
        pg.WriteWordRight(c.SP + 32u, c.T1);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 32u, c.T1);
        pg.WriteWordLeft(c.SP + 39u, c.T2);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 39u, c.T2);
        pg.WriteWordRight(c.SP + 36u, c.T2);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 36u, c.T2);
        // func_80027134 receives the object pointer in A0. If it returns -1 (0xFFFFFFFF) in V0,
        // nothing is drawn.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 16, c.A0);
        // RA is loaded with the guest return address a jal at this point would leave, so the guest
        // register file matches even though the call is a direct C# call.
        c.RA = 2148540644u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80027134(c, m);
        c.V1 = 4294967295u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(3, c.V1);
        // On -1 only A2 is set, and control drops straight to the epilogue. No sprite fields are
        // written and GsSortSprite is never called.
        if (c.V0 == c.V1)
        {
            uint tmpSp2 = c.SP;
            c.A2 = c.SP + 80u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 29, 80, c.A2, tmpSp2);
        }
        else
        {
            // SP+80 in A2 and SP+84 in A3 are the two frame slots handed to func_80028638 below.
            uint tmpSp3 = c.SP;
            c.A2 = c.SP + 80u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 29, 80, c.A2, tmpSp3);
            // Zeroes the attribute word at SP+40, which is the start of the GsSPRITE whose address
            // is later passed in A0.
            pg.WriteU32(c.SP + 40u, 0u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.SP + 40u, 0u);
            // func_80028638 receives the words at object offsets 88 and 92, plus the two frame
            // addresses. Each loop later reads halfwords from those two slots as the base x and
            // base y.
            c.A0 = pg.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
            c.A1 = pg.ReadU32(c.S0 + 92u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
            uint tmpSp4 = c.SP;
            c.A3 = c.SP + 84u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(7, 29, 84, c.A3, tmpSp4);
            // Guest return address, as before the first call.
            c.RA = 2148540676u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            // The global halfword at 0x80060000 - 27876 = 0x8005931C selects the colour set. Zero
            // gives 128 in all three channels; nonzero gives r=151, g=103, b=64.
            uint address1 = c.V0 - 27876u;
            c.V0 = pg.ReadU16(address1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, address1, c.V0);
            if (c.V0 == 0u)
            {
                c.V0 = 151u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                // In this branch the colour bytes r and g at SP+60 and SP+61 become 128. Blue is
                // stored after the if, still from V0 = 128. A value of 128 is the neutral level
                // for PlayStation GPU texture brightness.
                c.V0 = 128u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                pg.WriteU8(c.SP + 60u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.SP + 60u, c.V0);
                pg.WriteU8(c.SP + 61u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.SP + 61u, c.V0);
            }
            else
            {
                // Nonzero flag: r=151 and g=103 are stored here. V0 is left at 64, so the shared
                // store after the if writes b=64.
                c.V0 = 151u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                pg.WriteU8(c.SP + 60u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.SP + 60u, c.V0);
                c.V0 = 103u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                pg.WriteU8(c.SP + 61u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.SP + 61u, c.V0);
                c.V0 = 64u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            }
            // Shared by both branches: the blue channel takes whatever V0 each branch left, 128 or
            // 64.
            pg.WriteU8(c.SP + 62u, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 62u, c.V0);
            // mx at SP+64 is set to 0 and never changed. scalex at SP+68 is 4096, which is 1.0 in
            // the 4.12 fixed-point scale format, so the horizontal size is unscaled.
            c.V0 = 4096u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            pg.WriteU16(c.SP + 64u, 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.SP + 64u, 0u);
            pg.WriteU16(c.SP + 68u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 68u, c.V0);
            // The mode byte at object offset 5 selects how scaley is derived from the signed word
            // at object offset 116. Mode 0 gives value/16 plus a 0..63 term, mode 1 gives
            // value/24, and any other mode gives value/6.
            c.V1 = pg.ReadU8(c.S0 + 5u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            if (c.V1 == 0u)
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                c.RA = 2148540784u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // The V0 this callee leaves is copied into V1 on both sign paths below and later
                // masked to 0..63.
                CastlevaniaChronicles_main.func_80014754(c, m);
                c.A0 = pg.ReadU32(c.S0 + 116u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.S0 + 116u, c.A0);
                // An arithmetic shift rounds toward minus infinity, so a negative value gets 15
                // added first, which makes the shift truncate toward zero like C division.
                // Example: -20 becomes -5, and -5 >> 4 = -1, which matches -20/16 truncated. A
                // value of 4096 stays 4096 and gives 256.
                if ((int)c.A0 >= 0)
                {
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(3, 2, c.V1);
                }
                else
                {
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(3, 2, c.V1);
                    uint tmpA0 = c.A0;
                    c.A0 = c.A0 + 15u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 4, 15, c.A0, tmpA0);
                }
                uint tmpDividend = c.A0;
                // Signed shift by 4, which is division by 16 once the bias above has been applied.
                c.V0 = (uint)((int)c.A0 >> 4);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 4, 4, c.V0, tmpDividend);
                uint tmpRandom = c.V1;
                // Keeps the low six bits of the call result. Example: a result of 104 gives 104 &
                // 63 = 40, so a value of 4096 yields scaley 256 + 40 = 296.
                c.V1 = c.V1 & 63u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(3, 3, 63, c.V1, tmpRandom);
                uint tmpBase = c.V0;
                uint tmpExtra = c.V1;
                c.V0 = tmpBase + tmpExtra;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, tmpBase, tmpExtra);
            }
            else
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                // Mode 1. 0x2AAAAAAB is just over 2^32/6, so HI after the signed multiply is
                // floor(value/6). Shifting right by 2 more divides by 24 in total, and subtracting
                // the sign word (-1 for negatives, 0 otherwise) turns floor into truncation.
                // Example: 4800 gives HI 800, 800 >> 2 = 200, minus 0 = 200.
                if (c.V1 == c.V0)
                {
                    c.V1 = 715784192u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                    c.V0 = 715784192u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    c.V1 = pg.ReadU32(c.S0 + 116u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, c.S0 + 116u, c.V1);
                    uint tmpUpper = c.V0;
                    c.V0 = c.V0 | 43691u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Ori(2, 2, 43691, c.V0, tmpUpper);
                    // The 64-bit signed product is split into LO and HI as MULT does. Only HI is
                    // read afterward.
                    c.LO = (uint)((long)(int)c.V1 * (long)(int)c.V0);
                    c.HI = (uint)((long)(int)c.V1 * (long)(int)c.V0 >> 32);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
                    uint tmpValue = c.V1;
                    // value >> 31 is 0 for non-negative values and -1 for negative ones. It is the
                    // rounding correction subtracted at the end.
                    c.V1 = (uint)((int)c.V1 >> 31);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sra(3, 3, 31, c.V1, tmpValue);
                    c.T0 = c.HI;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Mfhi(8, c.T0, c.HI);
                    uint tmpHigh = c.T0;
                    c.V0 = (uint)((int)c.T0 >> 2);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sra(2, 8, 2, c.V0, tmpHigh);
                    uint tmpQuotient = c.V0;
                    uint tmpSign = c.V1;
                    c.V0 = tmpQuotient - tmpSign;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 2, 3, c.V0, tmpQuotient, tmpSign);
                }
                else
                {
                    // Any other nonzero mode uses the same reciprocal without the extra shift,
                    // giving value/6 truncated toward zero. Example: 4800 gives 800. For -4800, HI
                    // is -801, because 6 * 0x2AAAAAAB = 2^32 + 2 pushes the product just below
                    // -800 * 2^32, and subtracting -1 yields -800.
                    c.V1 = 715784192u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                    uint tmpUpper = c.V1;
                    c.V1 = c.V1 | 43691u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Ori(3, 3, 43691, c.V1, tmpUpper);
                    c.V0 = pg.ReadU32(c.S0 + 116u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, c.S0 + 116u, c.V0);
                    c.LO = (uint)((long)(int)c.V0 * (long)(int)c.V1);
                    c.HI = (uint)((long)(int)c.V0 * (long)(int)c.V1 >> 32);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true);
                    uint tmpValue = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 31);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sra(2, 2, 31, c.V0, tmpValue);
                    c.T0 = c.HI;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Mfhi(8, c.T0, c.HI);
                    uint tmpHigh = c.T0;
                    uint tmpSign = c.V0;
                    c.V0 = tmpHigh - tmpSign;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 8, 2, c.V0, tmpHigh, tmpSign);
                }
            }
            // Whichever branch ran, its V0 becomes scaley at SP+70 (low 16 bits). rotate at SP+72
            // is then cleared, so no rotation is applied.
            pg.WriteU16(c.SP + 70u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 70u, c.V0);
            pg.WriteU32(c.SP + 72u, 0u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.SP + 72u, 0u);
            // The mode byte is read again because V1 was overwritten above. S0 still holds the
            // object pointer at this point and is replaced right after.
            c.V0 = pg.ReadU8(c.S0 + 5u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            if (c.V0 == 0u)
            {
                uint tmpMode = c.V0;
                // S1 = mode*4 is the first table index this call uses: mode 0 draws entries 0..3,
                // mode 1 entries 4..7, mode 2 entries 8..11. S0 counts sprites from 0.
                c.S1 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(17, 2, 2, c.S1, tmpMode);
                c.S0 = 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(16, 0, c.S0);
                uint tmpS1a = c.S1;
                uint tmpS0a = c.S0;
                c.V0 = tmpS1a + tmpS0a;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 17, 16, c.V0, tmpS1a, tmpS0a);
                while (true)
                {
                    // Lets the runtime deliver pending guest interrupts once per iteration of the
                    // drawing loop.
                    Interrupts.Poll(c, m);
                    // The index S1+S0 is doubled into a byte offset from SP+16. A3 then points at
                    // the current halfword entry, which is read several times below to pull out
                    // different bit fields.
                    uint tmpIndex = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 1, c.V0, tmpIndex);
                    uint tmpSpBase = c.SP;
                    c.A3 = c.SP + 16u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(7, 29, 16, c.A3, tmpSpBase);
                    uint tmpTable = c.A3;
                    uint tmpOffset = c.V0;
                    c.A3 = tmpTable + tmpOffset;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(7, 7, 2, c.A3, tmpTable, tmpOffset);
                    c.A2 = pg.ReadU16(c.A3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(6, c.A3, c.A2);
                    // 0xBA2E8BA3 is about 2^35/11, so after the unsigned multiply, HI >> 3 is the
                    // quotient of (entry >> 6) divided by 11. Example: entry 917 gives 917 >> 6 =
                    // 14, the product's HI is 10, and 10 >> 3 = 1 = 14/11.
                    c.V0 = 3123576832u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    uint tmpMagic = c.V0;
                    c.V0 = c.V0 | 35747u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Ori(2, 2, 35747, c.V0, tmpMagic);
                    uint tmpEntry = c.A2;
                    c.A2 = c.A2 >> 6;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Srl(6, 6, 6, c.A2, tmpEntry);
                    c.LO = (uint)((ulong)c.A2 * (ulong)c.V0);
                    c.HI = (uint)((ulong)c.A2 * (ulong)c.V0 >> 32);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Mult(6, 2, c.HI, c.LO, c.A2, c.V0, false);
                    uint tmpSpArg = c.SP;
                    // A0 points at the sprite struct at SP+40 for the GsSortSprite call at the end
                    // of the iteration.
                    c.A0 = c.SP + 40u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 29, 40, c.A0, tmpSpArg);
                    c.T0 = c.HI;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Mfhi(8, c.T0, c.HI);
                    uint tmpHigh = c.T0;
                    c.A1 = c.T0 >> 3;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Srl(5, 8, 3, c.A1, tmpHigh);
                    uint tmpQuotient = c.A1;
                    // Starts tpage = 16*q + 4 + r, where q is the quotient and r is the remainder.
                    // The 16*q + 4 part is built here, before A1 is reused.
                    c.V1 = c.A1 & 65535u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(3, 5, 65535, c.V1, tmpQuotient);
                    uint tmpCell = c.V1;
                    c.V1 = c.V1 << 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 3, 4, c.V1, tmpCell);
                    uint tmpCellOffset = c.V1;
                    c.V1 = c.V1 + 4u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 3, 4, c.V1, tmpCellOffset);
                    uint tmpQuotient2 = c.A1;
                    // 11*q is built as (2q + q)*4 - q, with no multiply instruction. For q = 1
                    // this gives 3, then 12, then 11.
                    c.V0 = c.A1 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 5, 1, c.V0, tmpQuotient2);
                    uint tmpTimes2 = c.V0;
                    uint tmpQuotient3 = c.A1;
                    c.V0 = tmpTimes2 + tmpQuotient3;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 5, c.V0, tmpTimes2, tmpQuotient3);
                    uint tmpTimes3 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 2, c.V0, tmpTimes3);
                    uint tmpTimes12 = c.V0;
                    uint tmpQuotient4 = c.A1;
                    c.V0 = tmpTimes12 - tmpQuotient4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 2, 5, c.V0, tmpTimes12, tmpQuotient4);
                    uint tmpDividend = c.A2;
                    uint tmpProduct = c.V0;
                    // Remainder r = (entry >> 6) - 11*q, which is always 0..10. Example: 14 - 11 =
                    // 3, so tpage = 16 + 4 + 3 = 23.
                    c.A2 = tmpDividend - tmpProduct;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(6, 6, 2, c.A2, tmpDividend, tmpProduct);
                    uint tmpCellX = c.V1;
                    uint tmpRemainder = c.A2;
                    c.V1 = tmpCellX + tmpRemainder;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(3, 3, 6, c.V1, tmpCellX, tmpRemainder);
                    // GsSortSprite takes the sprite pointer in A0, the ordering table in A1 and a
                    // priority in A2. The priority here is fixed at 10.
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 18, c.A1);
                    pg.WriteU16(c.SP + 52u, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(3, c.SP + 52u, c.V1);
                    c.V0 = pg.ReadU16(c.A3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A3, c.V0);
                    c.A2 = 10u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(6, c.A2);
                    uint tmpRaw = c.V0;
                    // cx = 16*(entry >> 9) + 960. Entry 917 gives 1*16 + 960 = 976.
                    c.V0 = c.V0 >> 9;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Srl(2, 2, 9, c.V0, tmpRaw);
                    uint tmpRow = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 4, c.V0, tmpRow);
                    uint tmpRowOffset = c.V0;
                    c.V0 = c.V0 + 960u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, 960, c.V0, tmpRowOffset);
                    pg.WriteU16(c.SP + 56u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 56u, c.V0);
                    c.V0 = pg.ReadU16(c.A3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A3, c.V0);
                    uint tmpCounterShift = c.S0;
                    // 32 times the counter, taken before the counter is incremented, used for the
                    // my offset.
                    c.V1 = c.S0 << 5;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 16, 5, c.V1, tmpCounterShift);
                    uint tmpRaw2 = c.V0;
                    // cy keeps the low nine bits of the entry: 917 & 511 = 405.
                    c.V0 = c.V0 & 511u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 2, 511, c.V0, tmpRaw2);
                    pg.WriteU16(c.SP + 58u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 58u, c.V0);
                    c.V0 = pg.ReadU16(c.A3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A3, c.V0);
                    uint tmpCount = c.S0;
                    // S0 is incremented here, before GsSortSprite, so the loop test after the call
                    // sees how many sprites have been submitted, including this one.
                    c.S0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(16, 16, 1, c.S0, tmpCount);
                    uint tmpRaw3 = c.V0;
                    // u = (entry & 7) * 32, stored as a byte. For 917, 917 & 7 = 5 gives 160.
                    c.V0 = c.V0 & 7u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 2, 7, c.V0, tmpRaw3);
                    uint tmpBits = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 5, c.V0, tmpBits);
                    pg.WriteU8(c.SP + 54u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.SP + 54u, c.V0);
                    // my = 64 - 32*counter, so in mode 0 the four sprites get 64, 32, 0 and -32.
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    uint address2 = c.A3;
                    c.A3 = pg.ReadU16(address2);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(7, address2, c.A3);
                    uint tmpLeft = c.V0;
                    uint tmpRight = c.V1;
                    c.V0 = tmpLeft - tmpRight;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 2, 3, c.V0, tmpLeft, tmpRight);
                    pg.WriteU16(c.SP + 66u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 66u, c.V0);
                    // x = base x - 16 and y = base y, read from the slots that func_80028638
                    // received. All four sprites share this position; among the per-sprite fields
                    // only my follows the counter.
                    c.V0 = pg.ReadU16(c.SP + 80u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.SP + 80u, c.V0);
                    c.V1 = pg.ReadU16(c.SP + 84u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, c.SP + 84u, c.V1);
                    uint tmpPosX = c.V0;
                    c.V0 = c.V0 - 16u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, -16, c.V0, tmpPosX);
                    pg.WriteU16(c.SP + 44u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 44u, c.V0);
                    // Width 31 and height 32 for every sprite.
                    c.V0 = 31u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    pg.WriteU16(c.SP + 48u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 48u, c.V0);
                    c.V0 = 32u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    // v = (entry << 2) & 224, which is bits 3..5 of the entry times 32. For 917,
                    // (917 >> 3) & 7 = 2, so v = 64.
                    uint tmpFlags = c.A3;
                    c.A3 = c.A3 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(7, 7, 2, c.A3, tmpFlags);
                    uint tmpFlags2 = c.A3;
                    c.A3 = c.A3 & 224u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(7, 7, 224, c.A3, tmpFlags2);
                    pg.WriteU16(c.SP + 46u, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(3, c.SP + 46u, c.V1);
                    pg.WriteU16(c.SP + 50u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 50u, c.V0);
                    pg.WriteU8(c.SP + 55u, (byte)c.A3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.SP + 55u, c.A3);
                    c.RA = 2148541128u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    // Submits the struct. Every field not rewritten in this iteration keeps the
                    // value set before the loop or in the previous iteration.
                    CastlevaniaChronicles_main.GsSortSprite(c, m);
                    uint tmpCounter = c.S0;
                    // Signed compare on the already incremented counter. The loop exits after the
                    // fourth sprite, when S0 = 4.
                    c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(2, 16, 4, c.V0, tmpCounter);
                    if (c.V0 == 0u)
                        break;
                    // The next table index, S1 + S0, for the following iteration.
                    uint tmpS1Next = c.S1;
                    uint tmpS0Next = c.S0;
                    c.V0 = tmpS1Next + tmpS0Next;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 17, 16, c.V0, tmpS1Next, tmpS0Next);
                }
                // On this path V0 is left as S1 + S0, which is 4 in mode 0. That is the value V0
                // holds when the function returns.
                uint tmpS1b = c.S1;
                uint tmpS0b = c.S0;
                c.V0 = tmpS1b + tmpS0b;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 17, 16, c.V0, tmpS1b, tmpS0b);
            }
            else
            {
                // Nonzero mode walks the same four entries but in two loops. The first pair
                // (counters 0 and 1) is drawn 64 above the base y, the second pair (counters 2 and
                // 3) 64 below it, each with its own my pattern.
                uint tmpMode = c.V0;
                c.S1 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(17, 2, 2, c.S1, tmpMode);
                c.S0 = 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(16, 0, c.S0);
                uint tmpS1a = c.S1;
                uint tmpS0a = c.S0;
                c.V0 = tmpS1a + tmpS0a;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 17, 16, c.V0, tmpS1a, tmpS0a);
                while (true)
                {
                    // The field extraction in this loop matches the mode 0 loop: tpage, cx, cy, u
                    // and v come from the entry the same way.
                    Interrupts.Poll(c, m);
                    uint tmpIndex = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 1, c.V0, tmpIndex);
                    uint tmpSpBase = c.SP;
                    c.A3 = c.SP + 16u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(7, 29, 16, c.A3, tmpSpBase);
                    uint tmpTable = c.A3;
                    uint tmpOffset = c.V0;
                    c.A3 = tmpTable + tmpOffset;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(7, 7, 2, c.A3, tmpTable, tmpOffset);
                    c.A2 = pg.ReadU16(c.A3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(6, c.A3, c.A2);
                    c.V0 = 3123576832u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    uint tmpMagic = c.V0;
                    c.V0 = c.V0 | 35747u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Ori(2, 2, 35747, c.V0, tmpMagic);
                    uint tmpEntry = c.A2;
                    c.A2 = c.A2 >> 6;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Srl(6, 6, 6, c.A2, tmpEntry);
                    c.LO = (uint)((ulong)c.A2 * (ulong)c.V0);
                    c.HI = (uint)((ulong)c.A2 * (ulong)c.V0 >> 32);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Mult(6, 2, c.HI, c.LO, c.A2, c.V0, false);
                    uint tmpSpArg = c.SP;
                    c.A0 = c.SP + 40u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 29, 40, c.A0, tmpSpArg);
                    c.T0 = c.HI;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Mfhi(8, c.T0, c.HI);
                    uint tmpHigh = c.T0;
                    c.A1 = c.T0 >> 3;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Srl(5, 8, 3, c.A1, tmpHigh);
                    uint tmpQuotient = c.A1;
                    c.V1 = c.A1 & 65535u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(3, 5, 65535, c.V1, tmpQuotient);
                    uint tmpCell = c.V1;
                    c.V1 = c.V1 << 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 3, 4, c.V1, tmpCell);
                    uint tmpCellOffset = c.V1;
                    c.V1 = c.V1 + 4u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 3, 4, c.V1, tmpCellOffset);
                    uint tmpQuotient2 = c.A1;
                    c.V0 = c.A1 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 5, 1, c.V0, tmpQuotient2);
                    uint tmpTimes2 = c.V0;
                    uint tmpQuotient3 = c.A1;
                    c.V0 = tmpTimes2 + tmpQuotient3;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 5, c.V0, tmpTimes2, tmpQuotient3);
                    uint tmpTimes3 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 2, c.V0, tmpTimes3);
                    uint tmpTimes12 = c.V0;
                    uint tmpQuotient4 = c.A1;
                    c.V0 = tmpTimes12 - tmpQuotient4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 2, 5, c.V0, tmpTimes12, tmpQuotient4);
                    uint tmpDividend = c.A2;
                    uint tmpProduct = c.V0;
                    c.A2 = tmpDividend - tmpProduct;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(6, 6, 2, c.A2, tmpDividend, tmpProduct);
                    uint tmpCellX = c.V1;
                    uint tmpRemainder = c.A2;
                    c.V1 = tmpCellX + tmpRemainder;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(3, 3, 6, c.V1, tmpCellX, tmpRemainder);
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 18, c.A1);
                    pg.WriteU16(c.SP + 52u, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(3, c.SP + 52u, c.V1);
                    c.V0 = pg.ReadU16(c.A3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A3, c.V0);
                    c.A2 = 10u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(6, c.A2);
                    uint tmpRaw = c.V0;
                    c.V0 = c.V0 >> 9;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Srl(2, 2, 9, c.V0, tmpRaw);
                    uint tmpRow = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 4, c.V0, tmpRow);
                    uint tmpRowOffset = c.V0;
                    c.V0 = c.V0 + 960u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, 960, c.V0, tmpRowOffset);
                    pg.WriteU16(c.SP + 56u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 56u, c.V0);
                    c.V0 = pg.ReadU16(c.A3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A3, c.V0);
                    // V1 = -counter. After the shift left by 5 below, my = 0 and then -32 for the
                    // first pair.
                    uint tmpZero = 0u;
                    uint tmpCounterNeg = c.S0;
                    c.V1 = tmpZero - tmpCounterNeg;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(3, 0, 16, c.V1, tmpZero, tmpCounterNeg);
                    uint tmpRaw2 = c.V0;
                    c.V0 = c.V0 & 511u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 2, 511, c.V0, tmpRaw2);
                    pg.WriteU16(c.SP + 58u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 58u, c.V0);
                    c.V0 = pg.ReadU16(c.A3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A3, c.V0);
                    uint tmpCount = c.S0;
                    c.S0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(16, 16, 1, c.S0, tmpCount);
                    uint tmpRaw3 = c.V0;
                    c.V0 = c.V0 & 7u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 2, 7, c.V0, tmpRaw3);
                    uint tmpBits = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 5, c.V0, tmpBits);
                    pg.WriteU8(c.SP + 54u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.SP + 54u, c.V0);
                    uint address3 = c.A3;
                    c.A3 = pg.ReadU16(address3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(7, address3, c.A3);
                    c.V0 = pg.ReadU16(c.SP + 80u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.SP + 80u, c.V0);
                    uint tmpShift = c.V1;
                    c.V1 = c.V1 << 5;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 3, 5, c.V1, tmpShift);
                    // In this loop my is written before y is computed, since V1 is then reused for
                    // the y value.
                    pg.WriteU16(c.SP + 66u, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(3, c.SP + 66u, c.V1);
                    c.V1 = pg.ReadU16(c.SP + 84u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, c.SP + 84u, c.V1);
                    uint tmpPosX = c.V0;
                    c.V0 = c.V0 - 16u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, -16, c.V0, tmpPosX);
                    uint tmpPosY = c.V1;
                    // First pair: y = base y - 64.
                    c.V1 = c.V1 - 64u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 3, -64, c.V1, tmpPosY);
                    pg.WriteU16(c.SP + 44u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 44u, c.V0);
                    c.V0 = 31u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    pg.WriteU16(c.SP + 48u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 48u, c.V0);
                    c.V0 = 32u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    uint tmpFlags = c.A3;
                    c.A3 = c.A3 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(7, 7, 2, c.A3, tmpFlags);
                    uint tmpFlags2 = c.A3;
                    c.A3 = c.A3 & 224u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(7, 7, 224, c.A3, tmpFlags2);
                    pg.WriteU16(c.SP + 46u, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(3, c.SP + 46u, c.V1);
                    pg.WriteU16(c.SP + 50u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 50u, c.V0);
                    pg.WriteU8(c.SP + 55u, (byte)c.A3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.SP + 55u, c.A3);
                    c.RA = 2148541372u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortSprite(c, m);
                    uint tmpCounter = c.S0;
                    // Leaves after two sprites so the second loop can apply its own y and my.
                    c.V0 = (uint)((int)c.S0 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(2, 16, 2, c.V0, tmpCounter);
                    if (c.V0 == 0u)
                        break;
                    uint tmpS1Next = c.S1;
                    uint tmpS0Next = c.S0;
                    c.V0 = tmpS1Next + tmpS0Next;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 17, 16, c.V0, tmpS1Next, tmpS0Next);
                }
                uint tmpS1b = c.S1;
                uint tmpS0b = c.S0;
                c.V0 = tmpS1b + tmpS0b;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 17, 16, c.V0, tmpS1b, tmpS0b);
                // Restarting at counter 2 continues with entries 4*mode+2 and 4*mode+3.
                c.S0 = 2u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(16, c.S0);
                uint tmpS1c = c.S1;
                uint tmpS0c = c.S0;
                c.V0 = tmpS1c + tmpS0c;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 17, 16, c.V0, tmpS1c, tmpS0c);
                while (true)
                {
                    // Same per-entry extraction again, for the second pair.
                    Interrupts.Poll(c, m);
                    uint tmpIndex = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 1, c.V0, tmpIndex);
                    uint tmpSpBase = c.SP;
                    c.A3 = c.SP + 16u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(7, 29, 16, c.A3, tmpSpBase);
                    uint tmpTable = c.A3;
                    uint tmpOffset = c.V0;
                    c.A3 = tmpTable + tmpOffset;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(7, 7, 2, c.A3, tmpTable, tmpOffset);
                    c.A2 = pg.ReadU16(c.A3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(6, c.A3, c.A2);
                    c.V0 = 3123576832u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    uint tmpMagic = c.V0;
                    c.V0 = c.V0 | 35747u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Ori(2, 2, 35747, c.V0, tmpMagic);
                    uint tmpEntry = c.A2;
                    c.A2 = c.A2 >> 6;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Srl(6, 6, 6, c.A2, tmpEntry);
                    c.LO = (uint)((ulong)c.A2 * (ulong)c.V0);
                    c.HI = (uint)((ulong)c.A2 * (ulong)c.V0 >> 32);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Mult(6, 2, c.HI, c.LO, c.A2, c.V0, false);
                    uint tmpSpArg = c.SP;
                    c.A0 = c.SP + 40u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 29, 40, c.A0, tmpSpArg);
                    c.T0 = c.HI;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Mfhi(8, c.T0, c.HI);
                    uint tmpHigh = c.T0;
                    c.A1 = c.T0 >> 3;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Srl(5, 8, 3, c.A1, tmpHigh);
                    uint tmpQuotient = c.A1;
                    c.V1 = c.A1 & 65535u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(3, 5, 65535, c.V1, tmpQuotient);
                    uint tmpCell = c.V1;
                    c.V1 = c.V1 << 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 3, 4, c.V1, tmpCell);
                    uint tmpCellOffset = c.V1;
                    c.V1 = c.V1 + 4u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 3, 4, c.V1, tmpCellOffset);
                    uint tmpQuotient2 = c.A1;
                    c.V0 = c.A1 << 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 5, 1, c.V0, tmpQuotient2);
                    uint tmpTimes2 = c.V0;
                    uint tmpQuotient3 = c.A1;
                    c.V0 = tmpTimes2 + tmpQuotient3;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 5, c.V0, tmpTimes2, tmpQuotient3);
                    uint tmpTimes3 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 2, c.V0, tmpTimes3);
                    uint tmpTimes12 = c.V0;
                    uint tmpQuotient4 = c.A1;
                    c.V0 = tmpTimes12 - tmpQuotient4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 2, 5, c.V0, tmpTimes12, tmpQuotient4);
                    uint tmpDividend = c.A2;
                    uint tmpProduct = c.V0;
                    c.A2 = tmpDividend - tmpProduct;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(6, 6, 2, c.A2, tmpDividend, tmpProduct);
                    uint tmpCellX = c.V1;
                    uint tmpRemainder = c.A2;
                    c.V1 = tmpCellX + tmpRemainder;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(3, 3, 6, c.V1, tmpCellX, tmpRemainder);
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 18, c.A1);
                    pg.WriteU16(c.SP + 52u, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(3, c.SP + 52u, c.V1);
                    c.V0 = pg.ReadU16(c.A3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A3, c.V0);
                    c.A2 = 10u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(6, c.A2);
                    uint tmpRaw = c.V0;
                    c.V0 = c.V0 >> 9;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Srl(2, 2, 9, c.V0, tmpRaw);
                    uint tmpRow = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 4, c.V0, tmpRow);
                    uint tmpRowOffset = c.V0;
                    c.V0 = c.V0 + 960u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, 960, c.V0, tmpRowOffset);
                    pg.WriteU16(c.SP + 56u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 56u, c.V0);
                    c.V0 = pg.ReadU16(c.A3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A3, c.V0);
                    uint tmpCounterShift = c.S0;
                    c.V1 = c.S0 << 5;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 16, 5, c.V1, tmpCounterShift);
                    uint tmpRaw2 = c.V0;
                    c.V0 = c.V0 & 511u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 2, 511, c.V0, tmpRaw2);
                    pg.WriteU16(c.SP + 58u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 58u, c.V0);
                    c.V0 = pg.ReadU16(c.A3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A3, c.V0);
                    uint tmpCount = c.S0;
                    c.S0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(16, 16, 1, c.S0, tmpCount);
                    uint tmpRaw3 = c.V0;
                    c.V0 = c.V0 & 7u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 2, 7, c.V0, tmpRaw3);
                    uint tmpBits = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 5, c.V0, tmpBits);
                    pg.WriteU8(c.SP + 54u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.SP + 54u, c.V0);
                    // Second pair: my = 128 - 32*counter, giving 64 and 32 for counters 2 and 3.
                    c.V0 = 128u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    uint address4 = c.A3;
                    c.A3 = pg.ReadU16(address4);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(7, address4, c.A3);
                    uint tmpLeft = c.V0;
                    uint tmpRight = c.V1;
                    c.V0 = tmpLeft - tmpRight;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 2, 3, c.V0, tmpLeft, tmpRight);
                    pg.WriteU16(c.SP + 66u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 66u, c.V0);
                    c.V0 = pg.ReadU16(c.SP + 80u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.SP + 80u, c.V0);
                    c.V1 = pg.ReadU16(c.SP + 84u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, c.SP + 84u, c.V1);
                    uint tmpPosX = c.V0;
                    c.V0 = c.V0 - 16u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, -16, c.V0, tmpPosX);
                    uint tmpPosY = c.V1;
                    // Second pair: y = base y + 64.
                    c.V1 = c.V1 + 64u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 3, 64, c.V1, tmpPosY);
                    pg.WriteU16(c.SP + 44u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 44u, c.V0);
                    c.V0 = 31u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    pg.WriteU16(c.SP + 48u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 48u, c.V0);
                    c.V0 = 32u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    uint tmpFlags = c.A3;
                    c.A3 = c.A3 << 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(7, 7, 2, c.A3, tmpFlags);
                    uint tmpFlags2 = c.A3;
                    c.A3 = c.A3 & 224u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(7, 7, 224, c.A3, tmpFlags2);
                    pg.WriteU16(c.SP + 46u, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(3, c.SP + 46u, c.V1);
                    pg.WriteU16(c.SP + 50u, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 50u, c.V0);
                    pg.WriteU8(c.SP + 55u, (byte)c.A3);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.SP + 55u, c.A3);
                    c.RA = 2148541612u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortSprite(c, m);
                    uint tmpCounter = c.S0;
                    // Stops once the counter reaches 4, so nonzero modes also submit four sprites
                    // in total.
                    c.V0 = (uint)((int)c.S0 < 4 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(2, 16, 4, c.V0, tmpCounter);
                    if (c.V0 == 0u)
                        break;
                    uint tmpS1Next = c.S1;
                    uint tmpS0Next = c.S0;
                    c.V0 = tmpS1Next + tmpS0Next;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 17, 16, c.V0, tmpS1Next, tmpS0Next);
                }
                // V0 is left as S1 + 4 when this path returns, for example 8 in mode 1.
                uint tmpS1d = c.S1;
                uint tmpS0d = c.S0;
                c.V0 = tmpS1d + tmpS0d;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 17, 16, c.V0, tmpS1d, tmpS0d);
            }
        }
        // The epilogue reloads RA, S2, S1 and S0 from the slots written in the prologue, then
        // releases the 104-byte frame. The caller sees those registers unchanged whichever path
        // ran, including the early -1 exit.
        c.RA = pg.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 100u, c.RA);
        c.S2 = pg.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 96u, c.S2);
        c.S1 = pg.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 92u, c.S1);
        c.S0 = pg.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 88u, c.S0);
        uint tmpSpEnd;
        tmpSpEnd = c.SP;
        c.SP = c.SP + 104u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 104, c.SP, tmpSpEnd);
    }
}
