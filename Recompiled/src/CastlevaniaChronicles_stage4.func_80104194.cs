/*
 * Runs one step of a per-object routine on a CpuContext register file and PSMemory. The object's
 * address arrives in A0 and stays in S2 throughout. When the object's byte at offset 8 is zero,
 * its byte at offset 5 selects one of nine words in a table at 0x80100974, and the address loaded
 * from it picks a switch case. Each case except 0x80104960 stores a new value into offset 5 on at
 * least one path, so a later call takes a different table entry. The cases share the object's
 * counters at 0x54 (halfword) and 0x78 (word), a four-word block at 0x8011B780, twelve 36-byte
 * records at 0x8011B5D0, and a table with a 180-byte stride at 0x8005A848 indexed by the word at
 * 0x8011B5C8. When offset 8 holds 1, a small flag update runs instead, and every path except the
 * Dispatcher.Call fallback restores the saved registers before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4 {
    // ---------------------------------------------------------------------
    // func_80104194
    // ---------------------------------------------------------------------

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104194(CpuContext c, IMemory m)
    {
        // The memory interface is cast to PSMemory for the typed byte, halfword and word accessors
        // used throughout. Passing any other IMemory implementation makes this cast throw
        // InvalidCastException before any state is touched.
        var mem = (PSMemory)m;
        // The incoming SP is kept in a local only so that the PGXP tracker can be given both the
        // old and the new value of register 29 on the next lines.
        uint SP   = c.SP;
        // Reserves a 0x30-byte frame. Offsets 0x18 to 0x28 hold the five saved registers. Offsets
        // 0x10 and 0x14 are rewritten before every func_80109C90 call in cases 0x80104638 and
        // 0x801047F4 and carry the extra arguments of that call.
        c.SP      = c.SP - 0x30u;
        // Every register or memory update in this method is followed by a PgxpCpu call that is
        // made only while Pgxp.CpuTracking is on. The call takes the register numbers involved (29
        // here is SP) and the before and after values. When editing, keep each update and its
        // tracking call together and consistent, or the tracker's record stops matching the
        // registers.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0xFFD0u), c.SP, SP); }
        // S0, S1, S2, S3 and RA are stored at 0x18, 0x1C, 0x20, 0x24 and 0x28. The epilogue
        // reloads the same five slots, so any change to these offsets must be mirrored there.
        mem.WriteU32(c.SP + 0x20u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x20u, c.S2); }
        // S2 holds the object pointer for the rest of the method. Every later object access goes
        // through S2, and every call that takes the object copies S2 back into A0 first, because
        // A0 is not relied on to survive a call.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
        mem.WriteU32(c.SP + 0x28u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x28u, c.RA); }
        mem.WriteU32(c.SP + 0x24u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 0x24u, c.S3); }
        mem.WriteU32(c.SP + 0x1Cu, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x1Cu, c.S1); }
        mem.WriteU32(c.SP + 0x18u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x18u, c.S0); }
        // A non-zero byte at offset 8 skips the table-driven path entirely and goes to the short
        // flag update in the outer else branch.
        c.V1 = mem.ReadU8(c.S2 + 0x8u);
        // After a byte load the tracker is told to forget the register rather than record a
        // tracked load. The same pattern follows every ReadU8 below, and byte stores use
        // InvalidateMem.
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        if (c.V1 == 0u) {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The byte at offset 5 is the table index for this call. The cases below store their
            // follow-up value at this same offset.
            c.V1 = mem.ReadU8(c.S2 + 0x5u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            {
                uint t = c.V1;
                // The compare is unsigned, so only 0 to 8 pass, giving nine usable table entries.
                // An index of 9 or more takes the other branch and reaches the epilogue without
                // dispatching anything.
                c.V0 = (uint)(c.V1 < 0x9u ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 9, c.V0, t); }
            }
            if (c.V0 == 0u) {
                {
                    uint t = c.V1;
                    // For an out-of-range index the scaled value is computed but nothing reads it;
                    // control goes straight to the register restore.
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, t); }
                }
            } else {
                {
                    uint t = c.V1;
                    // Scales the index to a byte offset into a table of 32-bit words; for example,
                    // index 3 gives 12.
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, t); }
                }
                // The upper half 0x80100000 plus 0x974 gives the table base 0x80100974. With index
                // 3 the word read below is at 0x80100980.
                c.V0 = 0x80100000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                {
                    uint t = c.V0;
                    c.V0 = c.V0 + 0x974u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 0x974, c.V0, t); }
                }
                {
                    uint ta = c.V1;
                    uint tb = c.V0;
                    c.V1 = ta + tb;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, ta, tb); }
                }
                // The loaded word is a code address. The switch compares it with the known entry
                // points and treats it as the jump target; a value that matches none goes to the
                // default arm.
                c.V0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                // jr $v0 dispatch
                switch (c.V0) {
                    // Case 0x80104200 sets offset 5 to 1, bumps the 0x54 counter and resets the
                    // 0x8011B780 block. It then sets the object's 0x58 and 0x5C words and copies
                    // the same two values into the table entry chosen by 0x8011B5C8, if there is
                    // one.
                    case 0x80104200u: {
                        c.V1 = 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                        // A2 keeps 0x80120000 so that A2 - 0x4880 (0x8011B780) can be addressed
                        // again later without reloading. A1 holds that block's base for the +4, +8
                        // and +0xC stores.
                        c.A2 = 0x80120000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                        c.V0 = mem.ReadU16(c.S2 + 0x54u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 0x54u, c.V0); }
                        {
                            uint t = c.A2;
                            c.A1 = c.A2 - 0x4880u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 6, (short)-0x4880, c.A1, t); }
                        }
                        // The next index is 1. It is written before the counter bump, but nothing
                        // reads offset 5 again during this call.
                        mem.WriteU8(c.S2 + 0x5u, (byte)c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 0x5u, c.V1); }
                        {
                            uint t = c.V0;
                            // ReadU16 zero-extends the halfword at 0x54, and the ushort store
                            // below keeps only 16 bits, so 0xFFFF wraps to 0.
                            c.V0 = c.V0 + 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, t); }
                        }
                        mem.WriteU16(c.S2 + 0x54u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 0x54u, c.V0); }
                        // Fills the block at 0x8011B780 with 0x280000, 0xC80000, 0 and 0. Case
                        // 0x801042A0 stores the same four values in a different order.
                        c.V0 = 0x280000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        mem.WriteU32(c.A2 - 0x4880u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2 - 0x4880u, c.V0); }
                        c.V0 = 0xC80000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        mem.WriteU32(c.A1 + 0x4u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 0x4u, c.V0); }
                        c.V0 = 0x2800u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        mem.WriteU32(c.A1 + 0x8u, 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A1 + 0x8u, 0u); }
                        mem.WriteU32(c.A1 + 0xCu, 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A1 + 0xCu, 0u); }
                        // Offset 0x58 gets 0x2800, which equals (0x280000 >> 16) << 8. That is the
                        // conversion applied to the block's first word for the table entry further
                        // down.
                        mem.WriteU32(c.S2 + 0x58u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 0x58u, c.V0); }
                        // Reads the halfword at 0x8011B786, sign-extended. With little-endian
                        // storage this is the upper half of the 0xC80000 just written, i.e. 0xC8,
                        // and the shift by 8 makes offset 0x5C 0xC800.
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x6u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 0x6u, c.V0); }
                        {
                            uint t = c.V0;
                            c.V0 = c.V0 << 8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, t); }
                        }
                        mem.WriteU32(c.S2 + 0x5Cu, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 0x5Cu, c.V0); }
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        // The word at 0x8011B5C8 is an index into the 180-byte-stride table.
                        // 0xFFFFFFFF (-1) means there is no entry; in that case the break leaves
                        // the switch with only the object and block updated.
                        c.V1 = mem.ReadU32(c.V0 - 0x4A38u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 0x4A38u, c.V1); }
                        c.V0 = 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.A0 = 0x80060000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                        if (c.V1 == c.V0) { break; }
                        {
                            uint t = c.A0;
                            // A0 = 0x80060000 - 0x57B8 = 0x8005A848, the base of the
                            // 180-byte-stride table. Every lookup through 0x8011B5C8 in this
                            // method uses this base.
                            c.A0 = c.A0 - 0x57B8u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)-0x57B8, c.A0, t); }
                        }
                        {
                            uint t = c.V1;
                            // Multiplies the index by 180 using shifts and adds: 2x + x = 3x, 3x
                            // << 4 = 48x, 48x - 3x = 45x, then 45x << 2 = 180x. For example, index
                            // 2 gives 360 = 0x168, so the entry starts at 0x8005A9B0.
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, t); }
                        }
                        {
                            uint ta = c.V0;
                            uint tb = c.V1;
                            c.V0 = ta + tb;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, ta, tb); }
                        }
                        {
                            uint t = c.V0;
                            c.V1 = c.V0 << 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, t); }
                        }
                        {
                            uint ta = c.V1;
                            uint tb = c.V0;
                            c.V1 = ta - tb;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, ta, tb); }
                        }
                        {
                            uint t = c.V1;
                            c.V1 = c.V1 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, t); }
                        }
                        // Reloads the first block word (0x280000 as stored above). The arithmetic
                        // shift right by 16 and left by 8 turns it into 0x2800 for entry offset
                        // 0x58, the same value the object received.
                        c.V0 = mem.ReadU32(c.A2 - 0x4880u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 - 0x4880u, c.V0); }
                        {
                            uint ta = c.V1;
                            uint tb = c.A0;
                            c.V1 = ta + tb;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, ta, tb); }
                        }
                        {
                            uint t = c.V0;
                            // The (int) cast makes this an arithmetic shift, so a negative word
                            // keeps its sign instead of being filled with zero bits.
                            c.V0 = (uint)((int)c.V0 >> 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, t); }
                        }
                        {
                            uint t = c.V0;
                            c.V0 = c.V0 << 8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, t); }
                        }
                        mem.WriteU32(c.V1 + 0x58u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x58u, c.V0); }
                        // Entry offset 0x5C gets the same shifted halfword as the object's 0x5C.
                        // After this case the object and the indexed entry therefore start with
                        // matching 0x58/0x5C values.
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0x6u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 0x6u, c.V0); }
                        {
                            uint t = c.V0;
                            c.V0 = c.V0 << 8;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, t); }
                        }
                        mem.WriteU32(c.V1 + 0x5Cu, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x5Cu, c.V0); }
                        break;
                    }
                    // Case 0x801042A0 sets fixed values on the object and in the block, clears a
                    // 208-word area, and builds the twelve records at 0x8011B5D0. Only then does
                    // it set offset 5 to 2.
                    case 0x801042A0u: {
                        c.S1 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        {
                            uint t = c.V0;
                            // A0 = 0x8011B188, the start of the area cleared by the first loop
                            // below.
                            c.A0 = c.V0 - 0x4E78u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, (short)-0x4E78, c.A0, t); }
                        }
                        c.V0 = 0x2800u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // Offset 0x58 = 0x2800 and offset 0x5C = 0xC800 are written directly here.
                        // Case 0x80104200 derives the same two values from the block.
                        mem.WriteU32(c.S2 + 0x58u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 0x58u, c.V0); }
                        // The 0x54 counter is loaded here and stored back incremented further
                        // down, with the same 16-bit wrap as elsewhere.
                        c.V0 = mem.ReadU16(c.S2 + 0x54u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 0x54u, c.V0); }
                        {
                            uint r = 0u;
                            c.V1 = 0xC800u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 0, 0xC800, c.V1, r); }
                        }
                        mem.WriteU32(c.S2 + 0x5Cu, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S2 + 0x5Cu, c.V1); }
                        // V1 = 0x280000 is staged for the first block word, which is written once
                        // V0 holds 0x80120000.
                        c.V1 = 0x280000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        {
                            uint t = c.V0;
                            c.V0 = c.V0 + 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, t); }
                        }
                        mem.WriteU16(c.S2 + 0x54u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 0x54u, c.V0); }
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        // Writes 0x280000 to 0x8011B780, then turns V0 into the block base so that
                        // +4, +8 and +0xC can be reached with small offsets.
                        mem.WriteU32(c.V0 - 0x4880u, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 - 0x4880u, c.V1); }
                        {
                            uint t = c.V0;
                            c.V0 = c.V0 - 0x4880u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-0x4880, c.V0, t); }
                        }
                        c.V1 = 0xC80000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        mem.WriteU32(c.V0 + 0x8u, 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 0x8u, 0u); }
                        mem.WriteU32(c.V0 + 0x4u, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 0x4u, c.V1); }
                        mem.WriteU32(c.V0 + 0xCu, 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 0xCu, 0u); }
                        c.V0 = 0x10u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // Object offsets 0x94 through 0xB0 receive 0x10, 0xEF, 0, 0x18, 0xE7, then
                        // three zeros. The same five-value sequence is written into bytes 0x18 to
                        // 0x1C of every record below.
                        mem.WriteU32(c.S2 + 0x94u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 0x94u, c.V0); }
                        c.V0 = 0xEFu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        mem.WriteU32(c.S2 + 0x98u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 0x98u, c.V0); }
                        c.V0 = 0x18u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        mem.WriteU32(c.S2 + 0xA0u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 0xA0u, c.V0); }
                        c.V0 = 0xE7u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        mem.WriteU32(c.S2 + 0x9Cu, 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 0x9Cu, 0u); }
                        mem.WriteU32(c.S2 + 0xA4u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 0xA4u, c.V0); }
                        mem.WriteU32(c.S2 + 0xA8u, 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 0xA8u, 0u); }
                        mem.WriteU32(c.S2 + 0xACu, 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 0xACu, 0u); }
                        mem.WriteU32(c.S2 + 0xB0u, 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 0xB0u, 0u); }
                        // Each pass zeroes two halfwords (one word) and moves A0 by 4. S1 is
                        // incremented before the test, so the loop runs exactly 208 (0xD0) times
                        // and clears 0x8011B188 through 0x8011B4C7.
                        while (true) {
                            // Each pass of every loop in this method starts with Interrupts.Poll
                            // on the same context and memory.
                            Interrupts.Poll(c, m);
                            mem.WriteU16(c.A0, (ushort)0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0, 0u); }
                            mem.WriteU16(c.A0 + 0x2u, (ushort)0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0 + 0x2u, 0u); }
                            {
                                uint t = c.S1;
                                c.S1 = c.S1 + 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, t); }
                            }
                            {
                                uint t = c.S1;
                                c.V0 = (uint)((int)c.S1 < 0xD0 ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 0xD0, c.V0, t); }
                            }
                            // Signed compare on the incremented counter. The break comes before
                            // the pointer advance, so A0 moves only when another pass follows.
                            if (c.V0 == 0u) { break; }
                            {
                                uint t = c.A0;
                                c.A0 = c.A0 + 0x4u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 4, c.A0, t); }
                            }
                        }
                        {
                            uint t = c.A0;
                            c.A0 = c.A0 + 0x4u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 4, c.A0, t); }
                        }
                        {
                            uint r = 0u;
                            // Starting values for the two running halfwords: A1 begins at 0xB000
                            // and grows by 0x200 per record, and A0 begins at 0x40 and grows by
                            // 0xC00 per record.
                            c.A1 = 0xB000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 0, 0xB000, c.A1, r); }
                        }
                        c.A0 = 0x40u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        c.S1 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                        c.A2 = 0x80120000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                        {
                            uint t = c.A2;
                            // T3 and A2 - 0x4880 both address the block at 0x8011B780, which is
                            // the source of each record's first two words.
                            c.T3 = c.A2 - 0x4880u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 6, (short)-0x4880, c.T3, t); }
                        }
                        // T2, T1, T0 and A3 hold the byte constants 0x10, 0xEF, 0x18 and 0xE7.
                        // They do not change inside the loop and are written into every record.
                        c.T2 = 0x10u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(10, c.T2); }
                        c.T1 = 0xEFu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(9, c.T1); }
                        c.T0 = 0x18u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                        c.A3 = 0xE7u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        {
                            uint t = c.V0;
                            // V1 walks the records starting at 0x8011B5D0, 36 bytes apart.
                            c.V1 = c.V0 - 0x4A30u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, (short)-0x4A30, c.V1, t); }
                        }
                        // Fills twelve 36-byte records. Because 12 × 36 = 432 = 0x1B0, the last
                        // record ends exactly at 0x8011B780, where the block they copy from
                        // starts.
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.A2 - 0x4880u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2 - 0x4880u, c.V0); }
                            // Record +0 gets block word 0 now. Block word 1 is read next but only
                            // stored at +4 at the end of the pass.
                            mem.WriteU32(c.V1, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
                            c.V0 = mem.ReadU32(c.T3 + 0x4u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T3 + 0x4u, c.V0); }
                            {
                                uint t = c.S1;
                                c.S1 = c.S1 + 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, t); }
                            }
                            // Only the low 16 bits of A1 and A0 are stored. For record 11 the
                            // values are 0xB000 + 11 × 0x200 = 0xC600 at +0x12 and 0x40 + 11 ×
                            // 0xC00 = 0x8440 at +0x16.
                            mem.WriteU16(c.V1 + 0x12u, (ushort)c.A1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.V1 + 0x12u, c.A1); }
                            {
                                uint t = c.A1;
                                c.A1 = c.A1 + 0x200u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 0x200, c.A1, t); }
                            }
                            mem.WriteU16(c.V1 + 0x16u, (ushort)c.A0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.V1 + 0x16u, c.A0); }
                            {
                                uint t = c.A0;
                                c.A0 = c.A0 + 0xC00u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 0xC00, c.A0, t); }
                            }
                            // Zeroes record offsets 8 to 0x11 and the halfword at 0x14, leaving
                            // the two running halfwords and the constant bytes as the only other
                            // set fields.
                            mem.WriteU32(c.V1 + 0x8u, 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 0x8u, 0u); }
                            mem.WriteU32(c.V1 + 0xCu, 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1 + 0xCu, 0u); }
                            mem.WriteU16(c.V1 + 0x10u, (ushort)0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V1 + 0x10u, 0u); }
                            mem.WriteU16(c.V1 + 0x14u, (ushort)0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V1 + 0x14u, 0u); }
                            mem.WriteU8(c.V1 + 0x18u, (byte)c.T2);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 0x18u, c.T2); }
                            mem.WriteU8(c.V1 + 0x19u, (byte)c.T1);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 0x19u, c.T1); }
                            // Record bytes 0x18 to 0x1F become 0x10, 0xEF, 0, 0x18, 0xE7, 0, 0, 0,
                            // matching object offsets 0x94 to 0xA4 in order.
                            mem.WriteU8(c.V1 + 0x1Au, (byte)0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 0x1Au, 0u); }
                            mem.WriteU8(c.V1 + 0x1Bu, (byte)c.T0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 0x1Bu, c.T0); }
                            mem.WriteU8(c.V1 + 0x1Cu, (byte)c.A3);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 0x1Cu, c.A3); }
                            mem.WriteU8(c.V1 + 0x1Du, (byte)0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 0x1Du, 0u); }
                            mem.WriteU8(c.V1 + 0x1Eu, (byte)0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 0x1Eu, 0u); }
                            mem.WriteU8(c.V1 + 0x1Fu, (byte)0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 0x1Fu, 0u); }
                            mem.WriteU32(c.V1 + 0x4u, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0x4u, c.V0); }
                            {
                                uint t = c.S1;
                                c.V0 = (uint)((int)c.S1 < 0xC ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 12, c.V0, t); }
                            }
                            // S1 was incremented before the record was filled, so this test sees 1
                            // to 12 and stops after the twelfth record.
                            if (c.V0 == 0u) { break; }
                            {
                                uint t = c.V1;
                                c.V1 = c.V1 + 0x24u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 36, c.V1, t); }
                            }
                        }
                        {
                            uint t = c.V1;
                            c.V1 = c.V1 + 0x24u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 36, c.V1, t); }
                        }
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // The index moves to 2 only after the clear and all twelve records have
                        // been written.
                        mem.WriteU8(c.S2 + 0x5u, (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 0x5u, c.V0); }
                        break;
                    }
                    // Case 0x801043CC counts the 0x78 word up on each call and bumps the 0x54
                    // counter alongside. It tests the count from before the increment, and once
                    // that reaches 256 it resets the count, adjusts two byte-3 flags and sets
                    // offset 5 to 3. The shared helper calls at the end run on every path.
                    case 0x801043CCu: {
                        c.A0 = mem.ReadU32(c.S2 + 0x78u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 0x78u, c.A0); }
                        c.V0 = mem.ReadU16(c.S2 + 0x54u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 0x54u, c.V0); }
                        // V1 keeps the old count for the 256 test and A0 the new count for the
                        // exact-match test, so the two branches look at different values.
                        c.V1 = c.A0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
                        {
                            uint tb = c.A0;
                            c.A0 = tb + 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 1, c.A0, tb); }
                        }
                        {
                            uint t = c.V0;
                            c.V0 = t + 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, t); }
                        }
                        {
                            uint t = c.V1;
                            // Signed test on the old count: values 0 to 255 take the first branch.
                            c.V1 = (uint)((int)c.V1 < 0x100 ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(3, 3, 256, c.V1, t); }
                        }
                        mem.WriteU16(c.S2 + 0x54u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 0x54u, c.V0); }
                        mem.WriteU32(c.S2 + 0x78u, c.A0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S2 + 0x78u, c.A0); }
                        if (c.V1 != 0u) {
                            c.V0 = 0x80u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            // Exact match on the new count, so func_80015C88 runs with A0 = 10
                            // only on the call where the old count was 127, once per count-up.
                            if (c.A0 == c.V0) {
                                c.A0 = 0xAu;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                                c.RA = 0x80104454u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                CastlevaniaChronicles_main.func_80015C88(c, m);
                            }
                        } else {
                            // Old count of 256 or more: object byte 3 becomes 7, the 0x78 count
                            // restarts at 0, and byte 3 of the indexed table entry becomes 3 if
                            // the index is not -1.
                            c.V0 = 0x7u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            mem.WriteU8(c.S2 + 0x3u, (byte)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 0x3u, c.V0); }
                            c.V0 = 0x80120000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            c.A1 = mem.ReadU32(c.V0 - 0x4A38u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 - 0x4A38u, c.A1); }
                            c.V0 = 0xFFFFFFFFu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            mem.WriteU32(c.S2 + 0x78u, 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 0x78u, 0u); }
                            // Skipped when the word at 0x8011B5C8 is -1. Otherwise the same ×180
                            // computation as case 0x80104200 finds the entry.
                            if (c.A1 != c.V0) {
                                c.A0 = 0x80060000u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                                {
                                    uint t = c.A0;
                                    c.A0 = c.A0 - 0x57B8u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)-0x57B8, c.A0, t); }
                                }
                                {
                                    uint t = c.A1;
                                    c.V1 = c.A1 << 1;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 1, c.V1, t); }
                                }
                                {
                                    uint ta = c.V1;
                                    uint tb = c.A1;
                                    c.V1 = ta + tb;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, ta, tb); }
                                }
                                {
                                    uint t = c.V1;
                                    c.V0 = c.V1 << 4;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, t); }
                                }
                                {
                                    uint ta = c.V0;
                                    uint tb = c.V1;
                                    c.V0 = ta - tb;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, ta, tb); }
                                }
                                {
                                    uint t = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t); }
                                }
                                {
                                    uint ta = c.V0;
                                    uint tb = c.A0;
                                    c.V0 = ta + tb;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, ta, tb); }
                                }
                                c.V1 = 0x3u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                                mem.WriteU8(c.V0 + 0x3u, (byte)c.V1);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 0x3u, c.V1); }
                            }
                            c.V0 = 0x3u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            // The index moves to 3 only on the reset path; calls with a smaller
                            // count leave offset 5 unchanged and come back here.
                            mem.WriteU8(c.S2 + 0x5u, (byte)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 0x5u, c.V0); }
                        }
                        // Runs func_801056EC, the routine at 0x80105574 via Dispatcher.Call,
                        // func_801050D0 and func_80108468 in that order. The last three receive
                        // the object in A0.
                        c.RA = 0x8010445Cu;              // jal func_801056EC
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_801056EC(c, m);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                        c.RA = 0x80104464u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // The routine at 0x80105574 is reached by address through Dispatcher.Call
                        // rather than a direct method call; A0 holds the object.
                        Dispatcher.Call(c, m, 0x80105574u);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                        c.RA = 0x8010446Cu;              // jal func_801050D0
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_801050D0(c, m);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                        c.RA = 0x801047ECu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_80108468(c, m);
                        break;
                    }
                    // Case 0x80104474 bumps the 0x54 counter and calls func_80105B00 with the
                    // object. Only when the object's byte 2 is zero afterwards does it reset
                    // several shared values and set offset 5 to 4.
                    case 0x80104474u: {
                        c.V0 = mem.ReadU16(c.S2 + 0x54u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 0x54u, c.V0); }
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                        {
                            uint t = c.V0;
                            c.V0 = t + 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, t); }
                        }
                        mem.WriteU16(c.S2 + 0x54u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 0x54u, c.V0); }
                        c.RA = 0x80104488u;              // jal func_80105B00
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_80105B00(c, m);
                        c.V0 = mem.ReadU8(c.S2 + 0x2u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        c.A1 = 0x80120000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                        // A non-zero byte 2 ends the case with offset 5 unchanged and none of the
                        // resets below applied.
                        if (c.V0 != 0u) { break; }
                        c.V1 = mem.ReadU8(c.A1 - 0x4A43u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        c.V0 = 0x7u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.A0 = 0x80120000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                        // Halfword 0x8011B508 is cleared only when byte 0x8011B5BD equals exactly
                        // 7. That byte is cleared a few steps later, so the test has to come
                        // first.
                        if (c.V1 == c.V0) {
                            c.V0 = 0x80120000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            mem.WriteU16(c.V0 - 0x4AF8u, (ushort)0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 - 0x4AF8u, 0u); }
                        }
                        // Reads the signed halfword at 0x8011B510 and caps it at 10. For example,
                        // 15 becomes 10, while 10 or less, negatives included, is left unchanged.
                        c.V1 = (uint)(short)mem.ReadU16(c.A0 - 0x4AF0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A0 - 0x4AF0u, c.V1); }
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        // Halfword 0x8011B4D8 is cleared on every pass that gets this far.
                        mem.WriteU16(c.V0 - 0x4B28u, (ushort)0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 - 0x4B28u, 0u); }
                        {
                            uint t = c.V1;
                            c.V1 = (uint)((int)c.V1 < 0xB ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(3, 3, 11, c.V1, t); }
                        }
                        // Byte 0x8011B5BD is cleared unconditionally. Case 0x80104518 later sets
                        // its bits 0 and 1 and waits for both.
                        mem.WriteU8(c.A1 - 0x4A43u, (byte)0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1 - 0x4A43u, 0u); }
                        if (c.V1 == 0u) {
                            c.V0 = 0xAu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            mem.WriteU16(c.A0 - 0x4AF0u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 - 0x4AF0u, c.V0); }
                        }
                        c.V0 = 0x4u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // Sets offset 5 to 4 and restarts the 0x78 count, which later cases count
                        // from 0.
                        mem.WriteU8(c.S2 + 0x5u, (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 0x5u, c.V0); }
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.A1 = mem.ReadU32(c.V0 - 0x4A38u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 - 0x4A38u, c.A1); }
                        c.V0 = 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        mem.WriteU32(c.S2 + 0x78u, 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 0x78u, 0u); }
                        // When the index at 0x8011B5C8 is not -1, the entry's byte 3 is set to 0.
                        // Case 0x801043CC sets that byte to 3.
                        if (c.A1 != c.V0) {
                            c.A0 = 0x80060000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                            {
                                uint t = c.A0;
                                c.A0 = c.A0 - 0x57B8u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)-0x57B8, c.A0, t); }
                            }
                            {
                                uint t = c.A1;
                                c.V1 = c.A1 << 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 1, c.V1, t); }
                            }
                            {
                                uint ta = c.V1;
                                uint tb = c.A1;
                                c.V1 = ta + tb;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, ta, tb); }
                            }
                            {
                                uint t = c.V1;
                                c.V0 = c.V1 << 4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, t); }
                            }
                            {
                                uint ta = c.V0;
                                uint tb = c.V1;
                                c.V0 = ta - tb;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, ta, tb); }
                            }
                            {
                                uint t = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t); }
                            }
                            {
                                uint ta = c.V0;
                                uint tb = c.A0;
                                c.V0 = ta + tb;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, ta, tb); }
                            }
                            mem.WriteU8(c.V0 + 0x3u, (byte)0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 0x3u, 0u); }
                        }
                        // The object's byte 3, which case 0x801043CC sets to 7, is cleared here.
                        mem.WriteU8(c.S2 + 0x3u, (byte)0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 0x3u, 0u); }
                        break;
                    }
                    // Case 0x80104518 calls func_80014B3C, func_801061F0 with the object, and
                    // func_8010AEB0. It then sets bits of byte 0x8011B5BD, and moves to index 5
                    // once that byte equals 3.
                    case 0x80104518u: {
                        c.RA = 0x80104520u;             // jal func_80014B3C
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        CastlevaniaChronicles_main.func_80014B3C(c, m);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                        c.RA = 0x80104528u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_801061F0(c, m);
                        c.RA = 0x80104530u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // The result of func_8010AEB0 in V0 picks the branch. Non-zero zeroes
                        // block words 0x8011B788 and 0x8011B78C and sets bit 0 of 0x8011B5BD. Zero
                        // adds 0x4400 to the word at 0x8011B78C.
                        func_8010AEB0(c, m);
                        if (c.V0 != 0u) {
                            c.V0 = 0x80120000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            c.A0 = 0x80120000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                            c.V1 = mem.ReadU8(c.A0 - 0x4A43u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                            {
                                uint t = c.V0;
                                c.V0 = c.V0 - 0x4880u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-0x4880, c.V0, t); }
                            }
                            mem.WriteU32(c.V0 + 0xCu, 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 0xCu, 0u); }
                            mem.WriteU32(c.V0 + 0x8u, 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 0x8u, 0u); }
                            {
                                uint t = c.V1;
                                c.V1 = c.V1 | 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 1, c.V1, t); }
                            }
                            mem.WriteU8(c.A0 - 0x4A43u, (byte)c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 - 0x4A43u, c.V1); }
                        } else {
                            c.V0 = 0x80120000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            c.V1 = 0x80120000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                            {
                                uint t = c.V1;
                                c.V1 = c.V1 - 0x4880u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)-0x4880, c.V1, t); }
                            }
                            c.V0 = mem.ReadU32(c.V1 + 0xCu);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 0xCu, c.V0); }
                            {
                                uint t = c.V0;
                                // Each pass without a result moves the word by 0x4400; from 0 it
                                // reads 0x4400, 0x8800, 0xCC00 on successive passes, wrapping at
                                // 2^32 as uint addition.
                                c.V0 = c.V0 + 0x4400u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 0x4400, c.V0, t); }
                            }
                            mem.WriteU32(c.V1 + 0xCu, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 0xCu, c.V0); }
                        }
                        c.RA = 0x80104578u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // func_8010AB04 runs on every pass before the halfword at 0x8011B508 is
                        // read, so that read sees its effects.
                        func_8010AB04(c, m);
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        // When halfword 0x8011B508 is zero, byte 0x8011B5C0 is cleared and bit 1
                        // of 0x8011B5BD is set. Otherwise only V0 is reloaded with the base for
                        // the next read.
                        uint address = c.V0 - 0x4AF8u;
                        c.V0 = (uint)(short)mem.ReadU16(address);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address, c.V0); }
                        if (c.V0 != 0u) {
                            c.V0 = 0x80120000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        } else {
                            c.V0 = 0x80120000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            c.V1 = mem.ReadU8(c.V0 - 0x4A43u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                            c.A0 = 0x80120000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                            mem.WriteU8(c.A0 - 0x4A40u, (byte)0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 - 0x4A40u, 0u); }
                            {
                                uint t = c.V1;
                                c.V1 = c.V1 | 2u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 2, c.V1, t); }
                            }
                            mem.WriteU8(c.V0 - 0x4A43u, (byte)c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 - 0x4A43u, c.V1); }
                            c.V0 = 0x80120000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        }
                        // The byte is compared with exactly 3, meaning bits 0 and 1 set and no
                        // others. Any other value, for example 7, keeps the case from advancing.
                        c.V1 = mem.ReadU8(c.V0 - 0x4A43u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        c.V0 = 0x3u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (c.V1 != c.V0) {
                            c.V0 = 0x80120000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        } else {
                            c.V0 = 0x80120000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            // On advancing, byte 0x8011B5C0 is cleared again, the 0x78 count
                            // restarts at 0 and offset 5 becomes 5.
                            mem.WriteU8(c.V0 - 0x4A40u, (byte)0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 - 0x4A40u, 0u); }
                            c.V0 = 0x5u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            mem.WriteU32(c.S2 + 0x78u, 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 0x78u, 0u); }
                            mem.WriteU8(c.S2 + 0x5u, (byte)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 0x5u, c.V0); }
                        }
                        // Shared tail also used by cases 0x801045DC and 0x80104638: func_801056EC,
                        // the routine at 0x80105574 with the object, func_80105048, and
                        // func_80108468 with the object.
                        c.RA = 0x801045CCu;              // jal func_801056EC
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_801056EC(c, m);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                        c.RA = 0x801045D4u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Dispatcher.Call(c, m, 0x80105574u);
                        c.RA = 0x801047E4u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_80105048(c, m);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                        c.RA = 0x801047ECu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_80108468(c, m);
                        break;
                    }
                    // Case 0x801045DC increments the 0x78 count on each call and bumps the 0x54
                    // counter once every 32 calls. It resets the count and sets offset 5 to 6 when
                    // the count reaches 256.
                    case 0x801045DCu: {
                        c.V0 = mem.ReadU32(c.S2 + 0x78u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x78u, c.V0); }
                        {
                            uint t = c.V0;
                            // The low five bits of the old count decide whether 0x54 is bumped.
                            // Old counts 0, 32, 64 and so on qualify, so a full run of 256 calls
                            // bumps it 8 times.
                            c.V1 = c.V0 & 0x1Fu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 0x1F, c.V1, t); }
                        }
                        {
                            uint t = c.V0;
                            c.V0 = t + 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, t); }
                        }
                        mem.WriteU32(c.S2 + 0x78u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 0x78u, c.V0); }
                        if (c.V1 == 0u) {
                            c.V0 = mem.ReadU16(c.S2 + 0x54u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 0x54u, c.V0); }
                            {
                                uint t = c.V0;
                                c.V0 = t + 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, t); }
                            }
                            mem.WriteU16(c.S2 + 0x54u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + 0x54u, c.V0); }
                        }
                        c.V0 = mem.ReadU32(c.S2 + 0x78u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x78u, c.V0); }
                        {
                            uint t = c.V0;
                            // Tested on the new count, so the reset happens on the call that takes
                            // the count from 255 to 256.
                            c.V0 = (uint)((int)c.V0 < 0x100 ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 256, c.V0, t); }
                        }
                        if (c.V0 != 0u) {
                            c.V0 = 0x6u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        } else {
                            c.V0 = 0x6u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            // The reset and the index change happen together, and the shared calls
                            // below still run on this same call.
                            mem.WriteU32(c.S2 + 0x78u, 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 0x78u, 0u); }
                            mem.WriteU8(c.S2 + 0x5u, (byte)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 0x5u, c.V0); }
                        }
                        c.RA = 0x80104628u;              // jal func_801056EC
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_801056EC(c, m);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                        c.RA = 0x80104630u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Dispatcher.Call(c, m, 0x80105574u);
                        c.RA = 0x801047E4u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_80105048(c, m);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                        c.RA = 0x801047ECu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_80108468(c, m);
                        break;
                    }
                    // Case 0x80104638 counts 0x78 and 0x54 up. Every 25th call, it advances byte
                    // 0x8011B5C0, makes three func_80109C90 calls placed by that byte, and may
                    // move to index 7. On every call it then sets block word 0x8011B788 and nudges
                    // the records by ±0x8000 before the shared tail.
                    case 0x80104638u: {
                        c.V0 = mem.ReadU32(c.S2 + 0x78u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x78u, c.V0); }
                        c.V1 = mem.ReadU16(c.S2 + 0x54u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 0x54u, c.V1); }
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                        {
                            uint t = c.V0;
                            c.V0 = t + 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, t); }
                        }
                        {
                            uint t = c.V1;
                            c.V1 = t + 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, t); }
                        }
                        {
                            uint t = c.A0;
                            // Tests the old count against 24. Calls with an old count of 0 to 23
                            // only bump the counters. The call that sees 24 resets the count and
                            // runs the block below.
                            c.A0 = (uint)((int)c.A0 < 0x18 ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(4, 4, 24, c.A0, t); }
                        }
                        mem.WriteU16(c.S2 + 0x54u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S2 + 0x54u, c.V1); }
                        mem.WriteU32(c.S2 + 0x78u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 0x78u, c.V0); }
                        if (c.A0 == 0u) {
                            c.V1 = 0x80120000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                            c.V0 = mem.ReadU8(c.V1 - 0x4A40u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            mem.WriteU32(c.S2 + 0x78u, 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 0x78u, 0u); }
                            // Byte 0x8011B5C0 is incremented, or set to 0x14 (20) when it was 0,
                            // and stored back as a byte.
                            if (c.V0 != 0u) {
                                uint t = c.V0;
                                c.V0 = t + 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, t); }
                            } else {
                                c.V0 = 0x14u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            }
                            mem.WriteU8(c.V1 - 0x4A40u, (byte)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 0x4A40u, c.V0); }
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                            // Arguments shared by the three func_80109C90 calls: A0 = object, A1 =
                            // object word 0x58, A3 = 0x7F, and stack slots SP+0x10 = 0xC0 and
                            // SP+0x14 = 5. S1, S0 and S3 (0x80120000) hold the values that are
                            // reused for each call.
                            c.A3 = 0x7Fu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                            c.S1 = 0xC0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
                            c.S3 = 0x80120000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(19, c.S3); }
                            c.V1 = mem.ReadU32(c.S2 + 0x5Cu);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x5Cu, c.V1); }
                            c.V0 = mem.ReadU8(c.S3 - 0x4A40u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            c.S0 = 5u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                            mem.WriteU32(c.SP + 0x10u, c.S1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x10u, c.S1); }
                            mem.WriteU32(c.SP + 0x14u, c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x14u, c.S0); }
                            c.A1 = mem.ReadU32(c.S2 + 0x58u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 0x58u, c.A1); }
                            {
                                // A2 = object word 0x5C + (b - 20) × 3 × 1024 - 0x3000, where b is
                                // the byte at 0x8011B5C0. For b = 20 this is word 0x5C - 0x3000,
                                // and for b = 21 the added offset is 0xC00 - 0x3000 = -0x2400. The
                                // uint arithmetic wraps like signed 32-bit math.
                                uint t = c.V0;
                                c.V0 = c.V0 - 0x14u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-0x14, c.V0, t); }
                            }
                            {
                                uint tb = c.V0;
                                c.A2 = c.V0 << 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 2, 1, c.A2, tb); }
                            }
                            {
                                uint ta = c.A2;
                                uint tb = c.V0;
                                c.A2 = ta + tb;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, ta, tb); }
                            }
                            {
                                uint tb = c.A2;
                                c.A2 = c.A2 << 10;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 10, c.A2, tb); }
                            }
                            {
                                uint t = c.A2;
                                c.A2 = c.A2 - 0x3000u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)-0x3000, c.A2, t); }
                            }
                            {
                                uint ta = c.V1;
                                uint tb = c.A2;
                                c.A2 = ta + tb;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 3, 6, c.A2, ta, tb); }
                            }
                            c.RA = 0x801046C4u;              // jal func_80109C90
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_80109C90(c, m);
                            // Before each later call the object pointer, word 0x5C, the byte at
                            // 0x8011B5C0, A3, both stack slots and word 0x58 are read and set
                            // again, so each call gets freshly read values.
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                            c.V1 = mem.ReadU32(c.S2 + 0x5Cu);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x5Cu, c.V1); }
                            c.V0 = mem.ReadU8(c.S3 - 0x4A40u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            c.A3 = 0x7Fu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                            mem.WriteU32(c.SP + 0x10u, c.S1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x10u, c.S1); }
                            mem.WriteU32(c.SP + 0x14u, c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x14u, c.S0); }
                            c.A1 = mem.ReadU32(c.S2 + 0x58u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 0x58u, c.A1); }
                            {
                                uint t = c.V0;
                                c.V0 = c.V0 - 0x14u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-0x14, c.V0, t); }
                            }
                            {
                                uint tb = c.V0;
                                c.A2 = c.V0 << 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 2, 1, c.A2, tb); }
                            }
                            {
                                uint ta = c.A2;
                                uint tb = c.V0;
                                c.A2 = ta + tb;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, ta, tb); }
                            }
                            {
                                uint tb = c.A2;
                                c.A2 = c.A2 << 10;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 10, c.A2, tb); }
                            }
                            {
                                uint t = c.A2;
                                c.A2 = c.A2 - 0x3000u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)-0x3000, c.A2, t); }
                            }
                            {
                                uint ta = c.V1;
                                uint tb = c.A2;
                                c.A2 = ta + tb;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 3, 6, c.A2, ta, tb); }
                            }
                            c.RA = 0x801046FCu;              // jal func_80109C90
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_80109C90(c, m);
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                            c.V1 = mem.ReadU32(c.S2 + 0x5Cu);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 0x5Cu, c.V1); }
                            c.V0 = mem.ReadU8(c.S3 - 0x4A40u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            c.A3 = 0x7Fu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                            mem.WriteU32(c.SP + 0x10u, c.S1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x10u, c.S1); }
                            mem.WriteU32(c.SP + 0x14u, c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x14u, c.S0); }
                            c.A1 = mem.ReadU32(c.S2 + 0x58u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 0x58u, c.A1); }
                            {
                                uint t = c.V0;
                                c.V0 = c.V0 - 0x14u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-0x14, c.V0, t); }
                            }
                            {
                                uint tb = c.V0;
                                c.A2 = c.V0 << 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 2, 1, c.A2, tb); }
                            }
                            {
                                uint ta = c.A2;
                                uint tb = c.V0;
                                c.A2 = ta + tb;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, ta, tb); }
                            }
                            {
                                uint tb = c.A2;
                                c.A2 = c.A2 << 10;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 10, c.A2, tb); }
                            }
                            {
                                uint t = c.A2;
                                c.A2 = c.A2 - 0x3000u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)-0x3000, c.A2, t); }
                            }
                            {
                                uint ta = c.V1;
                                uint tb = c.A2;
                                c.A2 = ta + tb;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 3, 6, c.A2, ta, tb); }
                            }
                            c.RA = 0x80104734u;              // jal func_80109C90
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_80109C90(c, m);
                            // After the three calls, func_80015C88 runs with A0 = 6.
                            c.A0 = 0x6u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                            c.RA = 0x8010473Cu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_80015C88(c, m);
                            // The byte at 0x8011B5C0 is read again. If it is 24 or more
                            // (unsigned), it is lowered by one, the 0x78 count restarts and the
                            // index becomes 7. For example, 23 is raised to 24 above, the calls
                            // use 24, and 23 is stored here.
                            c.V1 = mem.ReadU8(c.S3 - 0x4A40u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                            {
                                uint t = c.V1;
                                c.V0 = (uint)(c.V1 < 0x18u ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 24, c.V0, t); }
                            }
                            if (c.V0 == 0u) {
                                c.A0 = 0x10000u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                                {
                                    uint t = c.V1;
                                    c.V0 = c.V1 - 1u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)-1, c.V0, t); }
                                }
                                mem.WriteU8(c.S3 - 0x4A40u, (byte)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 - 0x4A40u, c.V0); }
                                c.V0 = 0x7u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                mem.WriteU32(c.S2 + 0x78u, 0u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 0x78u, 0u); }
                                mem.WriteU8(c.S2 + 0x5u, (byte)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 0x5u, c.V0); }
                            }
                        }
                        // Runs on every call to this case. Block word 0x8011B788 becomes 0x10000,
                        // or 0xFFFF0000 when bit 1 of the 0x54 counter is set. Counter values 0
                        // and 1 give 0x10000 and 2 and 3 give 0xFFFF0000, so it flips every two
                        // bumps.
                        c.A0 = 0x10000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                        c.V1 = 0x80120000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        c.V0 = mem.ReadU16(c.S2 + 0x54u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 0x54u, c.V0); }
                        {
                            uint t = c.V0;
                            c.V0 = c.V0 & 2u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 2, c.V0, t); }
                        }
                        {
                            uint t = c.V1;
                            c.V1 = c.V1 - 0x4880u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)-0x4880, c.V1, t); }
                        }
                        if (c.V0 != 0u) {
                            c.A0 = 0xFFFF0000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                        }
                        mem.WriteU32(c.V1 + 0x8u, c.A0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1 + 0x8u, c.A0); }
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                        c.RA = 0x80104790u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // func_801061F0 runs with the object after the block word is written and
                        // before the records are adjusted.
                        func_801061F0(c, m);
                        c.S1 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        {
                            uint t = c.V0;
                            c.A1 = t - 0x4A30u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, (short)-0x4A30, c.A1, t); }
                        }
                        // Adjusts word +0 of each of the twelve records at 0x8011B5D0 by 0x8000.
                        // The sign comes from bit 1 of the 0x54 counter and is reversed for even
                        // record numbers.
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU16(c.S2 + 0x54u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 0x54u, c.V0); }
                            {
                                uint t = c.V0;
                                c.V0 = c.V0 & 2u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 2, c.V0, t); }
                            }
                            {
                                uint r = 0u;
                                c.V1 = 0x8000u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 0, 0x8000, c.V1, r); }
                            }
                            // V1 = 0x8000, or 0xFFFF8000 (that is, -0x8000) when bit 1 of the 0x54
                            // counter is set. The counter is re-read on every pass.
                            if (c.V0 != 0u) {
                                c.V1 = 0xFFFF8000u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                            }
                            c.A0 = mem.ReadU32(c.A1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A1, c.A0); }
                            {
                                uint t = c.S1;
                                c.V0 = t & 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 17, 1, c.V0, t); }
                            }
                            // Odd S1 adds V1. Even S1 first computes A0 + V1 and then replaces it
                            // with A0 - V1, so only the subtraction is stored. With bit 1 clear,
                            // record 0 decreases by 0x8000 and record 1 increases by 0x8000.
                            if (c.V0 != 0u) {
                                uint ta = c.A0;
                                uint tb = c.V1;
                                c.V0 = ta + tb;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 3, c.V0, ta, tb); }
                            } else {
                                {
                                    uint ta = c.A0;
                                    uint tb = c.V1;
                                    c.V0 = ta + tb;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 3, c.V0, ta, tb); }
                                }
                                {
                                    uint ta = c.A0;
                                    uint tb = c.V1;
                                    c.V0 = ta - tb;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 3, c.V0, ta, tb); }
                                }
                            }
                            mem.WriteU32(c.A1, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1, c.V0); }
                            {
                                uint t = c.S1;
                                c.S1 = t + 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, t); }
                            }
                            {
                                uint t = c.S1;
                                c.V0 = (uint)((int)c.S1 < 0xC ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 12, c.V0, t); }
                            }
                            // S1 is incremented before the test, so all twelve records are
                            // adjusted and A1 stops at the last record before the extra step
                            // below.
                            if (c.V0 == 0u) { break; }
                            {
                                uint t = c.A1;
                                c.A1 = t + 0x24u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 36, c.A1, t); }
                            }
                        }
                        {
                            uint t = c.A1;
                            c.A1 = t + 0x24u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 36, c.A1, t); }
                        }
                        c.RA = 0x801047E4u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_80105048(c, m);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                        c.RA = 0x801047ECu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_80108468(c, m);
                        break;
                    }
                    // Case 0x801047F4 increments the 0x78 count on each call. On the call where
                    // the count reaches 0x61 (97) it makes a batch of func_80109C90 calls. When
                    // the count reaches 256 it calls func_800193B8 with 0x4E20 and sets offset 5
                    // to 8.
                    case 0x801047F4u: {
                        c.V0 = mem.ReadU32(c.S2 + 0x78u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x78u, c.V0); }
                        c.V1 = 0x61u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                        {
                            uint ta = c.V0;
                            c.V0 = ta + 0x1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, ta); }
                        }
                        mem.WriteU32(c.S2 + 0x78u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 0x78u, c.V0); }
                        // Exact equality with 0x61 makes the batch run once per count-up, on the
                        // call that stores 97. func_80015C88 is called first with A0 = 1.
                        if (c.V0 == c.V1) {
                            c.A0 = 0x1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                            c.RA = 0x80104810u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_80015C88(c, m);
                            c.S1 = 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                            c.S3 = 0x5u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
                            c.V0 = 0x80120000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            {
                                uint t = c.V0;
                                c.S0 = t - 0x4A30u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, (short)-0x4A30, c.S0, t); }
                            }
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                            // Makes one func_80109C90 call per record, with A1 and A2 taken from
                            // record words +0 and +4 shifted right arithmetically by 8, A3 = 0xFF,
                            // SP+0x10 = 0 and SP+0x14 = 5. A record holding 0x280000 at +0 gives
                            // A1 = 0x2800.
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.A3 = 0xFFu;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                                c.A1 = mem.ReadU32(c.S0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0, c.A1); }
                                c.A2 = mem.ReadU32(c.S0 + 0x4u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S0 + 0x4u, c.A2); }
                                {
                                    // S0 moves to the next record before the call, and S1 is
                                    // incremented before the test, so exactly twelve calls are
                                    // made, one per record.
                                    uint t = c.S0;
                                    c.S0 = t + 0x24u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 36, c.S0, t); }
                                }
                                {
                                    uint t = c.S1;
                                    c.S1 = t + 1u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, t); }
                                }
                                mem.WriteU32(c.SP + 0x10u, 0u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x10u, 0u); }
                                mem.WriteU32(c.SP + 0x14u, c.S3);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 0x14u, c.S3); }
                                {
                                    uint t = c.A1;
                                    // The (int) cast keeps the sign: 0xFFFF8000 shifted right by 8
                                    // gives 0xFFFFFF80, not 0x00FFFF80.
                                    c.A1 = (uint)((int)c.A1 >> 8);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 8, c.A1, t); }
                                }
                                {
                                    uint ta = c.A2;
                                    c.A2 = (uint)((int)c.A2 >> 8);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 8, c.A2, ta); }
                                }
                                c.RA = 0x8010484Cu;              // jal func_80109C90
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                func_80109C90(c, m);
                                {
                                    uint t = c.S1;
                                    c.V0 = (uint)((int)c.S1 < 0xC ? 1 : 0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 12, c.V0, t); }
                                }
                                if (c.V0 == 0u) { break; }
                                c.A0 = c.S2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                            }
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                            // Eight more calls follow with fixed (A1, A2) pairs, each pair used
                            // twice: (0x7000, 0x6200), (0x9000, 0x6200), (0x7000, 0x9200),
                            // (0x9000, 0x9200). A3 = 0xFF and the stack slots match the loop
                            // calls.
                            c.A1 = 0x7000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                            c.A2 = 0x6200u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                            c.A3 = 0xFFu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                            c.S0 = 5u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                            mem.WriteU32(c.SP + 0x10u, 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x10u, 0u); }
                            mem.WriteU32(c.SP + 0x14u, c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x14u, c.S0); }
                            c.RA = 0x80104874u;              // jal func_80109C90
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_80109C90(c, m);
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                            c.A1 = 0x7000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                            c.A2 = 0x6200u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                            c.A3 = 0xFFu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                            mem.WriteU32(c.SP + 0x10u, 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x10u, 0u); }
                            mem.WriteU32(c.SP + 0x14u, c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x14u, c.S0); }
                            c.RA = 0x80104890u;              // jal func_80109C90
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_80109C90(c, m);
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                            {
                                uint r = 0u;
                                c.A1 = 0x9000u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 0, 0x9000, c.A1, r); }
                            }
                            c.A2 = 0x6200u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                            c.A3 = 0xFFu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                            mem.WriteU32(c.SP + 0x10u, 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x10u, 0u); }
                            mem.WriteU32(c.SP + 0x14u, c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x14u, c.S0); }
                            c.RA = 0x801048ACu;              // jal func_80109C90
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_80109C90(c, m);
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                            {
                                uint r = 0u;
                                c.A1 = 0x9000u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 0, 0x9000, c.A1, r); }
                            }
                            c.A2 = 0x6200u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                            c.A3 = 0xFFu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                            mem.WriteU32(c.SP + 0x10u, 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x10u, 0u); }
                            mem.WriteU32(c.SP + 0x14u, c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x14u, c.S0); }
                            c.RA = 0x801048C8u;              // jal func_80109C90
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_80109C90(c, m);
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                            c.A1 = 0x7000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                            {
                                uint r = 0u;
                                c.A2 = 0x9200u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(6, 0, 0x9200, c.A2, r); }
                            }
                            c.A3 = 0xFFu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                            mem.WriteU32(c.SP + 0x10u, 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x10u, 0u); }
                            mem.WriteU32(c.SP + 0x14u, c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x14u, c.S0); }
                            c.RA = 0x801048E4u;              // jal func_80109C90
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_80109C90(c, m);
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                            c.A1 = 0x7000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                            {
                                uint r = 0u;
                                c.A2 = 0x9200u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(6, 0, 0x9200, c.A2, r); }
                            }
                            c.A3 = 0xFFu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                            mem.WriteU32(c.SP + 0x10u, 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x10u, 0u); }
                            mem.WriteU32(c.SP + 0x14u, c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x14u, c.S0); }
                            c.RA = 0x80104900u;              // jal func_80109C90
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_80109C90(c, m);
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                            {
                                uint r = 0u;
                                c.A1 = 0x9000u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 0, 0x9000, c.A1, r); }
                            }
                            {
                                uint r = 0u;
                                c.A2 = 0x9200u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(6, 0, 0x9200, c.A2, r); }
                            }
                            c.A3 = 0xFFu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                            mem.WriteU32(c.SP + 0x10u, 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x10u, 0u); }
                            mem.WriteU32(c.SP + 0x14u, c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x14u, c.S0); }
                            c.RA = 0x8010491Cu;              // jal func_80109C90
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_80109C90(c, m);
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                            {
                                uint r = 0u;
                                c.A1 = 0x9000u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 0, 0x9000, c.A1, r); }
                            }
                            {
                                uint r = 0u;
                                c.A2 = 0x9200u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(6, 0, 0x9200, c.A2, r); }
                            }
                            c.A3 = 0xFFu;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                            mem.WriteU32(c.SP + 0x10u, 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x10u, 0u); }
                            mem.WriteU32(c.SP + 0x14u, c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x14u, c.S0); }
                            c.RA = 0x80104938u;              // jal func_80109C90
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            func_80109C90(c, m);
                        }
                        c.V0 = mem.ReadU32(c.S2 + 0x78u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x78u, c.V0); }
                        {
                            uint t = c.V0;
                            c.V0 = (uint)((int)c.V0 < 0x100 ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 256, c.V0, t); }
                        }
                        // A count below 256 ends the case here. From 256 onward, func_800193B8
                        // runs with A0 = 0x4E20 and offset 5 becomes 8.
                        if (c.V0 != 0u) { break; }
                        c.A0 = 0x4E20u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        c.RA = 0x80104954u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        CastlevaniaChronicles_main.func_800193B8(c, m);
                        c.V0 = 0x8u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        mem.WriteU8(c.S2 + 0x5u, (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 0x5u, c.V0); }
                        break;
                    }
                    // Case 0x80104960 passes first the indexed 180-byte table entry, when the
                    // index at 0x8011B5C8 is not -1, and then the object to func_80029498. It
                    // leaves offset 5 unchanged.
                    case 0x80104960u: {
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V1 = mem.ReadU32(c.V0 - 0x4A38u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 0x4A38u, c.V1); }
                        c.V0 = 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (c.V1 == c.V0) {
                            uint t = c.V1;
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, t); }
                        } else {
                            {
                                uint t = c.V1;
                                c.V0 = c.V1 << 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, t); }
                            }
                            {
                                uint ta = c.V0;
                                uint tb = c.V1;
                                c.V0 = ta + tb;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, ta, tb); }
                            }
                            {
                                uint t = c.V0;
                                c.V1 = c.V0 << 4;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, t); }
                            }
                            {
                                uint ta = c.V1;
                                uint tb = c.V0;
                                c.V1 = ta - tb;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, ta, tb); }
                            }
                            {
                                uint t = c.V1;
                                c.V1 = c.V1 << 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, t); }
                            }
                            // A0 = 0x8005A848 + 180 × index, the same lookup as the other cases;
                            // for example, index 1 gives 0x8005A8FC.
                            c.A0 = 0x80060000u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                            {
                                uint t = c.A0;
                                c.A0 = c.A0 - 0x57B8u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)-0x57B8, c.A0, t); }
                            }
                            {
                                uint ta = c.V1;
                                uint tb = c.A0;
                                c.A0 = ta + tb;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, ta, tb); }
                            }
                            c.RA = 0x80104994u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_80029498(c, m);
                        }
                        // The second call always runs with the object in A0, whether or not a
                        // table entry was passed first.
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
                        c.RA = 0x8010499Cu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        CastlevaniaChronicles_main.func_80029498(c, m);
                        break;
                    }
                    // Any table address not matched above is passed to Dispatcher.Call with the
                    // current context, and the method returns right after it without running the
                    // register restore below.
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
        } else {
            // Non-zero byte at offset 8: only the value 1 has an effect, and only when the
            // object's byte 0xB is set. In that case byte 0xB is cleared, byte 2 becomes 0xFF and
            // byte 7 becomes 0x10. Values of 2 or more go straight to the epilogue.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 == c.V0) {
                c.V0 = mem.ReadU8(c.S2 + 0xBu);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                if (c.V0 != 0u) {
                    c.V0 = 0xFFu;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU8(c.S2 + 0x2u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 0x2u, c.V0); }
                    c.V0 = 0x10u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU8(c.S2 + 0xBu, (byte)0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 0xBu, 0u); }
                    mem.WriteU8(c.S2 + 0x7u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S2 + 0x7u, c.V0); }
                }
            }
        }
        // Reloads RA and S0 to S3 from the prologue slots and releases the 0x30-byte frame. Every
        // path except the default dispatch arm ends here, so the caller gets these registers back
        // as they were on entry.
        c.RA = mem.ReadU32(c.SP + 0x28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x28u, c.RA); }
        c.S3 = mem.ReadU32(c.SP + 0x24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x24u, c.S3); }
        c.S2 = mem.ReadU32(c.SP + 0x20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x20u, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 0x1Cu);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x1Cu, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 0x18u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x18u, c.S0); }
        {
            uint t = c.SP;
            c.SP = c.SP + 0x30u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 0x30, c.SP, t); }
        }
    }
}
