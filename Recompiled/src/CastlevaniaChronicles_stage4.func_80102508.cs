/*
 * Draws a composite figure from several sprites: two 32x16 end pieces at two points, and up to
 * five 16x16 segments stacked upward from the second point and clipped at the first point's
 * height. Each point comes from a func_80028638 call that gets two words from the object record in
 * A1 plus two stack slot addresses, and the code then reads those slots back as positions. A
 * single sprite record on the stack is filled once with fixed texture-page, CLUT and colour
 * values. Only its position, size, priority and u/v bytes are rewritten before each
 * GsSortFastSprite call, which always receives the caller's A0 as its second argument. When CPU
 * tracking is on, each emulated instruction is also reported to the PGXP tracker.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        /// <summary>
        /// Emulates one MIPS routine on the shared CPU context c and memory m. A0 arrives as the
        /// value passed through to every sort call, and A1 as the object record read at offsets 5,
        /// 84, 88, 92, 104 and 108. NoInlining keeps the JIT from folding this routine into its
        /// callers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80102508(CpuContext c, IMemory m)
        {
            // These labels record which path the mode byte at offset 5 chose. SetupDone means A0
            // and A1 are already loaded and u/v are not written before the first sort. FixedTint
            // is mode 0, ShiftBy4 is mode 1 and ShiftBy3 is mode 2.
            const int SetupDone = 0;
            const int FixedTint = 1;
            const int ShiftBy3 = 2;
            const int ShiftBy4 = 3;
            // The memory interface must be the PlayStation memory implementation, or this cast
            // throws InvalidCastException.
            PSMemory p = (PSMemory)m;
            uint before, lhs, rhs;
            // Loads the upper half of a global address; the halfword 0x6CE4 below it selects the
            // sprite colour further down. Each PGXP call after an operation mirrors it into the
            // precision tracker using MIPS register numbers (2 = V0, 29 = SP, and so on), and only
            // when CpuTracking is set.
            c.V0 = 0x80060000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            { uint address = c.V0 - 0x6CE4; c.V0 = p.ReadU16(address); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, address, c.V0); }
            // Opens a 104-byte frame: the sprite record starts at SP+16, SP+56, SP+60 and SP+64
            // are output slots for func_80028638, and SP+72 to SP+100 save S0-S6 and RA.
            before = c.SP;
            c.SP = c.SP - 104; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -104, c.SP, before);
            // Each saved register is stored before S6 and S3 take the incoming A0 and A1, because
            // these registers must survive the nested calls and the epilogue reloads the caller's
            // values from these slots.
            p.WriteU32(c.SP + 96, c.S6); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 96, c.S6);
            c.S6 = c.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(22, 4, c.S6);
            p.WriteU32(c.SP + 84, c.S3); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 84, c.S3);
            c.S3 = c.A1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 5, c.S3);
            p.WriteU32(c.SP + 100, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 100, c.RA);
            p.WriteU32(c.SP + 92, c.S5); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 92, c.S5);
            p.WriteU32(c.SP + 88, c.S4); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 88, c.S4);
            p.WriteU32(c.SP + 80, c.S2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 80, c.S2);
            p.WriteU32(c.SP + 76, c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 76, c.S1);
            p.WriteU32(c.SP + 72, c.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 72, c.S0);
            // A zero global gives 0x80 in all three colour bytes at SP+36 to SP+38, which leaves
            // texels unscaled on the PlayStation GPU. Any other value gives 0x97, 0x67 and 0x40.
            if (c.V0 == 0)
            {
                // The record's first word (its attribute) is cleared on both paths.
                p.WriteU32(c.SP + 16, 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 16, 0);
                c.V0 = 0x80; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                p.WriteU8(c.SP + 36, (byte)(c.V0 & 0xFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 36, c.V0);
                p.WriteU8(c.SP + 37, (byte)(c.V0 & 0xFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 37, c.V0);
            }
            else
            {
                p.WriteU32(c.SP + 16, 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 16, 0);
                c.V0 = 0x97; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                p.WriteU8(c.SP + 36, (byte)(c.V0 & 0xFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 36, c.V0);
                c.V0 = 0x67; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                p.WriteU8(c.SP + 37, (byte)(c.V0 & 0xFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 37, c.V0);
                c.V0 = 0x40; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            // V0 still holds 0x80 from the zero path or 0x40 from the other, so this one store
            // sets the third colour byte for both.
            p.WriteU8(c.SP + 38, (byte)(c.V0 & 0xFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
            before = c.SP;
            // A2 and A3 point at the two output slots for the first func_80028638 call; nothing
            // before that call changes them.
            c.A2 = c.SP + 56; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, 56, c.A2, before);
            c.V0 = 0x1B; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // S0 = 0x30 is stored at SP+32 and is reused later as the fixed u offset in mode 0.
            c.S0 = 0x30; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
            // The halfwords at SP+28, SP+32 and SP+34 are written only here and stay the same for
            // every sprite sorted below.
            p.WriteU16(c.SP + 28, (ushort)(c.V0 & 0xFFFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 28, c.V0);
            c.V0 = 0x1E8; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            p.WriteU16(c.SP + 32, (ushort)(c.S0 & 0xFFFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, c.SP + 32, c.S0);
            p.WriteU16(c.SP + 34, (ushort)(c.V0 & 0xFFFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 34, c.V0);
            // The first point comes from the words at offsets 104 and 108 of the object record.
            c.A0 = p.ReadU32(c.S3 + 104); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S3 + 104, c.A0);
            c.A1 = p.ReadU32(c.S3 + 108); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S3 + 108, c.A1);
            before = c.SP;
            c.A3 = c.SP + 60; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, 60, c.A3, before);
            // Before each call, RA is loaded with the guest return address, as a jump-and-link
            // instruction would do.
            c.RA = 0x80102598; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            // The mode byte at offset 5 picks how the first end piece's u and v bytes at SP+30 and
            // SP+31 are chosen.
            c.V1 = p.ReadU8(c.S3 + 5); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            c.V0 = 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            int next;
            if (c.V1 != c.V0)
            {
                before = c.V1;
                // This signed compare against 2 separates mode 0 from modes 2 and above.
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, 2, c.V0, before);
                if (c.V0 == 0)
                {
                    c.V0 = 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // Mode 2 takes the ShiftBy3 path. Modes 3 and up load A0 and A1 now and go to
                    // the sort without writing u or v.
                    if (c.V1 == c.V0)
                    {
                        before = c.SP;
                        c.A0 = c.SP + 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, before);
                        next = ShiftBy3;
                    }
                    else
                    {
                        before = c.SP;
                        c.A0 = c.SP + 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, before);
                        c.A1 = c.S6; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1);
                        next = SetupDone;
                    }
                }
                else
                {
                    c.V0 = 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // Mode 0 takes the FixedTint path.
                    if (c.V1 == 0)
                    {
                        before = c.SP;
                        c.A0 = c.SP + 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, before);
                        next = FixedTint;
                    }
                    else
                    {
                        before = c.SP;
                        c.A0 = c.SP + 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, before);
                        c.A1 = c.S6; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1);
                        next = SetupDone;
                    }
                }
            }
            else
            {
                // Mode 1 sets v to 0xE0 and shifts the halfword at offset 84 left by 4, so its bit
                // 1 (value 2) lands on bit 5 for the mask below.
                c.V0 = p.ReadU16(c.S3 + 84); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S3 + 84, c.V0);
                c.V1 = 0xE0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                p.WriteU8(c.SP + 31, (byte)(c.V1 & 0xFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31, c.V1);
                before = c.V0;
                c.V0 = c.V0 << 4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 4, c.V0, before);
                next = ShiftBy4;
            }
            if (next == FixedTint)
            {
                // Mode 0 uses the fixed u of 0x30 still held in S0, with the same v of 0xE0.
                c.V0 = 0xE0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                p.WriteU8(c.SP + 30, (byte)(c.S0 & 0xFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30, c.S0);
                p.WriteU8(c.SP + 31, (byte)(c.V0 & 0xFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            }
            else if (next == ShiftBy3)
            {
                // Mode 2 works like mode 1 but shifts by 3, so bit 2 (value 4) of the halfword
                // decides the offset.
                c.V0 = p.ReadU16(c.S3 + 84); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S3 + 84, c.V0);
                c.V1 = 0xE0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                p.WriteU8(c.SP + 31, (byte)(c.V1 & 0xFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31, c.V1);
                before = c.V0;
                c.V0 = c.V0 << 3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 3, c.V0, before);
            }
            if (next == ShiftBy3 || next == ShiftBy4)
            {
                before = c.V0;
                // Keeps only bit 5 and adds 0x30, so u is either 0x30 or 0x50. For example, a
                // halfword of 4 in mode 2 gives 4 << 3 = 32 and 32 & 0x20 = 32, so u = 0x50. A
                // halfword of 3 gives 24 & 0x20 = 0, so u = 0x30.
                c.V0 = c.V0 & 0x20; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 32, c.V0, before);
                before = c.V0;
                c.V0 = c.V0 + 0x30; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 48, c.V0, before);
                p.WriteU8(c.SP + 30, (byte)(c.V0 & 0xFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            }
            // Paths that still need them load the record address and S6 here, so every path
            // reaches the sort with A0 = SP+16 and A1 = S6.
            if (next != SetupDone)
            {
                before = c.SP;
                c.A0 = c.SP + 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, before);
                c.A1 = c.S6; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1);
            }
            // The first end piece uses priority 0xF. S5 (u = 0x20), S4 (16) and S1 (32) are
            // constants that all later sprites reuse, and S2 counts loop passes.
            c.A2 = 0xF; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.S2 = 0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 0, c.S2);
            c.S5 = 0x20; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(21, c.S5);
            c.S4 = 0x10; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(20, c.S4);
            c.S1 = 0x20; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
            // Sprite positions use only the low halfword of each output slot.
            c.V0 = p.ReadU16(c.SP + 56); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 56, c.V0);
            c.V1 = p.ReadU16(c.SP + 60); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 60, c.V1);
            c.S0 = c.S4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 20, c.S0);
            // The end piece is 32 wide and 16 high. Moving x back by 16 and y back by 8 centres it
            // on the first point, so a point at (100, 60) puts its top-left corner at (84, 52).
            p.WriteU16(c.SP + 24, (ushort)(c.S1 & 0xFFFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 24, c.S1);
            p.WriteU16(c.SP + 26, (ushort)(c.S0 & 0xFFFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, c.SP + 26, c.S0);
            before = c.V0;
            c.V0 = c.V0 - 0x10; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -16, c.V0, before);
            before = c.V1;
            c.V1 = c.V1 - 8; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, -8, c.V1, before);
            p.WriteU16(c.SP + 20, (ushort)(c.V0 & 0xFFFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20, c.V0);
            p.WriteU16(c.SP + 22, (ushort)(c.V1 & 0xFFFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 22, c.V1);
            c.RA = 0x80102658; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // The stack record is reused in place for the next sprite, so only the fields
            // rewritten after this call change.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            before = c.SP;
            // The second point comes from the words at offsets 88 and 92. Its x overwrites SP+56,
            // and its y goes to SP+64, so the first point's y stays in SP+60 for clipping in the
            // loop.
            c.A2 = c.SP + 56; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, 56, c.A2, before);
            c.A0 = p.ReadU32(c.S3 + 88); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S3 + 88, c.A0);
            c.A1 = p.ReadU32(c.S3 + 92); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S3 + 92, c.A1);
            before = c.SP;
            c.A3 = c.SP + 64; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, 64, c.A3, before);
            c.RA = 0x8010266C; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            before = c.SP;
            c.A0 = c.SP + 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, before);
            c.A1 = c.S6; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1);
            // The second end piece keeps v = 0xE0 but sets u to 0, with width 32, height 16 and
            // priority 0xF.
            c.V0 = 0xE0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.SP + 31, (byte)(c.V0 & 0xFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            c.V0 = p.ReadU16(c.SP + 56); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 56, c.V0);
            c.V1 = p.ReadU16(c.SP + 64); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 64, c.V1);
            c.A2 = 0xF; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            p.WriteU8(c.SP + 30, (byte)0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30, 0u);
            p.WriteU16(c.SP + 24, (ushort)(c.S1 & 0xFFFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.SP + 24, c.S1);
            p.WriteU16(c.SP + 26, (ushort)(c.S0 & 0xFFFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, c.SP + 26, c.S0);
            before = c.V0;
            c.V0 = c.V0 - 0x10; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -16, c.V0, before);
            before = c.V1;
            // Unlike the first piece, y moves down by 8, so a second point at (100, 140) gives a
            // top-left corner of (84, 148).
            c.V1 = c.V1 + 8; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 8, c.V1, before);
            p.WriteU16(c.SP + 20, (ushort)(c.V0 & 0xFFFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20, c.V0);
            p.WriteU16(c.SP + 22, (ushort)(c.V1 & 0xFFFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 22, c.V1);
            c.RA = 0x801026A8; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // Segment i has its top at S0 = y2 - 16*i - 8, so y2 = 140 gives tops of 132, 116,
            // 100, 84 and 68. A segment is drawn whole when its top is at or below y1, trimmed
            // when it straddles y1, and skipped when it ends above y1.
            do
            {
                // Lets the runtime service pending interrupts once per pass.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                before = c.S2;
                c.V0 = c.S2 << 4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 4, c.V0, before);
                // The comparisons read the full 32-bit words at SP+64 and SP+60 as signed values,
                // while the draws use only their low halfwords.
                c.V1 = p.ReadU32(c.SP + 64); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 64, c.V1);
                c.A0 = p.ReadU32(c.SP + 60); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.SP + 60, c.A0);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs - rhs; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                before = c.V1;
                c.S0 = c.V1 - 8; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 3, -8, c.S0, before);
                before = c.A0;
                // The test y1 - 16 < S0 asks whether the segment's 16 rows reach down to y1 or
                // beyond.
                c.V0 = c.A0 - 0x10; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, -16, c.V0, before);
                lhs = c.V0;
                rhs = c.S0;
                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 16, c.V0, lhs, rhs);
                bool skipBoundCheck = false;
                // When the segment ends above y1, S0 is below y1, so the shared check further down
                // finds S0 < y1 and draws nothing.
                if (c.V0 == 0)
                {
                    lhs = c.S0;
                    rhs = c.A0;
                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 16, 4, c.V0, lhs, rhs);
                }
                else
                {
                    lhs = c.S0;
                    rhs = c.A0;
                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 16, 4, c.V0, lhs, rhs);
                    // S0 >= y1 means the whole segment lies at or below y1; it skips the recheck
                    // and is drawn whole.
                    if (c.V0 == 0)
                    {
                        before = c.SP;
                        c.A0 = c.SP + 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, before);
                        skipBoundCheck = true;
                    }
                    else
                    {
                        // A straddling segment's top lies d = 1 to 15 rows above y1. It is drawn
                        // starting at y1, with its texture start moved down by d and its height
                        // cut to 16 - d.
                        before = c.SP;
                        c.A0 = c.SP + 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, before);
                        c.A1 = c.S6; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1);
                        // Segments use priority 0x10, u = 0x20 and width 16.
                        c.A2 = 0x10; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                        // Only the low byte of y1 is read. The v byte is kept modulo 256, so (0xE0
                        // - (S0 - y1)) & 0xFF comes out the same.
                        c.V1 = p.ReadU8(c.SP + 60); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                        c.V0 = 0xFFFFFFE0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        p.WriteU8(c.SP + 30, (byte)(c.S5 & 0xFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30, c.S5);
                        p.WriteU16(c.SP + 24, (ushort)(c.S4 & 0xFFFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(20, c.SP + 24, c.S4);
                        lhs = c.S0;
                        rhs = c.V1;
                        c.V1 = lhs - rhs; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 16, 3, c.V1, lhs, rhs);
                        lhs = c.V0;
                        rhs = c.V1;
                        // For example, y1 = 100 and S0 = 95 give S0 - y1 = -5, so v = 0xE0 + 5 =
                        // 0xE5.
                        c.V0 = lhs - rhs; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                        p.WriteU8(c.SP + 31, (byte)(c.V0 & 0xFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                        c.V0 = p.ReadU16(c.SP + 56); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 56, c.V0);
                        c.V1 = p.ReadU16(c.SP + 60); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 60, c.V1);
                        before = c.V0;
                        // x = second point's x - 8, which centres the 16-wide segment.
                        c.V0 = c.V0 - 8; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -8, c.V0, before);
                        p.WriteU16(c.SP + 22, (ushort)(c.V1 & 0xFFFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 22, c.V1);
                        lhs = c.S0;
                        rhs = c.V1;
                        c.V1 = lhs - rhs; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 16, 3, c.V1, lhs, rhs);
                        lhs = c.V1;
                        rhs = c.A2;
                        // Height = S0 - y1 + 16, which is 11 in the example. The drawn rows 100 to
                        // 110 therefore match the lower rows of the unclipped segment's 95 to 110.
                        c.V1 = lhs + rhs; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 6, c.V1, lhs, rhs);
                        p.WriteU16(c.SP + 20, (ushort)(c.V0 & 0xFFFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20, c.V0);
                        p.WriteU16(c.SP + 26, (ushort)(c.V1 & 0xFFFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 26, c.V1);
                        c.RA = 0x8010271C; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    }
                }
                // This recheck is shared by the above-y1 and straddling cases. Both have S0 < y1,
                // so neither draws again here, and a trimmed segment is not drawn twice.
                if (!skipBoundCheck)
                {
                    c.V0 = p.ReadU32(c.SP + 60); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 60, c.V0);
                    lhs = c.S0;
                    rhs = c.V0;
                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 16, 2, c.V0, lhs, rhs);
                }
                // A whole segment is sorted as 16x16 at (x2 - 8, S0), with u = 0x20, v = 0xE0 and
                // priority 0x10.
                if (skipBoundCheck || c.V0 == 0)
                {
                    before = c.SP;
                    c.A0 = c.SP + 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, before);
                    c.A1 = c.S6; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1);
                    c.A2 = 0x10; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    c.V1 = p.ReadU16(c.SP + 56); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 56, c.V1);
                    c.V0 = 0xE0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    p.WriteU8(c.SP + 30, (byte)(c.S5 & 0xFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30, c.S5);
                    p.WriteU8(c.SP + 31, (byte)(c.V0 & 0xFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                    p.WriteU16(c.SP + 22, (ushort)(c.S0 & 0xFFFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, c.SP + 22, c.S0);
                    p.WriteU16(c.SP + 24, (ushort)(c.S4 & 0xFFFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(20, c.SP + 24, c.S4);
                    p.WriteU16(c.SP + 26, (ushort)(c.S4 & 0xFFFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(20, c.SP + 26, c.S4);
                    before = c.V1;
                    c.V1 = c.V1 - 8; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, -8, c.V1, before);
                    p.WriteU16(c.SP + 20, (ushort)(c.V1 & 0xFFFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 20, c.V1);
                    c.RA = 0x80102764; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                }
                before = c.S2;
                // S2 runs from 0 to 4, so the body runs five times, and the counter is tested
                // after each pass.
                c.S2 = c.S2 + 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 1, c.S2, before);
                before = c.S2;
                c.V0 = ((int)c.S2 < 5) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 18, 5, c.V0, before);
            } while (c.V0 != 0);
            // Reloads RA and S0-S6 from the frame and releases its 104 bytes, matching the
            // prologue so callers get their saved registers back.
            c.RA = p.ReadU32(c.SP + 100); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 100, c.RA);
            c.S6 = p.ReadU32(c.SP + 96); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 96, c.S6);
            c.S5 = p.ReadU32(c.SP + 92); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 92, c.S5);
            c.S4 = p.ReadU32(c.SP + 88); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 88, c.S4);
            c.S3 = p.ReadU32(c.SP + 84); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 84, c.S3);
            c.S2 = p.ReadU32(c.SP + 80); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 80, c.S2);
            c.S1 = p.ReadU32(c.SP + 76); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 76, c.S1);
            c.S0 = p.ReadU32(c.SP + 72); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 72, c.S0);
            before = c.SP;
            c.SP = c.SP + 104; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 104, c.SP, before);
        }
    }
}
