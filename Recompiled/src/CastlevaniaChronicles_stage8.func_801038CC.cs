/*
 * Builds a band of 8 rows by 16 textured quads and hands each quad to GsSortPoly. The second
 * argument points at a record: its words at +88 and +92 go to func_80028638, which is given the
 * stack words SP+56 and SP+60 that later serve as the x and y origin, and its halfword at +86
 * gives a scroll phase. Each row's y position and its two edge widths come from the phase and
 * rsin. Each quad's tile index and flip bit come from a table of 4-byte entries reached through a
 * fixed global pointer. One POLY_FT4 on the stack is refilled for every quad with vertices, UVs,
 * CLUT and texture page, then sorted together with the caller's first argument. RA, FP and S0 to
 * S7 are saved in a 120-byte frame on entry and reloaded before return, and register and memory
 * steps are reported to PgxpCpu while Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Arguments arrive in the CpuContext as A0 and A1. A0 is only parked and later passed on
        /// to GsSortPoly. A1 is the record pointer read at +86, +88 and +92. The visible effect is
        /// the 128 GsSortPoly calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801038CC(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless m is a PSMemory; every load and store
            // below goes through psm.
            var psm = (PSMemory)m;

            // _sp keeps the old stack pointer only so the Pgxp report of the subtraction can be
            // given its source value.
            uint _sp = c.SP;
            // Frame layout: the POLY_FT4 sits at SP+16 to SP+53, loop state at SP+56 to SP+72, and
            // saved registers at SP+80 to SP+116. SP+120 is the caller's area, where A0 is parked.
            c.SP = c.SP - 120;
            // Each Pgxp.CpuTracking line reports the step just done to PgxpCpu using MIPS register
            // numbers: 29 is SP, 16 to 23 are S0 to S7, 30 is FP and 31 is RA. These lines run
            // only when tracking is set.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -120, c.SP, _sp);
            // S0 to S7, FP and RA are saved because the loops use all of them; the epilogue
            // reloads each from the same slot.
            psm.WriteU32(c.SP + 80, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 80, c.S0);
            // S0 first holds the record pointer and is later reused as the tile-table cursor. For
            // that reason all record fields (+86, +88, +92) are read before the loop starts.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            { uint _pre = c.SP; c.A2 = c.SP + 56; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, _pre); }
            psm.WriteU32(c.SP + 88, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 88, c.S2);
            // S2 is built in two halves, here and in the OR just below, into a multiplier for
            // division by 49. For a 16-bit value x, the high word of x * S2, shifted right by 4,
            // equals x / 49.
            c.S2 = 1402404864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            { uint _pre = c.S2; c.S2 = c.S2 | 33437; if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, 33437, c.S2, _pre); }
            psm.WriteU32(c.SP + 92, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 92, c.S3);
            // S3 gets its high half here and its low half just before the loop. It is the
            // multiplier for division by 7, which uses the sequence t = high word, then ((x - t)
            // >> 1 + t) >> 2.
            c.S3 = 613548032;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
            // RA must be saved here because every call below reloads it.
            psm.WriteU32(c.SP + 116, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 116, c.RA);
            psm.WriteU32(c.SP + 112, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 112, c.FP);
            psm.WriteU32(c.SP + 108, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 108, c.S7);
            psm.WriteU32(c.SP + 104, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 104, c.S6);
            psm.WriteU32(c.SP + 100, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 100, c.S5);
            psm.WriteU32(c.SP + 96, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 96, c.S4);
            psm.WriteU32(c.SP + 84, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 84, c.S1);
            // A0, the first argument, is parked in the caller's slot at SP+120 because each call
            // overwrites A0. It is reloaded there as GsSortPoly's second argument for every quad.
            psm.WriteU32(c.SP + 120, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 120, c.A0);
            // SP+64 is the row counter. It is kept in memory rather than a register, starts at 0,
            // and the outer loop stops after row 7.
            psm.WriteU32(c.SP + 64, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 64, 0u);
            // The record's words at +88 and +92 go to func_80028638 in A0 and A1, with A2 and A3
            // pointing at SP+56 and SP+60. The quads' x values are later measured from the word at
            // SP+56 and their y values from the word at SP+60.
            c.A0 = psm.ReadU32(c.S0 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
            c.A1 = psm.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
            { uint _pre = c.SP; c.A3 = c.SP + 60; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 60, c.A3, _pre); }
            // RA is set to a fixed return address before each call, so a callee that stores or
            // uses RA sees a consistent value.
            c.RA = 2148546852;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            { uint _pre = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _pre); }
            // SetPolyFT4 is given SP+16, the single stack POLY_FT4 that all 128 quads reuse. Its
            // header and the colour bytes set next are written once. Vertices, UVs, CLUT and
            // texture page are rewritten for every quad.
            c.RA = 2148546860;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.SetPolyFT4(c, m);
            // neutral vertex colour 0x80 for r, g and b
            c.V0 = 128;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // SP+20, SP+21 and SP+22 are the primitive's r0, g0 and b0 bytes. Byte stores are
            // reported to Pgxp as invalidations rather than as tracked values.
            psm.WriteU8(c.SP + 20, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20, c.V0);
            psm.WriteU8(c.SP + 21, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 21, c.V0);
            psm.WriteU8(c.SP + 22, unchecked((byte)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 22, c.V0);
            // The halfword at +86, ANDed with 252, becomes the phase kept at SP+72. The mask
            // clears bits 0, 1 and everything above bit 7, so the phase is a multiple of 4 from 0
            // to 252. Example: 0x1FF gives 252.
            c.V0 = psm.ReadU16(c.S0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
            { uint _pre = c.S3; c.S3 = c.S3 | 18725; if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, 18725, c.S3, _pre); }
            { uint _pre = c.V0; c.V0 = c.V0 & 252; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 252, c.V0, _pre); }
            // The phase stays at SP+72 for the whole call, and both per-row sine angles add it.
            psm.WriteU32(c.SP + 72, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 72, c.V0);

            // outer loop: 8 rows
            while (true)
            {
                // Interrupts.Poll is called at the top of every outer and inner pass, giving the
                // runtime regular chances to poll during the 128-quad draw.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // Row position k = (row * 16 + phase) & 127 places the row in a 128-step cycle. It
                // sets both the row's y and its top-edge sine angle. Example: row 2 with phase 40
                // gives k = 72.
                c.T0 = psm.ReadU32(c.SP + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 64, c.T0);
                // A1 gets the word at a fixed global address, which is the base of the tile table;
                // each row takes 64 bytes, that is 16 entries of 4 bytes.
                c.A1 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.V1 = c.T0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 8, 4, c.V1, c.T0);
                // The phase is reloaded from SP+72 rather than kept in a register, since T0 is
                // reused for the row counter.
                c.T0 = psm.ReadU32(c.SP + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 72, c.T0);
                uint _address = c.A1 - 26084;
                c.A1 = psm.ReadU32(_address);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, _address, c.A1);
                { uint _pre = c.V1; c.V1 = c.V1 + c.T0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, _pre, c.T0); }
                { uint _pre = c.V1; c.V1 = c.V1 & 127; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 127, c.V1, _pre); }
                // The angle is (k + 384) * 8, so with rsin's 4096 steps per turn it spans 3072 to
                // 4088. Over that range the sine rises from -4096 towards 0. Example: k = 0 gives
                // angle 3072.
                c.A0 = c.V1 + 384;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 384, c.A0, c.V1);
                c.T0 = psm.ReadU32(c.SP + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 64, c.T0);
                { uint _pre = c.A0; c.A0 = c.A0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, _pre); }
                c.V0 = c.T0 << 6;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 6, c.V0, c.T0);
                { uint _pre = c.V0; c.V0 = c.V0 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2, c.V0, _pre); }
                // S0 = table base + row * 64 + 2. Within the row it advances 4 bytes per quad. The
                // tile index is the halfword at S0 and the flip flag is the byte at S0 + 2.
                c.S0 = c.A1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 5, 2, c.S0, c.A1, c.V0);
                c.V0 = psm.ReadU32(c.SP + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 60, c.V0);
                { uint _pre = c.V1; c.V1 = c.V1 + 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 64, c.V1, _pre); }
                // S1 = (word at SP+60) + k + 64 is the bottom y of every quad in the row, and S4 =
                // S1 - 16 is their top y. Rows are therefore 16 units tall and stack by 16 as k
                // grows, until the mask wraps k to 0.
                c.S1 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 3, c.S1, c.V0, c.V1);
                c.RA = 2148546960;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // rsin takes the angle in A0 and returns the sine in V0. Values needed after the
                // call are kept in S1 and on the stack rather than in V1 or the A registers.
                CastlevaniaChronicles_main.rsin(c, m);

                // Both branches set S4 identically. Only a negative sine gets 63 added, so that
                // the arithmetic shift by 6 divides by 64 rounding toward zero. Example: -50
                // becomes 13, and 13 >> 6 = 0, whereas -50 >> 6 would give -1.
                if (unchecked((int)c.V0) >= 0)
                {
                    c.S4 = c.S1 - 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 17, -16, c.S4, c.S1);
                }
                else
                {
                    c.S4 = c.S1 - 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 17, -16, c.S4, c.S1);
                    { uint _pre = c.V0; c.V0 = c.V0 + 63; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 63, c.V0, _pre); }
                }

                { uint _pre = c.V0; c.V0 = unchecked((uint)((int)c.V0 >> 6)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, _pre); }
                // Top-edge quad width w = sine / 64 + 76, stored at SP+68. Over the angle range,
                // sine / 64 goes from -64 up to about 0, so w goes from 12 up to 76. Example:
                // angle 3072 gives -4096 / 64 = -64 and w = 12.
                c.T0 = psm.ReadU32(c.SP + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 64, c.T0);
                { uint _pre = c.V0; c.V0 = c.V0 + 76; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 76, c.V0, _pre); }
                psm.WriteU32(c.SP + 68, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 68, c.V0);
                // The second angle uses row + 1 in place of row. This makes the bottom edge of row
                // r as wide as the top edge of row r + 1.
                c.A0 = c.T0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 8, 1, c.A0, c.T0);
                c.T0 = psm.ReadU32(c.SP + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 72, c.T0);
                { uint _pre = c.A0; c.A0 = c.A0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, _pre); }
                { uint _pre = c.A0; c.A0 = c.A0 + c.T0; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 8, c.A0, _pre, c.T0); }
                { uint _pre = c.A0; c.A0 = c.A0 & 127; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 127, c.A0, _pre); }
                { uint _pre = c.A0; c.A0 = c.A0 + 384; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 384, c.A0, _pre); }
                { uint _pre = c.A0; c.A0 = c.A0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, _pre); }
                c.RA = 2148547020;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The second rsin call; its result goes through the same round-toward-zero divide
                // by 64 as the first.
                CastlevaniaChronicles_main.rsin(c, m);

                if (unchecked((int)c.V0) < 0)
                {
                    { uint _pre = c.V0; c.V0 = c.V0 + 63; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 63, c.V0, _pre); }
                }

                { uint _pre = c.V0; c.V0 = unchecked((uint)((int)c.V0 >> 6)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, _pre); }
                // FP holds the bottom-edge width for the whole row because it survives the inner
                // calls. The top-edge width w is reloaded from SP+68 instead.
                c.FP = c.V0 + 76;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 2, 76, c.FP, c.V0);
                // S7 counts quads 0 to 15. S5 and S6 are the top-edge and bottom-edge offsets:
                // both start at -80 and grow by their edge width after each quad, so neighbouring
                // quads in a row abut on both edges.
                c.S7 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
                c.S6 = unchecked((uint)-80);
                if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                c.S5 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 22, c.S5);

                // inner loop: 16 quads per row
                do
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // V1 = base x from SP+56, and each x is the base minus an offset, so quads run
                    // towards smaller x as the offsets grow. Example: base 160, S5 = -80, w = 12
                    // gives top x values 240 and 253, then 228 and 241 for the next quad.
                    c.V1 = psm.ReadU32(c.SP + 56);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 56, c.V1);
                    // Bit 0 of the flag byte picks the vertex order. Clear puts the S4 edge in
                    // vertices 0 and 1; set puts the S1 edge there. Because UVs do not depend on
                    // the flag, the texture comes out vertically flipped when the bit is set.
                    c.V0 = psm.ReadU8(c.S0 + 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // A0 = base - S5 is the left x of the top edge; its right x is A0 + w + 1.
                    c.A0 = c.V1 - c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 21, c.A0, c.V1, c.S5);
                    { uint _pre = c.V0; c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, _pre); }

                    // Flag clear: vertices 0 and 1 lie on y = S4 at x = A0 + w + 1 and A0.
                    // Vertices 2 and 3 lie on y = S1 at x = V1 + FP + 1 and V1, where V1 = base -
                    // S6 is the bottom edge's left x.
                    if (c.V0 == 0)
                    {
                        { uint _pre = c.V1; c.V1 = c.V1 - c.S6; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 22, c.V1, _pre, c.S6); }
                        c.T0 = psm.ReadU32(c.SP + 68);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 68, c.T0);
                        // POLY_FT4 halfwords: SP+24/26 are x0/y0, SP+32/34 are x1/y1, SP+40/42 are
                        // x2/y2, and SP+48/50 are x3/y3. The ushort casts keep the low 16 bits.
                        psm.WriteU16(c.SP + 26, unchecked((ushort)c.S4));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 26, c.S4);
                        psm.WriteU16(c.SP + 32, unchecked((ushort)c.A0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 32, c.A0);
                        psm.WriteU16(c.SP + 34, unchecked((ushort)c.S4));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 34, c.S4);
                        psm.WriteU16(c.SP + 42, unchecked((ushort)c.S1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 42, c.S1);
                        psm.WriteU16(c.SP + 48, unchecked((ushort)c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 48, c.V1);
                        psm.WriteU16(c.SP + 50, unchecked((ushort)c.S1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 50, c.S1);
                        // x0 = A0 + w + 1. The right-hand x of each edge gets the extra 1.
                        c.V0 = c.A0 + c.T0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 8, c.V0, c.A0, c.T0);
                        { uint _pre = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _pre); }
                        psm.WriteU16(c.SP + 24, unchecked((ushort)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                        c.V0 = c.V1 + c.FP;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 30, c.V0, c.V1, c.FP);
                    }
                    else
                    {
                        { uint _pre = c.V1; c.V1 = c.V1 - c.S6; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 22, c.V1, _pre, c.S6); }
                        // Flag set: the same two edges with rows swapped. Vertices 0 and 1 lie on
                        // y = S1 at V1 + FP + 1 and V1; vertices 2 and 3 lie on y = S4 at A0 + w +
                        // 1 and A0.
                        c.V0 = c.V1 + c.FP;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 30, c.V0, c.V1, c.FP);
                        c.T0 = psm.ReadU32(c.SP + 68);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 68, c.T0);
                        { uint _pre = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _pre); }
                        psm.WriteU16(c.SP + 24, unchecked((ushort)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                        psm.WriteU16(c.SP + 26, unchecked((ushort)c.S1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26, c.S1);
                        psm.WriteU16(c.SP + 32, unchecked((ushort)c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 32, c.V1);
                        psm.WriteU16(c.SP + 34, unchecked((ushort)c.S1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 34, c.S1);
                        psm.WriteU16(c.SP + 42, unchecked((ushort)c.S4));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 42, c.S4);
                        psm.WriteU16(c.SP + 48, unchecked((ushort)c.A0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 48, c.A0);
                        psm.WriteU16(c.SP + 50, unchecked((ushort)c.S4));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 50, c.S4);
                        c.V0 = c.A0 + c.T0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 8, c.V0, c.A0, c.T0);
                    }

                    { uint _pre = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _pre); }
                    // Both branches arrive here with V0 one short of x2's value; adding 1
                    // completes the right-hand x of the edge in vertices 2 and 3.
                    psm.WriteU16(c.SP + 40, unchecked((ushort)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40, c.V0);

                    // u0 = (tile % 7) * 32
                    c.A0 = psm.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0, c.A0);
                    { ulong _p = (ulong)c.A0 * c.S2; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, c.A0, c.S2, false); }
                    // q = HI >> 4 is tile / 49. The next steps form q * 49 as ((q * 2 + q) << 4) +
                    // q, and the difference is tile % 49. Example: tile 60 gives q = 1 and
                    // remainder 11.
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    { uint _pre = c.V1; c.V1 = c.V1 >> 4; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, _pre); }
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                    { uint _pre = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _pre, c.V1); }
                    { uint _pre = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _pre, c.V1); }
                    { uint _pre = c.A0; c.A0 = c.A0 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, _pre, c.V0); }
                    { uint _pre = c.A0; c.A0 = c.A0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, _pre); }
                    { ulong _p = (ulong)c.A0 * c.S3; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 19, c.HI, c.LO, c.A0, c.S3, false); }
                    // With S3, the remainder r gives r / 7 as ((r - HI) >> 1 + HI) >> 2. Then (q7
                    // << 3) - q7 is q7 * 7, so r minus that is r % 7. Example: r = 11 gives q7 = 1
                    // and 11 % 7 = 4, so u0 = 128.
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    c.V0 = c.A0 - c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, c.A0, c.V1);
                    { uint _pre = c.V0; c.V0 = c.V0 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, _pre); }
                    { uint _pre = c.V1; c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _pre, c.V0); }
                    { uint _pre = c.V1; c.V1 = c.V1 >> 2; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, _pre); }
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
                    { uint _pre = c.V0; c.V0 = c.V0 - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _pre, c.V1); }
                    { uint _pre = c.A0; c.A0 = c.A0 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, _pre, c.V0); }
                    { uint _pre = c.A0; c.A0 = c.A0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, _pre); }
                    { uint _pre = c.A0; c.A0 = c.A0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, _pre); }
                    // Only the low byte is stored. UV values reach at most 6 * 32 + 31 = 223,
                    // which fits.
                    psm.WriteU8(c.SP + 28, unchecked((byte)c.A0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28, c.A0);

                    // v0 = ((tile % 49) / 7) * 32
                    c.V1 = psm.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
                    { ulong _p = (ulong)c.V1 * c.S2; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, c.V1, c.S2, false); }
                    // Same tile % 49 as above, but here the quotient by 7 is kept instead of the
                    // remainder. Example: remainder 11 gives 11 / 7 = 1, so v0 = 32.
                    c.T1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                    c.A0 = c.T1 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 9, 4, c.A0, c.T1);
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
                    { uint _pre = c.V0; c.V0 = c.V0 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _pre, c.A0); }
                    { uint _pre = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _pre, c.A0); }
                    { uint _pre = c.V1; c.V1 = c.V1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _pre, c.V0); }
                    { uint _pre = c.V1; c.V1 = c.V1 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, _pre); }
                    { ulong _p = (ulong)c.V1 * c.S3; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 19, c.HI, c.LO, c.V1, c.S3, false); }
                    c.V0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                    { uint _pre = c.V1; c.V1 = c.V1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _pre, c.V0); }
                    { uint _pre = c.V1; c.V1 = c.V1 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _pre, c.V1); }
                    { uint _pre = c.V0; c.V0 = c.V0 >> 2; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, _pre); }
                    // Columns and rows both run 0 to 6, so each tile is a 32-by-32 cell in a
                    // 7-by-7 grid spanning 224 by 224 texels.
                    psm.WriteU8(c.SP + 29, unchecked((byte)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 29, c.V0);

                    // u1 = (tile % 7) * 32 + 31
                    c.A0 = psm.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0, c.A0);
                    { ulong _p = (ulong)c.A0 * c.S2; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, c.A0, c.S2, false); }
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    { uint _pre = c.V1; c.V1 = c.V1 >> 4; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, _pre); }
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                    { uint _pre = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _pre, c.V1); }
                    { uint _pre = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _pre, c.V1); }
                    { uint _pre = c.A0; c.A0 = c.A0 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, _pre, c.V0); }
                    { uint _pre = c.A0; c.A0 = c.A0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, _pre); }
                    { ulong _p = (ulong)c.A0 * c.S3; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 19, c.HI, c.LO, c.A0, c.S3, false); }
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    c.V0 = c.A0 - c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, c.A0, c.V1);
                    { uint _pre = c.V0; c.V0 = c.V0 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, _pre); }
                    { uint _pre = c.V1; c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _pre, c.V0); }
                    { uint _pre = c.V1; c.V1 = c.V1 >> 2; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, _pre); }
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
                    { uint _pre = c.V0; c.V0 = c.V0 - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _pre, c.V1); }
                    { uint _pre = c.A0; c.A0 = c.A0 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, _pre, c.V0); }
                    { uint _pre = c.A0; c.A0 = c.A0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, _pre); }
                    { uint _pre = c.A0; c.A0 = c.A0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, _pre); }
                    { uint _pre = c.A0; c.A0 = c.A0 + 31; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 31, c.A0, _pre); }
                    // u1 = u0 + 31 gives the cell's last column, so u0 to u1 spans its 32 texels.
                    psm.WriteU8(c.SP + 36, unchecked((byte)c.A0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.A0);

                    // v1 = ((tile % 49) / 7) * 32
                    c.V1 = psm.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
                    { ulong _p = (ulong)c.V1 * c.S2; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, c.V1, c.S2, false); }
                    c.T1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                    c.A0 = c.T1 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 9, 4, c.A0, c.T1);
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
                    { uint _pre = c.V0; c.V0 = c.V0 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _pre, c.A0); }
                    { uint _pre = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _pre, c.A0); }
                    { uint _pre = c.V1; c.V1 = c.V1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _pre, c.V0); }
                    { uint _pre = c.V1; c.V1 = c.V1 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, _pre); }
                    { ulong _p = (ulong)c.V1 * c.S3; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 19, c.HI, c.LO, c.V1, c.S3, false); }
                    c.V0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                    { uint _pre = c.V1; c.V1 = c.V1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _pre, c.V0); }
                    { uint _pre = c.V1; c.V1 = c.V1 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _pre, c.V1); }
                    { uint _pre = c.V0; c.V0 = c.V0 >> 2; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, _pre); }
                    // v1 repeats v0, so vertices 0 and 1 share the cell's first texel row.
                    psm.WriteU8(c.SP + 37, unchecked((byte)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);

                    // u2 = (tile % 7) * 32
                    c.A0 = psm.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0, c.A0);
                    { ulong _p = (ulong)c.A0 * c.S2; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, c.A0, c.S2, false); }
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    { uint _pre = c.V1; c.V1 = c.V1 >> 4; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, _pre); }
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                    { uint _pre = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _pre, c.V1); }
                    { uint _pre = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _pre, c.V1); }
                    { uint _pre = c.A0; c.A0 = c.A0 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, _pre, c.V0); }
                    { uint _pre = c.A0; c.A0 = c.A0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, _pre); }
                    { ulong _p = (ulong)c.A0 * c.S3; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 19, c.HI, c.LO, c.A0, c.S3, false); }
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    c.V0 = c.A0 - c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, c.A0, c.V1);
                    { uint _pre = c.V0; c.V0 = c.V0 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, _pre); }
                    { uint _pre = c.V1; c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _pre, c.V0); }
                    { uint _pre = c.V1; c.V1 = c.V1 >> 2; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, _pre); }
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
                    { uint _pre = c.V0; c.V0 = c.V0 - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _pre, c.V1); }
                    { uint _pre = c.A0; c.A0 = c.A0 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, _pre, c.V0); }
                    { uint _pre = c.A0; c.A0 = c.A0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, _pre); }
                    { uint _pre = c.A0; c.A0 = c.A0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, _pre); }
                    // u2 repeats u0, so vertices 0 and 2 share the cell's first column.
                    psm.WriteU8(c.SP + 44, unchecked((byte)c.A0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 44, c.A0);

                    // v2 = ((tile % 49) / 7) * 32 + 31
                    c.V1 = psm.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
                    { ulong _p = (ulong)c.V1 * c.S2; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, c.V1, c.S2, false); }
                    c.T1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                    c.A0 = c.T1 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 9, 4, c.A0, c.T1);
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
                    { uint _pre = c.V0; c.V0 = c.V0 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _pre, c.A0); }
                    { uint _pre = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _pre, c.A0); }
                    { uint _pre = c.V1; c.V1 = c.V1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _pre, c.V0); }
                    { uint _pre = c.V1; c.V1 = c.V1 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, _pre); }
                    { ulong _p = (ulong)c.V1 * c.S3; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 19, c.HI, c.LO, c.V1, c.S3, false); }
                    c.V0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                    { uint _pre = c.V1; c.V1 = c.V1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _pre, c.V0); }
                    { uint _pre = c.V1; c.V1 = c.V1 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _pre, c.V1); }
                    { uint _pre = c.V0; c.V0 = c.V0 >> 2; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 + 31; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 31, c.V0, _pre); }
                    // v2 = v0 + 31 puts vertices 2 and 3 on the cell's last row. When the flag is
                    // set those vertices lie on the S4 edge, which is what turns the texture
                    // upside down.
                    psm.WriteU8(c.SP + 45, unchecked((byte)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 45, c.V0);

                    // u3 = (tile % 7) * 32 + 31
                    c.A0 = psm.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0, c.A0);
                    { ulong _p = (ulong)c.A0 * c.S2; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, c.A0, c.S2, false); }
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    { uint _pre = c.V1; c.V1 = c.V1 >> 4; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, _pre); }
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                    { uint _pre = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _pre, c.V1); }
                    { uint _pre = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _pre, c.V1); }
                    { uint _pre = c.A0; c.A0 = c.A0 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, _pre, c.V0); }
                    { uint _pre = c.A0; c.A0 = c.A0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, _pre); }
                    { ulong _p = (ulong)c.A0 * c.S3; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 19, c.HI, c.LO, c.A0, c.S3, false); }
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    c.V0 = c.A0 - c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, c.A0, c.V1);
                    { uint _pre = c.V0; c.V0 = c.V0 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, _pre); }
                    { uint _pre = c.V1; c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _pre, c.V0); }
                    { uint _pre = c.V1; c.V1 = c.V1 >> 2; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, _pre); }
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
                    { uint _pre = c.V0; c.V0 = c.V0 - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _pre, c.V1); }
                    { uint _pre = c.A0; c.A0 = c.A0 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, _pre, c.V0); }
                    { uint _pre = c.A0; c.A0 = c.A0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, _pre); }
                    { uint _pre = c.A0; c.A0 = c.A0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, _pre); }
                    { uint _pre = c.A0; c.A0 = c.A0 + 31; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 31, c.A0, _pre); }
                    psm.WriteU8(c.SP + 52, unchecked((byte)c.A0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 52, c.A0);

                    // v3 = ((tile % 49) / 7) * 32 + 31
                    c.V1 = psm.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
                    { ulong _p = (ulong)c.V1 * c.S2; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, c.V1, c.S2, false); }
                    c.T1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                    c.A0 = c.T1 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 9, 4, c.A0, c.T1);
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
                    { uint _pre = c.V0; c.V0 = c.V0 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _pre, c.A0); }
                    { uint _pre = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _pre, c.A0); }
                    { uint _pre = c.V1; c.V1 = c.V1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _pre, c.V0); }
                    { uint _pre = c.V1; c.V1 = c.V1 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, _pre); }
                    { ulong _p = (ulong)c.V1 * c.S3; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 19, c.HI, c.LO, c.V1, c.S3, false); }
                    c.V0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                    { uint _pre = c.V1; c.V1 = c.V1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _pre, c.V0); }
                    { uint _pre = c.V1; c.V1 = c.V1 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _pre, c.V1); }
                    { uint _pre = c.V0; c.V0 = c.V0 >> 2; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, _pre); }
                    { uint _pre = c.V0; c.V0 = c.V0 + 31; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 31, c.V0, _pre); }
                    // Each of the eight UV bytes depends only on the tile index. The halfword at
                    // S0 is re-read before each one because the registers are reused in between.
                    psm.WriteU8(c.SP + 53, unchecked((byte)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 53, c.V0);

                    // texture page from tile / 49
                    c.V0 = psm.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                    { ulong _p = (ulong)c.V0 * c.S2; c.LO = (uint)_p; c.HI = (uint)(_p >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, c.V0, c.S2, false); }
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    // Page p = tile / 49, masked to 16 bits. Pages 0 to 10 give p + 4 and pages 11
                    // and up give p + 9. Example: tile 60 gives p = 1 and 5; tile 600 gives p = 12
                    // and 21.
                    c.V0 = c.V1 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 4, c.V0, c.V1);
                    c.V1 = c.V0 & 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 65535, c.V1, c.V0);
                    c.V0 = c.V1 < 11u ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 11, c.V0, c.V1);
                    if (c.V0 != 0)
                    {
                        c.A0 = c.V1 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 4, c.A0, c.V1);
                    }
                    else
                    {
                        c.A0 = c.V1 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 4, c.A0, c.V1);
                        c.A0 = c.V1 + 9;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 9, c.A0, c.V1);
                    }
                    // SP+38 is the POLY_FT4's tpage halfword.
                    psm.WriteU16(c.SP + 38, unchecked((ushort)c.A0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 38, c.A0);

                    // A1 takes the tile index before S0 advances, for the CLUT lookup below.
                    c.A1 = psm.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0, c.A1);
                    { uint _pre = c.S0; c.S0 = c.S0 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, _pre); }
                    { uint _pre = c.S6; c.S6 = c.S6 + c.FP; if (Pgxp.CpuTracking) PgxpCpu.Add(22, 22, 30, c.S6, _pre, c.FP); }
                    c.T0 = psm.ReadU32(c.SP + 68);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 68, c.T0);
                    { uint _pre = c.S7; c.S7 = c.S7 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 1, c.S7, _pre); }
                    { uint _pre = c.S5; c.S5 = c.S5 + c.T0; if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 8, c.S5, _pre, c.T0); }
                    // CLUT position from the tile index: x = (tile >> 9) * 16 + 960 in A0 and y =
                    // tile & 511 in A1. Example: tile 60 gives 960, 60; tile 1000 gives 976, 488.
                    c.A0 = c.A1 >> 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 5, 9, c.A0, c.A1);
                    { uint _pre = c.A0; c.A0 = c.A0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, _pre); }
                    { uint _pre = c.A0; c.A0 = c.A0 + 960; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 960, c.A0, _pre); }
                    { uint _pre = c.A1; c.A1 = c.A1 & 511; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 511, c.A1, _pre); }
                    c.RA = 2148547968;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GetClut(c, m);
                    { uint _pre = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _pre); }
                    // GsSortPoly gets the stack POLY_FT4 in A0, the first argument saved at entry
                    // in A1, and 17 in A2.
                    c.A1 = psm.ReadU32(c.SP + 120);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 120, c.A1);
                    c.A2 = 17;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    // GetClut's result in V0 goes to the clut halfword at SP+30, completing the
                    // primitive before it is sorted.
                    psm.WriteU16(c.SP + 30, unchecked((ushort)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 30, c.V0);
                    c.RA = 2148547988;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The same stack primitive is sorted once per quad. Every field has been
                    // refreshed above except the header and colour, which were set before the
                    // loops.
                    CastlevaniaChronicles_main.GsSortPoly(c, m);
                    // Signed test S7 < 16; since S7 starts at 0 and rises by 1 per pass, each row
                    // sorts exactly 16 quads.
                    c.V0 = unchecked((int)c.S7) < 16 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, 16, c.V0, c.S7);
                } while (c.V0 != 0);

                // The row counter is advanced in memory. At 8 the loop breaks; otherwise the new
                // value is stored and the next row starts, so rows 0 to 7 give 128 quads in all.
                c.T0 = psm.ReadU32(c.SP + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 64, c.T0);
                { uint _pre = c.T0; c.T0 = c.T0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, _pre); }
                c.V0 = unchecked((int)c.T0) < 8 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, 8, c.V0, c.T0);
                if (c.V0 == 0) break;
                psm.WriteU32(c.SP + 64, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 64, c.T0);
            }

            // The break skips the store inside the loop, so this writes the final count of 8 to
            // SP+64 before the frame is released.
            psm.WriteU32(c.SP + 64, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 64, c.T0);
            // RA, FP and S0 to S7 are reloaded from their save slots. Once SP is raised by 120 the
            // caller sees them as on entry, with the saved A0 left in its slot at the caller's SP
            // + 0.
            c.RA = psm.ReadU32(c.SP + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 116, c.RA);
            c.FP = psm.ReadU32(c.SP + 112);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 112, c.FP);
            c.S7 = psm.ReadU32(c.SP + 108);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 108, c.S7);
            c.S6 = psm.ReadU32(c.SP + 104);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 104, c.S6);
            c.S5 = psm.ReadU32(c.SP + 100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 100, c.S5);
            c.S4 = psm.ReadU32(c.SP + 96);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 96, c.S4);
            c.S3 = psm.ReadU32(c.SP + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 92, c.S3);
            c.S2 = psm.ReadU32(c.SP + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 88, c.S2);
            c.S1 = psm.ReadU32(c.SP + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 84, c.S1);
            c.S0 = psm.ReadU32(c.SP + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80, c.S0);
            { uint _pre = c.SP; c.SP = c.SP + 120; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 120, c.SP, _pre); }
        }
    }
}
