/*
 * Queues one sprite through GsSortFastSprite for a record whose address arrives in A1, handing the
 * caller's A0 on as that call's second argument. The work runs against a CpuContext register file
 * and PSMemory. func_80102DE4 opens an 80-byte stack frame and calls func_80027134; unless that
 * returns -1 in V0, it fetches two halfwords through func_80028638, fills a block on its own stack
 * and passes it to GsSortFastSprite. func_80102DFC_stage2 and func_80102E94_stage2 run the same
 * body and epilogue from inside that frame, so they depend on the layout the prologue leaves. When
 * Pgxp.CpuTracking is on, each register or memory step is mirrored to PgxpCpu by register number
 * (29 SP, 31 RA, 16 S0, 17 S1, 2 to 7 V0 through A3).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// Full entry point: the caller's A0 is kept in S1 and passed to GsSortFastSprite, and A1
        /// (the record address) is kept in S0 and read at offsets 86, 88 and 92. The saved RA, S1
        /// and S0 are put back before it returns, but V0, V1 and A0 to A3 come back changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102DE4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // SP is read before the subtraction so PgxpCpu.Addi gets both the old and the new
            // stack value.
            uint spBeforeAlloc = c.SP;
            // Opens an 80-byte frame. Offsets 64, 68 and 72 keep saved registers, 56 and 60 are
            // output slots for func_80028638, and 16 to 35 hold the block for GsSortFastSprite.
            c.SP = c.SP - unchecked(80);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-80), c.SP, spBeforeAlloc);
            }
            // S1 and S0 are saved before they are overwritten, because the epilogue reloads them
            // from 68 and 64.
            mem.WriteU32(c.SP + unchecked(68), c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + unchecked(68), c.S1);
            }
            c.S1 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 4, c.S1);
            }
            mem.WriteU32(c.SP + unchecked(64), c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + unchecked(64), c.S0);
            }
            c.S0 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 5, c.S0);
            }
            // RA is saved because the calls below overwrite it, and the epilogue reloads it from
            // offset 72.
            mem.WriteU32(c.SP + unchecked(72), c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + unchecked(72), c.RA);
            }
            // func_80027134 receives the record address as its only argument set here.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            // RA is loaded with a fixed constant before each call, so the called code sees the
            // same RA value as the routine it stands in for.
            c.RA = 2148544004u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80027134(c, m);
            // V1 is set to all ones, so the test below is a compare of the returned V0 against -1.
            c.V1 = uint.MaxValue;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            // A result of -1 skips all drawing; only A2 is set, and then the frame is torn down.
            if (c.V0 == c.V1)
            {
                // Both branches set A2 to SP+56, so A2 holds the same value on exit whichever way
                // the test goes.
                uint spForA2 = c.SP;
                c.A2 = c.SP + unchecked(56);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, (short)56, c.A2, spForA2);
                }
            }
            else
            {
                uint spForA2 = c.SP;
                c.A2 = c.SP + unchecked(56);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, (short)56, c.A2, spForA2);
                }
                // func_80028638 gets two words from the record at offsets 88 and 92 in A0 and A1,
                // and two stack addresses in A2 and A3. It must write halfwords to SP+56 and
                // SP+60, because those are read back below as the two position values.
                c.A0 = mem.ReadU32(c.S0 + unchecked(88));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S0 + unchecked(88), c.A0);
                }
                c.A1 = mem.ReadU32(c.S0 + unchecked(92));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.S0 + unchecked(92), c.A1);
                }
                uint spForA3 = c.SP;
                c.A3 = c.SP + unchecked(60);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 29, (short)60, c.A3, spForA3);
                }
                c.RA = 2148544032u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80028638(c, m);
                // From here the block at SP+16 is filled. Its fields are written at offsets 16,
                // 20, 22, 24, 26, 28, 30, 31, 32 and 34 from SP, and its address goes in A0.
                uint spForA0 = c.SP;
                c.A0 = c.SP + unchecked(16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, spForA0);
                }
                // GsSortFastSprite receives the caller's first argument, saved in S1, as its
                // second argument, and the constant 18 as its third.
                c.A1 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 17, c.A1);
                }
                c.A2 = 18u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }
                c.V0 = 64u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // The 32-bit value 64 goes at the start of the block, SP+16.
                mem.WriteU32(c.SP + unchecked(16), c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + unchecked(16), c.V0);
                }
                c.V0 = 29u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.SP + unchecked(28), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + unchecked(28), c.V0);
                }
                // The halfword at record offset 86 is loaded now but used only after the constant
                // stores, when it becomes the byte at SP+30.
                c.V1 = mem.ReadU16(c.S0 + unchecked(86));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.S0 + unchecked(86), c.V1);
                }
                c.V0 = 240u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // Byte stores have no PgxpCpu store record, so they are reported through
                // InvalidateMem instead.
                mem.WriteU8(c.SP + unchecked(31), (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.SP + unchecked(31), c.V0);
                }
                c.V0 = 48u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.SP + unchecked(32), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + unchecked(32), c.V0);
                }
                c.V0 = 492u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.SP + unchecked(34), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + unchecked(34), c.V0);
                }
                c.V0 = 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // The same value 16 is stored in two adjacent halfwords, SP+24 and SP+26, so V0 is
                // reloaded only once.
                mem.WriteU16(c.SP + unchecked(24), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + unchecked(24), c.V0);
                }
                mem.WriteU16(c.SP + unchecked(26), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + unchecked(26), c.V0);
                }
                // The first output of func_80028638 is read back here, after the constant fields
                // have been stored.
                c.V0 = mem.ReadU16(c.SP + unchecked(56));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.SP + unchecked(56), c.V0);
                }
                // These three steps turn bit 2 of the record halfword into one of two byte values.
                // Example: 0x0004 shifted left by 2 gives 0x0010, masked to 16, minus 80 gives
                // -64, stored as byte 192. If bit 2 is clear, the result is 0 - 80, stored as 176.
                uint v1BeforeShift = c.V1;
                c.V1 = c.V1 << unchecked(2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 3, 2, c.V1, v1BeforeShift);
                }
                uint v1BeforeMask = c.V1;
                c.V1 = unchecked(c.V1 & 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(3, 3, (ushort)16, c.V1, v1BeforeMask);
                }
                uint v1BeforeBias = c.V1;
                // The uint wrap is harmless, because only the low byte is stored at SP+30.
                c.V1 = c.V1 - 80u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, (short)(-80), c.V1, v1BeforeBias);
                }
                mem.WriteU8(c.SP + unchecked(30), (byte)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.SP + unchecked(30), c.V1);
                }
                // The second output of func_80028638 is read from SP+60.
                c.V1 = mem.ReadU16(c.SP + unchecked(60));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.SP + unchecked(60), c.V1);
                }
                // Both outputs are moved back by 8 before storing. Example: 100 becomes 92 at
                // SP+20. A value below 8 wraps in the uint, but the 16-bit store keeps only the
                // low half, giving the same pattern as a signed subtraction.
                uint v0BeforeOffset = c.V0;
                c.V0 = unchecked(c.V0 - 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(-8), c.V0, v0BeforeOffset);
                }
                mem.WriteU16(c.SP + unchecked(20), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + unchecked(20), c.V0);
                }
                uint v1BeforeOffset = c.V1;
                c.V1 = c.V1 - 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, (short)(-8), c.V1, v1BeforeOffset);
                }
                mem.WriteU16(c.SP + unchecked(22), (ushort)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(3, c.SP + unchecked(22), c.V1);
                }
                c.RA = 2148544144u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // When this returns, control falls into the common epilogue below, shared with the
                // skip branch.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            // The epilogue reloads RA, S1 and S0 from the offsets they were saved at, then pops
            // the 80-byte frame. SP has to end exactly where the caller left it.
            c.RA = mem.ReadU32(c.SP + unchecked(72));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + unchecked(72), c.RA);
            }
            c.S1 = mem.ReadU32(c.SP + unchecked(68));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + unchecked(68), c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + unchecked(64));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + unchecked(64), c.S0);
            }
            uint spBeforeRestore = c.SP;
            c.SP = c.SP + unchecked(80);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)80, c.SP, spBeforeRestore);
            }
        }

        /// <summary>
        /// Runs the same body as func_80102DE4 without its prologue. It requires that SP is already
        /// 80 below the caller's value, that RA, S1 and S0 are saved at 72, 68 and 64, and that S0
        /// and S1 hold the record address and the target argument. Otherwise the epilogue restores
        /// wrong values and moves SP wrongly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102DFC_stage2(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // S0 is used as it stands, since this entry never copies A1 into it.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.RA = 2148544004u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80027134(c, m);
            c.V1 = uint.MaxValue;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            // The -1 test, the argument setup and the block layout below match func_80102DE4. A
            // change to one copy needs the same change in the other.
            if (c.V0 == c.V1)
            {
                uint spForA2 = c.SP;
                c.A2 = c.SP + unchecked(56);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, (short)56, c.A2, spForA2);
                }
            }
            else
            {
                uint spForA2 = c.SP;
                c.A2 = c.SP + unchecked(56);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, (short)56, c.A2, spForA2);
                }
                // Record offsets 88 and 92 supply the arguments for func_80028638, just as in the
                // full entry.
                c.A0 = mem.ReadU32(c.S0 + unchecked(88));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S0 + unchecked(88), c.A0);
                }
                c.A1 = mem.ReadU32(c.S0 + unchecked(92));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.S0 + unchecked(92), c.A1);
                }
                uint spForA3 = c.SP;
                c.A3 = c.SP + unchecked(60);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 29, (short)60, c.A3, spForA3);
                }
                c.RA = 2148544032u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80028638(c, m);
                uint spForA0 = c.SP;
                c.A0 = c.SP + unchecked(16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, spForA0);
                }
                c.A1 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 17, c.A1);
                }
                c.A2 = 18u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }
                c.V0 = 64u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU32(c.SP + unchecked(16), c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + unchecked(16), c.V0);
                }
                c.V0 = 29u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.SP + unchecked(28), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + unchecked(28), c.V0);
                }
                // Record offset 86 again gives bit 2 for the byte at SP+30, either 176 or 192.
                c.V1 = mem.ReadU16(c.S0 + unchecked(86));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.S0 + unchecked(86), c.V1);
                }
                c.V0 = 240u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU8(c.SP + unchecked(31), (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.SP + unchecked(31), c.V0);
                }
                c.V0 = 48u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.SP + unchecked(32), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + unchecked(32), c.V0);
                }
                c.V0 = 492u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.SP + unchecked(34), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + unchecked(34), c.V0);
                }
                c.V0 = 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.SP + unchecked(24), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + unchecked(24), c.V0);
                }
                mem.WriteU16(c.SP + unchecked(26), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + unchecked(26), c.V0);
                }
                c.V0 = mem.ReadU16(c.SP + unchecked(56));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.SP + unchecked(56), c.V0);
                }
                uint v1BeforeShift = c.V1;
                c.V1 = c.V1 << unchecked(2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 3, 2, c.V1, v1BeforeShift);
                }
                uint v1BeforeMask = c.V1;
                c.V1 = unchecked(c.V1 & 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(3, 3, (ushort)16, c.V1, v1BeforeMask);
                }
                uint v1BeforeBias = c.V1;
                c.V1 = c.V1 - 80u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, (short)(-80), c.V1, v1BeforeBias);
                }
                mem.WriteU8(c.SP + unchecked(30), (byte)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.SP + unchecked(30), c.V1);
                }
                c.V1 = mem.ReadU16(c.SP + unchecked(60));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.SP + unchecked(60), c.V1);
                }
                uint v0BeforeOffset = c.V0;
                c.V0 = unchecked(c.V0 - 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(-8), c.V0, v0BeforeOffset);
                }
                mem.WriteU16(c.SP + unchecked(20), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + unchecked(20), c.V0);
                }
                uint v1BeforeOffset = c.V1;
                c.V1 = c.V1 - 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, (short)(-8), c.V1, v1BeforeOffset);
                }
                mem.WriteU16(c.SP + unchecked(22), (ushort)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(3, c.SP + unchecked(22), c.V1);
                }
                c.RA = 2148544144u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            // The frame saved by the prologue of func_80102DE4 is unwound here, though this method
            // never built it.
            c.RA = mem.ReadU32(c.SP + unchecked(72));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + unchecked(72), c.RA);
            }
            c.S1 = mem.ReadU32(c.SP + unchecked(68));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + unchecked(68), c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + unchecked(64));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + unchecked(64), c.S0);
            }
            uint spBeforeRestore = c.SP;
            c.SP = c.SP + unchecked(80);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)80, c.SP, spBeforeRestore);
            }
        }

        /// <summary>
        /// Only the tail of the epilogue: reloads S1 and S0 from 68 and 64 and releases the 80-byte
        /// frame. RA is not reloaded from offset 72, so it keeps whatever value it holds on entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102E94_stage2(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // SP must still point at the 80-byte frame laid out by func_80102DE4; otherwise these
            // loads read unrelated stack words.
            c.S1 = mem.ReadU32(c.SP + unchecked(68));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + unchecked(68), c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + unchecked(64));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + unchecked(64), c.S0);
            }
            // The old SP is kept so PgxpCpu.Addi can receive both the pre-release and post-release
            // values.
            uint spBeforeRestore = c.SP;
            c.SP = c.SP + unchecked(80);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)80, c.SP, spBeforeRestore);
            }
        }
    }
}
