/*
 * Dispatches on the code byte at offset 5 of the record passed in A1. Codes 129, 130, 141 and 142
 * each go to their own stage routine. Code 128, and code 134 when the word at record offset 116 is
 * 0 or 1, builds a sprite record on the stack and passes it to GsSortFastSprite. Codes 0 and 1 do
 * nothing, and the remaining codes go to func_801098A8. The routine works on emulated MIPS
 * registers in CpuContext and on guest memory. It opens an 88-byte frame, saves RA, S0 and S1,
 * holds the record in S0 and the incoming A0 in S1, and restores all three at the end.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// NoInlining makes the JIT keep this guest routine as its own host method instead of merging
    /// it into callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010672C(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory. The local helpers at the
        // bottom use this typed view through the closure.
        var mem = (PSMemory)m;
        // Frame layout: 72, 76 and 80 hold the saved S0, S1 and RA. 56 to 68 receive halfwords
        // back from func_80028638. 16 to 35 hold the sprite record whose address goes to
        // GsSortFastSprite in A0.
        uint sp = c.SP;
        c.SP = c.SP - 88u;
        // With CPU tracking on, each step is mirrored to PgxpCpu with MIPS register numbers and
        // the new and old values: 29 = SP, 31 = RA, 16/17 = S0/S1, 2/3 = V0/V1, 4-7 = A0-A3. Every
        // block of this form below follows the same pattern.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)-88), c.SP, sp);
        }
        // S1 and S0 are callee-saved under the MIPS convention. They are stored before being
        // reused, so the caller gets its own values back from the epilogue.
        mem.WriteU32((uint)(c.SP + 76u), c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, (uint)(c.SP + 76u), c.S1);
        }
        mem.WriteU32((uint)(c.SP + 72u), c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, (uint)(c.SP + 72u), c.S0);
        }
        // The record pointer moves from A1 to S0 because A1 is overwritten when arguments for the
        // inner calls are set up, and the record is still read after func_80028638 returns.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 5, c.S0);
        }
        // RA is saved because most branches make a call that overwrites it, and the epilogue
        // reloads it from this slot.
        mem.WriteU32((uint)(c.SP + 80u), c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, (uint)(c.SP + 80u), c.RA);
        }
        // The code byte is read zero-extended, so it is 0-255. The signed comparisons below
        // therefore order it the same as unsigned ones would.
        c.V1 = mem.ReadU8((uint)(c.S0 + 5u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        // Code 129 is tested before any range check, so it never reaches the range branches below.
        c.V0 = 129u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        if (c.V1 == c.V0)
        {
            // The incoming A0 is parked in S1 on every path. Later steps overwrite A0 with other
            // arguments and need the first argument again.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 4, c.S1);
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 17, c.A0);
            }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 16, c.A1);
            }
            // RA is loaded with the guest return address the callee would see after a real
            // jump-and-link. Each call below is preceded by the same kind of constant.
            c.RA = 2148558924u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // func_80105CD4 gets the same two arguments this routine received: A0 unchanged and A1
            // = record.
            func_80105CD4(c, m);
        }
        else
        {
            c.S1 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 4, c.S1);
            }
            uint tmp_0 = c.V1;
            // V0 becomes 1 when the code is below 130. Codes 130-255 take the branch below, and
            // codes 0-128 take the else branch near the end.
            c.V0 = (uint)((int)c.V1 < 130 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 3, unchecked((short)130), c.V0, tmp_0);
            }
            if (c.V0 == 0u)
            {
                c.V0 = 134u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // Code 134 places a sprite from positions computed by func_80028638. The word at
                // record offset 116 then chooses between two layouts.
                if (c.V1 == c.V0)
                {
                    uint tmp_3 = c.V1;
                    c.V0 = (uint)((int)c.V1 < 135 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 3, unchecked((short)135), c.V0, tmp_3);
                    }
                    uint sp_4 = c.SP;
                    // A2 and A3 are the addresses of frame slots 64 and 68. After the call, the
                    // halfwords at those slots are read back as the two base coordinates of the
                    // sprite.
                    c.A2 = c.SP + 64u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(6, 29, unchecked((short)64), c.A2, sp_4);
                    }
                    // The words at record offsets 88 and 92 are the first two arguments to
                    // func_80028638.
                    c.A0 = mem.ReadU32((uint)(c.S0 + 88u));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, (uint)(c.S0 + 88u), c.A0);
                    }
                    c.A1 = mem.ReadU32((uint)(c.S0 + 92u));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(5, (uint)(c.S0 + 92u), c.A1);
                    }
                    uint sp_5 = c.SP;
                    c.A3 = c.SP + 68u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(7, 29, unchecked((short)68), c.A3, sp_5);
                    }
                    c.RA = 2148558968u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80028638(c, m);
                    // These fields are shared by both code-134 layouts: word 64 at frame+16,
                    // halfword 23 at +28, halfword 448 at +32 and halfword 454 at +34. The
                    // code-128 path writes the same fields but stores 453 at +34.
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32((uint)(c.SP + 16u), c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, (uint)(c.SP + 16u), c.V0);
                    }
                    c.V0 = 23u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU16((uint)(c.SP + 28u), (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, (uint)(c.SP + 28u), c.V0);
                    }
                    c.V0 = 448u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU16((uint)(c.SP + 32u), (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, (uint)(c.SP + 32u), c.V0);
                    }
                    c.V0 = 454u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU16((uint)(c.SP + 34u), (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, (uint)(c.SP + 34u), c.V0);
                    }
                    // Word 116 of the record selects the layout. 0 gives 16 in both size
                    // halfwords, 1 gives 32 through SortSprite, and any other value sorts nothing.
                    c.V1 = mem.ReadU32((uint)(c.S0 + 116u));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, (uint)(c.S0 + 116u), c.V1);
                    }
                    if (c.V1 == 0u)
                    {
                        // V0 = 1 here is overwritten by the record load just below before it is
                        // used.
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // A0 = sprite record address, A1 = the saved incoming A0, A2 = 14. These
                        // are the three arguments GsSortFastSprite receives at the end of this
                        // block.
                        uint sp_0 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, sp_0);
                        }
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(5, 17, c.A1);
                        }
                        c.A2 = 14u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(6, c.A2);
                        }
                        // The halfword at record offset 86 is read zero-extended. In this layout
                        // only its low two bits matter.
                        c.V0 = mem.ReadU16((uint)(c.S0 + 86u));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, (uint)(c.S0 + 86u), c.V0);
                        }
                        c.V1 = 112u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(3, c.V1);
                        }
                        // The byte at +31 is fixed at 112 in this layout. In the SortSprite
                        // layouts it comes from A3 instead.
                        mem.WriteU8((uint)(c.SP + 31u), (byte)c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem((uint)(c.SP + 31u), c.V1);
                        }
                        // The same 16 goes into both halfwords at +24 and +26. The positions below
                        // are offset by half of it.
                        c.V1 = 16u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(3, c.V1);
                        }
                        mem.WriteU16((uint)(c.SP + 24u), (ushort)c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(3, (uint)(c.SP + 24u), c.V1);
                        }
                        mem.WriteU16((uint)(c.SP + 26u), (ushort)c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(3, (uint)(c.SP + 26u), c.V1);
                        }
                        // V1 takes the second base value, written to frame slot 68 by
                        // func_80028638. It is adjusted and stored at +22 further down.
                        c.V1 = mem.ReadU16((uint)(c.SP + 68u));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(3, (uint)(c.SP + 68u), c.V1);
                        }
                        // The byte at +30 becomes ((h & 3) << 4) - 96, cut to a byte. For example,
                        // h = 2 gives 32 - 96 = -64, stored as 0xC0 = 192. h = 0, 1 and 3 give
                        // 160, 176 and 208.
                        uint v1_16 = c.V0;
                        c.V0 = c.V0 & 3u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 2, 3, c.V0, v1_16);
                        }
                        uint v0_11 = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 4, c.V0, v0_11);
                        }
                        uint v0_12 = c.V0;
                        c.V0 = c.V0 - 96u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, unchecked((short)-96), c.V0, v0_12);
                        }
                        mem.WriteU8((uint)(c.SP + 30u), (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem((uint)(c.SP + 30u), c.V0);
                        }
                        c.V0 = mem.ReadU16((uint)(c.SP + 64u));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, (uint)(c.SP + 64u), c.V0);
                        }
                        // Both base values drop by 8, half of the 16 stored above. A base of 100
                        // at slot 68 becomes 92 at +22. A base below 8 wraps when written as an
                        // unsigned halfword, for example 4 becomes 0xFFFC.
                        uint v1_17 = c.V1;
                        c.V1 = c.V1 - 8u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, unchecked((short)-8), c.V1, v1_17);
                        }
                        mem.WriteU16((uint)(c.SP + 22u), (ushort)c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(3, (uint)(c.SP + 22u), c.V1);
                        }
                        uint v0_13 = c.V0;
                        c.V0 = c.V0 - 8u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, v0_13);
                        }
                        mem.WriteU16((uint)(c.SP + 20u), (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, (uint)(c.SP + 20u), c.V0);
                        }
                        // After GsSortFastSprite returns, control falls through to the shared
                        // epilogue.
                        c.RA = 2148559112u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    }
                    else
                    {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // This layout is used only when word 116 is exactly 1.
                        if (c.V1 == c.V0)
                        {
                            uint sp_2 = c.SP;
                            c.A0 = c.SP + 16u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, sp_2);
                            }
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 17, c.A1);
                            }
                            c.A2 = 14u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(6, c.A2);
                            }
                            c.V0 = mem.ReadU16((uint)(c.S0 + 86u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, (uint)(c.S0 + 86u), c.V0);
                            }
                            // In this layout the halfword from slot 68 is reduced by 16, half of
                            // the 32 that SortSprite writes as the size.
                            c.V1 = mem.ReadU16((uint)(c.SP + 68u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(3, (uint)(c.SP + 68u), c.V1);
                            }
                            // The byte at +30 becomes ((h & 1) << 5) - 96, cut to a byte. An even
                            // h gives 160 (0xA0) and an odd h gives 192 (0xC0).
                            uint v1_11 = c.V0;
                            c.V0 = c.V0 & 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 2, 1, c.V0, v1_11);
                            }
                            uint v0_6 = c.V0;
                            c.V0 = c.V0 << 5;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, 5, c.V0, v0_6);
                            }
                            uint v0_7 = c.V0;
                            c.V0 = c.V0 - 96u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, unchecked((short)-96), c.V0, v0_7);
                            }
                            mem.WriteU8((uint)(c.SP + 30u), (byte)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem((uint)(c.SP + 30u), c.V0);
                            }
                            // The halfword at record offset 86 is read again into A3 so it can be
                            // turned into the +31 byte separately from the +30 byte.
                            c.A3 = mem.ReadU16((uint)(c.S0 + 86u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(7, (uint)(c.S0 + 86u), c.A3);
                            }
                            c.V0 = mem.ReadU16((uint)(c.SP + 64u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, (uint)(c.SP + 64u), c.V0);
                            }
                            // Both base values drop by 16. A base of 100 at slot 64 gives 84 at
                            // +20.
                            uint v1_12 = c.V1;
                            c.V1 = c.V1 - 16u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 3, unchecked((short)-16), c.V1, v1_12);
                            }
                            mem.WriteU16((uint)(c.SP + 22u), (ushort)c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(3, (uint)(c.SP + 22u), c.V1);
                            }
                            uint v0_9 = c.V0;
                            c.V0 = c.V0 - 16u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, unchecked((short)-16), c.V0, v0_9);
                            }
                            mem.WriteU16((uint)(c.SP + 20u), (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, (uint)(c.SP + 20u), c.V0);
                            }
                            // V0 = 32 is the size that SortSprite stores in both +24 and +26.
                            c.V0 = 32u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // A3 becomes ((h << 4) & 32) - 128, which keeps only bit 1 of h. h = 2
                            // or 3 gives 32 - 128 = -96, whose low byte is 160. h = 0 or 1 gives
                            // -128, low byte 128. SortSprite writes that low byte to +31.
                            uint a3_3 = c.A3;
                            c.A3 = c.A3 << 4;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(7, 7, 4, c.A3, a3_3);
                            }
                            uint a3_4 = c.A3;
                            c.A3 = c.A3 & 32u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(7, 7, 32, c.A3, a3_4);
                            }
                            uint a3_2 = c.A3;
                            c.A3 = c.A3 - 128u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(7, 7, unchecked((short)-128), c.A3, a3_2);
                            }
                            // A0 to A2 were already set above, so SortSprite only finishes the
                            // record and makes the call.
                            SortSprite();
                        }
                        else
                        {
                            // For any other value of word 116, only A0 is pointed at the partly
                            // filled record. No call follows, and the epilogue runs next.
                            uint sp_3 = c.SP;
                            c.A0 = c.SP + 16u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, sp_3);
                            }
                        }
                    }
                }
                else
                {
                    // This branch handles codes 130-133 and 135-255, because 134 was taken above.
                    uint tmp_4 = c.V1;
                    c.V0 = (uint)((int)c.V1 < 135 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 3, unchecked((short)135), c.V0, tmp_4);
                    }
                    // Codes 135 and up split three ways: 143-255 go to the fallback, 141 and 142
                    // go to func_80109BBC, and 135-140 go to the fallback.
                    if (c.V0 == 0u)
                    {
                        c.V0 = 130u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        uint tmp_5 = c.V1;
                        c.V0 = (uint)((int)c.V1 < 143 ? 1 : 0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 3, unchecked((short)143), c.V0, tmp_5);
                        }
                        if (c.V0 == 0u)
                        {
                            uint tmp_6 = c.V1;
                            c.V0 = (uint)((int)c.V1 < 141 ? 1 : 0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 3, unchecked((short)141), c.V0, tmp_6);
                            }
                            // CallFallbackHandler needs A0 set by its caller. It supplies A1
                            // itself.
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, c.A0);
                            }
                            CallFallbackHandler();
                        }
                        else
                        {
                            uint tmp_7 = c.V1;
                            c.V0 = (uint)((int)c.V1 < 141 ? 1 : 0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 3, unchecked((short)141), c.V0, tmp_7);
                            }
                            // Codes 135-140 end up here.
                            if (c.V0 != 0u)
                            {
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 17, c.A0);
                                }
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 17, c.A0);
                                }
                                CallFallbackHandler();
                            }
                            else
                            {
                                // Codes 141 and 142 end up here.
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(4, 17, c.A0);
                                }
                                c.A1 = c.S0;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Move(5, 16, c.A1);
                                }
                                c.RA = 2148559224u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(31, c.RA);
                                }
                                // func_80109BBC gets the same two arguments as this routine: the
                                // saved A0 and the record.
                                func_80109BBC(c, m);
                            }
                        }
                    }
                    else
                    {
                        c.V0 = 130u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // Code 130 goes to func_80106020, and codes 131-133 go to the fallback.
                        if (c.V1 == c.V0)
                        {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, c.A0);
                            }
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 16, c.A1);
                            }
                            c.RA = 2148558940u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // func_80106020 is given the saved A0 and the record, the same pair
                            // this routine received.
                            func_80106020(c, m);
                        }
                        else
                        {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, c.A0);
                            }
                            CallFallbackHandler();
                        }
                    }
                }
            }
            else
            {
                // This branch handles codes 0-128, because 129 was handled at the top.
                c.V0 = 134u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                if ((c.V1 & 0x80000000u) != 0u)
                {
                    uint tmp_1 = c.V1;
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 3, unchecked((short)2), c.V0, tmp_1);
                    }
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 17, c.A0);
                    }
                    CallFallbackHandler();
                }
                else
                {
                    uint tmp_2 = c.V1;
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 3, unchecked((short)2), c.V0, tmp_2);
                    }
                    // V0 == 0 means the code is 2 or more. Codes 0 and 1 take no branch here and
                    // reach the epilogue without any call.
                    if (c.V0 == 0u)
                    {
                        c.V0 = 128u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // Code 128 builds the third sprite layout, with frame slots 56 and 60 as
                        // the outputs of func_80028638. Codes 2-127 go to the fallback.
                        if (c.V1 == c.V0)
                        {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, c.A0);
                            }
                            uint sp_6 = c.SP;
                            // A2 and A3 point at frame slots 56 and 60. The halfwords there are
                            // read back after the call as the two base coordinates.
                            c.A2 = c.SP + 56u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(6, 29, unchecked((short)56), c.A2, sp_6);
                            }
                            c.A0 = mem.ReadU32((uint)(c.S0 + 88u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(4, (uint)(c.S0 + 88u), c.A0);
                            }
                            c.A1 = mem.ReadU32((uint)(c.S0 + 92u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(5, (uint)(c.S0 + 92u), c.A1);
                            }
                            uint sp_7 = c.SP;
                            c.A3 = c.SP + 60u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(7, 29, unchecked((short)60), c.A3, sp_7);
                            }
                            c.RA = 2148558800u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            CastlevaniaChronicles_main.func_80028638(c, m);
                            // The GsSortFastSprite arguments are set right after func_80028638
                            // returns. None of the later steps in this branch change A0, A1 or A2.
                            uint sp_8 = c.SP;
                            c.A0 = c.SP + 16u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, sp_8);
                            }
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 17, c.A1);
                            }
                            c.V0 = 64u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // Word 64 at +16 and halfword 23 at +28 match the code-134 layouts.
                            mem.WriteU32((uint)(c.SP + 16u), c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, (uint)(c.SP + 16u), c.V0);
                            }
                            c.V0 = 23u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            c.A2 = 14u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(6, c.A2);
                            }
                            mem.WriteU16((uint)(c.SP + 28u), (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, (uint)(c.SP + 28u), c.V0);
                            }
                            c.V0 = mem.ReadU16((uint)(c.S0 + 86u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, (uint)(c.S0 + 86u), c.V0);
                            }
                            c.V1 = mem.ReadU16((uint)(c.SP + 60u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(3, (uint)(c.SP + 60u), c.V1);
                            }
                            // The byte at +30 becomes ((h & 1) << 4) - 128, cut to a byte. An even
                            // h gives 128 (0x80) and an odd h gives 144 (0x90).
                            uint v0_1 = c.V0;
                            c.V0 = c.V0 & 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 2, 1, c.V0, v0_1);
                            }
                            uint v0_2 = c.V0;
                            c.V0 = c.V0 << 4;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, 4, c.V0, v0_2);
                            }
                            uint v0_3 = c.V0;
                            c.V0 = c.V0 - 128u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, unchecked((short)-128), c.V0, v0_3);
                            }
                            mem.WriteU8((uint)(c.SP + 30u), (byte)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem((uint)(c.SP + 30u), c.V0);
                            }
                            c.A3 = mem.ReadU16((uint)(c.S0 + 86u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(7, (uint)(c.S0 + 86u), c.A3);
                            }
                            // Halfword 448 at +32 matches the other layouts, but +34 gets 453 here
                            // instead of 454.
                            c.V0 = 448u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            mem.WriteU16((uint)(c.SP + 32u), (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, (uint)(c.SP + 32u), c.V0);
                            }
                            c.V0 = 453u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            mem.WriteU16((uint)(c.SP + 34u), (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, (uint)(c.SP + 34u), c.V0);
                            }
                            c.V0 = mem.ReadU16((uint)(c.SP + 56u));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, (uint)(c.SP + 56u), c.V0);
                            }
                            // Both base values drop by 8, half of the 16 that SortSprite stores. A
                            // base of 50 at slot 56 gives 42 at +20.
                            uint v1_1 = c.V1;
                            c.V1 = c.V1 - 8u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 3, unchecked((short)-8), c.V1, v1_1);
                            }
                            mem.WriteU16((uint)(c.SP + 22u), (ushort)c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(3, (uint)(c.SP + 22u), c.V1);
                            }
                            uint v0_4 = c.V0;
                            c.V0 = c.V0 - 8u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, v0_4);
                            }
                            mem.WriteU16((uint)(c.SP + 20u), (ushort)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, (uint)(c.SP + 20u), c.V0);
                            }
                            // V0 = 16 is the size SortSprite writes to both +24 and +26 for this
                            // layout.
                            c.V0 = 16u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // A3 becomes ((h << 3) & 16) - 96, which again tests bit 1 of h. h = 2
                            // or 3 gives 16 - 96 = -80, low byte 176. h = 0 or 1 gives -96, low
                            // byte 160.
                            uint a3 = c.A3;
                            c.A3 = c.A3 << 3;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(7, 7, 3, c.A3, a3);
                            }
                            uint a3_1 = c.A3;
                            c.A3 = c.A3 & 16u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(7, 7, 16, c.A3, a3_1);
                            }
                            uint a3_0 = c.A3;
                            c.A3 = c.A3 - 96u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(7, 7, unchecked((short)-96), c.A3, a3_0);
                            }
                            SortSprite();
                        }
                        else
                        {
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 17, c.A0);
                            }
                            // Codes 2-127 reach the fallback through this call.
                            CallFallbackHandler();
                        }
                    }
                }
            }
        }
        // Every code ends here. RA, S1 and S0 are reloaded from the slots written at entry, then
        // the 88-byte frame is released so SP matches its value on entry.
        c.RA = mem.ReadU32((uint)(c.SP + 80u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, (uint)(c.SP + 80u), c.RA);
        }
        c.S1 = mem.ReadU32((uint)(c.SP + 76u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, (uint)(c.SP + 76u), c.S1);
        }
        c.S0 = mem.ReadU32((uint)(c.SP + 72u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, (uint)(c.SP + 72u), c.S0);
        }
        uint sp_1 = c.SP;
        c.SP = c.SP + 88u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)88), c.SP, sp_1);
        }

        // Finishing step shared by the code-1 and code-128 layouts. It writes V0 to both size
        // halfwords at +24 and +26 and the low byte of A3 to +31, then calls GsSortFastSprite with
        // the A0-A2 the caller prepared. It is only called before the epilogue, while the frame is
        // still allocated.
        void SortSprite()
        {
            mem.WriteU16((uint)(c.SP + 24u), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.SP + 24u), c.V0);
            }
            mem.WriteU16((uint)(c.SP + 26u), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.SP + 26u), c.V0);
            }
            mem.WriteU8((uint)(c.SP + 31u), (byte)c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((uint)(c.SP + 31u), c.A3);
            }
            // Both callers of this helper share this single RA value.
            c.RA = 2148559208u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }

        // Fallback shared by every code without its own handler. The caller must set A0 = S1
        // first. This helper adds A1 = S0 and calls func_801098A8, so that routine sees the same
        // two arguments this one received.
        void CallFallbackHandler()
        {
            c.A1 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 16, c.A1);
            }
            c.RA = 2148559244u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_801098A8(c, m);
        }
    }
}
