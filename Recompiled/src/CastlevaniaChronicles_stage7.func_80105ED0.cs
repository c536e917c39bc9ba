/*
 * Draws up to four sprites through the libgs sort routines. Each sprite is built in one record on
 * the stack at SP+16 and passed with the ordering table held in S6 and priority 13. The first
 * sprite goes to GsSortFlipSprite, with its x shifted by an offset chosen by comparing a halfword
 * against zero, S4 and S1. The others go to GsSortFastSprite, using fields copied from consecutive
 * 12-byte entries of a table at SP+800. The last two of those are drawn only when their entry's
 * first halfword is nonzero. The method runs on an 1896-byte frame that holds its saved registers,
 * and it restores them and releases that frame before returning.
 */
using RecompOne.Runtime.Context;       // CpuContext
using RecompOne.Runtime.Memory;        // IMemory
using RecompOne.Runtime.Pgxp;          // Pgxp + PgxpCpu
using static Recompiled.CastlevaniaChronicles_main;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Reads its inputs from the register context c and from stack memory. The caller must have
        /// set SP, V1, S0, S1, S3, S4 and S6, and must have filled the frame areas read here: the
        /// sprite record, SP+784, SP+786, the table at SP+800, SP+1848, SP+1852 and the saved
        /// registers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80105ED0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast throws InvalidCastException unless m is a PSMemory. The sort calls still
            // receive the original m.
            RecompOne.Runtime.Memory.PSMemory r = ((RecompOne.Runtime.Memory.PSMemory)m);
            r.WriteU16(c.SP + 22, unchecked((ushort)c.V1));
            // Each Pgxp call mirrors the operation just before it into the tracker, using MIPS
            // register numbers (2 = V0, 3 = V1, 4 = A0, 29 = SP, 31 = RA). The calls run only when
            // CpuTracking is on. If a register here is changed, the number in its tracking call
            // must change with it.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 22, c.V1); }
            // 8388608 is 2 to the 23rd, so the OR below sets bit 23 of the record's first word and
            // leaves its other bits as loaded.
            c.V1 = 8388608;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
            c.V0 = r.ReadU32(c.SP + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 16, c.V0); }
            // The bytes at SP+784 and SP+786 become the u and v bytes of the first sprite. Byte
            // loads are not tracked, so the Pgxp state for A0 and A1 is invalidated instead.
            c.A0 = r.ReadU8(c.SP + 784);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4); }
            c.A1 = r.ReadU8(c.SP + 786);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5); }
            // This halfword at S3-1254 selects the x adjustment. It is tested against zero, then
            // S4, then S1. A later match overrides an earlier one.
            c.A2 = r.ReadU16(c.S3 - 1254);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, c.S3 - 1254, c.A2); }
            {
                uint o = c.V0;
                uint q = c.V1;
                c.V0 = o | q;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, o, q); }
            }
            r.WriteU32(c.SP + 16, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16, c.V0); }
            // The u byte of the first sprite goes to SP+30.
            r.WriteU8(c.SP + 30, unchecked((byte)c.A0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30, c.A0); }
            // Both branches store the v byte at SP+31. Only the zero case also sets S2 to 1.
            if (c.A2 != 0)
            {
                r.WriteU8(c.SP + 31, unchecked((byte)c.A1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31, c.A1); }
            }
            else
            {
                r.WriteU8(c.SP + 31, unchecked((byte)c.A1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31, c.A1); }
                c.S2 = 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2); }
            }
            // If the halfword also equals S4 (for example, when both are zero), -1 replaces the 1
            // set above.
            if (c.A2 == c.S4)
            {
                c.S2 = unchecked((uint)(-1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2); }
            }
            // A0 becomes the record pointer SP+16 either way. A match with S1 sets S2 to -3, which
            // takes precedence over both earlier cases. With no match, S2 keeps its incoming
            // value.
            if (c.A2 != c.S1)
            {
                uint s = c.SP;
                c.A0 = c.SP + 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, s); }
            }
            else
            {
                uint u = c.SP;
                c.A0 = c.SP + 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, u); }
                c.S2 = unchecked((uint)(-3));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2); }
            }
            // S6 is passed in A1 as the ordering table for every draw in this method.
            c.A1 = c.S6;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1); }
            // The halfwords at SP+1848 and SP+1852 are base x and base y. Every sprite position is
            // computed from them, and they are reloaded after each call because V registers are
            // not kept.
            c.V0 = r.ReadU16(c.SP + 1848);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 1848, c.V0); }
            c.V1 = r.ReadU16(c.SP + 1852);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 1852, c.V1); }
            // A2 carries the priority argument. It is 13 for all four draws.
            c.A2 = 13;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
            r.WriteU16(c.SP + 24, unchecked((ushort)c.S0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, c.SP + 24, c.S0); }
            r.WriteU16(c.SP + 26, unchecked((ushort)c.S0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, c.SP + 26, c.S0); }
            {
                uint value = c.V0;
                uint value2 = c.S2;
                // x is base x minus S2, computed modulo 2^32 and then cut to 16 bits. Example:
                // with base 100, S2 = -3 gives 100 - 0xFFFFFFFD = 103, S2 = 1 gives 99, and S2 =
                // -1 gives 101.
                c.V0 = value - value2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 18, c.V0, value, value2); }
            }
            {
                uint value = c.V1;
                // y is base y minus 38.
                c.V1 = c.V1 - 38;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)-38), c.V1, value); }
            }
            r.WriteU16(c.SP + 20, unchecked((ushort)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20, c.V0); }
            r.WriteU16(c.SP + 22, unchecked((ushort)c.V1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 22, c.V1); }
            // RA is set to a fixed value before the call, and its tracking entry is updated with
            // it.
            c.RA = 2148556612;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            // Draws the first sprite from the record at A0. After the call, only S registers and
            // stack contents are relied on, and every A and V value needed later is reloaded or
            // recomputed.
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            c.V0 = 64;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            // Replaces the whole first word of the record with 64 for the remaining sprites. This
            // drops bit 23 and any other bits loaded earlier.
            r.WriteU32(c.SP + 16, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16, c.V0); }
            c.V0 = 29;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            c.S1 = 48;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1); }
            // The halfword at SP+28 becomes 29 and stays 29 for the later sprites.
            r.WriteU16(c.SP + 28, unchecked((ushort)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 28, c.V0); }
            c.V0 = 2148663296;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            c.V1 = r.ReadU16(c.V0 - 1254);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.V0 - 1254, c.V1); }
            c.V0 = 498;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            {
                uint ab = c.SP;
                // S0 now points at the 12-byte entry table at SP+800. S0 is preserved across the
                // sort calls, so it can be reused after each one.
                c.S0 = c.SP + 800;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 29, unchecked((short)800), c.S0, ab); }
            }
            // The halfwords at SP+40 and SP+42 are cleared.
            r.WriteU16(c.SP + 42, unchecked((ushort)0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.SP + 42, 0); }
            r.WriteU16(c.SP + 40, unchecked((ushort)0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.SP + 40, 0); }
            // cx 48 and cy 498 apply to the second sprite.
            r.WriteU16(c.SP + 32, unchecked((ushort)c.S1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 32, c.S1); }
            r.WriteU16(c.SP + 34, unchecked((ushort)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 34, c.V0); }
            {
                uint value = c.V1;
                // These steps compute S2 = 3 * V1 and A2 = S0 + 12 * S2, which is entry S2.
                // Example: V1 = 2 gives S2 = 6 and A2 = SP+800+72 = SP+872.
                c.V0 = c.V1 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, value); }
            }
            {
                uint value = c.V0;
                uint value2 = c.V1;
                // S2 keeps 3 * V1 through the calls, so entries S2+1 and S2+2 can be found
                // afterward.
                c.S2 = value + value2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(18, 2, 3, c.S2, value, value2); }
            }
            {
                uint value = c.S2;
                c.A2 = c.S2 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 18, 1, c.A2, value); }
            }
            {
                uint value = c.A2;
                uint value2 = c.S2;
                c.A2 = value + value2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 18, c.A2, value, value2); }
            }
            {
                uint value = c.A2;
                c.A2 = c.A2 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 2, c.A2, value); }
            }
            {
                uint value = c.S0;
                uint value2 = c.A2;
                c.A2 = value + value2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 16, 6, c.A2, value, value2); }
            }
            // Byte 0 of the entry becomes u, and byte 2 becomes v.
            c.V0 = r.ReadU8(c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            c.V1 = r.ReadU16(c.SP + 1848);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 1848, c.V1); }
            r.WriteU8(c.SP + 30, unchecked((byte)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
            c.V0 = r.ReadU8(c.A2 + 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            r.WriteU8(c.SP + 31, unchecked((byte)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31, c.V0); }
            // x is the entry halfword at +8, plus base x, minus 20.
            c.V0 = r.ReadU16(c.A2 + 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A2 + 8, c.V0); }
            {
                uint value = c.V0;
                uint value2 = c.V1;
                c.V0 = value + value2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, value, value2); }
            }
            {
                uint value = c.V0;
                c.V0 = c.V0 - 20;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-20), c.V0, value); }
            }
            r.WriteU16(c.SP + 20, unchecked((ushort)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20, c.V0); }
            // y is the entry halfword at +10, plus base y, minus 44.
            c.V0 = r.ReadU16(c.A2 + 10);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A2 + 10, c.V0); }
            c.V1 = r.ReadU16(c.SP + 1852);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 1852, c.V1); }
            {
                uint o = c.SP;
                c.A0 = c.SP + 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, o); }
            }
            {
                uint value = c.V0;
                uint value2 = c.V1;
                c.V0 = value + value2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, value, value2); }
            }
            {
                uint value = c.V0;
                c.V0 = c.V0 - 44;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-44), c.V0, value); }
            }
            r.WriteU16(c.SP + 22, unchecked((ushort)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 22, c.V0); }
            // The entry halfwords at +4 and +6 become width and height.
            c.V0 = r.ReadU16(c.A2 + 4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A2 + 4, c.V0); }
            c.A1 = c.S6;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1); }
            r.WriteU16(c.SP + 24, unchecked((ushort)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 24, c.V0); }
            c.V0 = r.ReadU16(c.A2 + 6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A2 + 6, c.V0); }
            // A2 is overwritten with the priority only after the last read through it, so these
            // two lines cannot be swapped.
            c.A2 = 13;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
            r.WriteU16(c.SP + 26, unchecked((ushort)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 26, c.V0); }
            c.RA = 2148556784;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            // The second sprite, from entry S2, is always drawn.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            {
                uint x1 = c.S2;
                // These steps compute entry S2+1 as S0 + 12 * (S2 + 1). Example: S2 = 6 gives 7 *
                // 12 = 84, so A2 = SP+884.
                c.V1 = c.S2 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 18, unchecked((short)1), c.V1, x1); }
            }
            {
                uint value = c.V1;
                c.V0 = c.V1 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, value); }
            }
            {
                uint value = c.V0;
                uint value2 = c.V1;
                c.V0 = value + value2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, value, value2); }
            }
            {
                uint value = c.V0;
                c.V0 = c.V0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, value); }
            }
            {
                uint value = c.S0;
                uint value2 = c.V0;
                c.A2 = value + value2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 16, 2, c.A2, value, value2); }
            }
            // The entry's first halfword is sign-extended and tested. When it is zero, the entry
            // is skipped. Its low byte is also the u value when the entry is drawn.
            c.V0 = unchecked((uint)(((short)r.ReadU16(c.A2))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A2, c.V0); }
            if (c.V0 == 0)
            {
                // The zero case writes nothing to the record. SP+34 keeps 498 and the other fields
                // keep the second sprite's values.
                c.V0 = 499;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            }
            else
            {
                c.V0 = 499;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                // Rewrites cx as 48 and sets cy to 499 before drawing entry S2+1.
                r.WriteU16(c.SP + 32, unchecked((ushort)c.S1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 32, c.S1); }
                r.WriteU16(c.SP + 34, unchecked((ushort)c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 34, c.V0); }
                c.V0 = r.ReadU8(c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                c.V1 = r.ReadU16(c.SP + 1848);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 1848, c.V1); }
                r.WriteU8(c.SP + 30, unchecked((byte)c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
                c.V0 = r.ReadU8(c.A2 + 2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                r.WriteU8(c.SP + 31, unchecked((byte)c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31, c.V0); }
                // Uses the same field mapping as the second sprite: +8 with base x minus 20, +10
                // with base y minus 44, then +4 and +6.
                c.V0 = r.ReadU16(c.A2 + 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A2 + 8, c.V0); }
                {
                    uint value = c.V0;
                    uint value2 = c.V1;
                    c.V0 = value + value2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, value, value2); }
                }
                {
                    uint value = c.V0;
                    c.V0 = c.V0 - 20;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-20), c.V0, value); }
                }
                r.WriteU16(c.SP + 20, unchecked((ushort)c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20, c.V0); }
                c.V0 = r.ReadU16(c.A2 + 10);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A2 + 10, c.V0); }
                c.V1 = r.ReadU16(c.SP + 1852);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 1852, c.V1); }
                {
                    uint q = c.SP;
                    c.A0 = c.SP + 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, q); }
                }
                {
                    uint value = c.V0;
                    uint value2 = c.V1;
                    c.V0 = value + value2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, value, value2); }
                }
                {
                    uint value = c.V0;
                    c.V0 = c.V0 - 44;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-44), c.V0, value); }
                }
                r.WriteU16(c.SP + 22, unchecked((ushort)c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 22, c.V0); }
                c.V0 = r.ReadU16(c.A2 + 4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A2 + 4, c.V0); }
                c.A1 = c.S6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1); }
                r.WriteU16(c.SP + 24, unchecked((ushort)c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 24, c.V0); }
                c.V0 = r.ReadU16(c.A2 + 6);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A2 + 6, c.V0); }
                c.A2 = 13;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
                r.WriteU16(c.SP + 26, unchecked((ushort)c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 26, c.V0); }
                c.RA = 2148556924;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                // Draws the third sprite from entry S2+1.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            {
                uint am = c.S2;
                // These steps compute entry S2+2 = S0 + 12 * (S2 + 2). Example: S2 = 6 gives 96,
                // so A2 = SP+896.
                c.V0 = c.S2 + 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 18, unchecked((short)2), c.V0, am); }
            }
            {
                uint value = c.V0;
                c.V1 = c.V0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, value); }
            }
            {
                uint value = c.V1;
                uint value2 = c.V0;
                c.V1 = value + value2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, value, value2); }
            }
            {
                uint value = c.V1;
                c.V1 = c.V1 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, value); }
            }
            {
                uint value = c.S0;
                uint value2 = c.V1;
                c.A2 = value + value2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 16, 3, c.A2, value, value2); }
            }
            c.V0 = unchecked((uint)(((short)r.ReadU16(c.A2))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A2, c.V0); }
            // A zero first halfword skips the fourth sprite. Both branches leave A0 pointing at
            // the record.
            if (c.V0 == 0)
            {
                {
                    uint u1 = c.SP;
                    c.A0 = c.SP + 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, u1); }
                }
            }
            else
            {
                {
                    uint h1 = c.SP;
                    c.A0 = c.SP + 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, h1); }
                }
                // cx and cy are not written here. They are 48 and 499 if the third sprite was
                // drawn, and 48 and 498 if it was skipped.
                c.V0 = r.ReadU8(c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                r.WriteU8(c.SP + 30, unchecked((byte)c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
                c.V0 = r.ReadU8(c.A2 + 2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
                r.WriteU8(c.SP + 31, unchecked((byte)c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31, c.V0); }
                c.V0 = r.ReadU16(c.A2 + 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A2 + 8, c.V0); }
                c.V1 = r.ReadU16(c.SP + 1848);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 1848, c.V1); }
                {
                    uint value = c.V0;
                    // For this sprite, x is the entry halfword at +8, minus 16, plus base x. This
                    // is an offset of -16, not the -20 used for the earlier entries.
                    c.V0 = c.V0 - 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-16), c.V0, value); }
                }
                {
                    uint value = c.V1;
                    uint value2 = c.V0;
                    c.V1 = value + value2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, value, value2); }
                }
                r.WriteU16(c.SP + 20, unchecked((ushort)c.V1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 20, c.V1); }
                c.V0 = r.ReadU16(c.A2 + 10);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A2 + 10, c.V0); }
                // y again uses base y plus the entry halfword at +10, minus 44.
                c.V1 = r.ReadU16(c.SP + 1852);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 1852, c.V1); }
                {
                    uint value = c.V0;
                    uint value2 = c.V1;
                    c.V0 = value + value2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, value, value2); }
                }
                {
                    uint value = c.V0;
                    c.V0 = c.V0 - 44;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-44), c.V0, value); }
                }
                r.WriteU16(c.SP + 22, unchecked((ushort)c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 22, c.V0); }
                c.V0 = r.ReadU16(c.A2 + 4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A2 + 4, c.V0); }
                c.A1 = c.S6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1); }
                r.WriteU16(c.SP + 24, unchecked((ushort)c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 24, c.V0); }
                c.V0 = r.ReadU16(c.A2 + 6);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A2 + 6, c.V0); }
                // As before, A2 becomes the priority only after the last field read through it.
                c.A2 = 13;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
                r.WriteU16(c.SP + 26, unchecked((ushort)c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 26, c.V0); }
                c.RA = 2148557056;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                // Draws the fourth sprite from entry S2+2.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            // RA and S0 through S7 are restored from SP+1856 to SP+1888. These loads must come
            // before SP is moved, because they are addressed from the current SP.
            c.RA = r.ReadU32(c.SP + 1888);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 1888, c.RA); }
            c.S7 = r.ReadU32(c.SP + 1884);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, c.SP + 1884, c.S7); }
            c.S6 = r.ReadU32(c.SP + 1880);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 1880, c.S6); }
            c.S5 = r.ReadU32(c.SP + 1876);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 1876, c.S5); }
            c.S4 = r.ReadU32(c.SP + 1872);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 1872, c.S4); }
            c.S3 = r.ReadU32(c.SP + 1868);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 1868, c.S3); }
            c.S2 = r.ReadU32(c.SP + 1864);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 1864, c.S2); }
            c.S1 = r.ReadU32(c.SP + 1860);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 1860, c.S1); }
            c.S0 = r.ReadU32(c.SP + 1856);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 1856, c.S0); }
            {
                uint value = c.SP;
                // Releases the 1896-byte frame as the last step, so the caller sees its own SP and
                // saved registers again.
                c.SP = c.SP + 1896;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)1896), c.SP, value); }
            }
        }
    }
}
