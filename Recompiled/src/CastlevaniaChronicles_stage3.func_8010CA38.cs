/*
 * Draws one object into a libgs ordering table as a set of 16-pixel sprites. The entry A0 is
 * passed unchanged as the table argument of every sort call, and A1 points to a record whose bytes
 * at +2, +5 and +6 and words at +88, +92, +100 and +116 choose what is drawn. The routine first
 * copies three 8-byte lookup tables from a fixed address into its 112-byte stack frame. It then
 * calls func_80028638 with the record's words at +88 and +92, so that two stack slots receive the
 * base x and y from which every sprite position is derived. A zero byte at +5 sorts eight sprites
 * on one row through GsSortFlipSprite; otherwise, if byte +2 is nonzero, byte +5 and the word at
 * +116 pick a single table-driven sprite, a stack of two to four fixed pieces, or one flipped
 * sprite. All sprites share one record built at SP+16, and between sort calls only the fields that
 * differ are rewritten, so earlier values carry over; every path ends at L5, which restores S0 to
 * S3 and RA and releases the frame.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        /// <summary>
        /// Takes the emulated CPU state and memory. Besides SP, the inputs this code depends on are
        /// A0 (handed to every sort call) and A1 (the record pointer). SP, RA and S0 to S3 are back
        /// at their entry values when it returns. V0, V1, A0 to A3, T0, T1 and T3 keep whatever the
        /// last executed step left in them, so a caller must not rely on them afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010CA38_stage3(CpuContext c, IMemory m)
        {
            // The cast to PSMemory throws InvalidCastException for any other IMemory, so this
            // routine works only with that implementation; the uncast m is still what gets handed
            // to the routines called below.
            var mem = (PSMemory)m;
            // dz_0 keeps SP from before the frame is reserved so the tracker can be given both old
            // and new values. As used below, the 112-byte frame holds the sprite record from +16,
            // three 8-byte tables at +56, +64 and +72, two slots at +80 and +84 filled by
            // func_80028638, and the saved S0, S1, S2, S3 and RA at +88, +92, +96, +100 and +104.
            uint dz_0 = c.SP;
            c.SP = c.SP - 112U;
            // Each Pgxp.CpuTracking block reports the step just above it to the PGXP tracker.
            // Registers are named by their MIPS numbers: 29 is SP, 31 RA, 16 to 19 S0 to S3, 2 and
            // 3 V0 and V1, 4 to 7 A0 to A3, and 8, 9 and 11 T0, T1 and T3. The blocks pass the new
            // value and, for arithmetic, the operand values captured in the dz_ locals before the
            // register was overwritten. The emulated register and memory updates are all in the
            // lines outside these blocks, so the logic can be followed by reading past them.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -112, c.SP, dz_0);
            }
            // S3 is stored before the next step overwrites it with A0. L5 reloads it from this
            // same slot, so the store has to stay ahead of the move.
            mem.WriteU32(c.SP + 100U, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 100U, c.S3);
            }
            // S3 carries the entry A0 for the rest of the routine. A0 itself is reused as the
            // sprite-record pointer before every sort call, and S3, being callee-saved, is what
            // gets copied into A1 each time.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(19, 4, c.S3);
            }
            // S0 is saved here and, from the next step on, holds the record pointer from A1.
            // Several drawing paths later overwrite S0 with small constants (0, 16 or 32), but
            // each does so only after its last read through the pointer.
            mem.WriteU32(c.SP + 88U, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 88U, c.S0);
            }
            c.S0 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 5, c.S0);
            }
            // V0 gets the upper half of the address of the constant block. The 2400, 2408 and 2416
            // added below select three consecutive 8-byte pieces of it.
            c.V0 = 2148532224U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // RA must be saved because every call below sets RA before jumping. It is reloaded at
            // L5. S2 and S1, saved next, are used by the drawing code as loop state and as holders
            // for repeated constants.
            mem.WriteU32(c.SP + 104U, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 104U, c.RA);
            }
            mem.WriteU32(c.SP + 96U, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 96U, c.S2);
            }
            mem.WriteU32(c.SP + 92U, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 92U, c.S1);
            }
            // T3 is the address of the first 8-byte piece. dz_1 keeps V0 only for the tracker
            // call.
            uint dz_1 = c.V0;
            c.T3 = c.V0 + 2400U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(11, 2, 2400, c.T3, dz_1);
            }
            // ReadWordLeft at T3+3 and ReadWordRight at T3+0 form the little-endian MIPS lwl/lwr
            // pair. Each merges part of the word into the current T0, and together they yield the
            // full 32-bit word at T3 whether or not T3 is 4-byte aligned. The two must stay
            // together: either one alone leaves T0 partly holding its previous contents. T1 is
            // built the same way from T3+4 to T3+7.
            c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3U);
            if (Pgxp.CpuTracking)
            {
                // For these merged reads the tracker is given an Invalidate for the destination
                // register rather than a load record.
                PgxpCpu.Invalidate(8);
            }
            c.T0 = mem.ReadWordRight(c.T0, c.T3 + 0U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(8);
            }
            c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(9);
            }
            c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(9);
            }
            // The matching WriteWordLeft/WriteWordRight pairs store T0 to SP+56..59 and T1 to
            // SP+60..63. This places the first eight bytes of the block on the stack as the first
            // table, which the eight-sprite loop reads as signed x offsets.
            mem.WriteWordLeft(c.SP + 59U, c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 59U, c.T0);
            }
            mem.WriteWordRight(c.SP + 56U, c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 56U, c.T0);
            }
            mem.WriteWordLeft(c.SP + 63U, c.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 63U, c.T1);
            }
            mem.WriteWordRight(c.SP + 60U, c.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 60U, c.T1);
            }
            // The same load/store pattern copies the next eight bytes to SP+64..71. This second
            // table supplies the texture u byte in two places: the counter-indexed sprites, which
            // index it by the word at record +116 modulo 8, and the fallback sprite of selector
            // 10, which uses its first byte.
            c.V0 = 2148532224U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint dz_2 = c.V0;
            c.T3 = c.V0 + 2408U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(11, 2, 2408, c.T3, dz_2);
            }
            c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(8);
            }
            c.T0 = mem.ReadWordRight(c.T0, c.T3 + 0U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(8);
            }
            c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(9);
            }
            c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(9);
            }
            mem.WriteWordLeft(c.SP + 67U, c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 67U, c.T0);
            }
            mem.WriteWordRight(c.SP + 64U, c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 64U, c.T0);
            }
            mem.WriteWordLeft(c.SP + 71U, c.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 71U, c.T1);
            }
            mem.WriteWordRight(c.SP + 68U, c.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 68U, c.T1);
            }
            // The third group of eight bytes goes to SP+72..79. The eight-sprite loop reads it,
            // one byte per pass, as each sprite's u coordinate.
            c.V0 = 2148532224U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint dz_3 = c.V0;
            c.T3 = c.V0 + 2416U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(11, 2, 2416, c.T3, dz_3);
            }
            c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(8);
            }
            c.T0 = mem.ReadWordRight(c.T0, c.T3 + 0U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(8);
            }
            c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(9);
            }
            c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(9);
            }
            mem.WriteWordLeft(c.SP + 75U, c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 75U, c.T0);
            }
            mem.WriteWordRight(c.SP + 72U, c.T0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 72U, c.T0);
            }
            mem.WriteWordLeft(c.SP + 79U, c.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 79U, c.T1);
            }
            mem.WriteWordRight(c.SP + 76U, c.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 76U, c.T1);
            }
            // Byte +5 of the record is the main selector. Zero leads to the eight-sprite row in
            // the else branch. Any other value continues after the if/else, where the byte is
            // tested again against 9, 10 and 11.
            c.V0 = mem.ReadU8(c.S0 + 5U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            // For a nonzero selector, S1 only needs to point at the second table (SP+64). The
            // priority-15 table sprite reads S1 plus a remainder, and because S1 is callee-saved
            // it survives the func_80028638 call made in between.
            if (c.V0 != 0U)
            {
                uint dz_4 = c.SP;
                c.S1 = c.SP + 64U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 29, 64, c.S1, dz_4);
                }
            }
            else
            {
                uint dz_5 = c.SP;
                c.S1 = c.SP + 64U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 29, 64, c.S1, dz_5);
                }
                uint dz_6 = c.SP;
                // Arguments for func_80028638: A0 and A1 are the words at record +88 and +92, and
                // A2 and A3 point at the stack slots SP+80 and SP+84. The code below reads the low
                // halfwords of these two slots as the base x and base y of every sprite, so it
                // depends on the call having written them.
                c.A2 = c.SP + 80U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, 80, c.A2, dz_6);
                }
                c.A0 = mem.ReadU32(c.S0 + 88U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S0 + 88U, c.A0);
                }
                c.A1 = mem.ReadU32(c.S0 + 92U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.S0 + 92U, c.A1);
                }
                uint dz_7 = c.SP;
                c.A3 = c.SP + 84U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 29, 84, c.A3, dz_7);
                }
                // RA is set to the return address that a MIPS jal at this call site would leave,
                // so a routine that saves or inspects RA sees the expected value. Each call below
                // loads its own constant in the same way.
                c.RA = 2148584180U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // After this call the argument and temporary registers cannot be relied on.
                // Everything needed later is kept in S0 to S3 or on the stack.
                CastlevaniaChronicles_main.func_80028638(c, m);
                // From here the routine fills the sprite record at SP+16. Its offsets match the
                // libgs GsSPRITE layout taken as the first argument of GsSortFastSprite and
                // GsSortFlipSprite: attribute +0, x +4, y +6, w +8, h +10, tpage +12, u +14, v
                // +15, cx +16, cy +18, r g b +20..+22, mx +24, my +26. In those terms, this step
                // sets tpage to 20.
                c.V0 = 20U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.SP + 28U, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 28U, c.V0);
                }
                // mx and my are both set to 8 from one register value. V0 is stored twice before
                // it is replaced.
                c.V0 = 8U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.SP + 42U, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 42U, c.V0);
                }
                mem.WriteU16(c.SP + 40U, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 40U, c.V0);
                }
                // cx is 48 for every sprite in the row. cy follows in both tint branches below.
                c.V0 = 48U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.SP + 32U, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 32U, c.V0);
                }
                // V0 gets an upper address half, and the halfword at V0-27876 is read into V1 as a
                // flag for the tint. A nonzero flag gives r, g, b = 151, 103, 64; zero gives 128,
                // 128, 128.
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = mem.ReadU16(c.V0 - 27876U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.V0 - 27876U, c.V1);
                }
                // V0 is loaded with 488 before the flag test, so both branches store the same cy
                // of 488.
                c.V0 = 488U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.V1 != 0U)
                {
                    mem.WriteU16(c.SP + 34U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 34U, c.V0);
                    }
                }
                else
                {
                    // Zero flag: r and g take 128, and V0 still holds 128 on the jump to L0, so
                    // the store there sets b to 128 as well.
                    mem.WriteU16(c.SP + 34U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 34U, c.V0);
                    }
                    c.V0 = 128U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 36U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 36U, c.V0);
                    }
                    mem.WriteU8(c.SP + 37U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 37U, c.V0);
                    }
                    goto L0;
                }
                // Nonzero flag: r = 151 and g = 103, then V0 becomes 64 so that the shared store
                // at L0 writes b = 64.
                c.V0 = 151U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU8(c.SP + 36U, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.SP + 36U, c.V0);
                }
                c.V0 = 103U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU8(c.SP + 37U, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.SP + 37U, c.V0);
                }
                c.V0 = 64U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // L0 joins both tint cases. The blue byte is whichever value V0 carried in, 64 or
                // 128.
                L0:;
                mem.WriteU8(c.SP + 38U, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.SP + 38U, c.V0);
                }
                // Loop state: S0 counts passes from 0 to 7, S2 holds 16 for w and h, and S1 walks
                // the first table starting at SP+56. All three are callee-saved, which is why they
                // keep their values across each GsSortFlipSprite call in the loop.
                c.S0 = 0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 0, c.S0);
                }
                c.S2 = 16U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(18, c.S2);
                }
                uint dz_8 = c.SP;
                c.S1 = c.SP + 56U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 29, 56, c.S1, dz_8);
                }
                while (true)
                {
                    // Interrupts.Poll runs at the top of every pass, before any of that pass's
                    // work.
                    Interrupts.Poll(c, m);
                    uint dz_9 = c.SP;
                    uint dz_10 = c.S0;
                    // V0 = SP + S0, so the next read takes byte S0 of the third table at SP+72+S0.
                    // For example, pass 3 reads SP+75.
                    c.V0 = dz_9 + dz_10;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 29, 16, c.V0, dz_9, dz_10);
                    }
                    c.V1 = mem.ReadU8(c.V0 + 72U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    // v is 112 for all eight sprites and is stored here on every pass.
                    c.V0 = 112U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 31U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                    }
                    uint dz_11 = c.S0;
                    // A signed compare splits the passes. S0 from 0 to 3 gives V0 = 1 and takes
                    // the branch that sets attribute bit 23. S0 from 4 to 7 gives 0 and continues
                    // below, where the attribute is cleared and x gets one extra pixel.
                    c.V0 = ((int)c.S0) < 4 ? 1U : 0U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 16, 4, c.V0, dz_11);
                    }
                    if (c.V0 == 0U)
                    {
                        mem.WriteU8(c.SP + 30U, (byte)c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + 30U, c.V1);
                        }
                    }
                    else
                    {
                        // Both halves store u from the third-table byte first; this half then
                        // builds its own attribute and x.
                        mem.WriteU8(c.SP + 30U, (byte)c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + 30U, c.V1);
                        }
                        // 8388608 is 1 << 23. The first four sprites get an attribute with only
                        // bit 23 set, and the whole word is replaced rather than OR-ed with the
                        // previous value.
                        c.V0 = 8388608U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        mem.WriteU32(c.SP + 16U, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.SP + 16U, c.V0);
                        }
                        // V1 = the byte at S1 from the first table, used as a signed x offset.
                        c.V1 = mem.ReadU8(c.S1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }
                        // V0 = base x and A0 = base y, both taken from the func_80028638 slots. A0
                        // holds y only until L1 stores it; after that it is repointed at the
                        // record.
                        c.V0 = mem.ReadU16(c.SP + 80U);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                        }
                        c.A0 = mem.ReadU16(c.SP + 84U);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(4, c.SP + 84U, c.A0);
                        }
                        // w and h both come from S2 = 16, so every loop sprite is 16x16.
                        mem.WriteU16(c.SP + 24U, (ushort)c.S2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(18, c.SP + 24U, c.S2);
                        }
                        mem.WriteU16(c.SP + 26U, (ushort)c.S2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(18, c.SP + 26U, c.S2);
                        }
                        uint dz_12 = c.V1;
                        // Shifting left by 24 and then arithmetic right by 24 sign-extends the
                        // byte: 248 becomes -8, and 5 stays 5.
                        c.V1 = c.V1 << 24;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(3, 3, 24, c.V1, dz_12);
                        }
                        uint dz_13 = c.V1;
                        c.V1 = (uint)(((int)c.V1) >> 24);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(3, 3, 24, c.V1, dz_13);
                        }
                        uint dz_14 = c.V0;
                        uint dz_15 = c.V1;
                        // x = base x + offset. The store keeps only the low 16 bits, so base x 100
                        // with table byte 248 gives x = 92, and base x 3 with 248 gives 65531,
                        // which is -5 as a 16-bit value.
                        c.V0 = dz_14 + dz_15;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 3, c.V0, dz_14, dz_15);
                        }
                        mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                        }
                        // The jump skips the code for passes 4 to 7 and lands on the y store at
                        // L1.
                        goto L1;
                    }
                    // Passes 4 to 7 store a zero attribute. This clears the bit 23 left over from
                    // the first four passes, which would otherwise carry over in the shared
                    // record.
                    mem.WriteU32(c.SP + 16U, 0U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.SP + 16U, 0U);
                    }
                    // Same table and sign extension as the first half, but the byte goes in V0 and
                    // base x in V1, because the offset gets 1 added before the sum.
                    c.V0 = mem.ReadU8(c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    c.V1 = mem.ReadU16(c.SP + 80U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.SP + 80U, c.V1);
                    }
                    c.A0 = mem.ReadU16(c.SP + 84U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(4, c.SP + 84U, c.A0);
                    }
                    mem.WriteU16(c.SP + 24U, (ushort)c.S2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(18, c.SP + 24U, c.S2);
                    }
                    mem.WriteU16(c.SP + 26U, (ushort)c.S2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(18, c.SP + 26U, c.S2);
                    }
                    uint dz_16 = c.V0;
                    c.V0 = c.V0 << 24;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 24, c.V0, dz_16);
                    }
                    uint dz_17 = c.V0;
                    c.V0 = (uint)(((int)c.V0) >> 24);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 24, c.V0, dz_17);
                    }
                    uint dz_18 = c.V0;
                    // x = base x + offset + 1. With base x 100 and table byte 4, the sprite lands
                    // at 105 instead of the 104 that the first four passes would give.
                    c.V0 = c.V0 + 1U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, 1, c.V0, dz_18);
                    }
                    uint dz_19 = c.V1;
                    uint dz_20 = c.V0;
                    c.V1 = dz_19 + dz_20;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(3, 3, 2, c.V1, dz_19, dz_20);
                    }
                    mem.WriteU16(c.SP + 20U, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.SP + 20U, c.V1);
                    }
                // L1 joins both halves of the loop. y is base y for all eight sprites, so from
                // pass to pass only x, u and the attribute vary.
                L1:;
                    mem.WriteU16(c.SP + 22U, (ushort)c.A0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(4, c.SP + 22U, c.A0);
                    }
                    uint dz_21 = c.SP;
                    // The call gets A0 = the record at SP+16, A1 = the entry A0 kept in S3, and A2
                    // = 14 as the third argument, which the libgs sort calls take as the
                    // ordering-table priority.
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_21);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.A2 = 14U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.RA = 2148584420U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // After this call A0 to A3, V0 and V1 cannot be relied on. This is why the
                    // next pass reloads base x and y from the stack slots instead of keeping them
                    // in registers.
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    uint dz_22 = c.S0;
                    // S0 becomes 1 after the first pass, and the loop exits once it reaches 8, so
                    // exactly eight sprites are sorted.
                    c.S0 = c.S0 + 1U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(16, 16, 1, c.S0, dz_22);
                    }
                    uint dz_23 = c.S0;
                    c.V0 = ((int)c.S0) < 8 ? 1U : 0U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 16, 8, c.V0, dz_23);
                    }
                    if (c.V0 == 0U)
                    {
                        break;
                    }
                    // S1 advances only when another pass follows, so pass k reads the first-table
                    // byte at SP+56+k.
                    uint dz_24 = c.S1;
                    c.S1 = c.S1 + 1U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(17, 17, 1, c.S1, dz_24);
                    }
                }
                uint dz_25 = c.S1;
                c.S1 = c.S1 + 1U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 17, 1, c.S1, dz_25);
                }
                // The eight-sprite case ends here and jumps straight to the register restore.
                goto L5;
            }
            // Nonzero selector: the same func_80028638 call as in the eight-sprite case fills base
            // x and y. It is made separately here because the else branch above always leaves
            // through L5.
            uint dz_26 = c.SP;
            c.A2 = c.SP + 80U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 29, 80, c.A2, dz_26);
            }
            // The record pointer in S0 is still the entry A1 at this point, so +88 and +92 are
            // read from the same record as in the other branch.
            c.A0 = mem.ReadU32(c.S0 + 88U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0 + 88U, c.A0);
            }
            c.A1 = mem.ReadU32(c.S0 + 92U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.S0 + 92U, c.A1);
            }
            uint dz_27 = c.SP;
            c.A3 = c.SP + 84U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 29, 84, c.A3, dz_27);
            }
            c.RA = 2148584464U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80028638(c, m);
            // Byte +2 of the record gates all drawing for a nonzero selector. If it is zero, the
            // whole else block is skipped, nothing is sorted, and control falls through to L5.
            c.V0 = mem.ReadU8(c.S0 + 2U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            if (c.V0 == 0U)
            {
                c.V0 = 20U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                // These are the fields shared by every sprite drawn below unless a path rewrites
                // them: tpage 20, mx and my 8, attribute 64, cx 48 and cy 486.
                c.V0 = 20U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.SP + 28U, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 28U, c.V0);
                }
                c.V0 = 8U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.SP + 42U, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 42U, c.V0);
                }
                mem.WriteU16(c.SP + 40U, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 40U, c.V0);
                }
                // A3 = the word at record +116. It serves two roles: a counter split into quotient
                // and remainder by 8 for the table-driven sprites, and a case number from 1 to 6
                // when the selector is 10. A3 is an argument register that a call does not
                // preserve, so each path tests or consumes it before its first sort call.
                c.A3 = mem.ReadU32(c.S0 + 116U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(7, c.S0 + 116U, c.A3);
                }
                // Attribute 64 applies to every sprite drawn below except the selector-11 case at
                // L3, which stores its own value.
                c.V0 = 64U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU32(c.SP + 16U, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + 16U, c.V0);
                }
                c.V0 = 48U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.SP + 32U, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 32U, c.V0);
                }
                // cy is 486 here, whereas the eight-sprite row uses 488.
                c.V0 = 486U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.SP + 34U, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 34U, c.V0);
                }
                // Byte +5 is read again because V0 has been overwritten since the first test. The
                // compare is unsigned, and the byte is known to be nonzero here, so only values 1
                // to 8 pass.
                c.V0 = mem.ReadU8(c.S0 + 5U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                uint dz_28 = c.V0;
                c.V0 = (uint)(c.V0 < 9U ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, 9, c.V0, dz_28);
                }
                if (c.V0 != 0U)
                {
                    // V0 = the word at record +100. A negative value (sign bit set) selects the
                    // priority-15 table sprite. Zero or a positive value falls through to the
                    // second test of byte +5 below.
                    c.V0 = mem.ReadU32(c.S0 + 100U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 100U, c.V0);
                    }
                    if (((int)c.V0) < 0)
                    {
                        // For a negative A3, 7 is added before the arithmetic shift by 3, so the
                        // quotient rounds toward zero as in C division. A3 = -13 gives -6 >> 3 =
                        // -1, whereas -13 >> 3 alone would give -2. A non-negative A3 is copied
                        // unchanged.
                        if (((int)c.A3) >= 0)
                        {
                            c.V1 = c.A3;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(3, 7, c.V1);
                            }
                        }
                        else
                        {
                            c.V1 = c.A3;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(3, 7, c.V1);
                            }
                            uint dz_29 = c.A3;
                            c.V1 = c.A3 + 7U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(3, 7, 7, c.V1, dz_29);
                            }
                        }
                        uint dz_30 = c.SP;
                        c.A0 = c.SP + 16U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 29, 16, c.A0, dz_30);
                        }
                        c.A1 = c.S3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(5, 19, c.A1);
                        }
                        // A2 = 15 is the priority for this sprite. It stays in A2 until the sort
                        // call at L2.
                        c.A2 = 15U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(6, c.A2);
                        }
                        uint dz_31 = c.V1;
                        // V1 = quotient q, V0 = q * 8, and A3 - q * 8 is the remainder. For A3 =
                        // 21: q = 2 and the remainder is 21 - 16 = 5. For any A3 of 0 or more the
                        // remainder is 0 to 7, which keeps the read inside the 8-byte table.
                        c.V1 = (uint)(((int)c.V1) >> 3);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(3, 3, 3, c.V1, dz_31);
                        }
                        uint dz_32 = c.V1;
                        c.V0 = c.V1 << 3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 3, 3, c.V0, dz_32);
                        }
                        uint dz_33 = c.A3;
                        uint dz_34 = c.V0;
                        c.V0 = dz_33 - dz_34;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sub(2, 7, 2, c.V0, dz_33, dz_34);
                        }
                        uint dz_35 = c.S1;
                        uint dz_36 = c.V0;
                        // S1 still points at SP+64 from the start of this branch, so S1 +
                        // remainder picks the u byte from the second table. With A3 = 21 that is
                        // SP+69, the sixth byte.
                        c.V0 = dz_35 + dz_36;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 17, 2, c.V0, dz_35, dz_36);
                        }
                        // A3 now holds the u byte. The counter itself is not needed any more
                        // because q is in V1.
                        c.A3 = mem.ReadU8(c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(7);
                        }
                        // w and h are both 16. V0 is reused for base x immediately after.
                        c.V0 = 16U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        mem.WriteU16(c.SP + 24U, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + 24U, c.V0);
                        }
                        mem.WriteU16(c.SP + 26U, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + 26U, c.V0);
                        }
                        c.V0 = mem.ReadU16(c.SP + 80U);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                        }
                        uint dz_37 = c.V1;
                        // v = q * 16, with only the low byte kept when it is stored. A3 = 21 gives
                        // v = 32, while q = 16 (A3 from 128 to 135) gives 256, stored as 0. Each
                        // group of eight counter values therefore steps v by 16, and the table
                        // gives u.
                        c.V1 = c.V1 << 4;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(3, 3, 4, c.V1, dz_37);
                        }
                        mem.WriteU8(c.SP + 31U, (byte)c.V1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + 31U, c.V1);
                        }
                        // V1 is reused for base y only after v has been stored from it. Swapping
                        // these two steps would store the low byte of base y as v.
                        c.V1 = mem.ReadU16(c.SP + 84U);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(3, c.SP + 84U, c.V1);
                        }
                        uint dz_38 = c.V0;
                        // Both coordinates are shifted by -8, so base (100, 50) gives x = 92 and y
                        // = 42. y is stored at L2 from V1.
                        c.V0 = c.V0 - 8U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, -8, c.V0, dz_38);
                        }
                        uint dz_39 = c.V1;
                        c.V1 = c.V1 - 8U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, -8, c.V1, dz_39);
                        }
                        mem.WriteU8(c.SP + 30U, (byte)c.A3);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.SP + 30U, c.A3);
                        }
                        mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                        }
                        // A2 = 15 from above is still in place when L2 makes the GsSortFastSprite
                        // call.
                        goto L2;
                    }
                }
                // Reached when the selector is 9 or more, or when it is 1 to 8 with a non-negative
                // word at +100. V1 = byte +5 again. Below 10 it takes the table-driven sprite at
                // priority 13; exactly 10 runs the case chain on A3; 11 goes to L3 for one flipped
                // sprite; larger values draw nothing.
                c.V1 = mem.ReadU8(c.S0 + 5U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                uint dz_40 = c.V1;
                c.V0 = (uint)(c.V1 < 10U ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 3, 10, c.V0, dz_40);
                }
                if (c.V0 == 0U)
                {
                    c.V0 = 10U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    // Selector 1 to 9 here. A3 is split by the same toward-zero quotient and
                    // remainder by 8 as in the priority-15 path, but A2 is 13 instead.
                    c.V0 = 10U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    if (((int)c.A3) >= 0)
                    {
                        c.V1 = c.A3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(3, 7, c.V1);
                        }
                    }
                    else
                    {
                        c.V1 = c.A3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(3, 7, c.V1);
                        }
                        uint dz_41 = c.A3;
                        c.V1 = c.A3 + 7U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 7, 7, c.V1, dz_41);
                        }
                    }
                    uint dz_42 = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_42);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    uint dz_43 = c.V1;
                    c.V1 = (uint)(((int)c.V1) >> 3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(3, 3, 3, c.V1, dz_43);
                    }
                    uint dz_44 = c.V1;
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 3, 3, c.V0, dz_44);
                    }
                    uint dz_45 = c.A3;
                    uint dz_46 = c.V0;
                    c.V0 = dz_45 - dz_46;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 7, 2, c.V0, dz_45, dz_46);
                    }
                    // Here the table address is formed as SP + remainder + 64 rather than through
                    // S1. Both give the same byte, because S1 was set to SP+64 for this branch.
                    uint dz_47 = c.SP;
                    uint dz_48 = c.V0;
                    c.V0 = dz_47 + dz_48;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 29, 2, c.V0, dz_47, dz_48);
                    }
                    // A3 takes the u byte, and V1 still holds the quotient used for v below. With
                    // A3 = 9, for example, q = 1, u = the second byte of the table at SP+65, and v
                    // = 16.
                    c.A3 = mem.ReadU8(c.V0 + 64U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(7);
                    }
                    c.V0 = 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU16(c.SP + 24U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 24U, c.V0);
                    }
                    mem.WriteU16(c.SP + 26U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 26U, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.SP + 80U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                    }
                    uint dz_49 = c.V1;
                    c.V1 = c.V1 << 4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 3, 4, c.V1, dz_49);
                    }
                    mem.WriteU8(c.SP + 31U, (byte)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 31U, c.V1);
                    }
                    c.V1 = mem.ReadU16(c.SP + 84U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.SP + 84U, c.V1);
                    }
                    uint dz_50 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -8, c.V0, dz_50);
                    }
                    uint dz_51 = c.V1;
                    c.V1 = c.V1 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, -8, c.V1, dz_51);
                    }
                    mem.WriteU8(c.SP + 30U, (byte)c.A3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 30U, c.A3);
                    }
                    mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                    }
                    // Both table-driven paths share the L2 tail for the y store and the sort call.
                    goto L2;
                }
                // V0 still holds 10, so a selector of 11 or more jumps to L3 with V0 = 11 loaded
                // for its equality test there.
                if (c.V1 != c.V0)
                {
                    c.V0 = 11U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    goto L3;
                }
                c.V0 = 11U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // Selector exactly 10: A3 is compared in turn with 1, 2, 3, 4, 5 and 6. Each miss
                // loads the next candidate into V0 before the following test, so those constant
                // loads must stay ahead of the comparisons. Any other A3, including 0, 7 or a
                // negative value, reaches the single default sprite after the chain.
                c.V0 = 1U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // Equality is tested on the full 32-bit word, so only A3 exactly 1 enters this
                // case.
                if (c.A3 != c.V0)
                {
                    c.V0 = 2U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    // A3 = 1: two pieces at priority 13, both at x = base x - 8. First a 16x8
                    // piece from u 0, v 32 at y = base y - 8, then a 16x16 piece from u 0, v 48 at
                    // base y. With base (100, 50) they cover rows 42 to 49 and 50 to 65.
                    c.V0 = 2U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    uint dz_52 = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_52);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    // v = 32 for the 16x8 piece. h is set to 8 next, and w to 16 a few steps later
                    // through S0.
                    c.V0 = 32U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 31U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                    }
                    c.V0 = 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU16(c.SP + 26U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 26U, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.SP + 80U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.SP + 84U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.SP + 84U, c.V1);
                    }
                    // S0 now holds the constant 16 for w and h. The record pointer is not read
                    // again on this path.
                    c.S0 = 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(16, c.S0);
                    }
                    mem.WriteU8(c.SP + 30U, (byte)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 30U, 0U);
                    }
                    mem.WriteU16(c.SP + 24U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 24U, c.S0);
                    }
                    // x = base x - 8 and y = base y - 8 for the first piece.
                    uint dz_53 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -8, c.V0, dz_53);
                    }
                    uint dz_54 = c.V1;
                    c.V1 = c.V1 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, -8, c.V1, dz_54);
                    }
                    mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                    }
                    mem.WriteU16(c.SP + 22U, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.SP + 22U, c.V1);
                    }
                    c.RA = 2148584852U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // First piece sorted. A0, A1 and A2 are loaded again because argument
                    // registers do not survive the call. For the second piece the code rewrites
                    // only v, u, w, h and x in the record and relies on the other fields keeping
                    // their values.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    uint dz_55 = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_55);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.V0 = 48U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // Second piece: v = 48, and below, u = 0, w = h = 16 and x = base x - 8. y is
                    // left for L2.
                    mem.WriteU8(c.SP + 31U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.SP + 80U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.SP + 84U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.SP + 84U, c.V1);
                    }
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    mem.WriteU8(c.SP + 30U, (byte)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 30U, 0U);
                    }
                    mem.WriteU16(c.SP + 24U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 24U, c.S0);
                    }
                    mem.WriteU16(c.SP + 26U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 26U, c.S0);
                    }
                    uint dz_56 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -8, c.V0, dz_56);
                    }
                    mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                    }
                    // V1 still holds base y unchanged, and L2 stores it as the second piece's y.
                    goto L2;
                }
                if (c.A3 != c.V0)
                {
                    c.V0 = 3U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    // A3 = 2: three pieces at x = base x - 8: a 16x8 piece from (0, 32) at base y
                    // - 8, a 16x16 piece from (0, 48) at base y, and a 16x16 piece from (48, 32)
                    // at base y + 8. The repeated values are kept in callee-saved S2 and S1 so
                    // that they survive the calls between pieces.
                    c.V0 = 3U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    uint dz_57 = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_57);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    // S2 = 32 serves as v for the first piece and again for the third.
                    c.S2 = 32U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(18, c.S2);
                    }
                    c.V0 = 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU16(c.SP + 26U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 26U, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.SP + 80U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.SP + 84U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.SP + 84U, c.V1);
                    }
                    c.S0 = 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(16, c.S0);
                    }
                    mem.WriteU8(c.SP + 30U, (byte)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 30U, 0U);
                    }
                    mem.WriteU8(c.SP + 31U, (byte)c.S2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 31U, c.S2);
                    }
                    mem.WriteU16(c.SP + 24U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 24U, c.S0);
                    }
                    uint dz_58 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -8, c.V0, dz_58);
                    }
                    uint dz_59 = c.V1;
                    c.V1 = c.V1 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, -8, c.V1, dz_59);
                    }
                    mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                    }
                    mem.WriteU16(c.SP + 22U, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.SP + 22U, c.V1);
                    }
                    c.RA = 2148584980U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // First piece of this case sorted. The next one reuses S0 = 16 for
                    // u-independent sizes and rewrites u, v, h and y.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    uint dz_60 = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_60);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.V0 = mem.ReadU16(c.SP + 80U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.SP + 84U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.SP + 84U, c.V1);
                    }
                    // S1 = 48 gives v for the second piece and u for the third.
                    c.S1 = 48U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(17, c.S1);
                    }
                    mem.WriteU8(c.SP + 30U, (byte)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 30U, 0U);
                    }
                    mem.WriteU8(c.SP + 31U, (byte)c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 31U, c.S1);
                    }
                    mem.WriteU16(c.SP + 24U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 24U, c.S0);
                    }
                    mem.WriteU16(c.SP + 26U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 26U, c.S0);
                    }
                    uint dz_61 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -8, c.V0, dz_61);
                    }
                    mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                    }
                    mem.WriteU16(c.SP + 22U, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.SP + 22U, c.V1);
                    }
                    c.RA = 2148585036U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    uint dz_63 = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_63);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.V0 = mem.ReadU16(c.SP + 80U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.SP + 84U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.SP + 84U, c.V1);
                    }
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    mem.WriteU8(c.SP + 30U, (byte)c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 30U, c.S1);
                    }
                    mem.WriteU8(c.SP + 31U, (byte)c.S2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 31U, c.S2);
                    }
                    mem.WriteU16(c.SP + 24U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 24U, c.S0);
                    }
                    mem.WriteU16(c.SP + 26U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 26U, c.S0);
                    }
                    uint dz_99 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -8, c.V0, dz_99);
                    }
                    uint dz_100 = c.V1;
                    // y = base y + 8 for the last piece, stored at L2. With base y 50 the three
                    // pieces start at rows 42, 50 and 58.
                    c.V1 = c.V1 + 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 8, c.V1, dz_100);
                    }
                    mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                    }
                    goto L2;
                }
                if (c.A3 != c.V0)
                {
                    c.V0 = 4U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    // A3 = 3: four pieces at x = base x - 8: a 16x8 piece from (16, 32) at base y
                    // - 8, a 16x16 piece from (16, 48) at base y, a 16x16 piece from (96, 32) at
                    // base y + 16, and a 16x8 piece from (32, 40) at base y + 32. S0 = 16, S1 = 32
                    // and S2 = 8 carry the repeated values.
                    c.V0 = 4U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    uint dz_101 = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_101);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.V0 = 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.S1 = 32U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(17, c.S1);
                    }
                    c.S0 = 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(16, c.S0);
                    }
                    mem.WriteU8(c.SP + 30U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.SP + 80U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.SP + 84U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.SP + 84U, c.V1);
                    }
                    // S2 = 8 is the height of the two 16x8 pieces in this case.
                    c.S2 = 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(18, c.S2);
                    }
                    mem.WriteU8(c.SP + 31U, (byte)c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 31U, c.S1);
                    }
                    mem.WriteU16(c.SP + 24U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 24U, c.S0);
                    }
                    mem.WriteU16(c.SP + 26U, (ushort)c.S2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(18, c.SP + 26U, c.S2);
                    }
                    uint dz_102 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -8, c.V0, dz_102);
                    }
                    uint dz_103 = c.V1;
                    c.V1 = c.V1 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, -8, c.V1, dz_103);
                    }
                    mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                    }
                    mem.WriteU16(c.SP + 22U, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.SP + 22U, c.V1);
                    }
                    c.RA = 2148585168U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // First piece of case 3 sorted. The second piece keeps u = 16 from S0 and
                    // changes v to 48 and h to 16.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    uint dz_104 = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_104);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.V0 = 48U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 31U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.SP + 80U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.SP + 84U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.SP + 84U, c.V1);
                    }
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    mem.WriteU8(c.SP + 30U, (byte)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 30U, c.S0);
                    }
                    mem.WriteU16(c.SP + 24U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 24U, c.S0);
                    }
                    mem.WriteU16(c.SP + 26U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 26U, c.S0);
                    }
                    uint dz_105 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -8, c.V0, dz_105);
                    }
                    mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                    }
                    mem.WriteU16(c.SP + 22U, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.SP + 22U, c.V1);
                    }
                    c.RA = 2148585224U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    uint dz_106 = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_106);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    // Third piece: u = 96 and v = S1 = 32, 16x16.
                    c.V0 = 96U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 30U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.SP + 80U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.SP + 84U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.SP + 84U, c.V1);
                    }
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    mem.WriteU8(c.SP + 31U, (byte)c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 31U, c.S1);
                    }
                    mem.WriteU16(c.SP + 24U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 24U, c.S0);
                    }
                    mem.WriteU16(c.SP + 26U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 26U, c.S0);
                    }
                    uint dz_64 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -8, c.V0, dz_64);
                    }
                    uint dz_65 = c.V1;
                    // y = base y + 16 for the third piece.
                    c.V1 = c.V1 + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 16, c.V1, dz_65);
                    }
                    mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                    }
                    mem.WriteU16(c.SP + 22U, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.SP + 22U, c.V1);
                    }
                    c.RA = 2148585284U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    uint dz_66 = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_66);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    // Fourth piece: v = 40, u = S1 = 32, w 16 and h = S2 = 8.
                    c.V0 = 40U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 31U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.SP + 80U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.SP + 84U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.SP + 84U, c.V1);
                    }
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    mem.WriteU8(c.SP + 30U, (byte)c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 30U, c.S1);
                    }
                    mem.WriteU16(c.SP + 24U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 24U, c.S0);
                    }
                    mem.WriteU16(c.SP + 26U, (ushort)c.S2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(18, c.SP + 26U, c.S2);
                    }
                    uint dz_67 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -8, c.V0, dz_67);
                    }
                    uint dz_68 = c.V1;
                    // y = base y + 32, stored at L2 for the fourth piece. With base y 50 the four
                    // pieces start at rows 42, 50, 66 and 82.
                    c.V1 = c.V1 + 32U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, 32, c.V1, dz_68);
                    }
                    mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                    }
                    goto L2;
                }
                if (c.A3 != c.V0)
                {
                    c.V0 = 5U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    // A3 = 4: four pieces stacked upward, all at x = base x - 8: a 16x8 piece from
                    // (16, 40) at base y, a 16x16 piece from (80, 32) at base y - 16, a 16x16
                    // piece from (32, 48) at base y - 32, and a 16x8 piece from (32, 32) at base y
                    // - 40. Cases 4, 5 and 6 place their first piece at base y itself rather than
                    // base y - 8.
                    c.V0 = 5U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    uint dz_69 = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_69);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.V0 = 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 30U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                    }
                    c.V0 = 40U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.S1 = 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(17, c.S1);
                    }
                    mem.WriteU8(c.SP + 31U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.SP + 80U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.SP + 84U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.SP + 84U, c.V1);
                    }
                    c.S2 = 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(18, c.S2);
                    }
                    mem.WriteU16(c.SP + 24U, (ushort)c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(17, c.SP + 24U, c.S1);
                    }
                    mem.WriteU16(c.SP + 26U, (ushort)c.S2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(18, c.SP + 26U, c.S2);
                    }
                    uint dz_70 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -8, c.V0, dz_70);
                    }
                    mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                    }
                    // The first piece's y is base y, unshifted.
                    mem.WriteU16(c.SP + 22U, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.SP + 22U, c.V1);
                    }
                    c.RA = 2148585416U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    uint dz_71 = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_71);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.V0 = 80U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 30U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.SP + 80U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.SP + 84U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.SP + 84U, c.V1);
                    }
                    // S0 = 32 serves as v here and as u or v for the later pieces. S1 = 16 gives w
                    // and h.
                    c.S0 = 32U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(16, c.S0);
                    }
                    mem.WriteU8(c.SP + 31U, (byte)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 31U, c.S0);
                    }
                    mem.WriteU16(c.SP + 24U, (ushort)c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(17, c.SP + 24U, c.S1);
                    }
                    mem.WriteU16(c.SP + 26U, (ushort)c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(17, c.SP + 26U, c.S1);
                    }
                    uint dz_72 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -8, c.V0, dz_72);
                    }
                    uint dz_73 = c.V1;
                    // y = base y - 16 for the second piece.
                    c.V1 = c.V1 - 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, -16, c.V1, dz_73);
                    }
                    mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                    }
                    mem.WriteU16(c.SP + 22U, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.SP + 22U, c.V1);
                    }
                    c.RA = 2148585480U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    uint dz_74 = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_74);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.V0 = 48U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 31U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.SP + 80U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.SP + 84U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.SP + 84U, c.V1);
                    }
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    mem.WriteU8(c.SP + 30U, (byte)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 30U, c.S0);
                    }
                    mem.WriteU16(c.SP + 24U, (ushort)c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(17, c.SP + 24U, c.S1);
                    }
                    mem.WriteU16(c.SP + 26U, (ushort)c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(17, c.SP + 26U, c.S1);
                    }
                    uint dz_75 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -8, c.V0, dz_75);
                    }
                    uint dz_76 = c.V1;
                    // y = base y - 32 for the third piece.
                    c.V1 = c.V1 - 32U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, -32, c.V1, dz_76);
                    }
                    mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                    }
                    mem.WriteU16(c.SP + 22U, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.SP + 22U, c.V1);
                    }
                    c.RA = 2148585540U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    uint dz_77 = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_77);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.V0 = mem.ReadU16(c.SP + 80U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.SP + 84U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.SP + 84U, c.V1);
                    }
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    mem.WriteU8(c.SP + 30U, (byte)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 30U, c.S0);
                    }
                    mem.WriteU8(c.SP + 31U, (byte)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 31U, c.S0);
                    }
                    mem.WriteU16(c.SP + 24U, (ushort)c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(17, c.SP + 24U, c.S1);
                    }
                    mem.WriteU16(c.SP + 26U, (ushort)c.S2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(18, c.SP + 26U, c.S2);
                    }
                    uint dz_78 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -8, c.V0, dz_78);
                    }
                    uint dz_79 = c.V1;
                    // y = base y - 40 for the last piece, stored at L2. With base y 50 the pieces
                    // start at rows 50, 34, 18 and 10.
                    c.V1 = c.V1 - 40U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, -40, c.V1, dz_79);
                    }
                    mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                    }
                    goto L2;
                }
                if (c.A3 != c.V0)
                {
                    c.V0 = 6U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    // A3 = 5: three pieces at x = base x - 8: a 16x8 piece from (0, 40) at base y,
                    // a 16x16 piece from (64, 32) at base y - 16, and a 16x16 piece from (48, 32)
                    // at base y - 24.
                    c.V0 = 6U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    uint dz_80 = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_80);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.V0 = 40U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 31U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                    }
                    c.V0 = 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU16(c.SP + 26U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 26U, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.SP + 80U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.SP + 84U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.SP + 84U, c.V1);
                    }
                    c.S0 = 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(16, c.S0);
                    }
                    // u = 0 and w = 16 for the 16x8 first piece; h was set to 8 just above.
                    mem.WriteU8(c.SP + 30U, (byte)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 30U, 0U);
                    }
                    mem.WriteU16(c.SP + 24U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 24U, c.S0);
                    }
                    uint dz_81 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -8, c.V0, dz_81);
                    }
                    mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                    }
                    mem.WriteU16(c.SP + 22U, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.SP + 22U, c.V1);
                    }
                    c.RA = 2148585664U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    uint dz_82 = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_82);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.V0 = 64U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 30U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.SP + 80U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.SP + 84U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.SP + 84U, c.V1);
                    }
                    // S1 = 32 is the v shared by the second and third pieces.
                    c.S1 = 32U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(17, c.S1);
                    }
                    mem.WriteU8(c.SP + 31U, (byte)c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 31U, c.S1);
                    }
                    mem.WriteU16(c.SP + 24U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 24U, c.S0);
                    }
                    mem.WriteU16(c.SP + 26U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 26U, c.S0);
                    }
                    uint dz_83 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -8, c.V0, dz_83);
                    }
                    uint dz_84 = c.V1;
                    c.V1 = c.V1 - 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, -16, c.V1, dz_84);
                    }
                    mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                    }
                    mem.WriteU16(c.SP + 22U, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.SP + 22U, c.V1);
                    }
                    c.RA = 2148585728U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    uint dz_85 = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_85);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.V0 = 48U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 30U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.SP + 80U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.SP + 84U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.SP + 84U, c.V1);
                    }
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    mem.WriteU8(c.SP + 31U, (byte)c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 31U, c.S1);
                    }
                    mem.WriteU16(c.SP + 24U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 24U, c.S0);
                    }
                    mem.WriteU16(c.SP + 26U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 26U, c.S0);
                    }
                    uint dz_86 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -8, c.V0, dz_86);
                    }
                    uint dz_87 = c.V1;
                    // y = base y - 24 for the third piece, which therefore starts 8 rows above the
                    // second.
                    c.V1 = c.V1 - 24U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, -24, c.V1, dz_87);
                    }
                    mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                    }
                    goto L2;
                }
                // Last link of the chain. A0 is set on both sides of this test, so the default
                // below also finds the record pointer in A0.
                if (c.A3 != c.V0)
                {
                    uint dz_88 = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_88);
                    }
                }
                else
                {
                    // A3 = 6: two pieces at x = base x - 8: a 16x8 piece from (0, 40) at base y,
                    // and a 16x16 piece from (64, 32) at base y - 16.
                    uint dz_89 = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_89);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.V0 = 40U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 31U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                    }
                    c.V0 = 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU16(c.SP + 26U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 26U, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.SP + 80U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.SP + 84U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.SP + 84U, c.V1);
                    }
                    c.S0 = 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(16, c.S0);
                    }
                    mem.WriteU8(c.SP + 30U, (byte)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 30U, 0U);
                    }
                    mem.WriteU16(c.SP + 24U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 24U, c.S0);
                    }
                    uint dz_90 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -8, c.V0, dz_90);
                    }
                    mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                    }
                    mem.WriteU16(c.SP + 22U, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.SP + 22U, c.V1);
                    }
                    c.RA = 2148585852U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    uint dz_91 = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_91);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.V0 = 64U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 30U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                    }
                    c.V0 = 32U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 31U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                    }
                    c.V0 = mem.ReadU16(c.SP + 80U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.SP + 84U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.SP + 84U, c.V1);
                    }
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    mem.WriteU16(c.SP + 24U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 24U, c.S0);
                    }
                    mem.WriteU16(c.SP + 26U, (ushort)c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(16, c.SP + 26U, c.S0);
                    }
                    uint dz_92 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -8, c.V0, dz_92);
                    }
                    uint dz_93 = c.V1;
                    // y = base y - 16 for the second piece, stored at L2.
                    c.V1 = c.V1 - 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, -16, c.V1, dz_93);
                    }
                    mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                    }
                    goto L2;
                }
                // Default for selector 10: one 16x16 sprite at (base x - 8, base y - 8), priority
                // 13, with u taken from the first byte of the second table.
                c.A1 = c.S3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 19, c.A1);
                }
                c.V1 = mem.ReadU8(c.SP + 64U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 16U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(c.SP + 24U, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 24U, c.V0);
                }
                mem.WriteU16(c.SP + 26U, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 26U, c.V0);
                }
                c.V0 = mem.ReadU16(c.SP + 80U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.SP + 80U, c.V0);
                }
                c.A2 = 13U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }
                // v is 0 for this sprite, so it uses the top row of the texture area at the tabled
                // u.
                mem.WriteU8(c.SP + 31U, (byte)0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.SP + 31U, 0U);
                }
                mem.WriteU8(c.SP + 30U, (byte)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.SP + 30U, c.V1);
                }
                c.V1 = mem.ReadU16(c.SP + 84U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, c.SP + 84U, c.V1);
                }
                uint dz_94 = c.V0;
                c.V0 = c.V0 - 8U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -8, c.V0, dz_94);
                }
                mem.WriteU16(c.SP + 20U, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                }
                uint dz_95 = c.V1;
                c.V1 = c.V1 - 8U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, -8, c.V1, dz_95);
                }
            // L2 is the shared tail of every GsSortFastSprite path. It stores y from V1 and makes
            // the final sort call with whatever A0, A1 and A2 the path loaded, which is priority
            // 15 for the negative-word table sprite and 13 for the others.
            L2:;
                mem.WriteU16(c.SP + 22U, (ushort)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(3, c.SP + 22U, c.V1);
                }
                c.RA = 2148585972U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // After the last piece the jump goes to L5, skipping the L3 code.
                goto L5;
            // L3: selector 11 or more. Only 11 draws; larger values fail the test and go straight
            // to L5 with nothing sorted.
            L3:;
                if (c.V1 == c.V0)
                {
                    // Byte +6 of the record picks the attribute: nonzero gives 8388608 | 64 =
                    // 8388672 (bits 23 and 6), and zero gives 64 alone.
                    c.V0 = mem.ReadU8(c.S0 + 6U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    if (c.V0 != 0U)
                    {
                        c.V0 = 8388608U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 8388608U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        c.V0 = 64U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        goto L4;
                    }
                    uint dz_96 = c.V0;
                    c.V0 = c.V0 | 64U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(2, 2, 64, c.V0, dz_96);
                    }
                L4:;
                    // L4 stores the chosen attribute over the 64 set earlier in this branch.
                    mem.WriteU32(c.SP + 16U, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.SP + 16U, c.V0);
                    }
                    uint dz_97 = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, 16, c.A0, dz_97);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 19, c.A1);
                    }
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    // This sprite uses base x and y directly, without the -8 offset, with u and v
                    // both 48, size 16x16 and priority 13.
                    c.V1 = mem.ReadU16(c.SP + 80U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.SP + 80U, c.V1);
                    }
                    c.A3 = mem.ReadU16(c.SP + 84U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(7, c.SP + 84U, c.A3);
                    }
                    c.V0 = 48U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 30U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                    }
                    mem.WriteU8(c.SP + 31U, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                    }
                    c.V0 = 16U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU16(c.SP + 24U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 24U, c.V0);
                    }
                    mem.WriteU16(c.SP + 26U, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.SP + 26U, c.V0);
                    }
                    mem.WriteU16(c.SP + 20U, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.SP + 20U, c.V1);
                    }
                    mem.WriteU16(c.SP + 22U, (ushort)c.A3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(7, c.SP + 22U, c.A3);
                    }
                    c.RA = 2148586076U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // This case is drawn with GsSortFlipSprite rather than GsSortFastSprite.
                    // Afterwards the if ends and control falls into L5.
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                }
            }
        // L5 is reached from every path. RA and S3 to S0 are read back from the slots written at
        // entry, all addressed through the current SP, so these loads must come before SP is
        // restored.
        L5:;
            c.RA = mem.ReadU32(c.SP + 104U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 104U, c.RA);
            }
            c.S3 = mem.ReadU32(c.SP + 100U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 100U, c.S3);
            }
            c.S2 = mem.ReadU32(c.SP + 96U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 96U, c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 92U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 92U, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 88U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 88U, c.S0);
            }
            // Adding 112 returns SP to its entry value, and dz_98 keeps the frame address for the
            // tracker. The stack tables, the output slots and the sprite record lie outside the
            // live stack after this step.
            uint dz_98 = c.SP;
            c.SP = c.SP + 112U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 112, c.SP, dz_98);
            }
        }
    }
}
