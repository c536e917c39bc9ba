/*
 * Draws a group of sprites into one ordering table, using the CPU register context c and the
 * memory m, with all working tables held in the current 1896-byte stack frame. It first queues one
 * 14×14 sprite. It then either passes the remaining steps of a 14-step walk to func_80105624, or
 * steps through four 3-byte animation entries, each started by a bit in a shared mask word and
 * advanced every third pass through eight frames. Next it draws up to two sprites whose positions
 * come from a record at a fixed base. When the word at S7+172 is zero, it adds up to five more
 * sprites chosen by a halfword counter. Every later sprite is built in one shared record at SP+16,
 * positioned from two halves that func_80028638 receives the addresses of, and queued by
 * GsSortFastSprite or GsSortFlipSprite with ordering table S6 and priority 13.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class CastlevaniaChronicles_stage7 {
    /// <summary>
    /// Registers as this method uses them. V0 holds the attribute word for the first sprite, and A0
    /// goes untouched to the first GsSortFlipSprite. S0 points at a 40-byte record whose halfword
    /// at +16 indexes a byte table. S2 counts the steps of a 14-step walk, S6 is the ordering table
    /// for every sort call, and S7 points at a block read at +6, +88, +92 and +172. SP already
    /// points at a 1896-byte frame whose saved registers sit at SP+1856..SP+1888. Only the
    /// fall-through path restores them and releases the frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801056A8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory rdram) {
        // The cast throws InvalidCastException if rdram is any other IMemory. The calls below pass
        // (PSMemory)rdram again instead of m, but both name the same object, so writes through m
        // are visible to every callee.
        RecompOne.Runtime.Memory.PSMemory m = (RecompOne.Runtime.Memory.PSMemory)rdram;
        // The word at SP+16 starts a sprite record laid out as libgs's GsSPRITE, with offsets
        // taken from SP+16. They are: attribute +0, x/y +4/+6, w/h +8/+10, tpage +12, u/v bytes
        // +14/+15, cx/cy +16/+18 and mx/my +24/+26. Fields are filled piecewise, so a field not
        // rewritten before a sort call keeps whatever it last held. The incoming V0 becomes the
        // attribute of the record used by the first sort call.
        m.WriteU32(c.SP + 16u, c.V0);
        // Each Pgxp.CpuTracking block reports the operation just done to PgxpCpu with MIPS
        // register numbers and the values involved: 2 = V0, 3 = V1, 4–7 = A0–A3, 8–9 = T0–T1,
        // 16–23 = S0–S7, 29 = SP, 31 = RA. Byte loads and stores only call Invalidate or
        // InvalidateMem. When editing, keep each report directly after its operation and give it
        // the same operands, or the tracked state no longer matches the register or memory it
        // describes.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        // A1 is loaded from S6 before every sort call in this method, and S6 itself is not written
        // until the epilogue. All sprites therefore go into the same ordering table, whatever
        // branch draws them.
        c.A1 = c.S6;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Move(5, 22, c.A1);
        // The halfword at S0+16 is read before S0 moves on and is sign-extended, so a stored
        // 0xFFFF becomes -1. Added to SP with the 1800 below, it selects the byte at SP+1799.
        // Values 0..32767 select SP+1800 upward.
        c.V0 = (uint)(int)(short)m.ReadU16(c.S0 + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.S0 + 16u, c.V0);
        // A2 = 13 is the priority argument of the sort call. A2 also carries table addresses and
        // out-pointers elsewhere, so every later sort call loads 13 into it again just before
        // calling.
        c.A2 = 13u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        // The copies t0_76 and temp_v0_25 keep the two operands after V0 is overwritten, so the
        // PGXP report receives the inputs rather than the sum. The same pattern appears before
        // every arithmetic step in this method. Here SP plus the signed index, then plus 1800 in
        // the load, addresses one byte.
        uint t0_76 = c.SP;
        uint temp_v0_25 = c.V0;
        c.V0 = t0_76 + temp_v0_25;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Add(2, 29, 2, c.V0, t0_76, temp_v0_25);
        // ReadU8 zero-extends, so S1 is a row number from 0 to 255. The row address computed next
        // therefore lies between SP+744 and SP+744+1020 = SP+1764.
        c.S1 = m.ReadU8(c.V0 + 1800u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Invalidate(17);
        uint t0_77 = c.SP;
        c.V1 = c.SP + 744u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Addi(3, 29, (short)744, c.V1, t0_77);
        // The row address is SP+744 + 4 * S1, built as S1 << 2 added to SP+744. Example: S1 = 5
        // gives SP+764. Byte 0 of that row yields u and byte 2 yields v.
        uint t1_67 = c.S1;
        c.V0 = c.S1 << 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 17, 2, c.V0, t1_67);
        uint t1_68 = c.V1;
        uint temp_v0_26 = c.V0;
        c.V1 = t1_68 + temp_v0_26;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Add(3, 3, 2, c.V1, t1_68, temp_v0_26);
        // Bytes 0 and 2 of the 4-byte row are read here. Bytes 1 and 3 are not used by this
        // method.
        c.V0 = m.ReadU8(c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
        uint t1_69 = c.S0;
        // S0 moves to the next 40-byte record, and S2 is incremented further down. Both happen
        // before the S2 < 14 test, so either path that follows sees the next record and the
        // updated count. t1_69 keeps the old S0 for the PGXP report.
        c.S0 = c.S0 + 40u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Addi(16, 16, (short)40, c.S0, t1_69);
        // u is the row's byte 0 plus one, stored only as a byte at SP+30. A row byte of 255
        // therefore gives u = 0, not 256.
        uint t0_78 = c.V0;
        c.V0 = c.V0 + 1u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, (short)1, c.V0, t0_78);
        m.WriteU8(c.SP + 30u, (byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
        // Byte 2 of the same row, plus one a few steps further on, becomes v at SP+31. It wraps
        // from 255 to 0 in the same way as u.
        c.A3 = m.ReadU8(c.V1 + 2u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Invalidate(7);
        // The halves at SP+1848 and SP+1852 are used unchanged as x and y for this sprite. Every
        // later sprite position is also computed from these two halves. Later they are refreshed
        // by func_80028638, which receives their addresses.
        c.V0 = m.ReadU16(c.SP + 1848u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.SP + 1848u, c.V0);
        c.V1 = m.ReadU16(c.SP + 1852u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Lh(3, c.SP + 1852u, c.V1);
        uint t1_70 = c.S2;
        // S2 counts the steps of the walk. Because it is tested only after the draw, a step that
        // enters with S2 = 13 still draws its sprite, then takes the fall-through path into the
        // fixed drawing below.
        c.S2 = c.S2 + 1u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Addi(18, 18, (short)1, c.S2, t1_70);
        m.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        // The constant 14 is written to both +24 and +26, making this sprite 14 wide and 14 high.
        // V0 can be reused for it because the incoming attribute was already stored at SP+16.
        c.V0 = 14u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        uint temp_a3 = c.A3;
        c.A3 = c.A3 + 1u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Addi(7, 7, (short)1, c.A3, temp_a3);
        m.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Sh(3, c.SP + 22u, c.V1);
        m.WriteU16(c.SP + 24u, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 24u, c.V0);
        m.WriteU16(c.SP + 26u, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 26u, c.V0);
        // v goes to SP+31 only after A3 has been incremented. The sprite record is complete for
        // this call once this byte is written.
        m.WriteU8(c.SP + 31u, (byte)c.A3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 31u, c.A3);
        // RA is set to a fixed value before each call, as a jump-and-link instruction would do, so
        // RA holds a defined value while the callee runs. This method does not read RA after any
        // call returns. The epilogue reloads RA from the stack.
        c.RA = 2148554508u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        // Queues the 14×14 sprite with A1 = S6 and A2 = 13. A0 is whatever the caller left in it;
        // this method does not set A0 before this call, unlike every later sort call, which passes
        // SP+16.
        CastlevaniaChronicles_main.GsSortFlipSprite(c, (PSMemory)rdram);
        uint t0_79 = c.S2;
        // Signed compare. While fewer than 14 steps are done, func_80105624 runs with A2 = SP+1848
        // and this method then returns at once. That skips the register restore and SP release at
        // the end. Example: entering with S2 = 5 makes S2 = 6, and 6 < 14 takes the early return.
        c.V0 = ((int)c.S2 < 14) ? 1u : 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Slti(2, 18, (short)14, c.V0, t0_79);
        if (c.V0 != 0u) {
            uint t8_5 = c.SP;
            c.A2 = c.SP + 1848u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 29, (short)1848, c.A2, t8_5);
            // When func_80105624 comes back, nothing else runs here. SP and the S registers stay
            // as that call leaves them, and the frame is not released by this method.
            func_80105624(c, (PSMemory)rdram);
            return;
        }
        // Reached once S2 has reached 14 or more. From here on the drawing uses fixed tables in
        // the frame, not the walk. S2 is reused for other counters.
        uint t7_42 = c.SP;
        c.A2 = c.SP + 1848u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Addi(6, 29, (short)1848, c.A2, t7_42);
        // S2 becomes the entry number, 0 or 1, for the first loop. S3 and V0 receive the same base
        // value. Offset -1236 from it is the shared 32-bit trigger mask, and offset -1232, placed
        // in S0, is the first of four consecutive 3-byte animation entries.
        c.S2 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Move(18, 0, c.S2);
        c.S3 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Lui(19, c.S3);
        c.V0 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        uint t5 = c.V0;
        c.S0 = c.V0 - 1232u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Addi(16, 2, (short)-1232, c.S0, t5);

        // Visits two 3-byte entries. Byte 0 is an active flag, byte 1 a frame number and byte 2 a
        // tick counter. An inactive entry only checks its trigger bit. An active entry counts a
        // tick, advances its frame every third tick, retires after frame 7, and is drawn on every
        // pass while active.
        while (true) {
            // Interrupts.Poll runs at the top of each pass, before the entry byte is read, so any
            // memory it changes is seen by the same pass.
            Interrupts.Poll(c, rdram);
            // Byte 0 of the entry decides the path. Zero means inactive and leads to the
            // trigger-bit test; any nonzero value means active and leads to the tick update and
            // the draw.
            c.V0 = m.ReadU8(c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            if (c.V0 == 0u) {
                c.V1 = 3u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(3, c.V1);
                c.V0 = 1024u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                // The mask word at base - 1236 is shared by both loops. This loop tests bits 10
                // and 11 (1024 << 0 and 1024 << 1). The second loop tests bits 13 and 14 (8192 <<
                // 0 and 8192 << 1).
                c.V1 = m.ReadU32(c.S3 - 1236u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.S3 - 1236u, c.V1);
                uint temp_val3_2 = c.S2;
                uint temp_sa_2 = c.V0;
                // The shift count is masked to 5 bits, as for a MIPS variable shift. For S2 = 1
                // the tested bit is 1024 << 1 = 2048.
                c.V0 = temp_sa_2 << ((int)temp_val3_2 & 31);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, (int)temp_val3_2 & 31, c.V0, temp_sa_2);
                uint temp_t5_3 = c.V1;
                uint temp_t6_2 = c.V0;
                c.V1 = temp_t5_3 & temp_t6_2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_t5_3, temp_t6_2);
                // With the bit clear, the entry stays inactive and nothing is drawn for it this
                // pass. Both arms load V0 = 1, but only the other arm stores it.
                if (c.V1 == 0u) {
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    // With the bit set, the flag becomes 1. The draw code is only on the active
                    // branch, so a newly started entry first appears on the next pass. The trigger
                    // bit itself is not cleared here.
                    m.WriteU8(c.S0, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.S0, c.V0);
                }
            } else {
                c.V1 = 3u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(3, c.V1);
                // Active path: the tick byte is incremented and stored back. V1 already holds the
                // threshold 3 that the new tick is compared with.
                c.V0 = m.ReadU8(c.S0 + 2u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);
                uint temp_a0 = c.V0;
                c.V0 = c.V0 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_a0);
                m.WriteU8(c.S0 + 2u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.S0 + 2u, c.V0);
                uint temp_t5 = c.V0;
                // The compare uses V0 & 255 so it matches the byte actually stored, even when the
                // increment carried a stored 255 to 256. In that case the stored byte is 0, which
                // is not 3.
                c.V0 = c.V0 & 255u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Andi(2, 2, (ushort)255, c.V0, temp_t5);
                // Any tick other than 3 keeps the current frame, and only A2 is prepared for the
                // position call. When the tick reaches 3, the tick is reset to 0 and the frame
                // byte advances. Starting from tick 0, each frame lasts three active passes, so
                // frames 0 through 7 cover 24 passes.
                if (c.V0 != c.V1) {
                    uint t7_43 = c.SP;
                    c.A2 = c.SP + 1848u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(6, 29, (short)1848, c.A2, t7_43);
                } else {
                    uint t7_44 = c.SP;
                    c.A2 = c.SP + 1848u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(6, 29, (short)1848, c.A2, t7_44);
                    c.V0 = m.ReadU8(c.S0 + 1u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    // The tick is cleared after byte 1 has been read into V0, so the frame
                    // increment below works on the frame value read before this reset.
                    m.WriteU8(c.S0 + 2u, (byte)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.S0 + 2u, 0u);
                    uint temp_v0_2 = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v0_2);
                    m.WriteU8(c.S0 + 1u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.S0 + 1u, c.V0);
                    uint t3 = c.V0;
                    // The frame number is compared with 8 by its low byte, matching the byte just
                    // stored. Frames 0..7 continue; reaching 8 retires the entry.
                    c.V1 = c.V0 & 255u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Andi(3, 2, (ushort)255, c.V1, t3);
                    c.V0 = 8u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0) {
                        c.V0 = 1024u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 1024u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        uint temp_val3 = c.S2;
                        uint temp_sa = c.V0;
                        // Retirement: the entry's trigger bit value, 1024 or 2048 for S2 = 0 or 1,
                        // chooses how the mask word is updated. The frame byte is set to 0 before
                        // the draw below reads it, so the retiring pass draws frame 0, not frame
                        // 8.
                        c.V0 = temp_sa << ((int)temp_val3 & 31);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, (int)temp_val3 & 31, c.V0, temp_sa);
                        m.WriteU8(c.S0 + 1u, (byte)0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S0 + 1u, 0u);
                        // Clears the active flag and then stores 0 into the whole mask word. This
                        // removes the trigger bits of all four entries, not only this entry's own
                        // bit.
                        if (c.V0 != 0u) {
                            m.WriteU8(c.S0, (byte)0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.InvalidateMem(c.S0, 0u);
                            m.WriteU32(c.S3 - 1236u, 0u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Sw(0, c.S3 - 1236u, 0u);
                            uint t8_6 = c.SP;
                            c.A2 = c.SP + 1848u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Addi(6, 29, (short)1848, c.A2, t8_6);
                        } else {
                            m.WriteU8(c.S0, (byte)0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.InvalidateMem(c.S0, 0u);
                            // This arm also clears the flag but keeps only bit 0 of the mask word,
                            // dropping every other bit, including bits 10, 11, 13 and 14.
                            c.V0 = m.ReadU32(c.S3 - 1236u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, c.S3 - 1236u, c.V0);
                            uint temp_t5_2 = c.V0;
                            c.V0 = c.V0 & 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Andi(2, 2, (ushort)1, c.V0, temp_t5_2);
                            m.WriteU32(c.S3 - 1236u, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S3 - 1236u, c.V0);
                        }
                    }
                }
                // func_80028638 receives the words at S7+88 and S7+92 in A0 and A1, and the
                // addresses SP+1848 and SP+1852 in A2 and A3. The halves at those addresses are
                // read right after the call as this entry's x and y bases, so the call has to come
                // before those reads.
                c.A0 = m.ReadU32(c.S7 + 88u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.S7 + 88u, c.A0);
                c.A1 = m.ReadU32(c.S7 + 92u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lw(5, c.S7 + 92u, c.A1);
                uint t9_5 = c.SP;
                c.A3 = c.SP + 1852u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Addi(7, 29, (short)1852, c.A3, t9_5);
                c.RA = 2148555280u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, (PSMemory)rdram);
                // Fixed fields for the loop sprites: attribute 64 at SP+16, 27 at SP+28, cx 48 and
                // cy 496 at SP+32 and SP+34, and mx = my = 0. They are rewritten on every pass
                // because the record is shared, and earlier code left other values there, such as
                // the incoming attribute and the 14×14 size.
                c.V0 = 64u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                m.WriteU32(c.SP + 16u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                c.V0 = 27u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                m.WriteU16(c.SP + 28u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                c.V0 = 48u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                m.WriteU16(c.SP + 32u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                c.V0 = 496u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                m.WriteU16(c.SP + 34u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                uint temp_t3_72 = c.S2;
                // Row number = frame + 8 * entry, so entry 0 uses rows 0..7 and entry 1 rows
                // 8..15. S1 keeps the row number.
                c.V0 = c.S2 << 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 18, 3, c.V0, temp_t3_72);
                m.WriteU16(c.SP + 42u, (ushort)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(0, c.SP + 42u, 0u);
                m.WriteU16(c.SP + 40u, (ushort)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(0, c.SP + 40u, 0u);
                c.V1 = m.ReadU8(c.S0 + 1u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(3);
                uint t9_6 = c.SP;
                c.A2 = c.SP + 56u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Addi(6, 29, (short)56, c.A2, t9_6);
                uint v1_47 = c.V1;
                uint v0_56 = c.V0;
                c.S1 = v1_47 + v0_56;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Add(17, 3, 2, c.S1, v1_47, v0_56);
                uint t2 = c.S1;
                // The row's byte offset is built as ((row << 1) + row) << 2 = 12 * row, and the
                // table starts at SP+56. Example: entry 1 at frame 3 gives row 11, and 11 * 12 =
                // 132, so the row starts at SP+188.
                c.V0 = c.S1 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 17, 1, c.V0, t2);
                uint t4 = c.V0;
                uint t0_80 = c.S1;
                c.V0 = t4 + t0_80;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 17, c.V0, t4, t0_80);
                uint temp_t7_10 = c.V0;
                c.V0 = c.V0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 2, c.V0, temp_t7_10);
                uint t6 = c.A2;
                uint temp_v0_27 = c.V0;
                c.A2 = t6 + temp_v0_27;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Add(6, 6, 2, c.A2, t6, temp_v0_27);
                // Each 12-byte row holds u at +0 and v at +2 as bytes. It also holds width at +4,
                // height at +6, and x and y offsets at +8 and +10 that are added to the base
                // position.
                c.V0 = m.ReadU8(c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);
                m.WriteU8(c.SP + 30u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                c.V0 = m.ReadU8(c.A2 + 2u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);
                m.WriteU8(c.SP + 31u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                // Only the low 16 bits of each sum are stored, which is the same as signed 16-bit
                // addition. Example: base x 10 plus an offset of 0xFFF0 gives 65530, stored as
                // 0xFFFA, which reads back as -6.
                c.V0 = m.ReadU16(c.SP + 1848u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.SP + 1848u, c.V0);
                c.V1 = m.ReadU16(c.A2 + 8u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(3, c.A2 + 8u, c.V1);
                uint temp_v0_28 = c.V0;
                uint temp_v1_19 = c.V1;
                c.V0 = temp_v0_28 + temp_v1_19;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_28, temp_v1_19);
                m.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                c.V0 = m.ReadU16(c.SP + 1852u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.SP + 1852u, c.V0);
                c.V1 = m.ReadU16(c.A2 + 10u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(3, c.A2 + 10u, c.V1);
                uint t6_3 = c.SP;
                // A0 = SP+16 is set while the record is still being filled. No call happens before
                // the sort call, so the remaining field writes are still complete before the
                // record is read.
                c.A0 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, t6_3);
                uint temp_v0_29 = c.V0;
                uint temp_v1_20 = c.V1;
                c.V0 = temp_v0_29 + temp_v1_20;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_29, temp_v1_20);
                m.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                c.V0 = m.ReadU16(c.A2 + 4u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.A2 + 4u, c.V0);
                // A1 = S6 is loaded here because it was overwritten by the S7+92 word passed to
                // func_80028638.
                c.A1 = c.S6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 22, c.A1);
                m.WriteU16(c.SP + 24u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                c.V0 = m.ReadU16(c.A2 + 6u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.A2 + 6u, c.V0);
                // A2 switches from the row address back to the priority 13. Because of this, the
                // row's +6 halfword must be loaded into V0 before this line.
                c.A2 = 13u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(6, c.A2);
                m.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                c.RA = 2148555444u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // This sprite is queued with GsSortFastSprite, like all table-row sprites in the
                // two loops. The position-based sprites further on use GsSortFlipSprite.
                CastlevaniaChronicles_main.GsSortFastSprite(c, (PSMemory)rdram);
            }
            uint t8_7 = c.S0;
            // Moves to the next 3-byte entry and the next entry number. The signed test S2 < 2
            // ends the loop after entries 0 and 1. Inactive and active entries both step the same
            // way, so the two pointers stay in step.
            c.S0 = c.S0 + 3u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 16, (short)3, c.S0, t8_7);
            uint t3_73 = c.S2;
            c.S2 = c.S2 + 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(18, 18, (short)1, c.S2, t3_73);
            uint t4_44 = c.S2;
            c.V0 = ((int)c.S2 < 2) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 18, (short)2, c.V0, t4_44);
            if (c.V0 == 0u) {
                break;
            }
            // S4 receives the base value on each continuing pass and again after the loop. Only
            // the second loop reads S4, as the base for the mask word.
            c.S4 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lui(20, c.S4);
        }
        c.S4 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Lui(20, c.S4);
        // Second loop setup: S2 runs from 2 to 3 and S3 from 0 to 1. S0 = base - 1232 + 6 is the
        // third 3-byte entry, so the four entries lie back to back from base - 1232. S5 = SP+248
        // is the row table for these two entries.
        c.S2 = 2u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Const(18, c.S2);
        uint t9_7 = c.SP;
        c.S5 = c.SP + 248u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Addi(21, 29, (short)248, c.S5, t9_7);
        c.V0 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        uint t4_45 = c.V0;
        c.V0 = c.V0 - 1232u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, (short)-1232, c.V0, t4_45);
        uint t6_4 = c.V0;
        c.S0 = c.V0 + 6u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Addi(16, 2, (short)6, c.S0, t6_4);
        c.S3 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Move(19, 0, c.S3);

        // Same state machine as the first loop. S3 selects the trigger bit 8192 << S3 (bit 13 or
        // 14), and S4 addresses the mask word at S4 - 1236.
        while (true) {
            Interrupts.Poll(c, rdram);
            c.V0 = m.ReadU8(c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            if (c.V0 == 0u) {
                c.V1 = 3u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(3, c.V1);
                c.V0 = 8192u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                c.V1 = m.ReadU32(c.S4 - 1236u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.S4 - 1236u, c.V1);
                uint temp_val3_4 = c.S3;
                uint temp_sa_4 = c.V0;
                // For S3 = 1 the tested bit is 8192 << 1 = 16384. An entry whose bit is clear
                // stays inactive and is skipped for this pass.
                c.V0 = temp_sa_4 << ((int)temp_val3_4 & 31);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, (int)temp_val3_4 & 31, c.V0, temp_sa_4);
                uint temp_t0_23 = c.V1;
                uint temp_t1_4 = c.V0;
                c.V1 = temp_t0_23 & temp_t1_4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Bitwise(3, 3, 2, c.V1, temp_t0_23, temp_t1_4);
                if (c.V1 == 0u) {
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    // A set trigger bit marks the entry active with flag 1. As in the first loop,
                    // drawing starts on the next pass.
                    m.WriteU8(c.S0, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.S0, c.V0);
                }
            } else {
                c.V1 = 3u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(3, c.V1);
                // Tick update, identical to the first loop: stored as a byte and compared by its
                // low 8 bits against 3.
                c.V0 = m.ReadU8(c.S0 + 2u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);
                uint temp_a0_2 = c.V0;
                c.V0 = c.V0 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_a0_2);
                m.WriteU8(c.S0 + 2u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.S0 + 2u, c.V0);
                uint temp_t7_11 = c.V0;
                c.V0 = c.V0 & 255u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Andi(2, 2, (ushort)255, c.V0, temp_t7_11);
                if (c.V0 != c.V1) {
                    uint t9_8 = c.SP;
                    c.A2 = c.SP + 1848u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(6, 29, (short)1848, c.A2, t9_8);
                } else {
                    uint t9_9 = c.SP;
                    c.A2 = c.SP + 1848u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(6, 29, (short)1848, c.A2, t9_9);
                    // On a rollover the tick is cleared and the frame byte advances. The value
                    // read before the clear is the one that is incremented.
                    c.V0 = m.ReadU8(c.S0 + 1u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    m.WriteU8(c.S0 + 2u, (byte)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.S0 + 2u, 0u);
                    uint temp_v0_3 = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v0_3);
                    m.WriteU8(c.S0 + 1u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.S0 + 1u, c.V0);
                    uint t3_74 = c.V0;
                    c.V1 = c.V0 & 255u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Andi(3, 2, (ushort)255, c.V1, t3_74);
                    // Reaching frame 8 retires the entry. For S3 = 0 or 1 the shifted bit is 8192
                    // or 16384.
                    c.V0 = 8u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0) {
                        c.V0 = 8192u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 8192u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        uint temp_val3_3 = c.S3;
                        uint temp_sa_3 = c.V0;
                        c.V0 = temp_sa_3 << ((int)temp_val3_3 & 31);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, (int)temp_val3_3 & 31, c.V0, temp_sa_3);
                        m.WriteU8(c.S0 + 1u, (byte)0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S0 + 1u, 0u);
                        // Clears the flag and zeroes the whole mask word, which also drops the
                        // first loop's bits 10 and 11.
                        if (c.V0 != 0u) {
                            m.WriteU8(c.S0, (byte)0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.InvalidateMem(c.S0, 0u);
                            m.WriteU32(c.S4 - 1236u, 0u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Sw(0, c.S4 - 1236u, 0u);
                            uint t5_2 = c.SP;
                            c.A2 = c.SP + 1848u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Addi(6, 29, (short)1848, c.A2, t5_2);
                        } else {
                            m.WriteU8(c.S0, (byte)0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.InvalidateMem(c.S0, 0u);
                            // This arm keeps only bit 0 of the mask word after clearing the flag.
                            c.V0 = m.ReadU32(c.S4 - 1236u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, c.S4 - 1236u, c.V0);
                            uint temp_t5_4 = c.V0;
                            c.V0 = c.V0 & 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Andi(2, 2, (ushort)1, c.V0, temp_t5_4);
                            m.WriteU32(c.S4 - 1236u, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S4 - 1236u, c.V0);
                        }
                    }
                }
                // Refreshes the two base halves before they are read. It receives the same S7
                // words and out-pointers as the call in the first loop.
                c.A0 = m.ReadU32(c.S7 + 88u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.S7 + 88u, c.A0);
                c.A1 = m.ReadU32(c.S7 + 92u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lw(5, c.S7 + 92u, c.A1);
                uint t7_45 = c.SP;
                c.A3 = c.SP + 1852u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Addi(7, 29, (short)1852, c.A3, t7_45);
                c.RA = 2148555660u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, (PSMemory)rdram);
                // The same fixed fields as in the first loop: attribute 64, 27 at SP+28, cx 48, cy
                // 496, mx = my = 0. Here the zero halves are written before 496 reaches SP+34,
                // which leaves the same record.
                c.V0 = 64u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                m.WriteU32(c.SP + 16u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                c.V0 = 27u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                m.WriteU16(c.SP + 28u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                c.V0 = 48u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                m.WriteU16(c.SP + 32u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                c.V0 = 496u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                m.WriteU16(c.SP + 42u, (ushort)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(0, c.SP + 42u, 0u);
                m.WriteU16(c.SP + 40u, (ushort)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(0, c.SP + 40u, 0u);
                m.WriteU16(c.SP + 34u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                // The frame byte is read after the state update, so a retiring entry reads frame 0
                // here.
                c.V1 = m.ReadU8(c.S0 + 1u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(3);
                uint temp_s3_100 = c.S3;
                // Row = frame + 16 * S3, with 12-byte rows at S5 = SP+248. Example: S3 = 1 at
                // frame 2 gives row 18, at SP+248+216 = SP+464. S1 keeps the row for the follow-up
                // piece.
                c.V0 = c.S3 << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 19, 4, c.V0, temp_s3_100);
                uint v1_48 = c.V1;
                uint v0_57 = c.V0;
                c.S1 = v1_48 + v0_57;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Add(17, 3, 2, c.S1, v1_48, v0_57);
                uint t1_71 = c.S1;
                c.A2 = c.S1 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sll(6, 17, 1, c.A2, t1_71);
                uint t5_3 = c.A2;
                uint t6_5 = c.S1;
                c.A2 = t5_3 + t6_5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Add(6, 6, 17, c.A2, t5_3, t6_5);
                uint t7_46 = c.A2;
                c.A2 = c.A2 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sll(6, 6, 2, c.A2, t7_46);
                uint temp_s5_101 = c.S5;
                uint temp_a2_101 = c.A2;
                c.A2 = temp_s5_101 + temp_a2_101;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Add(6, 21, 6, c.A2, temp_s5_101, temp_a2_101);
                // Same row layout as the first loop's table: u at +0, v at +2, w at +4, h at +6,
                // and x/y offsets at +8/+10.
                c.V0 = m.ReadU8(c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);
                m.WriteU8(c.SP + 30u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                c.V0 = m.ReadU8(c.A2 + 2u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);
                m.WriteU8(c.SP + 31u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                // x = base x + row offset, truncated to 16 bits when stored, so it behaves as
                // signed 16-bit addition.
                c.V0 = m.ReadU16(c.SP + 1848u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.SP + 1848u, c.V0);
                c.V1 = m.ReadU16(c.A2 + 8u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(3, c.A2 + 8u, c.V1);
                uint temp_v0_4 = c.V0;
                uint temp_v1_21 = c.V1;
                c.V0 = temp_v0_4 + temp_v1_21;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_4, temp_v1_21);
                m.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                c.V0 = m.ReadU16(c.SP + 1852u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.SP + 1852u, c.V0);
                c.V1 = m.ReadU16(c.A2 + 10u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(3, c.A2 + 10u, c.V1);
                uint t0_83 = c.SP;
                c.A0 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, t0_83);
                uint temp_v0_32 = c.V0;
                uint temp_v1_22 = c.V1;
                c.V0 = temp_v0_32 + temp_v1_22;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_32, temp_v1_22);
                m.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                c.V0 = m.ReadU16(c.A2 + 4u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.A2 + 4u, c.V0);
                c.A1 = c.S6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 22, c.A1);
                m.WriteU16(c.SP + 24u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                c.V0 = m.ReadU16(c.A2 + 6u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.A2 + 6u, c.V0);
                c.A2 = 13u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(6, c.A2);
                m.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                c.RA = 2148555820u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // First piece of this entry. The second piece, at row + 1, is optional.
                CastlevaniaChronicles_main.GsSortFastSprite(c, (PSMemory)rdram);
                uint temp_s1_102 = c.S1;
                // The follow-up row is row + 1, at S5 + 12 * (row + 1). For row 18 that is row 19,
                // at SP+476.
                c.V1 = c.S1 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 17, (short)1, c.V1, temp_s1_102);
                uint temp_v1_103 = c.V1;
                c.V0 = c.V1 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_103);
                uint temp_v0_104 = c.V0;
                uint temp_v1_104 = c.V1;
                c.V0 = temp_v0_104 + temp_v1_104;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_104, temp_v1_104);
                uint temp_v0_105 = c.V0;
                c.V0 = c.V0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_105);
                uint temp_s5_106 = c.S5;
                uint temp_v0_106 = c.V0;
                c.A2 = temp_s5_106 + temp_v0_106;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Add(6, 21, 2, c.A2, temp_s5_106, temp_v0_106);
                // The first halfword of the follow-up row is sign-extended. A value of -1 (bytes
                // 0xFF 0xFF at +0 and +1) means there is no second piece, and the draw is skipped.
                c.V1 = (uint)(int)(short)m.ReadU16(c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(3, c.A2, c.V1);
                c.V0 = 4294967295u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    uint t2_4 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 29, (short)16, c.A0, t2_4);
                } else {
                    uint t2_5 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 29, (short)16, c.A0, t2_5);
                    // The second piece rewrites only u, v, x, y, width and height. Attribute, the
                    // halfword at SP+28, cx, cy, mx and my are left as they stand after the first
                    // piece's sort call returned.
                    c.V0 = m.ReadU8(c.A2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    m.WriteU8(c.SP + 30u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                    c.V0 = m.ReadU8(c.A2 + 2u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    m.WriteU8(c.SP + 31u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                    // Position is base + row offsets again, reading the base halves after the
                    // first piece's call without refreshing them.
                    c.V0 = m.ReadU16(c.SP + 1848u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.SP + 1848u, c.V0);
                    c.V1 = m.ReadU16(c.A2 + 8u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, c.A2 + 8u, c.V1);
                    uint temp_v0_107 = c.V0;
                    uint temp_v1_107 = c.V1;
                    c.V0 = temp_v0_107 + temp_v1_107;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_107, temp_v1_107);
                    m.WriteU16(c.SP + 20u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                    c.V0 = m.ReadU16(c.SP + 1852u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.SP + 1852u, c.V0);
                    c.V1 = m.ReadU16(c.A2 + 10u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, c.A2 + 10u, c.V1);
                    uint temp_v0_108 = c.V0;
                    uint temp_v1_108 = c.V1;
                    c.V0 = temp_v0_108 + temp_v1_108;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_108, temp_v1_108);
                    m.WriteU16(c.SP + 22u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                    c.V0 = m.ReadU16(c.A2 + 4u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A2 + 4u, c.V0);
                    c.A1 = c.S6;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 22, c.A1);
                    m.WriteU16(c.SP + 24u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                    c.V0 = m.ReadU16(c.A2 + 6u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A2 + 6u, c.V0);
                    c.A2 = 13u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(6, c.A2);
                    m.WriteU16(c.SP + 26u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                    c.RA = 2148555948u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    // The second piece also goes to GsSortFastSprite with ordering table S6 and
                    // priority 13.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, (PSMemory)rdram);
                }
            }
            uint t3_75 = c.S0;
            // Advances to the next 3-byte entry; the loop runs its body for S2 = 2 and S2 = 3.
            c.S0 = c.S0 + 3u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 16, (short)3, c.S0, t3_75);
            uint t1_73 = c.S2;
            c.S2 = c.S2 + 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(18, 18, (short)1, c.S2, t1_73);
            uint t2_69 = c.S2;
            // Signed test S2 < 4 ends the loop after two passes. S3 is incremented only when the
            // loop continues, so it is 1 when the loop exits.
            c.V0 = ((int)c.S2 < 4) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 18, (short)4, c.V0, t2_69);
            if (c.V0 == 0u) {
                break;
            }
            uint t3_76 = c.S3;
            c.S3 = c.S3 + 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(19, 19, (short)1, c.S3, t3_76);
        }
        uint t6_6 = c.S3;
        // S3 goes from 1 to 2 after the loop. The range tests further on load S3 with the base
        // value again before using it.
        c.S3 = c.S3 + 1u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Addi(19, 19, (short)1, c.S3, t6_6);
        // S0 = base - 1208 addresses two 40-byte records. Halves at +18 and +58 decide whether
        // each record's sprite is drawn, and the words at +0/+4 and +40/+44 give the two
        // positions.
        c.V1 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        uint t7_47 = c.V1;
        c.S0 = c.V1 - 1208u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Addi(16, 3, (short)-1208, c.S0, t7_47);
        c.V0 = (uint)(int)(short)m.ReadU16(c.S0 + 18u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.S0 + 18u, c.V0);
        // S1 holds -1 for both record tests. The second test relies on S1 still being -1 after the
        // calls in the first branch, as the MIPS calling convention requires of S registers.
        c.S1 = 4294967295u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Const(17, c.S1);
        // The sprite is drawn only when the halfword at +18 is exactly -1. Any other value,
        // including 0, skips the sprite.
        if (c.V0 != c.S1) {
            uint t9_10 = c.SP;
            c.A2 = c.SP + 1848u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 29, (short)1848, c.A2, t9_10);
        } else {
            uint t9_11 = c.SP;
            c.A2 = c.SP + 1848u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 29, (short)1848, c.A2, t9_11);
            uint t1_74 = c.SP;
            c.A3 = c.SP + 1852u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(7, 29, (short)1852, c.A3, t1_74);
            // Reads through V1 - 1208, which is the same address as S0. Each word is shifted right
            // arithmetically by 8, dividing by 256 and rounding toward minus infinity. Example:
            // 4736 gives 18, and -1 stays -1.
            c.A0 = m.ReadU32(c.V1 - 1208u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.V1 - 1208u, c.A0);
            c.A1 = m.ReadU32(c.S0 + 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.S0 + 4u, c.A1);
            uint temp_t2 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sra(4, 4, 8, c.A0, temp_t2);
            uint temp_t0_24 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sra(5, 5, 8, c.A1, temp_t0_24);
            c.RA = 2148556052u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // With these shifted words as A0 and A1, func_80028638 refreshes the base halves at
            // SP+1848 and SP+1852 for this sprite.
            CastlevaniaChronicles_main.func_80028638(c, (PSMemory)rdram);
            uint t5_5 = c.SP;
            c.A0 = c.SP + 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, (short)16, c.A0, t5_5);
            c.A1 = c.S6;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Move(5, 22, c.A1);
            c.A2 = 13u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            // u and v come from the single bytes at SP+784 and SP+786, not from a row table. The
            // record gets attribute 64, 27 at SP+28, cx 48, cy 500, width and height 16, and mx =
            // my = 0.
            c.V1 = m.ReadU8(c.SP + 784u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            c.A3 = m.ReadU8(c.SP + 786u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Invalidate(7);
            // x and y are the base halves exactly as the call left them, with no row offset added.
            c.T0 = m.ReadU16(c.SP + 1848u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lh(8, c.SP + 1848u, c.T0);
            c.T1 = m.ReadU16(c.SP + 1852u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lh(9, c.SP + 1852u, c.T1);
            c.V0 = 64u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            m.WriteU32(c.SP + 16u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = 27u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            m.WriteU16(c.SP + 28u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 28u, c.V0);
            c.V0 = 48u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            m.WriteU16(c.SP + 32u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 32u, c.V0);
            c.V0 = 500u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            m.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            c.V0 = 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            m.WriteU16(c.SP + 42u, (ushort)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.SP + 42u, 0u);
            m.WriteU16(c.SP + 40u, (ushort)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.SP + 40u, 0u);
            m.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            m.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            m.WriteU8(c.SP + 30u, (byte)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);
            m.WriteU8(c.SP + 31u, (byte)c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 31u, c.A3);
            m.WriteU16(c.SP + 20u, (ushort)c.T0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(8, c.SP + 20u, c.T0);
            m.WriteU16(c.SP + 22u, (ushort)c.T1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(9, c.SP + 22u, c.T1);
            c.RA = 2148556152u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // Queued with GsSortFlipSprite. S0 and S1 are needed after the call for the second
            // record and its test.
            CastlevaniaChronicles_main.GsSortFlipSprite(c, (PSMemory)rdram);
        }
        // The second record's gate is at S0+58, which is +18 of a record 40 bytes further on. It
        // is compared with the same -1 kept in S1.
        c.V0 = (uint)(int)(short)m.ReadU16(c.S0 + 58u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.S0 + 58u, c.V0);
        if (c.V0 != c.S1) {
            uint t3_77 = c.SP;
            c.A2 = c.SP + 1848u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 29, (short)1848, c.A2, t3_77);
        } else {
            uint t3_78 = c.SP;
            c.A2 = c.SP + 1848u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 29, (short)1848, c.A2, t3_78);
            uint t4_46 = c.SP;
            c.A3 = c.SP + 1852u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(7, 29, (short)1852, c.A3, t4_46);
            // Position words at S0+40 and S0+44 are shifted right by 8 in the same way as for the
            // first record.
            c.A0 = m.ReadU32(c.S0 + 40u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.S0 + 40u, c.A0);
            c.A1 = m.ReadU32(c.S0 + 44u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.S0 + 44u, c.A1);
            uint temp_t5_6 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sra(4, 4, 8, c.A0, temp_t5_6);
            uint temp_t6_3 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sra(5, 5, 8, c.A1, temp_t6_3);
            c.RA = 2148556192u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, (PSMemory)rdram);
            // This sprite's attribute differs from the first record's only by bit 23: 8388608 | 64
            // = 8388672. All other fields match the first record's sprite.
            c.V0 = 8388608u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            uint t0_84 = c.V0;
            c.V0 = c.V0 | 64u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Ori(2, 2, (ushort)64, c.V0, t0_84);
            uint t9_12 = c.SP;
            c.A0 = c.SP + 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, (short)16, c.A0, t9_12);
            c.A1 = c.S6;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Move(5, 22, c.A1);
            // u and v come from SP+784 and SP+786 again. They are reloaded because V1 and A3 were
            // reused after the first record's sprite.
            c.V1 = m.ReadU8(c.SP + 784u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            c.A3 = m.ReadU8(c.SP + 786u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Invalidate(7);
            c.T0 = m.ReadU16(c.SP + 1848u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lh(8, c.SP + 1848u, c.T0);
            c.T1 = m.ReadU16(c.SP + 1852u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lh(9, c.SP + 1852u, c.T1);
            c.A2 = 13u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            m.WriteU32(c.SP + 16u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = 27u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            m.WriteU16(c.SP + 28u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 28u, c.V0);
            c.V0 = 48u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            m.WriteU16(c.SP + 32u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 32u, c.V0);
            c.V0 = 500u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            m.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            c.V0 = 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            m.WriteU16(c.SP + 42u, (ushort)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.SP + 42u, 0u);
            m.WriteU16(c.SP + 40u, (ushort)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(0, c.SP + 40u, 0u);
            m.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            m.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            m.WriteU8(c.SP + 30u, (byte)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);
            m.WriteU8(c.SP + 31u, (byte)c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 31u, c.A3);
            m.WriteU16(c.SP + 20u, (ushort)c.T0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(8, c.SP + 20u, c.T0);
            m.WriteU16(c.SP + 22u, (ushort)c.T1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sh(9, c.SP + 22u, c.T1);
            c.RA = 2148556296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // Queued with GsSortFlipSprite. Execution then reaches the S7+172 test whether or not
            // either record was drawn.
            CastlevaniaChronicles_main.GsSortFlipSprite(c, (PSMemory)rdram);
        }
        // Everything from here to the epilogue is skipped when the word at S7+172 is nonzero.
        c.V0 = m.ReadU32(c.S7 + 172u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.S7 + 172u, c.V0);
        if (c.V0 == 0u) {
            uint t7_48 = c.SP;
            c.A2 = c.SP + 1848u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 29, (short)1848, c.A2, t7_48);
            // Refreshes the base halves from the S7+88 and S7+92 words. All counter-based sprites
            // below are placed relative to the base this call writes.
            c.A0 = m.ReadU32(c.S7 + 88u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.S7 + 88u, c.A0);
            c.A1 = m.ReadU32(c.S7 + 92u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.S7 + 92u, c.A1);
            uint t1_75 = c.SP;
            c.A3 = c.SP + 1852u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Addi(7, 29, (short)1852, c.A3, t1_75);
            c.RA = 2148556332u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, (PSMemory)rdram);
            // S3 receives the base value again, and the zero-extended halfword at base - 1254 is
            // the counter. Its range selects what is drawn: 20 and up, 16..19, 12..15, or below
            // 12. Example: 17 falls in 16..19.
            c.S3 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lui(19, c.S3);
            c.A1 = m.ReadU16(c.S3 - 1254u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Lh(5, c.S3 - 1254u, c.A1);
            uint temp_a1 = c.A1;
            // Unsigned compare. V0 = 0 means the counter is 12 or more, and the first branch runs.
            c.V0 = (c.A1 < 12u) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                PgxpCpu.Sltiu(2, 5, (ushort)12, c.V0, temp_a1);
            if (c.V0 == 0u) {
                uint temp_a1_2 = c.A1;
                c.V0 = (c.A1 < 3u) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sltiu(2, 5, (ushort)3, c.V0, temp_a1_2);
                uint temp_a1_4 = c.A1;
                // Within the range of 12 and up, values below 16 take the 12..15 arm further down.
                c.V0 = (c.A1 < 16u) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sltiu(2, 5, (ushort)16, c.V0, temp_a1_4);
                if (c.V0 == 0u) {
                    c.V0 = 28u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    uint temp_a1_117 = c.A1;
                    // Counters of 20 and up read rows from SP+1456 at row pair value - 20. No
                    // upper bound is applied in this method; for a counter of 21 the pair index is
                    // 1.
                    c.V0 = (c.A1 < 20u) ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sltiu(2, 5, (ushort)20, c.V0, temp_a1_117);
                    if (c.V0 == 0u) {
                        c.V0 = 28u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        // The counter is read again from base - 1254 rather than reusing A1, and
                        // this fresh value sets the row index.
                        c.V1 = m.ReadU16(c.S3 - 1254u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(3, c.S3 - 1254u, c.V1);
                        m.WriteU16(c.SP + 28u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                        c.V0 = 48u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        m.WriteU16(c.SP + 32u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                        // First piece: 28 at SP+28, cx 48, cy 498, mx = my = 0. Here x and y are
                        // base plus row offsets only, with no fixed adjustment; the 12..19 ranges
                        // apply one.
                        c.V0 = 498u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        m.WriteU16(c.SP + 42u, (ushort)0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(0, c.SP + 42u, 0u);
                        m.WriteU16(c.SP + 40u, (ushort)0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(0, c.SP + 40u, 0u);
                        m.WriteU16(c.SP + 34u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                        // The attribute is the byte at S7+6 moved to bit 23 and ORed with 64. A
                        // byte of 0 gives 64 and a byte of 1 gives 8388672. The same byte also
                        // chooses which x offset of the row is used.
                        c.V0 = m.ReadU8(c.S7 + 6u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        uint temp_v1_140 = c.V1;
                        // n = value - 20, and S2 = 2n is the even row of the pair. V1 becomes (16n
                        // - 2n) * 2 = 28n, the offset of row 2n in 14-byte rows. For value 21, n =
                        // 1 and row 2 starts at SP+1456+28.
                        c.V1 = c.V1 - 20u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(3, 3, (short)-20, c.V1, temp_v1_140);
                        uint temp_v1_141 = c.V1;
                        c.S2 = c.V1 << 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sll(18, 3, 1, c.S2, temp_v1_141);
                        uint temp_v0_142 = c.V0;
                        c.V0 = c.V0 << 23;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 23, c.V0, temp_v0_142);
                        uint temp_v0_143 = c.V0;
                        c.V0 = c.V0 | 64u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Ori(2, 2, (ushort)64, c.V0, temp_v0_143);
                        uint temp_v1_144 = c.V1;
                        c.V1 = c.V1 << 4;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sll(3, 3, 4, c.V1, temp_v1_144);
                        uint temp_v1_145 = c.V1;
                        uint temp_s2_145 = c.S2;
                        c.V1 = temp_v1_145 - temp_s2_145;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sub(3, 3, 18, c.V1, temp_v1_145, temp_s2_145);
                        uint temp_v1_146 = c.V1;
                        c.V1 = c.V1 << 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sll(3, 3, 1, c.V1, temp_v1_146);
                        m.WriteU32(c.SP + 16u, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                        uint temp_sp_147 = c.SP;
                        c.V0 = c.SP + 1456u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 29, (short)1456, c.V0, temp_sp_147);
                        uint temp_v0_148 = c.V0;
                        uint temp_v1_148 = c.V1;
                        c.A0 = temp_v0_148 + temp_v1_148;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Add(4, 2, 3, c.A0, temp_v0_148, temp_v1_148);
                        // Each 14-byte row holds u at +0, v at +2, w at +4, h at +6, and y offset
                        // at +10. It also holds an x offset at +8, used when the S7+6 byte is 0,
                        // and another at +12, used otherwise.
                        c.V0 = m.ReadU8(c.A0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        m.WriteU8(c.SP + 30u, (byte)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                        c.V0 = m.ReadU8(c.A0 + 2u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        m.WriteU8(c.SP + 31u, (byte)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                        c.V0 = m.ReadU8(c.S7 + 6u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        // The S7+6 byte is read again here, not taken from the attribute word. A
                        // nonzero byte switches x to the +12 offset.
                        if (c.V0 == 0u) {
                            c.V0 = m.ReadU16(c.SP + 1848u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Lh(2, c.SP + 1848u, c.V0);
                            c.V1 = m.ReadU16(c.A0 + 8u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Lh(3, c.A0 + 8u, c.V1);
                            uint temp_v0_149 = c.V0;
                            uint temp_v1_149 = c.V1;
                            c.V0 = temp_v0_149 + temp_v1_149;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_149, temp_v1_149);
                        } else {
                            c.V0 = m.ReadU16(c.SP + 1848u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Lh(2, c.SP + 1848u, c.V0);
                            c.V1 = m.ReadU16(c.A0 + 12u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Lh(3, c.A0 + 12u, c.V1);
                            uint temp_v0_150 = c.V0;
                            uint temp_v1_150 = c.V1;
                            c.V0 = temp_v0_150 + temp_v1_150;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_150, temp_v1_150);
                        }
                        // The x sum is stored as a 16-bit value, so it wraps like signed 16-bit
                        // addition.
                        m.WriteU16(c.SP + 20u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                        c.V0 = m.ReadU16(c.SP + 1852u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.SP + 1852u, c.V0);
                        // y = base y + row+10 for both values of the S7+6 byte.
                        c.V1 = m.ReadU16(c.A0 + 10u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(3, c.A0 + 10u, c.V1);
                        uint temp_v0_151 = c.V0;
                        uint temp_v1_151 = c.V1;
                        c.V0 = temp_v0_151 + temp_v1_151;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_151, temp_v1_151);
                        m.WriteU16(c.SP + 22u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                        c.V0 = m.ReadU16(c.A0 + 4u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.A0 + 4u, c.V0);
                        m.WriteU16(c.SP + 24u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                        c.V0 = m.ReadU16(c.A0 + 6u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.A0 + 6u, c.V0);
                        m.WriteU16(c.SP + 26u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                        uint temp_sp_152 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_sp_152);
                        c.A1 = c.S6;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Move(5, 22, c.A1);
                        c.A2 = 13u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(6, c.A2);
                        c.RA = 2148557984u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        // First piece of the pair goes to GsSortFlipSprite. The second piece, row
                        // 2n + 1, is queued by the sort call after the range branches.
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, (PSMemory)rdram);
                        // Before the second piece, all fixed fields are written again: 28 at
                        // SP+28, cx 48, mx = my = 0, and now 499 at SP+34 instead of 498.
                        c.V0 = 28u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        m.WriteU16(c.SP + 28u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                        c.V0 = 48u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        m.WriteU16(c.SP + 32u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                        c.V0 = 499u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        m.WriteU16(c.SP + 42u, (ushort)0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(0, c.SP + 42u, 0u);
                        m.WriteU16(c.SP + 40u, (ushort)0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(0, c.SP + 40u, 0u);
                        m.WriteU16(c.SP + 34u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                        // The attribute is rebuilt from the S7+6 byte because the record's word at
                        // SP+16 is not reused after the call.
                        c.V0 = m.ReadU8(c.S7 + 6u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        uint temp_s2_153 = c.S2;
                        // Row 2n + 1 is at offset ((2n+1) * 8 - (2n+1)) * 2 = 14 * (2n+1) from
                        // SP+1456. For n = 1 that is row 3, at SP+1498.
                        c.V1 = c.S2 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(3, 18, (short)1, c.V1, temp_s2_153);
                        uint temp_v0_154 = c.V0;
                        c.V0 = c.V0 << 23;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 23, c.V0, temp_v0_154);
                        uint temp_v0_155 = c.V0;
                        c.V0 = c.V0 | 64u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Ori(2, 2, (ushort)64, c.V0, temp_v0_155);
                        m.WriteU32(c.SP + 16u, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                        uint temp_v1_156 = c.V1;
                        c.V0 = c.V1 << 3;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 3, 3, c.V0, temp_v1_156);
                        uint temp_v0_157 = c.V0;
                        uint temp_v1_157 = c.V1;
                        c.V0 = temp_v0_157 - temp_v1_157;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_157, temp_v1_157);
                        uint temp_v0_158 = c.V0;
                        c.V0 = c.V0 << 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_158);
                        uint temp_sp_159 = c.SP;
                        c.V1 = c.SP + 1456u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(3, 29, (short)1456, c.V1, temp_sp_159);
                        uint temp_v1_160 = c.V1;
                        uint temp_v0_160 = c.V0;
                        c.A0 = temp_v1_160 + temp_v0_160;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Add(4, 3, 2, c.A0, temp_v1_160, temp_v0_160);
                        c.V0 = m.ReadU8(c.A0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        m.WriteU8(c.SP + 30u, (byte)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                        c.V0 = m.ReadU8(c.A0 + 2u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        m.WriteU8(c.SP + 31u, (byte)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                        c.V0 = m.ReadU8(c.S7 + 6u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        // Same x choice as the first piece: +8 when the S7+6 byte is 0, +12
                        // otherwise. y again adds the row's +10 offset.
                        if (c.V0 == 0u) {
                            c.V0 = m.ReadU16(c.SP + 1848u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Lh(2, c.SP + 1848u, c.V0);
                            c.V1 = m.ReadU16(c.A0 + 8u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Lh(3, c.A0 + 8u, c.V1);
                            uint temp_v0_161 = c.V0;
                            uint temp_v1_161 = c.V1;
                            c.V0 = temp_v0_161 + temp_v1_161;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_161, temp_v1_161);
                        } else {
                            c.V0 = m.ReadU16(c.SP + 1848u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Lh(2, c.SP + 1848u, c.V0);
                            c.V1 = m.ReadU16(c.A0 + 12u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Lh(3, c.A0 + 12u, c.V1);
                            uint temp_v0_162 = c.V0;
                            uint temp_v1_162 = c.V1;
                            c.V0 = temp_v0_162 + temp_v1_162;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_162, temp_v1_162);
                        }
                        m.WriteU16(c.SP + 20u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                        c.V0 = m.ReadU16(c.SP + 1852u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.SP + 1852u, c.V0);
                        c.V1 = m.ReadU16(c.A0 + 10u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(3, c.A0 + 10u, c.V1);
                        uint temp_v0_163 = c.V0;
                        uint temp_v1_163 = c.V1;
                        c.V0 = temp_v0_163 + temp_v1_163;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_163, temp_v1_163);
                        m.WriteU16(c.SP + 22u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                        c.V0 = m.ReadU16(c.A0 + 4u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.A0 + 4u, c.V0);
                        m.WriteU16(c.SP + 24u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                        c.V0 = m.ReadU16(c.A0 + 6u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.A0 + 6u, c.V0);
                        m.WriteU16(c.SP + 26u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                    } else {
                        // Counters 16..19: 14-byte rows at SP+1568, n = value - 16. S1 = 48 is
                        // kept so cx can be written for both pieces. S0 keeps the table start so
                        // the second row can be reached by adding its offset.
                        c.V0 = 28u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        c.A0 = m.ReadU8(c.S7 + 6u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(4);
                        c.S1 = 48u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(17, c.S1);
                        m.WriteU16(c.SP + 28u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                        c.V0 = 498u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        // The counter is reread from base - 1254 into V1 for the row index.
                        c.V1 = m.ReadU16(c.S3 - 1254u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(3, c.S3 - 1254u, c.V1);
                        uint temp_sp_118 = c.SP;
                        c.S0 = c.SP + 1568u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(16, 29, (short)1568, c.S0, temp_sp_118);
                        m.WriteU16(c.SP + 42u, (ushort)0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(0, c.SP + 42u, 0u);
                        m.WriteU16(c.SP + 40u, (ushort)0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(0, c.SP + 40u, 0u);
                        m.WriteU16(c.SP + 32u, (ushort)c.S1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(17, c.SP + 32u, c.S1);
                        m.WriteU16(c.SP + 34u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                        uint temp_v1_119 = c.V1;
                        // n = value - 16, S2 = 2n, and the row offset is 28n. For counter 17, row
                        // 2 starts at SP+1568+28 = SP+1596.
                        c.V1 = c.V1 - 16u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(3, 3, (short)-16, c.V1, temp_v1_119);
                        uint temp_v1_120 = c.V1;
                        c.S2 = c.V1 << 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sll(18, 3, 1, c.S2, temp_v1_120);
                        uint temp_a0_121 = c.A0;
                        // The attribute is the S7+6 byte shifted to bit 23 and ORed with 64,
                        // computed in A0 and stored at SP+16.
                        c.A0 = c.A0 << 23;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sll(4, 4, 23, c.A0, temp_a0_121);
                        uint temp_a0_122 = c.A0;
                        c.A0 = c.A0 | 64u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Ori(4, 4, (ushort)64, c.A0, temp_a0_122);
                        uint temp_v1_123 = c.V1;
                        c.V1 = c.V1 << 4;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sll(3, 3, 4, c.V1, temp_v1_123);
                        uint temp_v1_124 = c.V1;
                        uint temp_s2_124 = c.S2;
                        c.V1 = temp_v1_124 - temp_s2_124;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sub(3, 3, 18, c.V1, temp_v1_124, temp_s2_124);
                        uint temp_v1_125 = c.V1;
                        c.V1 = c.V1 << 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sll(3, 3, 1, c.V1, temp_v1_125);
                        uint temp_s0_126 = c.S0;
                        uint temp_v1_126 = c.V1;
                        c.V1 = temp_s0_126 + temp_v1_126;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Add(3, 16, 3, c.V1, temp_s0_126, temp_v1_126);
                        m.WriteU32(c.SP + 16u, c.A0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sw(4, c.SP + 16u, c.A0);
                        c.V0 = m.ReadU8(c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        m.WriteU8(c.SP + 30u, (byte)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                        // The first piece's x is base x - 16, whatever the row holds at +8 or +12.
                        // y is base y + row+10 - 48. Example: base (100, 80) and a y offset of 60
                        // give x 84 and y 92.
                        c.V0 = m.ReadU16(c.SP + 1848u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.SP + 1848u, c.V0);
                        c.A0 = m.ReadU8(c.V1 + 2u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(4);
                        uint temp_v0_127 = c.V0;
                        c.V0 = c.V0 - 16u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 2, (short)-16, c.V0, temp_v0_127);
                        m.WriteU16(c.SP + 20u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                        c.V0 = m.ReadU16(c.SP + 1852u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.SP + 1852u, c.V0);
                        m.WriteU8(c.SP + 31u, (byte)c.A0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.SP + 31u, c.A0);
                        // The row's +10 offset is read into A1 here; A1 is loaded from S6 further
                        // down, after the y sum is done.
                        c.A1 = m.ReadU16(c.V1 + 10u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(5, c.V1 + 10u, c.A1);
                        c.A2 = 13u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(6, c.A2);
                        uint temp_v0_128 = c.V0;
                        uint temp_a1_128 = c.A1;
                        c.V0 = temp_v0_128 + temp_a1_128;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 5, c.V0, temp_v0_128, temp_a1_128);
                        uint temp_v0_129 = c.V0;
                        c.V0 = c.V0 - 48u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 2, (short)-48, c.V0, temp_v0_129);
                        m.WriteU16(c.SP + 22u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                        c.V0 = m.ReadU16(c.V1 + 4u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.V1 + 4u, c.V0);
                        uint temp_sp_130 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_sp_130);
                        m.WriteU16(c.SP + 24u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                        c.V0 = m.ReadU16(c.V1 + 6u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.V1 + 6u, c.V0);
                        c.A1 = c.S6;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Move(5, 22, c.A1);
                        m.WriteU16(c.SP + 26u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                        c.RA = 2148557620u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        // First piece of the 16..19 pair goes to GsSortFlipSprite.
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, (PSMemory)rdram);
                        // The second piece rewrites only cy (499), cx (48 from S1), u, v, x, y, w
                        // and h. The attribute word and the 28 at SP+28 stay as written for the
                        // first piece.
                        c.V0 = 499u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        uint temp_s2_131 = c.S2;
                        // Row 2n + 1, at S0 + 14 * (2n+1). S0 is advanced in place to that row,
                        // since the table start is not needed again.
                        c.V1 = c.S2 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(3, 18, (short)1, c.V1, temp_s2_131);
                        m.WriteU16(c.SP + 34u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                        uint temp_v1_132 = c.V1;
                        c.V0 = c.V1 << 3;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 3, 3, c.V0, temp_v1_132);
                        uint temp_v0_133 = c.V0;
                        uint temp_v1_133 = c.V1;
                        c.V0 = temp_v0_133 - temp_v1_133;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_133, temp_v1_133);
                        uint temp_v0_134 = c.V0;
                        c.V0 = c.V0 << 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_134);
                        uint temp_s0_135 = c.S0;
                        uint temp_v0_135 = c.V0;
                        c.S0 = temp_s0_135 + temp_v0_135;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Add(16, 16, 2, c.S0, temp_s0_135, temp_v0_135);
                        m.WriteU16(c.SP + 32u, (ushort)c.S1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(17, c.SP + 32u, c.S1);
                        c.V0 = m.ReadU8(c.S0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        m.WriteU8(c.SP + 30u, (byte)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                        c.V0 = m.ReadU8(c.S0 + 2u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        m.WriteU8(c.SP + 31u, (byte)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                        c.V0 = m.ReadU8(c.S7 + 6u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        // The x offset comes from +8 when the S7+6 byte is 0 and from +12
                        // otherwise. x = base x - (offset + 16); base 100 with an offset of 20
                        // gives 64.
                        if (c.V0 == 0u) {
                            c.V0 = m.ReadU16(c.S0 + 8u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Lh(2, c.S0 + 8u, c.V0);
                        } else {
                            c.V0 = m.ReadU16(c.S0 + 12u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                PgxpCpu.Lh(2, c.S0 + 12u, c.V0);
                        }
                        c.V1 = m.ReadU16(c.SP + 1848u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(3, c.SP + 1848u, c.V1);
                        uint temp_v0_136 = c.V0;
                        c.V0 = c.V0 + 16u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 2, (short)16, c.V0, temp_v0_136);
                        uint temp_v1_137 = c.V1;
                        uint temp_v0_137 = c.V0;
                        c.V1 = temp_v1_137 - temp_v0_137;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_137, temp_v0_137);
                        c.V0 = m.ReadU16(c.SP + 1852u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.SP + 1852u, c.V0);
                        m.WriteU16(c.SP + 20u, (ushort)c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                        // y = base y + row+10 - 48, the same adjustment used for the first piece.
                        c.V1 = m.ReadU16(c.S0 + 10u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(3, c.S0 + 10u, c.V1);
                        uint temp_v0_138 = c.V0;
                        uint temp_v1_138 = c.V1;
                        c.V0 = temp_v0_138 + temp_v1_138;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_138, temp_v1_138);
                        uint temp_v0_139 = c.V0;
                        c.V0 = c.V0 - 48u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 2, (short)-48, c.V0, temp_v0_139);
                        m.WriteU16(c.SP + 22u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                        c.V0 = m.ReadU16(c.S0 + 4u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.S0 + 4u, c.V0);
                        m.WriteU16(c.SP + 24u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                        c.V0 = m.ReadU16(c.S0 + 6u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.S0 + 6u, c.V0);
                        m.WriteU16(c.SP + 26u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                    }
                } else {
                    // Counters 12..15: 14-byte rows at SP+1680, n = value - 12. The first piece
                    // gets 28 at SP+28, cx 48, cy 498, and mx = my = 0.
                    c.V0 = 28u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    c.A0 = m.ReadU8(c.S7 + 6u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(4);
                    m.WriteU16(c.SP + 28u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                    c.V0 = 48u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    m.WriteU16(c.SP + 32u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                    c.V0 = m.ReadU16(c.S3 - 1254u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.S3 - 1254u, c.V0);
                    c.V1 = 498u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(3, c.V1);
                    m.WriteU16(c.SP + 34u, (ushort)c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(3, c.SP + 34u, c.V1);
                    uint t1_78 = c.SP;
                    c.V1 = c.SP + 1680u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 29, (short)1680, c.V1, t1_78);
                    m.WriteU16(c.SP + 42u, (ushort)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(0, c.SP + 42u, 0u);
                    m.WriteU16(c.SP + 40u, (ushort)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(0, c.SP + 40u, 0u);
                    uint v0_65 = c.V0;
                    // n = value - 12, and the row offset is 28n. For counter 13, row 2 starts at
                    // SP+1680+28 = SP+1708.
                    c.V0 = c.V0 - 12u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, (short)-12, c.V0, v0_65);
                    uint v0_66 = c.V0;
                    c.S2 = c.V0 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sll(18, 2, 1, c.S2, v0_66);
                    uint temp_a0_3 = c.A0;
                    c.A0 = c.A0 << 23;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sll(4, 4, 23, c.A0, temp_a0_3);
                    uint temp_a0_4 = c.A0;
                    c.A0 = c.A0 | 64u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Ori(4, 4, (ushort)64, c.A0, temp_a0_4);
                    uint temp_v0_40 = c.V0;
                    c.V0 = c.V0 << 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 4, c.V0, temp_v0_40);
                    uint v1_49 = c.V0;
                    uint temp_s2_3 = c.S2;
                    c.V0 = v1_49 - temp_s2_3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 2, 18, c.V0, v1_49, temp_s2_3);
                    uint temp_a3_2 = c.V0;
                    c.V0 = c.V0 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 1, c.V0, temp_a3_2);
                    m.WriteU32(c.SP + 16u, c.A0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sw(4, c.SP + 16u, c.A0);
                    uint temp_v1_29 = c.V1;
                    uint temp_v0_41 = c.V0;
                    c.A0 = temp_v1_29 + temp_v0_41;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Add(4, 3, 2, c.A0, temp_v1_29, temp_v0_41);
                    c.V0 = m.ReadU8(c.A0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    m.WriteU8(c.SP + 30u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                    c.V0 = m.ReadU8(c.A0 + 2u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    m.WriteU8(c.SP + 31u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                    // The first piece's placement depends on the S7+6 byte. Both x and y formulas
                    // change with it, unlike in the other ranges.
                    c.V0 = m.ReadU8(c.S7 + 6u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    // With the byte at 0: x = base x - 16 and y = base y + row+10 - 45. Otherwise
                    // x = base x - (row+12 + 16) and y uses -48. The two y results differ by 3 for
                    // the same row.
                    if (c.V0 == 0u) {
                        c.V0 = m.ReadU16(c.SP + 1848u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.SP + 1848u, c.V0);
                        c.V1 = m.ReadU16(c.SP + 1852u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(3, c.SP + 1852u, c.V1);
                        uint v0_67 = c.V0;
                        c.V0 = c.V0 - 16u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 2, (short)-16, c.V0, v0_67);
                        m.WriteU16(c.SP + 20u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                        c.V0 = m.ReadU16(c.A0 + 10u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.A0 + 10u, c.V0);
                        uint temp_v0_44 = c.V0;
                        uint temp_v1_32 = c.V1;
                        c.V0 = temp_v0_44 + temp_v1_32;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_44, temp_v1_32);
                        uint temp_v0_109 = c.V0;
                        c.V0 = c.V0 - 45u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 2, (short)-45, c.V0, temp_v0_109);
                    } else {
                        c.V0 = m.ReadU16(c.A0 + 12u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.A0 + 12u, c.V0);
                        c.V1 = m.ReadU16(c.SP + 1848u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(3, c.SP + 1848u, c.V1);
                        uint temp_v0_110 = c.V0;
                        c.V0 = c.V0 + 16u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 2, (short)16, c.V0, temp_v0_110);
                        uint temp_v1_111 = c.V1;
                        uint temp_v0_111 = c.V0;
                        c.V1 = temp_v1_111 - temp_v0_111;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_111, temp_v0_111);
                        m.WriteU16(c.SP + 20u, (ushort)c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                        c.V0 = m.ReadU16(c.A0 + 10u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.A0 + 10u, c.V0);
                        c.V1 = m.ReadU16(c.SP + 1852u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(3, c.SP + 1852u, c.V1);
                        uint temp_v0_112 = c.V0;
                        uint temp_v1_112 = c.V1;
                        c.V0 = temp_v0_112 + temp_v1_112;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_112, temp_v1_112);
                        uint temp_v0_113 = c.V0;
                        c.V0 = c.V0 - 48u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 2, (short)-48, c.V0, temp_v0_113);
                    }
                    // y from either formula is stored as 16 bits; w and h come from the row's +4
                    // and +6.
                    m.WriteU16(c.SP + 22u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                    c.V0 = m.ReadU16(c.A0 + 4u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A0 + 4u, c.V0);
                    m.WriteU16(c.SP + 24u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                    c.V0 = m.ReadU16(c.A0 + 6u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A0 + 6u, c.V0);
                    m.WriteU16(c.SP + 26u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                    uint t1_79 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 29, (short)16, c.A0, t1_79);
                    c.A1 = c.S6;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 22, c.A1);
                    c.A2 = 13u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(6, c.A2);
                    c.RA = 2148557312u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    // First piece of the 12..15 pair. After it, cx 48 and cy 499 are written for
                    // the second piece; the attribute word and SP+28 keep their values.
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, (PSMemory)rdram);
                    c.V0 = 48u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    m.WriteU16(c.SP + 32u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                    c.V0 = 499u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    uint temp_t0_27 = c.S2;
                    // Row 2n + 1 lies at SP+1680 + 14 * (2n+1). For n = 1 that is row 3, at
                    // SP+1722.
                    c.V1 = c.S2 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 18, (short)1, c.V1, temp_t0_27);
                    m.WriteU16(c.SP + 34u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                    uint temp_t3_85 = c.V1;
                    c.V0 = c.V1 << 3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 3, 3, c.V0, temp_t3_85);
                    uint temp_t4_50 = c.V0;
                    uint temp_t5_12 = c.V1;
                    c.V0 = temp_t4_50 - temp_t5_12;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 2, 3, c.V0, temp_t4_50, temp_t5_12);
                    uint temp_t6_10 = c.V0;
                    c.V0 = c.V0 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 2, 1, c.V0, temp_t6_10);
                    uint t7_52 = c.SP;
                    c.V1 = c.SP + 1680u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 29, (short)1680, c.V1, t7_52);
                    uint t7_53 = c.V1;
                    uint temp_v0_45 = c.V0;
                    c.A0 = t7_53 + temp_v0_45;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Add(4, 3, 2, c.A0, t7_53, temp_v0_45);
                    c.V0 = m.ReadU8(c.A0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    m.WriteU8(c.SP + 30u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                    c.V0 = m.ReadU8(c.A0 + 2u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    m.WriteU8(c.SP + 31u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                    c.V0 = m.ReadU8(c.S7 + 6u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    // The second piece uses the +8 or +12 offset as x = base x - (offset + 16),
                    // and y = base y + row+10 - 48.
                    if (c.V0 == 0u) {
                        c.V0 = m.ReadU16(c.A0 + 8u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.A0 + 8u, c.V0);
                    } else {
                        c.V0 = m.ReadU16(c.A0 + 12u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, c.A0 + 12u, c.V0);
                    }
                    c.V1 = m.ReadU16(c.SP + 1848u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, c.SP + 1848u, c.V1);
                    uint temp_v0_114 = c.V0;
                    c.V0 = c.V0 + 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, (short)16, c.V0, temp_v0_114);
                    uint temp_v1_115 = c.V1;
                    uint temp_v0_115 = c.V0;
                    c.V1 = temp_v1_115 - temp_v0_115;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_115, temp_v0_115);
                    m.WriteU16(c.SP + 20u, (ushort)c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                    c.V0 = m.ReadU16(c.A0 + 10u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A0 + 10u, c.V0);
                    c.V1 = m.ReadU16(c.SP + 1852u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, c.SP + 1852u, c.V1);
                    uint temp_v0_48 = c.V0;
                    uint temp_v1_35 = c.V1;
                    c.V0 = temp_v0_48 + temp_v1_35;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_48, temp_v1_35);
                    uint temp_v0_116 = c.V0;
                    c.V0 = c.V0 - 48u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, (short)-48, c.V0, temp_v0_116);
                    m.WriteU16(c.SP + 22u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                    c.V0 = m.ReadU16(c.A0 + 4u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A0 + 4u, c.V0);
                    m.WriteU16(c.SP + 24u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                    c.V0 = m.ReadU16(c.A0 + 6u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A0 + 6u, c.V0);
                    m.WriteU16(c.SP + 26u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                }
                // Common tail of the three ranges of 12 and up. It queues the second piece of the
                // pair with the record as its branch left it.
                uint t7_54 = c.SP;
                c.A0 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, t7_54);
                c.A1 = c.S6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 22, c.A1);
                c.A2 = 13u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(6, c.A2);
                c.RA = 2148558192u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // Second GsSortFlipSprite of the pair, with ordering table S6 and priority 13.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, (PSMemory)rdram);
            } else {
                // Counters below 12. Values 0..2 first add two 16×16 sprites using the u/v bytes
                // at SP+784/786, and values 3..11 skip them. Every counter below 12 then draws one
                // to three rows from the table at SP+800.
                uint temp_a1_3 = c.A1;
                c.V0 = (c.A1 < 3u) ? 1u : 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sltiu(2, 5, (ushort)3, c.V0, temp_a1_3);
                if (c.V0 == 0u) {
                    c.V0 = 64u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 64u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    // Fixed fields for both small sprites: attribute 64, 27 at SP+28, cx 48, cy
                    // 500, mx = my = 0. u comes from SP+784 and v from SP+786.
                    c.V1 = m.ReadU8(c.SP + 784u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(3);
                    c.A0 = m.ReadU8(c.SP + 786u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(4);
                    m.WriteU32(c.SP + 16u, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    c.V0 = 27u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    m.WriteU16(c.SP + 28u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                    c.V0 = 48u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    m.WriteU16(c.SP + 32u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                    c.V0 = 500u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    m.WriteU16(c.SP + 34u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                    m.WriteU16(c.SP + 42u, (ushort)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(0, c.SP + 42u, 0u);
                    m.WriteU16(c.SP + 40u, (ushort)0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(0, c.SP + 40u, 0u);
                    m.WriteU8(c.SP + 30u, (byte)c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);
                    // S2 becomes the left shift of the first small sprite for counters 0, 1 and 2:
                    // 13, 15 and 7. Since the counter is below 3 here, one of the three values
                    // always applies.
                    if (c.A1 != 0u) {
                        m.WriteU8(c.SP + 31u, (byte)c.A0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.SP + 31u, c.A0);
                    } else {
                        m.WriteU8(c.SP + 31u, (byte)c.A0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.SP + 31u, c.A0);
                        c.S2 = 13u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(18, c.S2);
                    }
                    // S4 and S1 are borrowed as the constants 1 and 2 for these comparisons and
                    // the ones for the second sprite. Their saved values are restored in the
                    // epilogue.
                    c.S4 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(20, c.S4);
                    if (c.A1 != c.S4) {
                        c.S1 = 2u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(17, c.S1);
                    } else {
                        c.S1 = 2u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(17, c.S1);
                        c.S2 = 15u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(18, c.S2);
                    }
                    if (c.A1 != c.S1) {
                        uint t3_79 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(4, 29, (short)16, c.A0, t3_79);
                    } else {
                        uint t3_80 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(4, 29, (short)16, c.A0, t3_80);
                        c.S2 = 7u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(18, c.S2);
                    }
                    c.A1 = c.S6;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 22, c.A1);
                    c.A2 = 13u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(6, c.A2);
                    c.V0 = m.ReadU16(c.SP + 1848u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.SP + 1848u, c.V0);
                    c.V1 = m.ReadU16(c.SP + 1852u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, c.SP + 1852u, c.V1);
                    // S0 = 16 supplies the width and height of both small sprites, and is written
                    // again for the second one.
                    c.S0 = 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(16, c.S0);
                    m.WriteU16(c.SP + 24u, (ushort)c.S0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                    m.WriteU16(c.SP + 26u, (ushort)c.S0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                    // x = base x - S2 and y = base y - 38. Example for counter 1 with base (100,
                    // 80): x 85, y 42.
                    uint v0_58 = c.V0;
                    uint temp_s2 = c.S2;
                    c.V0 = v0_58 - temp_s2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 2, 18, c.V0, v0_58, temp_s2);
                    uint temp_v1 = c.V1;
                    c.V1 = c.V1 - 38u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 3, (short)-38, c.V1, temp_v1);
                    m.WriteU16(c.SP + 20u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                    m.WriteU16(c.SP + 22u, (ushort)c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                    c.RA = 2148556500u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    // First small sprite goes to GsSortFlipSprite.
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, (PSMemory)rdram);
                    // The second small sprite's attribute is the word read back from SP+16, ORed
                    // with bit 23 (8388608). The read happens after the sort call, so it takes
                    // whatever the word holds at that point.
                    c.V1 = 8388608u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                    c.V0 = m.ReadU32(c.SP + 16u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                    c.A0 = m.ReadU8(c.SP + 784u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(4);
                    c.A1 = m.ReadU8(c.SP + 786u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(5);
                    // The counter is reloaded from base - 1254. Values 0, 1 and 2 set S2 to 1, -1
                    // and -3, giving x = base - 1, base + 1 and base + 3. Any other reloaded value
                    // leaves S2 as it was for the first sprite.
                    c.A2 = m.ReadU16(c.S3 - 1254u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(6, c.S3 - 1254u, c.A2);
                    uint t9_13 = c.V0;
                    uint t0_85 = c.V1;
                    c.V0 = t9_13 | t0_85;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Bitwise(2, 2, 3, c.V0, t9_13, t0_85);
                    m.WriteU32(c.SP + 16u, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    m.WriteU8(c.SP + 30u, (byte)c.A0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.SP + 30u, c.A0);
                    if (c.A2 != 0u) {
                        m.WriteU8(c.SP + 31u, (byte)c.A1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.SP + 31u, c.A1);
                    } else {
                        m.WriteU8(c.SP + 31u, (byte)c.A1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.SP + 31u, c.A1);
                        c.S2 = 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(18, c.S2);
                    }
                    // S4 still holds 1 from the first sprite's selection, so this compare picks
                    // counter 1.
                    if (c.A2 == c.S4) {
                        c.S2 = 4294967295u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(18, c.S2);
                    }
                    if (c.A2 != c.S1) {
                        uint t5_7 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(4, 29, (short)16, c.A0, t5_7);
                    } else {
                        uint t5_8 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Addi(4, 29, (short)16, c.A0, t5_8);
                        c.S2 = 4294967293u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            PgxpCpu.Const(18, c.S2);
                    }
                    // The second small sprite keeps 27 at SP+28, cx 48 and cy 500 from the first
                    // one. Only attribute, u, v, x, y, w and h are rewritten.
                    c.A1 = c.S6;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 22, c.A1);
                    c.V0 = m.ReadU16(c.SP + 1848u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.SP + 1848u, c.V0);
                    c.V1 = m.ReadU16(c.SP + 1852u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, c.SP + 1852u, c.V1);
                    c.A2 = 13u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(6, c.A2);
                    m.WriteU16(c.SP + 24u, (ushort)c.S0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(16, c.SP + 24u, c.S0);
                    m.WriteU16(c.SP + 26u, (ushort)c.S0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(16, c.SP + 26u, c.S0);
                    uint temp_v0_33 = c.V0;
                    uint temp_s2_2 = c.S2;
                    // Same y of base y - 38. Example for counter 1 with base x 100: the two small
                    // sprites land at x 85 and 101.
                    c.V0 = temp_v0_33 - temp_s2_2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 2, 18, c.V0, temp_v0_33, temp_s2_2);
                    uint temp_v1_2 = c.V1;
                    c.V1 = c.V1 - 38u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 3, (short)-38, c.V1, temp_v1_2);
                    m.WriteU16(c.SP + 20u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                    m.WriteU16(c.SP + 22u, (ushort)c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                    c.RA = 2148556612u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    // Second small sprite goes to GsSortFlipSprite; the row sprites follow for
                    // every counter below 12.
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, (PSMemory)rdram);
                }
                // Rows for counters below 12: 12-byte rows at SP+800. The first row is drawn for
                // every counter. Fixed fields are attribute 64, 29 at SP+28, cx 48 from S1, cy
                // 498, and mx = my = 0.
                c.V0 = 64u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                m.WriteU32(c.SP + 16u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                c.V0 = 29u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                c.S1 = 48u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(17, c.S1);
                m.WriteU16(c.SP + 28u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                c.V0 = 2148663296u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.V1 = m.ReadU16(c.V0 - 1254u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(3, c.V0 - 1254u, c.V1);
                c.V0 = 498u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                uint t7_49 = c.SP;
                c.S0 = c.SP + 800u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Addi(16, 29, (short)800, c.S0, t7_49);
                m.WriteU16(c.SP + 42u, (ushort)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(0, c.SP + 42u, 0u);
                m.WriteU16(c.SP + 40u, (ushort)0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(0, c.SP + 40u, 0u);
                m.WriteU16(c.SP + 32u, (ushort)c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(17, c.SP + 32u, c.S1);
                m.WriteU16(c.SP + 34u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                // S2 = 3v, and the row offset is 12 * S2 = 36v, built as ((S2 << 1) + S2) << 2.
                // For counter 2 the rows 6, 7 and 8 start at SP+872, SP+884 and SP+896.
                uint temp_t7_13 = c.V1;
                c.V0 = temp_t7_13 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 3, 1, c.V0, temp_t7_13);
                uint temp_t0_25 = c.V0;
                uint temp_t1_5 = c.V1;
                c.S2 = temp_t0_25 + temp_t1_5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Add(18, 2, 3, c.S2, temp_t0_25, temp_t1_5);
                uint temp_t2_2 = c.S2;
                c.A2 = c.S2 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sll(6, 18, 1, c.A2, temp_t2_2);
                uint temp_t3_81 = c.A2;
                uint temp_t4_47 = c.S2;
                c.A2 = temp_t3_81 + temp_t4_47;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Add(6, 6, 18, c.A2, temp_t3_81, temp_t4_47);
                uint temp_t5_9 = c.A2;
                c.A2 = c.A2 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sll(6, 6, 2, c.A2, temp_t5_9);
                uint temp_t6_7 = c.S0;
                uint temp_t7_14 = c.A2;
                c.A2 = temp_t6_7 + temp_t7_14;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Add(6, 16, 6, c.A2, temp_t6_7, temp_t7_14);
                // Same 12-byte layout as the loop tables: u at +0, v at +2, w at +4, h at +6, and
                // x/y offsets at +8/+10.
                c.V0 = m.ReadU8(c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);
                c.V1 = m.ReadU16(c.SP + 1848u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(3, c.SP + 1848u, c.V1);
                m.WriteU8(c.SP + 30u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                c.V0 = m.ReadU8(c.A2 + 2u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(2);
                m.WriteU8(c.SP + 31u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                // x = base x + row+8 - 20. Example: base 100 and offset 10 give 90.
                c.V0 = m.ReadU16(c.A2 + 8u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.A2 + 8u, c.V0);
                uint temp_v0_34 = c.V0;
                uint temp_v1_23 = c.V1;
                c.V0 = temp_v0_34 + temp_v1_23;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_34, temp_v1_23);
                uint v0_59 = c.V0;
                c.V0 = c.V0 - 20u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, (short)-20, c.V0, v0_59);
                m.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                // y = base y + row+10 - 44. Example: base 80 and offset 50 give 86.
                c.V0 = m.ReadU16(c.A2 + 10u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.A2 + 10u, c.V0);
                c.V1 = m.ReadU16(c.SP + 1852u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(3, c.SP + 1852u, c.V1);
                uint t7_50 = c.SP;
                c.A0 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, t7_50);
                uint temp_v0_35 = c.V0;
                uint temp_v1_24 = c.V1;
                c.V0 = temp_v0_35 + temp_v1_24;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_35, temp_v1_24);
                uint v0_60 = c.V0;
                c.V0 = c.V0 - 44u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, (short)-44, c.V0, v0_60);
                m.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                c.V0 = m.ReadU16(c.A2 + 4u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.A2 + 4u, c.V0);
                c.A1 = c.S6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 22, c.A1);
                m.WriteU16(c.SP + 24u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                c.V0 = m.ReadU16(c.A2 + 6u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.A2 + 6u, c.V0);
                c.A2 = 13u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(6, c.A2);
                m.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                c.RA = 2148556784u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // First row goes to GsSortFastSprite. S0 and S2 keep the table start and the row
                // number for the next two rows.
                CastlevaniaChronicles_main.GsSortFastSprite(c, (PSMemory)rdram);
                // Row 3v+1 is at SP+800 + 12 * (3v+1). It is optional: a signed halfword of 0 at
                // its +0 skips it.
                uint temp_t1_6 = c.S2;
                c.V1 = c.S2 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Addi(3, 18, (short)1, c.V1, temp_t1_6);
                uint temp_t9_14 = c.V1;
                c.V0 = c.V1 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 3, 1, c.V0, temp_t9_14);
                uint temp_t2_3 = c.V0;
                uint temp_t3_82 = c.V1;
                c.V0 = temp_t2_3 + temp_t3_82;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, temp_t2_3, temp_t3_82);
                uint temp_t4_48 = c.V0;
                c.V0 = c.V0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 2, c.V0, temp_t4_48);
                uint temp_t5_10 = c.S0;
                uint temp_t6_8 = c.V0;
                c.A2 = temp_t5_10 + temp_t6_8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Add(6, 16, 2, c.A2, temp_t5_10, temp_t6_8);
                // The sentinel halfword covers the u byte and the byte after it, so only a row
                // with both bytes zero is skipped.
                c.V0 = (uint)(int)(short)m.ReadU16(c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.A2, c.V0);
                if (c.V0 == 0u) {
                    c.V0 = 499u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 499u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    // If row 3v+1 is drawn, cx is written as 48 and cy becomes 499. x and y use
                    // the same -20 and -44 adjustments as the first row.
                    m.WriteU16(c.SP + 32u, (ushort)c.S1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(17, c.SP + 32u, c.S1);
                    m.WriteU16(c.SP + 34u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                    c.V0 = m.ReadU8(c.A2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    c.V1 = m.ReadU16(c.SP + 1848u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, c.SP + 1848u, c.V1);
                    m.WriteU8(c.SP + 30u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                    c.V0 = m.ReadU8(c.A2 + 2u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    m.WriteU8(c.SP + 31u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                    c.V0 = m.ReadU16(c.A2 + 8u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A2 + 8u, c.V0);
                    uint temp_v0_36 = c.V0;
                    uint temp_v1_25 = c.V1;
                    c.V0 = temp_v0_36 + temp_v1_25;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_36, temp_v1_25);
                    uint v0_61 = c.V0;
                    c.V0 = c.V0 - 20u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, (short)-20, c.V0, v0_61);
                    m.WriteU16(c.SP + 20u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                    c.V0 = m.ReadU16(c.A2 + 10u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A2 + 10u, c.V0);
                    c.V1 = m.ReadU16(c.SP + 1852u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, c.SP + 1852u, c.V1);
                    uint t7_51 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 29, (short)16, c.A0, t7_51);
                    uint temp_v0_37 = c.V0;
                    uint temp_v1_26 = c.V1;
                    c.V0 = temp_v0_37 + temp_v1_26;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_37, temp_v1_26);
                    uint v0_62 = c.V0;
                    c.V0 = c.V0 - 44u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, (short)-44, c.V0, v0_62);
                    m.WriteU16(c.SP + 22u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                    c.V0 = m.ReadU16(c.A2 + 4u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A2 + 4u, c.V0);
                    c.A1 = c.S6;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 22, c.A1);
                    m.WriteU16(c.SP + 24u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                    c.V0 = m.ReadU16(c.A2 + 6u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A2 + 6u, c.V0);
                    c.A2 = 13u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(6, c.A2);
                    m.WriteU16(c.SP + 26u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                    c.RA = 2148556924u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    // Second row goes to GsSortFastSprite with A0 = SP+16, A1 = S6 and A2 = 13.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, (PSMemory)rdram);
                }
                // Row 3v+2 is at SP+800 + 12 * (3v+2), and a zero first halfword skips it too. It
                // does not rewrite cx or cy, so cy is 499 if row 3v+1 was drawn and 498 if it was
                // skipped.
                uint temp_t0_26 = c.S2;
                c.V0 = c.S2 + 2u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 18, (short)2, c.V0, temp_t0_26);
                uint temp_t1_7 = c.V0;
                c.V1 = c.V0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 2, 1, c.V1, temp_t1_7);
                uint temp_t2_5 = c.V1;
                uint temp_t3_83 = c.V0;
                c.V1 = temp_t2_5 + temp_t3_83;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 2, c.V1, temp_t2_5, temp_t3_83);
                uint temp_t4_49 = c.V1;
                c.V1 = c.V1 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 3, 2, c.V1, temp_t4_49);
                uint temp_t5_11 = c.S0;
                uint temp_t6_9 = c.V1;
                c.A2 = temp_t5_11 + temp_t6_9;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Add(6, 16, 3, c.A2, temp_t5_11, temp_t6_9);
                c.V0 = (uint)(int)(short)m.ReadU16(c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.A2, c.V0);
                if (c.V0 == 0u) {
                    uint t1_76 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 29, (short)16, c.A0, t1_76);
                } else {
                    uint t1_77 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 29, (short)16, c.A0, t1_77);
                    c.V0 = m.ReadU8(c.A2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    m.WriteU8(c.SP + 30u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                    c.V0 = m.ReadU8(c.A2 + 2u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    m.WriteU8(c.SP + 31u, (byte)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                    c.V0 = m.ReadU16(c.A2 + 8u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A2 + 8u, c.V0);
                    c.V1 = m.ReadU16(c.SP + 1848u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, c.SP + 1848u, c.V1);
                    uint v0_63 = c.V0;
                    // Row 3v+2 uses x = base x + row+8 - 16, four more than the -20 of the other
                    // rows. y keeps the -44 adjustment.
                    c.V0 = c.V0 - 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, (short)-16, c.V0, v0_63);
                    uint temp_v1_27 = c.V1;
                    uint temp_v0_38 = c.V0;
                    c.V1 = temp_v1_27 + temp_v0_38;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_27, temp_v0_38);
                    m.WriteU16(c.SP + 20u, (ushort)c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                    c.V0 = m.ReadU16(c.A2 + 10u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A2 + 10u, c.V0);
                    c.V1 = m.ReadU16(c.SP + 1852u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, c.SP + 1852u, c.V1);
                    uint temp_v0_39 = c.V0;
                    uint temp_v1_28 = c.V1;
                    c.V0 = temp_v0_39 + temp_v1_28;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_39, temp_v1_28);
                    uint v0_64 = c.V0;
                    c.V0 = c.V0 - 44u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, (short)-44, c.V0, v0_64);
                    m.WriteU16(c.SP + 22u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                    c.V0 = m.ReadU16(c.A2 + 4u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A2 + 4u, c.V0);
                    c.A1 = c.S6;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 22, c.A1);
                    m.WriteU16(c.SP + 24u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                    c.V0 = m.ReadU16(c.A2 + 6u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, c.A2 + 6u, c.V0);
                    c.A2 = 13u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(6, c.A2);
                    m.WriteU16(c.SP + 26u, (ushort)c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                    c.RA = 2148557056u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    // Third row goes to GsSortFastSprite, after which all counter-based drawing is
                    // done.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, (PSMemory)rdram);
                }
            }
        }
        // The epilogue restores RA and S7 down to S0 from SP+1888 down to SP+1856. It runs only
        // when the 14-step walk had already finished on entry, after all the drawing above. The
        // loaded RA and S values are what the caller sees on return.
        c.RA = m.ReadU32(c.SP + 1888u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 1888u, c.RA);
        c.S7 = m.ReadU32(c.SP + 1884u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Lw(23, c.SP + 1884u, c.S7);
        c.S6 = m.ReadU32(c.SP + 1880u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Lw(22, c.SP + 1880u, c.S6);
        c.S5 = m.ReadU32(c.SP + 1876u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Lw(21, c.SP + 1876u, c.S5);
        c.S4 = m.ReadU32(c.SP + 1872u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Lw(20, c.SP + 1872u, c.S4);
        c.S3 = m.ReadU32(c.SP + 1868u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 1868u, c.S3);
        c.S2 = m.ReadU32(c.SP + 1864u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 1864u, c.S2);
        c.S1 = m.ReadU32(c.SP + 1860u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 1860u, c.S1);
        c.S0 = m.ReadU32(c.SP + 1856u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 1856u, c.S0);
        uint temp_sp_4 = c.SP;
        // SP + 1896 releases the frame. The saved registers are read first because they lie inside
        // it.
        c.SP = c.SP + 1896u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, (short)1896, c.SP, temp_sp_4);
    }
}
