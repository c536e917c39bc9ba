/*
 * Draws one sprite for an object by filling a GsSPRITE-shaped record at SP+16 on the emulated
 * stack and passing it to the library's GsSortFastSprite. The object's state byte picks the
 * texture coordinates, size, position offset and priority. func_8010A4E8 takes the ordering table
 * in A0 and the object in A1. It passes two of the object's words to func_80028638, along with
 * pointers to the stack slots SP+56 and SP+60, and reads those slots back as the base x and y.
 * func_8010A5A8_stage2 finishes the state-0 draw on a frame already built by func_8010A4E8's
 * prologue, then restores the saved registers and pops that frame.
 */
using System.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {

        /// <summary>
        /// Reserves an 80-byte frame and saves S1 at +68, S0 at +64 and RA at +72.
        /// func_8010A5A8_stage2 restores from these same offsets, so they must stay in step.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010A4E8(CpuContext c, IMemory m)
        {
            // A concrete PSMemory is required: the cast throws InvalidCastException for any other
            // IMemory implementation.
            var e = (PSMemory)m;
            uint before;
            var oldSp = c.SP;
            c.SP = c.SP - 80u;
            // Each PgxpCpu call records the operation just done for PGXP tracking, using MIPS
            // register numbers (29 is SP, 17 is S1, 16 is S0, 31 is RA), and runs only while
            // Pgxp.CpuTracking is set.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, oldSp);
            e.WriteU32(c.SP + 68u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68u, c.S1);
            // The table pointer goes to S1 and the object pointer to S0, because both are still
            // needed after func_80028638 returns.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            e.WriteU32(c.SP + 64u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64u, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            // A2 and A3 point at stack words SP+56 and SP+60, which the code after the call reads
            // as the base x and y.
            c.A2 = c.SP + 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, c.SP);
            e.WriteU32(c.SP + 72u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72u, c.RA);
            // The object's words at +88 and +92 become the call's first two arguments.
            c.A0 = e.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
            c.A1 = e.ReadU32(c.S0 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
            c.A3 = c.SP + 60u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 60, c.A3, c.SP);
            c.RA = 2148574484u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            // Fields shared by every state, using the GsSPRITE layout from SP+16: attribute 64 at
            // +0 and tpage 29 at +12 (x +4, y +6, w +8, h +10, u +14, v +15, cx +16, cy +18). A3
            // keeps 64, and the state-0 path later stores it as the width.
            c.A3 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.V0 = 29u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU32(c.SP + 16u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 16u, c.A3);
            e.WriteU16(c.SP + 28u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
            // The object's byte at +5 selects the case: 1 animates u, 0 draws only when y lies in
            // a range, 2 draws a fixed frame, and any other value sorts nothing.
            c.V1 = e.ReadU8(c.S0 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // setPosition means V0 and V1 still hold x and y to store; sort means the record is
            // complete and GsSortFastSprite must run.
            var setPosition = false;
            var sort = false;
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, c.V1);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Loads a global word into T0, which selects the animation frame below.
                c.T0 = e.ReadU32(c.V0 - 27912u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0 - 27912u, c.T0);
                c.V1 = 1431633920u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // Adding 3 to a negative T0 makes the arithmetic shift by 2 below round toward
                // zero, so A3 becomes T0 / 4 truncated.
                if ((int)c.T0 < 0)
                {
                    before = c.T0;
                    c.T0 = c.T0 + 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 3, c.T0, before);
                }
                before = c.V1;
                // V1 becomes 0x55555556, the multiplier whose 64-bit product's high word gives a
                // signed division by 3.
                c.V1 = c.V1 | 21846u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 21846, c.V1, before);
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                // State 1 uses priority 18, v 224, cx 48, cy 490 and a 16x16 size, and draws at
                // the base point moved 8 left and 8 up.
                c.A2 = 18u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V0 = 224u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU8(c.SP + 31u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                c.V0 = 48u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A3 = (uint)((int)c.T0 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 8, 2, c.A3, c.T0);
                e.WriteU16(c.SP + 32u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                c.V0 = 490u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // HI receives (A3 * 0x55555556) >> 32, which equals A3 / 3 for non-negative A3.
                // For example, A3 = 3 gives 0x100000002, so HI = 1.
                long product = (long)(int)c.A3 * (long)(int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 3, c.HI, c.LO, c.A3, c.V1, true);
                e.WriteU16(c.SP + 34u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.SP + 24u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                e.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                // Only the low halfwords of the slots are used. Subtracting 8 from each places the
                // 16x16 sprite centred on that point.
                c.V0 = e.ReadU16(c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                c.V1 = e.ReadU16(c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                before = c.V0;
                c.V0 = c.V0 - 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, before);
                before = c.V1;
                c.V1 = c.V1 - 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, before);
                e.WriteU16(c.SP + 22u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                // V1 is 0 or -1, taken from T0's sign. Subtracting it from HI corrects the
                // quotient toward zero for negative values.
                c.V1 = (uint)((int)c.T0 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 31, c.V1, c.T0);
                e.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                c.T1 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                before = c.V1;
                c.V1 = c.T1 - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 9, 3, c.V1, c.T1, before);
                // A3 minus 3 times the quotient gives A3 mod 3, and then *16 - 80 gives u. For T0
                // = 10: A3 = 2, quotient 0, u = 32 - 80 = -48, stored as byte 208. The frames
                // cycle through u = 176, 192 and 208, changing every 4 steps of T0.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                before = c.V0;
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, before, c.V1);
                before = c.A3;
                c.A3 = c.A3 - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, before, c.V0);
                before = c.A3;
                c.A3 = c.A3 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 4, c.A3, before);
                before = c.A3;
                c.A3 = c.A3 - 80u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -80, c.A3, before);
                e.WriteU8(c.SP + 30u, (byte)c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.A3);
                sort = true;
            }
            else
            {
                // The state byte is unsigned, so this is true only for 0 and 1; since 1 is handled
                // above, only 0 reaches the inner test.
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, c.V1);
                if (c.V0 != 0u)
                {
                    if (c.V1 == 0u)
                    {
                        // Reads the full word at SP+60 and tests y + 40 < 297 unsigned, which
                        // accepts signed y from -40 through 256. For example, y = -41 wraps to
                        // 0xFFFFFFFF and fails, and y = 256 gives 296 and passes.
                        c.V0 = e.ReadU32(c.SP + 60u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 60u, c.V0);
                        before = c.V0;
                        c.V0 = c.V0 + 40u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 40, c.V0, before);
                        before = c.V0;
                        c.V0 = (uint)(c.V0 < 297u ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 297, c.V0, before);
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                        // When y is out of range neither flag is set, so nothing is sorted.
                        if (c.V0 != 0u)
                        {
                            // State 0 draws a 64x32 frame at u 176, v 192, cx 48, cy 489 with
                            // priority 18. x is moved 32 left and y is left unchanged.
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                            c.V0 = 176u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU8(c.SP + 30u, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                            c.V0 = 192u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU8(c.SP + 31u, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                            c.V0 = 48u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU16(c.SP + 32u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                            c.V0 = 489u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU16(c.SP + 34u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                            c.V0 = 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU16(c.SP + 26u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                            c.V0 = e.ReadU16(c.SP + 56u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                            c.V1 = e.ReadU16(c.SP + 60u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                            c.A2 = 18u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            // The width comes from A3, which still holds the 64 loaded after
                            // func_80028638.
                            e.WriteU16(c.SP + 24u, (ushort)c.A3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 24u, c.A3);
                            before = c.V0;
                            c.V0 = c.V0 - 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -32, c.V0, before);
                            setPosition = true;
                        }
                    }
                }
                else
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                    // Values 3 through 255 fail this test and leave both flags clear, so no sprite
                    // is sorted.
                    if (c.V1 == c.V0)
                    {
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        // State 2 uses priority 17 instead of 18, with u 240, v 224, cx 48, cy
                        // 491, a 16x16 size and the same 8-pixel centring.
                        c.A2 = 17u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.V0 = 240u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.SP + 30u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                        c.V0 = 224u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU8(c.SP + 31u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                        c.V0 = 48u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 32u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                        c.V0 = 491u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 34u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                        c.V0 = 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 24u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                        e.WriteU16(c.SP + 26u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                        c.V0 = e.ReadU16(c.SP + 56u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                        c.V1 = e.ReadU16(c.SP + 60u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                        before = c.V0;
                        c.V0 = c.V0 - 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, before);
                        before = c.V1;
                        c.V1 = c.V1 - 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, before);
                        setPosition = true;
                    }
                }
            }
            // States 0 and 2 leave x in V0 and y in V1. Storing them as halfwords keeps only their
            // low 16 bits.
            if (setPosition)
            {
                e.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                e.WriteU16(c.SP + 22u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                sort = true;
            }
            if (sort)
            {
                // The call arguments are A0 = SP+16 (the record), A1 = the table from S1 and A2 =
                // the priority. RA is loaded first as the emulated link register.
                c.RA = 2148574884u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            // This epilogue runs on every path, including when nothing was sorted. It restores RA,
            // S1 and S0 from their entry slots and releases the 80 bytes.
            c.RA = e.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72u, c.RA);
            c.S1 = e.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
            c.S0 = e.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
            oldSp = c.SP;
            c.SP = c.SP + 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, oldSp);
        }

        /// <summary>
        /// Finishes a state-0 draw inside a frame that func_8010A4E8's prologue already built. It
        /// requires SP to point at that frame with the record at SP+16 filled, the saved registers
        /// at +64 to +72, V0 holding the unshifted x, A3 holding the width, and A0 and A1 already
        /// set as the record and table arguments. It loads y from SP+60, shifts x 32 left, sorts
        /// with priority 18, then restores S1, S0 and RA and pops 80 bytes exactly as func_8010A4E8
        /// does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010A5A8_stage2(CpuContext c, IMemory m)
        {
            var e = (PSMemory)m;
            c.V1 = e.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
            c.A2 = 18u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            e.WriteU16(c.SP + 24u, (ushort)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 24u, c.A3);
            var before = c.V0;
            c.V0 = c.V0 - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -32, c.V0, before);
            e.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            e.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            c.RA = 2148574884u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            c.RA = e.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72u, c.RA);
            c.S1 = e.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
            c.S0 = e.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
            var oldSp = c.SP;
            c.SP = c.SP + 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, oldSp);
        }
    }
}
