/*
 * Builds a sprite record in the stack frame and passes it to GsSortSprite, then calls
 * func_80106CE8 and unwinds the frame. Both methods work on guest CPU registers in CpuContext and
 * on stack memory through PSMemory, and both fill the same record at SP+0x10. Both expect SP to
 * already point at a 0x50-byte frame with RA, S1 and S0 saved at 0x48, 0x44 and 0x40.
 * func_80107424_stage3 submits the record twice, first with A2 = 14 and then with A2 = 13, and
 * chooses the second position from the halfword at S0+0x56. func_8010759C_stage3 makes only the
 * second submission, with a fixed offset. When CpuTracking is set, each register or memory step is
 * also reported to the Pgxp tracking helpers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Needs V0 and A0 loaded on entry, S0 pointing at the object read below and S1 holding the
    /// value passed as the second argument. Leaves SP 0x50 higher with RA, S1 and S0 reloaded from
    /// the frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107424_stage3(CpuContext c, IMemory m)
    {
        // The cast assumes the memory object is a PSMemory; any other IMemory implementation
        // throws InvalidCastException here.
        var pm = (PSMemory)m;
        {
            // The halfword at SP+0x3C is the base for the record field at 0x16. It is read again
            // inside each position band below, because V1 is overwritten in between.
            c.V1 = pm.ReadU16(c.SP + 0x0000003C);
            if (CpuTracking)
                Lh(3, c.SP + 0x3C, c.V1);
        }
        {
            // Only the low 16 bits of A0 are kept. This value reaches the second submission only
            // when S0+0x56 is 0x90 or above, because every other band overwrites 0x1A with 0x30.
            pm.WriteU16(c.SP + 0x0000001A, (ushort)c.A0);
            if (CpuTracking)
                Sh(4, c.SP + 0x1A, c.A0);
        }
        {
            // The first position pair is V0 minus 8 and the 0x3C halfword plus 16. For example, V0
            // = 100 and a halfword of 50 store 92 at 0x14 and 66 at 0x16.
            var _rt = c.V0;
            c.V0 = c.V0 - 0x00000008;
            if (CpuTracking)
                Addi(2, 2, -0x8, c.V0, _rt);
        }
        {
            var _rt = c.V1;
            c.V1 = c.V1 + 0x00000010;
            if (CpuTracking)
                Addi(3, 3, 0x10, c.V1, _rt);
        }
        {
            pm.WriteU16(c.SP + 0x00000014, (ushort)c.V0);
            if (CpuTracking)
                Sh(2, c.SP + 0x14, c.V0);
        }
        {
            pm.WriteU16(c.SP + 0x00000016, (ushort)c.V1);
            if (CpuTracking)
                Sh(3, c.SP + 0x16, c.V1);
        }
        {
            // A0 points at the record start, so the stores at 0x14 through 0x2A fill record
            // offsets 4 through 0x1A.
            var _rt = c.SP;
            c.A0 = c.SP + 0x00000010;
            if (CpuTracking)
                Addi(4, 29, 0x10, c.A0, _rt);
        }
        {
            c.A1 = c.S1;
            if (CpuTracking)
                Move(5, 17, c.A1);
        }
        {
            // A1 carries S1 and A2 the constant 14 into GsSortSprite; the second submission passes
            // 13 instead.
            c.A2 = 0x0000000E;
            if (CpuTracking)
                Const(6, c.A2);
        }
        {
            // RA is set to the guest return address before each call so the callee sees matching
            // register state. C# control resumes after the call whatever this value is.
            c.RA = 0x801074F0;
            if (CpuTracking)
                Const(31, c.RA);
        }
        // For this first call, only 0x14, 0x16 and 0x1A have been written here. Every other field
        // still holds whatever was already in the frame.
        CastlevaniaChronicles_main.GsSortSprite(c, m);
        {
            // This word is compared as a signed value. Its low halfword is read again later as the
            // base for the 0x14 field.
            c.V0 = pm.ReadU32(c.SP + 0x00000038);
            if (CpuTracking)
                Lw(2, c.SP + 0x38, c.V0);
        }
        {
            var _rt = c.V0;
            c.V0 = (int)c.V0 < 0x80 ? 1u : 0u;
            if (CpuTracking)
                Slti(2, 2, 0x80, c.V0, _rt);
        }
        // Picks the halfword for 0x28: 5 when the word is below 128 (for example 0x40, or any
        // negative value), otherwise -5, stored as 0xFFFB. The else path writes 5 and then
        // overwrites it, so only -5 remains.
        if (c.V0 != 0)
        {
            c.V0 = 0x00000005;
            if (CpuTracking)
                Const(2, c.V0);
        }
        else
        {
            {
                c.V0 = 0x00000005;
                if (CpuTracking)
                    Const(2, c.V0);
            }
            {
                c.V0 = 0xFFFFFFFB;
                if (CpuTracking)
                    Const(2, c.V0);
            }
        }
        {
            pm.WriteU16(c.SP + 0x00000028, (ushort)c.V0);
            if (CpuTracking)
                Sh(2, c.SP + 0x28, c.V0);
        }
        {
            // 0x20, 0x22 and 0x2A get 0x1C0, 0x1C4 and 0x20 on every path, before the band choice.
            c.V0 = 0x000001C0;
            if (CpuTracking)
                Const(2, c.V0);
        }
        {
            pm.WriteU16(c.SP + 0x00000020, (ushort)c.V0);
            if (CpuTracking)
                Sh(2, c.SP + 0x20, c.V0);
        }
        {
            c.V0 = 0x000001C4;
            if (CpuTracking)
                Const(2, c.V0);
        }
        {
            pm.WriteU16(c.SP + 0x00000022, (ushort)c.V0);
            if (CpuTracking)
                Sh(2, c.SP + 0x22, c.V0);
        }
        {
            c.V0 = 0x00000020;
            if (CpuTracking)
                Const(2, c.V0);
        }
        {
            pm.WriteU16(c.SP + 0x0000002A, (ushort)c.V0);
            if (CpuTracking)
                Sh(2, c.SP + 0x2A, c.V0);
        }
        {
            // The halfword at S0+0x56 picks one of five bands by unsigned comparison: below 0x10,
            // 0x10–0x5F, 0x60–0x67, 0x68–0x8F, and 0x90 or above.
            c.V1 = pm.ReadU16(c.S0 + 0x00000056);
            if (CpuTracking)
                Lh(3, c.S0 + 0x56, c.V1);
        }
        {
            var _rt = c.V1;
            c.V0 = c.V1 < 0x10 ? 1u : 0u;
            if (CpuTracking)
                Sltiu(2, 3, 0x10, c.V0, _rt);
        }
        // Cleared only in the last band, where 0x14 and 0x16 keep the first position pair computed
        // at the top.
        bool storePosition = true;
        if (c.V0 != 0)
        {
            {
                // The first four bands all set 0x18 to 0x10 and 0x1A to 0x30.
                c.V0 = 0x00000010;
                if (CpuTracking)
                    Const(2, c.V0);
            }
            {
                pm.WriteU16(c.SP + 0x00000018, (ushort)c.V0);
                if (CpuTracking)
                    Sh(2, c.SP + 0x18, c.V0);
            }
            {
                c.V0 = 0x00000030;
                if (CpuTracking)
                    Const(2, c.V0);
            }
            {
                pm.WriteU16(c.SP + 0x0000001A, (ushort)c.V0);
                if (CpuTracking)
                    Sh(2, c.SP + 0x1A, c.V0);
            }
            {
                // The 0x14 value now comes from the 0x38 halfword minus 8, not from the entry V0
                // used for the first submission.
                c.V0 = pm.ReadU16(c.SP + 0x00000038);
                if (CpuTracking)
                    Lh(2, c.SP + 0x38, c.V0);
            }
            {
                c.V1 = pm.ReadU16(c.SP + 0x0000003C);
                if (CpuTracking)
                    Lh(3, c.SP + 0x3C, c.V1);
            }
            {
                var _rt = c.V0;
                // Below 0x10, the 0x16 value is the 0x3C halfword without any offset.
                c.V0 = c.V0 - 0x00000008;
                if (CpuTracking)
                    Addi(2, 2, -0x8, c.V0, _rt);
            }
        }
        else
        {
            {
                c.V0 = 0x00000010;
                if (CpuTracking)
                    Const(2, c.V0);
            }
            {
                var _rt = c.V1;
                c.V0 = c.V1 < 0x60 ? 1u : 0u;
                if (CpuTracking)
                    Sltiu(2, 3, 0x60, c.V0, _rt);
            }
            if (c.V0 != 0)
            {
                {
                    c.V0 = 0x00000010;
                    if (CpuTracking)
                        Const(2, c.V0);
                }
                {
                    pm.WriteU16(c.SP + 0x00000018, (ushort)c.V0);
                    if (CpuTracking)
                        Sh(2, c.SP + 0x18, c.V0);
                }
                {
                    c.V0 = 0x00000030;
                    if (CpuTracking)
                        Const(2, c.V0);
                }
                {
                    pm.WriteU16(c.SP + 0x0000001A, (ushort)c.V0);
                    if (CpuTracking)
                        Sh(2, c.SP + 0x1A, c.V0);
                }
                {
                    c.V0 = pm.ReadU16(c.SP + 0x00000038);
                    if (CpuTracking)
                        Lh(2, c.SP + 0x38, c.V0);
                }
                {
                    c.V1 = pm.ReadU16(c.SP + 0x0000003C);
                    if (CpuTracking)
                        Lh(3, c.SP + 0x3C, c.V1);
                }
                {
                    var _rt = c.V0;
                    c.V0 = c.V0 - 0x00000008;
                    if (CpuTracking)
                        Addi(2, 2, -0x8, c.V0, _rt);
                }
                {
                    var _rt = c.V1;
                    // In the 0x10–0x5F band, 9 is subtracted. With 0x3C holding 120 and S0+0x56
                    // holding 0x50, 111 is stored at 0x16.
                    c.V1 = c.V1 - 0x00000009;
                    if (CpuTracking)
                        Addi(3, 3, -0x9, c.V1, _rt);
                }
            }
            else
            {
                {
                    c.V0 = 0x00000010;
                    if (CpuTracking)
                        Const(2, c.V0);
                }
                {
                    var _rt = c.V1;
                    c.V0 = c.V1 < 0x68 ? 1u : 0u;
                    if (CpuTracking)
                        Sltiu(2, 3, 0x68, c.V0, _rt);
                }
                if (c.V0 != 0)
                {
                    {
                        c.V0 = 0x00000010;
                        if (CpuTracking)
                            Const(2, c.V0);
                    }
                    {
                        pm.WriteU16(c.SP + 0x00000018, (ushort)c.V0);
                        if (CpuTracking)
                            Sh(2, c.SP + 0x18, c.V0);
                    }
                    {
                        c.V0 = 0x00000030;
                        if (CpuTracking)
                            Const(2, c.V0);
                    }
                    {
                        pm.WriteU16(c.SP + 0x0000001A, (ushort)c.V0);
                        if (CpuTracking)
                            Sh(2, c.SP + 0x1A, c.V0);
                    }
                    {
                        c.V0 = pm.ReadU16(c.SP + 0x00000038);
                        if (CpuTracking)
                            Lh(2, c.SP + 0x38, c.V0);
                    }
                    {
                        c.V1 = pm.ReadU16(c.SP + 0x0000003C);
                        if (CpuTracking)
                            Lh(3, c.SP + 0x3C, c.V1);
                    }
                    {
                        var _rt = c.V0;
                        c.V0 = c.V0 - 0x00000008;
                        if (CpuTracking)
                            Addi(2, 2, -0x8, c.V0, _rt);
                    }
                    {
                        var _rt = c.V1;
                        // In the 0x60–0x67 band, 8 is added, the same offset that
                        // func_8010759C_stage3 applies.
                        c.V1 = c.V1 + 0x00000008;
                        if (CpuTracking)
                            Addi(3, 3, 0x8, c.V1, _rt);
                    }
                }
                else
                {
                    {
                        c.V0 = 0x00000010;
                        if (CpuTracking)
                            Const(2, c.V0);
                    }
                    {
                        var _rt = c.V1;
                        c.V0 = c.V1 < 0x90 ? 1u : 0u;
                        if (CpuTracking)
                            Sltiu(2, 3, 0x90, c.V0, _rt);
                    }
                    if (c.V0 != 0)
                    {
                        {
                            c.V0 = 0x00000010;
                            if (CpuTracking)
                                Const(2, c.V0);
                        }
                        {
                            pm.WriteU16(c.SP + 0x00000018, (ushort)c.V0);
                            if (CpuTracking)
                                Sh(2, c.SP + 0x18, c.V0);
                        }
                        {
                            c.V0 = 0x00000030;
                            if (CpuTracking)
                                Const(2, c.V0);
                        }
                        {
                            pm.WriteU16(c.SP + 0x0000001A, (ushort)c.V0);
                            if (CpuTracking)
                                Sh(2, c.SP + 0x1A, c.V0);
                        }
                        {
                            c.V0 = pm.ReadU16(c.SP + 0x00000038);
                            if (CpuTracking)
                                Lh(2, c.SP + 0x38, c.V0);
                        }
                        {
                            c.V1 = pm.ReadU16(c.SP + 0x0000003C);
                            if (CpuTracking)
                                Lh(3, c.SP + 0x3C, c.V1);
                        }
                        {
                            var _rt = c.V0;
                            c.V0 = c.V0 - 0x00000008;
                            if (CpuTracking)
                                Addi(2, 2, -0x8, c.V0, _rt);
                        }
                        {
                            var _rt = c.V1;
                            // In the 0x68–0x8F band, 15 is added. For example, 0x80 at S0+0x56 and
                            // 120 at 0x3C store 135.
                            c.V1 = c.V1 + 0x0000000F;
                            if (CpuTracking)
                                Addi(3, 3, 0xF, c.V1, _rt);
                        }
                    }
                    else
                    {
                        // At 0x90 or above, nothing is written to 0x14, 0x16, 0x18 or 0x1A. The
                        // second submission therefore reuses the first position pair and the A0
                        // value at 0x1A.
                        c.V0 = 0x00000010;
                        if (CpuTracking)
                            Const(2, c.V0);
                        storePosition = false;
                    }
                }
            }
        }
        // Stores keep only 16 bits, so a base below 8 wraps: a 0x38 halfword of 3 gives 3 - 8,
        // stored as 0xFFFB.
        if (storePosition)
        {
            {
                pm.WriteU16(c.SP + 0x00000014, (ushort)c.V0);
                if (CpuTracking)
                    Sh(2, c.SP + 0x14, c.V0);
            }
            {
                pm.WriteU16(c.SP + 0x00000016, (ushort)c.V1);
                if (CpuTracking)
                    Sh(3, c.SP + 0x16, c.V1);
            }
        }
        {
            var _rt = c.SP;
            // The second submission passes the same record and the same S1, but with A2 = 13.
            c.A0 = c.SP + 0x00000010;
            if (CpuTracking)
                Addi(4, 29, 0x10, c.A0, _rt);
        }
        {
            c.A1 = c.S1;
            if (CpuTracking)
                Move(5, 17, c.A1);
        }
        {
            c.A2 = 0x0000000D;
            if (CpuTracking)
                Const(6, c.A2);
        }
        {
            // The bytes at 0x1E and 0x1F are set to 0xE0 and 0x60 only before this second call.
            // These byte stores are reported through InvalidateMem rather than Sh.
            c.V0 = 0x000000E0;
            if (CpuTracking)
                Const(2, c.V0);
        }
        {
            pm.WriteU8(c.SP + 0x0000001E, (byte)c.V0);
            if (CpuTracking)
                InvalidateMem(c.SP + 0x1E, c.V0);
        }
        {
            c.V0 = 0x00000060;
            if (CpuTracking)
                Const(2, c.V0);
        }
        {
            pm.WriteU8(c.SP + 0x0000001F, (byte)c.V0);
            if (CpuTracking)
                InvalidateMem(c.SP + 0x1F, c.V0);
        }
        {
            c.RA = 0x801075FC;
            if (CpuTracking)
                Const(31, c.RA);
        }
        CastlevaniaChronicles_main.GsSortSprite(c, m);
        {
            // func_80106CE8 gets S1 in A0 and S0 in A1. Nothing in this method writes either
            // register before the restore below.
            c.A0 = c.S1;
            if (CpuTracking)
                Move(4, 17, c.A0);
        }
        {
            c.A1 = c.S0;
            if (CpuTracking)
                Move(5, 16, c.A1);
        }
        {
            c.RA = 0x80107608;
            if (CpuTracking)
                Const(31, c.RA);
        }
        func_80106CE8(c, m);
        {
            // RA, S1 and S0 are reloaded from their save slots before SP moves, because all three
            // loads are addressed from the current SP.
            c.RA = pm.ReadU32(c.SP + 0x00000048);
            if (CpuTracking)
                Lw(31, c.SP + 0x48, c.RA);
        }
        {
            c.S1 = pm.ReadU32(c.SP + 0x00000044);
            if (CpuTracking)
                Lw(17, c.SP + 0x44, c.S1);
        }
        {
            c.S0 = pm.ReadU32(c.SP + 0x00000040);
            if (CpuTracking)
                Lw(16, c.SP + 0x40, c.S0);
        }
        {
            var _rt = c.SP;
            // Releases the 0x50-byte frame. A frame of another size or layout would reload the
            // wrong saved values.
            c.SP = c.SP + 0x00000050;
            if (CpuTracking)
                Addi(29, 29, 0x50, c.SP, _rt);
        }
    }
    /// <summary>
    /// Makes only the second submission of func_80107424_stage3, then calls func_80106CE8 and
    /// unwinds the frame the same way. The 0x14 field comes from the entry V0 minus 8. The fields
    /// at 0x18, 0x1A and 0x20 to 0x2A keep whatever the frame already holds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010759C_stage3(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;
        {
            // For example, a 0x3C halfword of 40 and V0 = 64 on entry store 56 at 0x14 and 48 at
            // 0x16.
            c.V1 = pm.ReadU16(c.SP + 0x0000003C);
            if (CpuTracking)
                Lh(3, c.SP + 0x3C, c.V1);
        }
        {
            var _rt = c.V0;
            c.V0 = c.V0 - 0x00000008;
            if (CpuTracking)
                Addi(2, 2, -0x8, c.V0, _rt);
        }
        {
            var _rt = c.V1;
            c.V1 = c.V1 + 0x00000008;
            if (CpuTracking)
                Addi(3, 3, 0x8, c.V1, _rt);
        }
        {
            pm.WriteU16(c.SP + 0x00000014, (ushort)c.V0);
            if (CpuTracking)
                Sh(2, c.SP + 0x14, c.V0);
        }
        {
            pm.WriteU16(c.SP + 0x00000016, (ushort)c.V1);
            if (CpuTracking)
                Sh(3, c.SP + 0x16, c.V1);
        }
        {
            var _rt = c.SP;
            c.A0 = c.SP + 0x00000010;
            if (CpuTracking)
                Addi(4, 29, 0x10, c.A0, _rt);
        }
        {
            c.A1 = c.S1;
            if (CpuTracking)
                Move(5, 17, c.A1);
        }
        {
            // Uses the same A2, byte values and RA constants as the second submission in
            // func_80107424_stage3, so the callee sees identical register state from either entry.
            c.A2 = 0x0000000D;
            if (CpuTracking)
                Const(6, c.A2);
        }
        {
            c.V0 = 0x000000E0;
            if (CpuTracking)
                Const(2, c.V0);
        }
        {
            pm.WriteU8(c.SP + 0x0000001E, (byte)c.V0);
            if (CpuTracking)
                InvalidateMem(c.SP + 0x1E, c.V0);
        }
        {
            c.V0 = 0x00000060;
            if (CpuTracking)
                Const(2, c.V0);
        }
        {
            pm.WriteU8(c.SP + 0x0000001F, (byte)c.V0);
            if (CpuTracking)
                InvalidateMem(c.SP + 0x1F, c.V0);
        }
        {
            c.RA = 0x801075FC;
            if (CpuTracking)
                Const(31, c.RA);
        }
        CastlevaniaChronicles_main.GsSortSprite(c, m);
        {
            c.A0 = c.S1;
            if (CpuTracking)
                Move(4, 17, c.A0);
        }
        {
            c.A1 = c.S0;
            if (CpuTracking)
                Move(5, 16, c.A1);
        }
        {
            c.RA = 0x80107608;
            if (CpuTracking)
                Const(31, c.RA);
        }
        // As in the other method, S1 and S0 still hold their entry values here and are passed in
        // A0 and A1.
        func_80106CE8(c, m);
        {
            c.RA = pm.ReadU32(c.SP + 0x00000048);
            if (CpuTracking)
                Lw(31, c.SP + 0x48, c.RA);
        }
        {
            c.S1 = pm.ReadU32(c.SP + 0x00000044);
            if (CpuTracking)
                Lw(17, c.SP + 0x44, c.S1);
        }
        {
            c.S0 = pm.ReadU32(c.SP + 0x00000040);
            if (CpuTracking)
                Lw(16, c.SP + 0x40, c.S0);
        }
        {
            var _rt = c.SP;
            // Leaves SP 0x50 higher, with RA, S1 and S0 reloaded from the frame that was just
            // released.
            c.SP = c.SP + 0x00000050;
            if (CpuTracking)
                Addi(29, 29, 0x50, c.SP, _rt);
        }
    }
}
