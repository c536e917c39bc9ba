/*
 * Builds one parameter block per table entry and passes it to GsSortFlipSprite. func_80104C68
 * reads a 3-byte entry at S0 and an 8-byte entry at S1, fills a block in the stack frame at SP+16,
 * makes the call with A1 = S3 and A2 = 13, then advances S0 by 3, S1 by 8 and S2 by 1.
 * func_80104CF0_stage8 is the loop test: while S2, read as signed, is below 4, it calls
 * func_80104C68 again; otherwise it runs the epilogue. An entry whose second byte is zero ends the
 * loop early through func_80104CFC. Both exits restore RA and S0–S3 from a 128-byte frame, so that
 * frame must already be set up before the first call.
 */
namespace Recompiled
{
    public static unsafe partial class CastlevaniaChronicles_stage8
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80104C68(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The typed ReadU8/ReadU16/WriteU calls need PSMemory, so m must really be a PSMemory
            // or the cast throws InvalidCastException.
            RecompOne.Runtime.Memory.PSMemory p = (RecompOne.Runtime.Memory.PSMemory)m;
            // Keeps a register's value from before an operation so the PGXP tracker gets both the
            // old and the new value.
            uint prev;
            // The second byte of the current 3-byte entry is the terminator: zero means there are
            // no more entries.
            c.V0 = (uint)p.ReadU8(c.S0 + 1);
            // Each CpuTracking block mirrors the step before it into the PGXP tracker using MIPS
            // register numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 6 = A2, 16–19 = S0–S3, 29 = SP, 31
            // = RA); byte loads only invalidate the target register.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }
            if (c.V0 == 0)
            {
                c.A0 = c.SP + 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP);
                }
                // Terminator path: the saved registers are restored and the frame popped without
                // building a block, so S0, S1 and S2 are not advanced here.
                CastlevaniaChronicles_stage8.func_80104CFC(c, m);
                return;
            }
            c.A0 = c.SP + 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP);
            }
            c.V0 = (uint)p.ReadU8(c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }
            // The block's first word is the entry's first byte shifted left by 23 with bit 0x40
            // set; for example, byte 2 gives (2 << 23) | 0x40 = 0x01000040.
            prev = c.V0;
            c.V0 = c.V0 << 23;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 23, c.V0, prev);
            }
            prev = c.V0;
            c.V0 = c.V0 | 64u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)0x000040, c.V0, prev);
            }
            p.WriteU32((uint)c.SP + 16u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (uint)c.SP + 16, c.V0);
            }
            c.V0 = (uint)p.ReadU8(c.S0 + 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }
            // The entry's second and third bytes are copied unchanged to SP+30 and SP+31.
            p.WriteU8((uint)c.SP + 30u, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((uint)c.SP + 30, c.V0);
            }
            c.V0 = (uint)p.ReadU8(c.S0 + 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }
            // A1 gets the caller's S3 as the second argument of the call below.
            c.A1 = c.S3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 19, c.A1);
            }
            p.WriteU8((uint)c.SP + 31u, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((uint)c.SP + 31, c.V0);
            }
            c.V0 = (uint)p.ReadU16(c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S1, c.V0);
            }
            // The halfword at SP+20 becomes the halfword at SP+96 plus the S1 entry's first
            // halfword minus 56; for example, 100 and 70 give 100 + 14 = 114. Only the low 16 bits
            // are stored.
            c.V1 = (uint)p.ReadU16(c.SP + 96);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (uint)c.SP + 96, c.V1);
            }
            prev = c.V0;
            c.V0 = c.V0 - 56u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short) - 56, c.V0, prev);
            }
            prev = c.V1;
            c.V1 = c.V1 + c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
            }
            c.V0 = (uint)p.ReadU16(c.SP + 100);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint)c.SP + 100, c.V0);
            }
            // A2 = 13 is the third argument of the call below.
            c.A2 = 13;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            }
            p.WriteU16((uint)c.SP + 20u, (ushort)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, (uint)c.SP + 20, c.V1);
            }
            // The halfword at SP+22 becomes the halfword at SP+100 plus the S1 entry's second
            // halfword minus 32; for example, 50 and 40 give 58.
            c.V1 = (uint)p.ReadU16(c.S1 + 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S1 + 2u, c.V1);
            }
            prev = c.S2;
            // S2 counts the entries handled; func_80104CF0_stage8 tests it right after the call.
            c.S2 = c.S2 + 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, (short)1, c.S2, prev);
            }
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            }
            prev = c.V0;
            c.V0 = c.V0 - 32u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short) - 32, c.V0, prev);
            }
            p.WriteU16((uint)c.SP + 22u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)c.SP + 22, c.V0);
            }
            // The S1 entry's third and fourth halfwords go unchanged to SP+24 and SP+26.
            c.V0 = (uint)p.ReadU16(c.S1 + 4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S1 + 4u, c.V0);
            }
            prev = c.S0;
            // Every field of the current entries has already been read before S0 and S1 advance,
            // so the next iteration sees the following 3-byte and 8-byte entries.
            c.S0 = c.S0 + 3u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)3, c.S0, prev);
            }
            p.WriteU16((uint)c.SP + 24u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)c.SP + 24, c.V0);
            }
            c.V0 = (uint)p.ReadU16(c.S1 + 6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S1 + 6u, c.V0);
            }
            prev = c.S1;
            c.S1 = c.S1 + 8u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, (short)8, c.S1, prev);
            }
            p.WriteU16((uint)c.SP + 26u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)c.SP + 26, c.V0);
            }
            // RA is set to 0x80104CF0, the address matching func_80104CF0_stage8, which is then
            // called directly after GsSortFlipSprite rather than reached through RA.
            c.RA = 2148551920u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            // The call reads the block through A0 = SP+16. The loop relies on S0–S3 still holding
            // its state when the call returns.
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // Continues the loop. Each iteration nests two more C# calls, so stack depth grows
            // with the number of entries handled.
            CastlevaniaChronicles_stage8.func_80104CF0_stage8(c, m);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80104CF0_stage8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory p = (RecompOne.Runtime.Memory.PSMemory)m;
            // Keeps the S2 value the comparison reads, for the tracker call.
            uint prevS2 = c.S2;
            // A signed compare: S2 = 3 loops again, S2 = 4 stops, and a negative S2 also loops.
            c.V0 = (uint)((int)c.S2 < 4 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 18, (short)4, c.V0, prevS2);
            }
            if (c.V0 != 0)
            {
                // Handles the next entry. The early return means the epilogue runs only once, in
                // the innermost call, and the outer calls just unwind.
                CastlevaniaChronicles_stage8.func_80104C68(c, m);
                return;
            }
            // Normal epilogue, the same as func_80104CFC: the saved RA and S3–S0 are read from
            // SP+120 down to SP+104 before SP changes, because those slots are addressed from the
            // current SP.
            c.RA = p.ReadU32((uint)c.SP + 120);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (uint)c.SP + 120, c.RA);
            }
            c.S3 = p.ReadU32((uint)c.SP + 116);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, (uint)c.SP + 116, c.S3);
            }
            c.S2 = p.ReadU32((uint)c.SP + 112);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, (uint)c.SP + 112, c.S2);
            }
            c.S1 = p.ReadU32((uint)c.SP + 108);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (uint)c.SP + 108, c.S1);
            }
            c.S0 = p.ReadU32((uint)c.SP + 104);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (uint)c.SP + 104, c.S0);
            }
            uint prevSP = c.SP;
            // Pops the 128-byte frame. RA holds the restored return address, but control actually
            // goes back through the C# return.
            c.SP = c.SP + 128u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)128, c.SP, prevSP);
            }
            return;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80104CFC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory p = (RecompOne.Runtime.Memory.PSMemory)m;
            // Early-exit epilogue for a zero terminator byte. It restores the same slots in the
            // same order as the tail of func_80104CF0_stage8.
            c.RA = p.ReadU32((uint)c.SP + 120);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (uint)c.SP + 120, c.RA);
            }
            c.S3 = p.ReadU32((uint)c.SP + 116);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, (uint)c.SP + 116, c.S3);
            }
            c.S2 = p.ReadU32((uint)c.SP + 112);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, (uint)c.SP + 112, c.S2);
            }
            c.S1 = p.ReadU32((uint)c.SP + 108);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (uint)c.SP + 108, c.S1);
            }
            c.S0 = p.ReadU32((uint)c.SP + 104);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (uint)c.SP + 104, c.S0);
            }
            uint prevSP = c.SP;
            // Releases the 128-byte frame, and only after all saved registers have been read from
            // it.
            c.SP = c.SP + 128u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)128, c.SP, prevSP);
            }
            return;
        }
    }
}
