/*
 * Queues a set of sprites through GsSortFastSprite and, when the byte at offset 5 of the structure
 * passed in A1 is nonzero, updates and queues four 16-byte records held in that structure. It
 * reserves a 184-byte stack frame and copies three back-to-back tables of 6-byte sprite entries
 * (36, 12 and 24 bytes) from a fixed data area onto the stack. Each entry fills the one sprite
 * record at SP+16 in turn. Screen positions come from func_80028638, which fills two stack slots.
 * Every path ends in the same epilogue that restores the saved registers.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Interrupts;
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Inputs arrive in c. A0 is the value passed as the second argument to every GsSortFastSprite
    /// call. A1 is the structure read at offsets 5, 84, 88 and 92, and from 116 through 179.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103118_stage3(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The cast throws InvalidCastException unless m is a PSMemory. The copy loops need its
        // ReadWordLeft/ReadWordRight and WriteWordLeft/WriteWordRight accessors.
        PSMemory e = (PSMemory)m;
        uint addr = c.SP;
        // Frame layout: SP+16..39 is the sprite record, SP+56..91 the first table, SP+96..107 the
        // second, SP+112..135 the third, and SP+136 and SP+140 the two output slots. SP+144..180
        // holds the saved registers.
        c.SP = (uint)(c.SP - 184u);
        // With CpuTracking on, every register or memory step is repeated to PgxpCpu. Byte reads
        // and the left/right word pieces only invalidate the tracked register or memory instead.
        if (CpuTracking) { PgxpCpu.Addi(29, 29, -184, c.SP, addr); }
        e.WriteU32(c.SP + 176, c.FP); if (CpuTracking) { PgxpCpu.Sw(30, (uint)(c.SP + 176), c.FP); }
        c.FP = c.A1; if (CpuTracking) { PgxpCpu.Move(30, 5, c.FP); }
        // SP+184 is the caller's stack pointer, the slot just above this frame. A0 is parked there
        // and reloaded into A1 before each GsSortFastSprite call, because the calls in between may
        // change A1.
        e.WriteU32(c.SP + 184, c.A0); if (CpuTracking) { PgxpCpu.Sw(4, (uint)(c.SP + 184), c.A0); }
        uint addr2 = c.SP;
        c.A0 = (uint)(c.SP + 56); if (CpuTracking) { PgxpCpu.Addi(4, 29, 56, c.A0, addr2); }
        c.V0 = 2148532224u; if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint addr3 = c.V0;
        // V1 is the source of the first table, base+736. Its low two bits, kept in V0, pick
        // between the word copy and the left/right copy.
        c.V1 = (uint)(c.V0 + 736); if (CpuTracking) { PgxpCpu.Addi(3, 2, 736, c.V1, addr3); }
        uint addr4 = c.V1;
        c.V0 = (uint)(c.V1 & 3u); if (CpuTracking) { PgxpCpu.Andi(2, 3, 3, c.V0, addr4); }
        e.WriteU32(c.SP + 180, c.RA); if (CpuTracking) { PgxpCpu.Sw(31, (uint)(c.SP + 180), c.RA); }
        e.WriteU32(c.SP + 172, c.S7); if (CpuTracking) { PgxpCpu.Sw(23, (uint)(c.SP + 172), c.S7); }
        e.WriteU32(c.SP + 168, c.S6); if (CpuTracking) { PgxpCpu.Sw(22, (uint)(c.SP + 168), c.S6); }
        e.WriteU32(c.SP + 164, c.S5); if (CpuTracking) { PgxpCpu.Sw(21, (uint)(c.SP + 164), c.S5); }
        e.WriteU32(c.SP + 160, c.S4); if (CpuTracking) { PgxpCpu.Sw(20, (uint)(c.SP + 160), c.S4); }
        e.WriteU32(c.SP + 156, c.S3); if (CpuTracking) { PgxpCpu.Sw(19, (uint)(c.SP + 156), c.S3); }
        e.WriteU32(c.SP + 152, c.S2); if (CpuTracking) { PgxpCpu.Sw(18, (uint)(c.SP + 152), c.S2); }
        e.WriteU32(c.SP + 148, c.S1); if (CpuTracking) { PgxpCpu.Sw(17, (uint)(c.SP + 148), c.S1); }
        // If the source is 4-byte aligned, control goes to the plain word loop. S0 is stored in
        // both branches before any use, so the epilogue always finds it.
        if (c.V0 == 0u) goto L_80103298;
        e.WriteU32(c.SP + 144, c.S0);
        if (CpuTracking) { PgxpCpu.Sw(16, (uint)(c.SP + 144), c.S0); }
        uint addr5 = c.V1;
        // The end mark is 32 bytes past the source. Each pass moves 16 bytes, so the loop runs
        // exactly twice, and the remaining 4 bytes follow at L_8010333C.
        c.V0 = (uint)(c.V1 + 32); if (CpuTracking) { PgxpCpu.Addi(2, 3, 32, c.V0, addr5); }
    L_80103284:
        Poll(c, m);
        // Each Left read at +3 and Right read at +0 together load one 32-bit word that need not be
        // 4-byte aligned. This is why this path is used when the source's low bits are nonzero.
        c.T3 = e.ReadWordLeft(c.T3, c.V1 + 3u); if (CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = e.ReadWordRight(c.T3, c.V1 + 0u); if (CpuTracking) PgxpCpu.Invalidate(11);
        c.T4 = e.ReadWordLeft(c.T4, c.V1 + 7u); if (CpuTracking) PgxpCpu.Invalidate(12);
        c.T4 = e.ReadWordRight(c.T4, c.V1 + 4u); if (CpuTracking) PgxpCpu.Invalidate(12);
        c.T5 = e.ReadWordLeft(c.T5, c.V1 + 11u); if (CpuTracking) PgxpCpu.Invalidate(13);
        c.T5 = e.ReadWordRight(c.T5, c.V1 + 8u); if (CpuTracking) PgxpCpu.Invalidate(13);
        c.T6 = e.ReadWordLeft(c.T6, c.V1 + 15u); if (CpuTracking) PgxpCpu.Invalidate(14);
        c.T6 = e.ReadWordRight(c.T6, c.V1 + 12u); if (CpuTracking) PgxpCpu.Invalidate(14);
        // The destination is written with the same left/right pairs, so neither side has to be
        // aligned.
        e.WriteWordLeft(c.A0 + 3u, c.T3);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.A0 + 3), c.T3); }
        e.WriteWordRight(c.A0 + 0u, c.T3);
        if (CpuTracking) { PgxpCpu.InvalidateMem(c.A0, c.T3); }
        e.WriteWordLeft(c.A0 + 7u, c.T4);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.A0 + 7), c.T4); }
        e.WriteWordRight(c.A0 + 4u, c.T4);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.A0 + 4), c.T4); }
        e.WriteWordLeft(c.A0 + 11u, c.T5);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.A0 + 11), c.T5); }
        e.WriteWordRight(c.A0 + 8u, c.T5);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.A0 + 8), c.T5); }
        e.WriteWordLeft(c.A0 + 15u, c.T6);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.A0 + 15), c.T6); }
        e.WriteWordRight(c.A0 + 12u, c.T6);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.A0 + 12), c.T6); }
        uint addr6 = c.V1;
        c.V1 = (uint)(c.V1 + 16); if (CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, addr6); }
        uint addr7 = c.A0;
        c.A0 = (uint)(c.A0 + 16); if (CpuTracking) { PgxpCpu.Addi(4, 4, 16, c.A0, addr7); }
        // The exit test is equality, not less-than. It works only because the 32-byte end mark is
        // an exact multiple of the 16-byte step.
        if (c.V1 != c.V0) goto L_80103284;
        // V0 gets the data base again because the loop used it as the end mark. The later +772 and
        // +784 tables are addressed from it.
        c.V0 = 2148532224u; if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        goto L_8010333C;
    L_80103298:
        e.WriteU32(c.SP + 144, c.S0);
        if (CpuTracking) { PgxpCpu.Sw(16, (uint)(c.SP + 144), c.S0); }
        uint addr9 = c.V1;
        c.V0 = (uint)(c.V1 + 32); if (CpuTracking) { PgxpCpu.Addi(2, 3, 32, c.V0, addr9); }
    L_801032A8:
        Poll(c, m);
        // In the aligned path, four ordinary word reads and writes replace the eight left/right
        // pieces per pass.
        c.T3 = e.ReadU32(c.V1); if (CpuTracking) PgxpCpu.Lw(11, (uint)(c.V1), c.T3);
        c.T4 = e.ReadU32(c.V1 + 4u); if (CpuTracking) PgxpCpu.Lw(12, (uint)(c.V1 + 4), c.T4);
        c.T5 = e.ReadU32(c.V1 + 8u); if (CpuTracking) PgxpCpu.Lw(13, (uint)(c.V1 + 8), c.T5);
        c.T6 = e.ReadU32(c.V1 + 12u); if (CpuTracking) PgxpCpu.Lw(14, (uint)(c.V1 + 12), c.T6);
        e.WriteU32(c.A0, c.T3); if (CpuTracking) { PgxpCpu.Sw(11, (uint)(c.A0), c.T3); }
        e.WriteU32(c.A0 + 4u, c.T4); if (CpuTracking) { PgxpCpu.Sw(12, (uint)(c.A0 + 4), c.T4); }
        e.WriteU32(c.A0 + 8u, c.T5); if (CpuTracking) { PgxpCpu.Sw(13, (uint)(c.A0 + 8), c.T5); }
        e.WriteU32(c.A0 + 12u, c.T6); if (CpuTracking) { PgxpCpu.Sw(14, (uint)(c.A0 + 12), c.T6); }
        uint addr10 = c.V1;
        c.V1 = (uint)(c.V1 + 16); if (CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, addr10); }
        uint addr11 = c.A0;
        c.A0 = (uint)(c.A0 + 16); if (CpuTracking) { PgxpCpu.Addi(4, 4, 16, c.A0, addr11); }
        if (c.V1 != c.V0) goto L_801032A8;
        c.V0 = 2148532224u; if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    L_8010333C:
        c.T3 = e.ReadWordLeft(c.T3, c.V1 + 3u); if (CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = e.ReadWordRight(c.T3, c.V1 + 0u); if (CpuTracking) PgxpCpu.Invalidate(11);
        e.WriteWordLeft(c.A0 + 3u, c.T3);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.A0 + 3), c.T3); }
        e.WriteWordRight(c.A0 + 0u, c.T3);
        if (CpuTracking) { PgxpCpu.InvalidateMem(c.A0, c.T3); }
        uint addr12 = c.V0;
        // base+772 is the byte right after the first table (736 + 36). Its 12 bytes become the
        // two-entry table at SP+96.
        c.T6 = (uint)(c.V0 + 772); if (CpuTracking) { PgxpCpu.Addi(14, 2, 772, c.T6, addr12); }
        c.T3 = e.ReadWordLeft(c.T3, c.T6 + 3u); if (CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = e.ReadWordRight(c.T3, c.T6 + 0u); if (CpuTracking) PgxpCpu.Invalidate(11);
        c.T4 = e.ReadWordLeft(c.T4, c.T6 + 7u); if (CpuTracking) PgxpCpu.Invalidate(12);
        c.T4 = e.ReadWordRight(c.T4, c.T6 + 4u); if (CpuTracking) PgxpCpu.Invalidate(12);
        c.T5 = e.ReadWordLeft(c.T5, c.T6 + 11u); if (CpuTracking) PgxpCpu.Invalidate(13);
        c.T5 = e.ReadWordRight(c.T5, c.T6 + 8u); if (CpuTracking) PgxpCpu.Invalidate(13);
        e.WriteWordLeft(c.SP + 99u, c.T3);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 99), c.T3); }
        e.WriteWordRight(c.SP + 96u, c.T3);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 96), c.T3); }
        e.WriteWordLeft(c.SP + 103u, c.T4);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 103), c.T4); }
        e.WriteWordRight(c.SP + 100u, c.T4);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 100), c.T4); }
        e.WriteWordLeft(c.SP + 107u, c.T5);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 107), c.T5); }
        e.WriteWordRight(c.SP + 104u, c.T5);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 104), c.T5); }
        c.V0 = 2147876864u; if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V1 = e.ReadU16(c.V0 - 27876); if (CpuTracking) PgxpCpu.Lh(3, (uint)(c.V0 - 27876), c.V1);
        c.V0 = 2148532224u; if (CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint addr13 = c.V0;
        // base+784 follows the second table (772 + 12). Its 24 bytes are copied in two groups of
        // 12 into the four-entry table at SP+112, reusing T3..T5 for each group.
        c.T6 = (uint)(c.V0 + 784); if (CpuTracking) { PgxpCpu.Addi(14, 2, 784, c.T6, addr13); }
        // The third table is copied with left/right pairs in every case, so its alignment is never
        // tested.
        c.T3 = e.ReadWordLeft(c.T3, c.T6 + 3u); if (CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = e.ReadWordRight(c.T3, c.T6 + 0u); if (CpuTracking) PgxpCpu.Invalidate(11);
        c.T4 = e.ReadWordLeft(c.T4, c.T6 + 7u); if (CpuTracking) PgxpCpu.Invalidate(12);
        c.T4 = e.ReadWordRight(c.T4, c.T6 + 4u); if (CpuTracking) PgxpCpu.Invalidate(12);
        c.T5 = e.ReadWordLeft(c.T5, c.T6 + 11u); if (CpuTracking) PgxpCpu.Invalidate(13);
        c.T5 = e.ReadWordRight(c.T5, c.T6 + 8u); if (CpuTracking) PgxpCpu.Invalidate(13);
        e.WriteWordLeft(c.SP + 115u, c.T3);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 115), c.T3); }
        e.WriteWordRight(c.SP + 112u, c.T3);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 112), c.T3); }
        e.WriteWordLeft(c.SP + 119u, c.T4);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 119), c.T4); }
        e.WriteWordRight(c.SP + 116u, c.T4);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 116), c.T4); }
        e.WriteWordLeft(c.SP + 123u, c.T5);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 123), c.T5); }
        e.WriteWordRight(c.SP + 120u, c.T5);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 120), c.T5); }
        c.T3 = e.ReadWordLeft(c.T3, c.T6 + 15u); if (CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = e.ReadWordRight(c.T3, c.T6 + 12u); if (CpuTracking) PgxpCpu.Invalidate(11);
        c.T4 = e.ReadWordLeft(c.T4, c.T6 + 19u); if (CpuTracking) PgxpCpu.Invalidate(12);
        c.T4 = e.ReadWordRight(c.T4, c.T6 + 16u); if (CpuTracking) PgxpCpu.Invalidate(12);
        c.T5 = e.ReadWordLeft(c.T5, c.T6 + 23u); if (CpuTracking) PgxpCpu.Invalidate(13);
        c.T5 = e.ReadWordRight(c.T5, c.T6 + 20u); if (CpuTracking) PgxpCpu.Invalidate(13);
        e.WriteWordLeft(c.SP + 127u, c.T3);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 127), c.T3); }
        e.WriteWordRight(c.SP + 124u, c.T3);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 124), c.T3); }
        e.WriteWordLeft(c.SP + 131u, c.T4);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 131), c.T4); }
        e.WriteWordRight(c.SP + 128u, c.T4);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 128), c.T4); }
        e.WriteWordLeft(c.SP + 135u, c.T5);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 135), c.T5); }
        e.WriteWordRight(c.SP + 132u, c.T5);
        if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 132), c.T5); }
        // A nonzero halfword selects the colour bytes 151, 103, 64. Zero selects 128 for all
        // three.
        if (c.V1 == 0u) goto L_80103578;
        // The record's first word at SP+16 is cleared on both branches before any sprite is
        // queued.
        e.WriteU32(c.SP + 16, 0u);
        if (CpuTracking) { PgxpCpu.Sw(0, (uint)(c.SP + 16), 0u); }
        c.V0 = 151u; if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU8(c.SP + 36, (byte)c.V0); if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 36), c.V0); }
        c.V0 = 103u; if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU8(c.SP + 37, (byte)c.V0); if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 37), c.V0); }
        // V0 still holds the third colour byte, 64 or 128, when control reaches L_801035CC, where
        // the shared store writes it to SP+38.
        c.V0 = 64u; if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        goto L_801035CC;
    L_80103578:
        e.WriteU32(c.SP + 16, 0u);
        if (CpuTracking) { PgxpCpu.Sw(0, (uint)(c.SP + 16), 0u); }
        c.V0 = 128u; if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU8(c.SP + 36, (byte)c.V0); if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 36), c.V0); }
        e.WriteU8(c.SP + 37, (byte)c.V0); if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 37), c.V0); }
    L_801035CC:
        e.WriteU8(c.SP + 38, (byte)c.V0); if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 38), c.V0); }
        uint addr14 = c.SP;
        // A2 and A3 point at the two slots that func_80028638 is given. After it returns, their
        // halfwords are read as the x and y base of every sprite in the first loop.
        c.A2 = (uint)(c.SP + 136); if (CpuTracking) { PgxpCpu.Addi(6, 29, 136, c.A2, addr14); }
        uint addr15 = c.SP;
        c.A3 = (uint)(c.SP + 140); if (CpuTracking) { PgxpCpu.Addi(7, 29, 140, c.A3, addr15); }
        // S2 counts passes. S1 and S3..S7 point at offsets 0..5 of the current 6-byte entry,
        // relative to S0, and each grows by 6 per pass.
        c.S2 = 0u; if (CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
        c.S7 = 5u; if (CpuTracking) { PgxpCpu.Const(23, c.S7); }
        c.S6 = 4u; if (CpuTracking) { PgxpCpu.Const(22, c.S6); }
        c.S5 = 3u; if (CpuTracking) { PgxpCpu.Const(21, c.S5); }
        c.S4 = 2u; if (CpuTracking) { PgxpCpu.Const(20, c.S4); }
        c.S3 = 1u; if (CpuTracking) { PgxpCpu.Const(19, c.S3); }
        c.V0 = 22u; if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Offsets 28, 32 and 34 of the record get 22, 48 and 496. No later step rewrites them, so
        // every sprite queued here shares those values.
        e.WriteU16(c.SP + 28, (ushort)c.V0); if (CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 28), c.V0); }
        c.V0 = 48u; if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.SP + 32, (ushort)c.V0); if (CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 32), c.V0); }
        c.V0 = 496u; if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        uint addr16 = c.SP;
        c.S0 = (uint)(c.SP + 56); if (CpuTracking) { PgxpCpu.Addi(16, 29, 56, c.S0, addr16); }
        e.WriteU16(c.SP + 34, (ushort)c.V0); if (CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 34), c.V0); }
        // The first func_80028638 call takes FP+88 and FP+92 as its first two arguments. Its
        // results in SP+136 and SP+140 stay fixed for the first two sprite loops.
        c.A0 = e.ReadU32(c.FP + 88u); if (CpuTracking) PgxpCpu.Lw(4, (uint)(c.FP + 88), c.A0);
        c.A1 = e.ReadU32(c.FP + 92u); if (CpuTracking) PgxpCpu.Lw(5, (uint)(c.FP + 92), c.A1);
        c.S1 = c.S0; if (CpuTracking) { PgxpCpu.Move(17, 16, c.S1); }
        c.RA = 2148545312u; if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80028638(c, m);
    // First sprite loop, over the six entries at SP+56. Entry bytes 0 and 1 become the bytes at
    // record offsets 30 and 31. Bytes 2 and 3 offset x and y, and bytes 4 and 5 become the
    // halfwords at offsets 24 and 26.
    L_80103654:
        uint addr17 = c.SP;
        c.A0 = (uint)(c.SP + 16); if (CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, addr17); }
        Poll(c, m);
        c.A2 = 9u; if (CpuTracking) { PgxpCpu.Const(6, c.A2); }
        uint addr18 = c.S0;
        uint addr19 = c.S7;
        // The per-field addresses are formed from the offsets before each offset register is
        // bumped by 6. So all six reads in one pass come from the same entry.
        c.T2 = (uint)(c.S0 + c.S7); if (CpuTracking) { PgxpCpu.Add(10, 16, 23, c.T2, addr18, addr19); }
        uint addr20 = c.S7;
        c.S7 = (uint)(c.S7 + 6); if (CpuTracking) { PgxpCpu.Addi(23, 23, 6, c.S7, addr20); }
        uint addr21 = c.S0;
        uint addr22 = c.S6;
        c.T1 = (uint)(c.S0 + c.S6); if (CpuTracking) { PgxpCpu.Add(9, 16, 22, c.T1, addr21, addr22); }
        uint addr23 = c.S6;
        c.S6 = (uint)(c.S6 + 6); if (CpuTracking) { PgxpCpu.Addi(22, 22, 6, c.S6, addr23); }
        uint addr24 = c.S0;
        uint addr25 = c.S5;
        c.T0 = (uint)(c.S0 + c.S5); if (CpuTracking) { PgxpCpu.Add(8, 16, 21, c.T0, addr24, addr25); }
        uint addr26 = c.S5;
        c.S5 = (uint)(c.S5 + 6); if (CpuTracking) { PgxpCpu.Addi(21, 21, 6, c.S5, addr26); }
        uint addr27 = c.S0;
        uint addr28 = c.S4;
        c.V1 = (uint)(c.S0 + c.S4); if (CpuTracking) { PgxpCpu.Add(3, 16, 20, c.V1, addr27, addr28); }
        // A1 is reloaded from SP+184 each pass, because GsSortFastSprite may change it.
        c.A1 = e.ReadU32(c.SP + 184); if (CpuTracking) PgxpCpu.Lw(5, (uint)(c.SP + 184), c.A1);
        c.V0 = e.ReadU8(c.S1); if (CpuTracking) PgxpCpu.Invalidate(2);
        uint addr29 = c.S4;
        c.S4 = (uint)(c.S4 + 6); if (CpuTracking) { PgxpCpu.Addi(20, 20, 6, c.S4, addr29); }
        e.WriteU8(c.SP + 30, (byte)c.V0); if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30), c.V0); }
        uint addr30 = c.S0;
        uint addr31 = c.S3;
        c.V0 = (uint)(c.S0 + c.S3); if (CpuTracking) { PgxpCpu.Add(2, 16, 19, c.V0, addr30, addr31); }
        c.V0 = e.ReadU8(c.V0); if (CpuTracking) PgxpCpu.Invalidate(2);
        uint addr32 = c.S1;
        c.S1 = (uint)(c.S1 + 6); if (CpuTracking) { PgxpCpu.Addi(17, 17, 6, c.S1, addr32); }
        e.WriteU8(c.SP + 31, (byte)c.V0); if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31), c.V0); }
        c.A3 = e.ReadU8(c.V1); if (CpuTracking) PgxpCpu.Invalidate(7);
        c.V1 = e.ReadU16(c.SP + 136); if (CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 136), c.V1);
        c.V0 = e.ReadU16(c.FP + 84); if (CpuTracking) PgxpCpu.Lh(2, (uint)(c.FP + 84), c.V0);
        uint addr33 = c.V1;
        uint addr34 = c.A3;
        // x = slot halfword + byte 2 + (((FP+84 >> 2) & 1) - 8). For example, slot 100, byte 10
        // and FP+84 = 4 give 100 + 10 + (1 - 8) = 103. Bit 2 of that halfword shifts x by one
        // every four counts.
        c.V1 = (uint)(c.V1 + c.A3); if (CpuTracking) { PgxpCpu.Add(3, 3, 7, c.V1, addr33, addr34); }
        uint addr35 = c.V0;
        c.V0 = (uint)(c.V0 >> 2); if (CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, addr35); }
        uint addr36 = c.V0;
        c.V0 = (uint)(c.V0 & 1); if (CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, addr36); }
        uint addr37 = c.V0;
        c.V0 = (uint)(c.V0 - 8); if (CpuTracking) { PgxpCpu.Addi(2, 2, -8, c.V0, addr37); }
        c.A3 = e.ReadU16(c.SP + 140); if (CpuTracking) PgxpCpu.Lh(7, (uint)(c.SP + 140), c.A3);
        uint addr38 = c.V1;
        uint addr39 = c.V0;
        c.V1 = (uint)(c.V1 + c.V0); if (CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, addr38, addr39); }
        // Only the low 16 bits of x are kept.
        e.WriteU16(c.SP + 20, (ushort)c.V1); if (CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 20), c.V1); }
        c.V1 = e.ReadU8(c.T0); if (CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = e.ReadU16(c.FP + 84); if (CpuTracking) PgxpCpu.Lh(2, (uint)(c.FP + 84), c.V0);
        uint addr40 = c.A3;
        // y = byte 3 + (slot halfword - 72) - (FP+84 >> 1). For example, byte 5, slot 120 and
        // FP+84 = 4 give 5 + 48 - 2 = 51. y therefore falls by one for every two counts of that
        // halfword.
        c.A3 = (uint)(c.A3 - 72); if (CpuTracking) { PgxpCpu.Addi(7, 7, -72, c.A3, addr40); }
        uint addr41 = c.V1;
        uint addr42 = c.A3;
        c.V1 = (uint)(c.V1 + c.A3); if (CpuTracking) { PgxpCpu.Add(3, 3, 7, c.V1, addr41, addr42); }
        uint addr43 = c.V0;
        c.V0 = (uint)(c.V0 >> 1); if (CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, addr43); }
        uint addr44 = c.V1;
        uint addr45 = c.V0;
        c.V1 = (uint)(c.V1 - c.V0); if (CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, addr44, addr45); }
        e.WriteU16(c.SP + 22, (ushort)c.V1); if (CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 22), c.V1); }
        c.V0 = e.ReadU8(c.T1); if (CpuTracking) PgxpCpu.Invalidate(2);
        uint addr46 = c.S2;
        c.S2 = (uint)(c.S2 + 1); if (CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, addr46); }
        // Bytes 4 and 5 of the entry are stored zero-extended as the halfwords at record offsets
        // 24 and 26.
        e.WriteU16(c.SP + 24, (ushort)c.V0); if (CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 24), c.V0); }
        c.V0 = e.ReadU8(c.T2); if (CpuTracking) PgxpCpu.Invalidate(2);
        uint addr47 = c.S3;
        c.S3 = (uint)(c.S3 + 6); if (CpuTracking) { PgxpCpu.Addi(19, 19, 6, c.S3, addr47); }
        e.WriteU16(c.SP + 26, (ushort)c.V0); if (CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 26), c.V0); }
        c.RA = 2148545476u; if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // The call gets A0 = SP+16 as the record, A1 as the value saved at SP+184, and A2 = 9. The
        // same record is reused on every pass, so each field must be written before this call.
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        uint sltIn1 = c.S2;
        // Passes continue while S2 < 6, which consumes exactly the 36 bytes copied from base+736.
        c.V0 = ((int)c.S2 < 6) ? 1u : 0u; if (CpuTracking) { PgxpCpu.Slti(2, 18, 6, c.V0, sltIn1); }
        if (c.V0 != 0) goto L_80103654;
        uint addr48 = c.SP;
        c.A0 = (uint)(c.SP + 16); if (CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, addr48); }
        // A zero byte at FP+5 selects the two-entry table at SP+96. Any other value selects the
        // four-entry table at SP+112.
        c.V0 = e.ReadU8(c.FP + 5); if (CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0u) goto L_801038FC;
        c.S2 = 0u; if (CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
        c.S7 = 5u; if (CpuTracking) { PgxpCpu.Const(23, c.S7); }
        c.S6 = 4u; if (CpuTracking) { PgxpCpu.Const(22, c.S6); }
        c.S5 = 3u; if (CpuTracking) { PgxpCpu.Const(21, c.S5); }
        c.S4 = 2u; if (CpuTracking) { PgxpCpu.Const(20, c.S4); }
        c.S3 = 1u; if (CpuTracking) { PgxpCpu.Const(19, c.S3); }
        uint addr49 = c.SP;
        // The second loop reads the table at SP+96. It uses the same field mapping as the first
        // loop but without the FP+84 terms.
        c.S0 = (uint)(c.SP + 96); if (CpuTracking) { PgxpCpu.Addi(16, 29, 96, c.S0, addr49); }
        c.S1 = c.S0; if (CpuTracking) { PgxpCpu.Move(17, 16, c.S1); }
    L_80103828:
        uint addr50 = c.SP;
        c.A0 = (uint)(c.SP + 16); if (CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, addr50); }
        Poll(c, m);
        c.A2 = 9u; if (CpuTracking) { PgxpCpu.Const(6, c.A2); }
        uint addr51 = c.S0;
        uint addr52 = c.S7;
        c.T1 = (uint)(c.S0 + c.S7); if (CpuTracking) { PgxpCpu.Add(9, 16, 23, c.T1, addr51, addr52); }
        uint addr53 = c.S7;
        c.S7 = (uint)(c.S7 + 6); if (CpuTracking) { PgxpCpu.Addi(23, 23, 6, c.S7, addr53); }
        uint addr54 = c.S0;
        uint addr55 = c.S6;
        c.T0 = (uint)(c.S0 + c.S6); if (CpuTracking) { PgxpCpu.Add(8, 16, 22, c.T0, addr54, addr55); }
        uint addr56 = c.S6;
        c.S6 = (uint)(c.S6 + 6); if (CpuTracking) { PgxpCpu.Addi(22, 22, 6, c.S6, addr56); }
        uint addr57 = c.S0;
        uint addr58 = c.S5;
        c.A3 = (uint)(c.S0 + c.S5); if (CpuTracking) { PgxpCpu.Add(7, 16, 21, c.A3, addr57, addr58); }
        uint addr59 = c.S5;
        c.S5 = (uint)(c.S5 + 6); if (CpuTracking) { PgxpCpu.Addi(21, 21, 6, c.S5, addr59); }
        uint addr60 = c.S0;
        uint addr61 = c.S4;
        c.V1 = (uint)(c.S0 + c.S4); if (CpuTracking) { PgxpCpu.Add(3, 16, 20, c.V1, addr60, addr61); }
        c.V0 = e.ReadU8(c.S1); if (CpuTracking) PgxpCpu.Invalidate(2);
        uint addr62 = c.S4;
        c.S4 = (uint)(c.S4 + 6); if (CpuTracking) { PgxpCpu.Addi(20, 20, 6, c.S4, addr62); }
        e.WriteU8(c.SP + 30, (byte)c.V0); if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30), c.V0); }
        uint addr63 = c.S0;
        uint addr64 = c.S3;
        c.V0 = (uint)(c.S0 + c.S3); if (CpuTracking) { PgxpCpu.Add(2, 16, 19, c.V0, addr63, addr64); }
        c.V0 = e.ReadU8(c.V0); if (CpuTracking) PgxpCpu.Invalidate(2);
        uint addr65 = c.S1;
        c.S1 = (uint)(c.S1 + 6); if (CpuTracking) { PgxpCpu.Addi(17, 17, 6, c.S1, addr65); }
        e.WriteU8(c.SP + 31, (byte)c.V0); if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31), c.V0); }
        c.V1 = e.ReadU8(c.V1); if (CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = e.ReadU16(c.SP + 136); if (CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 136), c.V0);
        c.A1 = e.ReadU32(c.SP + 184); if (CpuTracking) PgxpCpu.Lw(5, (uint)(c.SP + 184), c.A1);
        uint addr66 = c.V0;
        uint addr67 = c.V1;
        c.V0 = (uint)(c.V0 + c.V1); if (CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, addr66, addr67); }
        uint addr68 = c.V0;
        // Here x = slot halfword + byte 2 - 8, with no one-pixel shift.
        c.V0 = (uint)(c.V0 - 8); if (CpuTracking) { PgxpCpu.Addi(2, 2, -8, c.V0, addr68); }
        e.WriteU16(c.SP + 20, (ushort)c.V0); if (CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 20), c.V0); }
        c.V0 = e.ReadU8(c.A3); if (CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = e.ReadU16(c.SP + 140); if (CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 140), c.V1);
        uint addr69 = c.V0;
        // Here y = slot halfword + byte 3 - 72, with no drift from FP+84.
        c.V0 = (uint)(c.V0 - 72); if (CpuTracking) { PgxpCpu.Addi(2, 2, -72, c.V0, addr69); }
        uint addr70 = c.V1;
        uint addr71 = c.V0;
        c.V1 = (uint)(c.V1 + c.V0); if (CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, addr70, addr71); }
        e.WriteU16(c.SP + 22, (ushort)c.V1); if (CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 22), c.V1); }
        c.V0 = e.ReadU8(c.T0); if (CpuTracking) PgxpCpu.Invalidate(2);
        uint addr72 = c.S2;
        c.S2 = (uint)(c.S2 + 1); if (CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, addr72); }
        e.WriteU16(c.SP + 24, (ushort)c.V0); if (CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 24), c.V0); }
        c.V0 = e.ReadU8(c.T1); if (CpuTracking) PgxpCpu.Invalidate(2);
        uint addr73 = c.S3;
        c.S3 = (uint)(c.S3 + 6); if (CpuTracking) { PgxpCpu.Addi(19, 19, 6, c.S3, addr73); }
        e.WriteU16(c.SP + 26, (ushort)c.V0); if (CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 26), c.V0); }
        c.RA = 2148545668u; if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        uint sltIn2 = c.S2;
        // Two passes use the 12 bytes copied from base+772.
        c.V0 = ((int)c.S2 < 2) ? 1u : 0u; if (CpuTracking) { PgxpCpu.Slti(2, 18, 2, c.V0, sltIn2); }
        if (c.V0 != 0) goto L_80103828;
        uint addr74 = c.SP;
        c.A0 = (uint)(c.SP + 16); if (CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, addr74); }
        // Skips the four-entry loop, then reaches the same FP+5 test below, which returns when the
        // byte is zero.
        goto L_8010415C;
    L_801038FC:
        c.S2 = 0u; if (CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
        c.S7 = 5u; if (CpuTracking) { PgxpCpu.Const(23, c.S7); }
        c.S6 = 4u; if (CpuTracking) { PgxpCpu.Const(22, c.S6); }
        c.S5 = 3u; if (CpuTracking) { PgxpCpu.Const(21, c.S5); }
        c.S4 = 2u; if (CpuTracking) { PgxpCpu.Const(20, c.S4); }
        c.S3 = 1u; if (CpuTracking) { PgxpCpu.Const(19, c.S3); }
        uint addr75 = c.SP;
        // The third loop reads the table at SP+112 and computes x and y with the same FP+84 terms
        // as the first loop.
        c.S0 = (uint)(c.SP + 112); if (CpuTracking) { PgxpCpu.Addi(16, 29, 112, c.S0, addr75); }
        c.S1 = c.S0; if (CpuTracking) { PgxpCpu.Move(17, 16, c.S1); }
    L_8010393C:
        uint addr76 = c.SP;
        c.A0 = (uint)(c.SP + 16); if (CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, addr76); }
        Poll(c, m);
        c.A2 = 9u; if (CpuTracking) { PgxpCpu.Const(6, c.A2); }
        uint addr77 = c.S0;
        uint addr78 = c.S7;
        c.T2 = (uint)(c.S0 + c.S7); if (CpuTracking) { PgxpCpu.Add(10, 16, 23, c.T2, addr77, addr78); }
        uint addr79 = c.S7;
        c.S7 = (uint)(c.S7 + 6); if (CpuTracking) { PgxpCpu.Addi(23, 23, 6, c.S7, addr79); }
        uint addr80 = c.S0;
        uint addr81 = c.S6;
        c.T1 = (uint)(c.S0 + c.S6); if (CpuTracking) { PgxpCpu.Add(9, 16, 22, c.T1, addr80, addr81); }
        uint addr82 = c.S6;
        c.S6 = (uint)(c.S6 + 6); if (CpuTracking) { PgxpCpu.Addi(22, 22, 6, c.S6, addr82); }
        uint addr83 = c.S0;
        uint addr84 = c.S5;
        c.T0 = (uint)(c.S0 + c.S5); if (CpuTracking) { PgxpCpu.Add(8, 16, 21, c.T0, addr83, addr84); }
        uint addr85 = c.S5;
        c.S5 = (uint)(c.S5 + 6); if (CpuTracking) { PgxpCpu.Addi(21, 21, 6, c.S5, addr85); }
        uint addr86 = c.S0;
        uint addr87 = c.S4;
        c.V1 = (uint)(c.S0 + c.S4); if (CpuTracking) { PgxpCpu.Add(3, 16, 20, c.V1, addr86, addr87); }
        c.A1 = e.ReadU32(c.SP + 184); if (CpuTracking) PgxpCpu.Lw(5, (uint)(c.SP + 184), c.A1);
        c.V0 = e.ReadU8(c.S1); if (CpuTracking) PgxpCpu.Invalidate(2);
        uint addr88 = c.S4;
        c.S4 = (uint)(c.S4 + 6); if (CpuTracking) { PgxpCpu.Addi(20, 20, 6, c.S4, addr88); }
        e.WriteU8(c.SP + 30, (byte)c.V0); if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30), c.V0); }
        uint addr89 = c.S0;
        uint addr90 = c.S3;
        c.V0 = (uint)(c.S0 + c.S3); if (CpuTracking) { PgxpCpu.Add(2, 16, 19, c.V0, addr89, addr90); }
        c.V0 = e.ReadU8(c.V0); if (CpuTracking) PgxpCpu.Invalidate(2);
        uint addr91 = c.S1;
        c.S1 = (uint)(c.S1 + 6); if (CpuTracking) { PgxpCpu.Addi(17, 17, 6, c.S1, addr91); }
        e.WriteU8(c.SP + 31, (byte)c.V0); if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31), c.V0); }
        c.A3 = e.ReadU8(c.V1); if (CpuTracking) PgxpCpu.Invalidate(7);
        c.V1 = e.ReadU16(c.SP + 136); if (CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 136), c.V1);
        c.V0 = e.ReadU16(c.FP + 84); if (CpuTracking) PgxpCpu.Lh(2, (uint)(c.FP + 84), c.V0);
        uint addr92 = c.V1;
        uint addr93 = c.A3;
        c.V1 = (uint)(c.V1 + c.A3); if (CpuTracking) { PgxpCpu.Add(3, 3, 7, c.V1, addr92, addr93); }
        uint addr94 = c.V0;
        c.V0 = (uint)(c.V0 >> 2); if (CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, addr94); }
        uint addr95 = c.V0;
        c.V0 = (uint)(c.V0 & 1); if (CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, addr95); }
        uint addr96 = c.V0;
        c.V0 = (uint)(c.V0 - 8); if (CpuTracking) { PgxpCpu.Addi(2, 2, -8, c.V0, addr96); }
        c.A3 = e.ReadU16(c.SP + 140); if (CpuTracking) PgxpCpu.Lh(7, (uint)(c.SP + 140), c.A3);
        uint addr97 = c.V1;
        uint addr98 = c.V0;
        c.V1 = (uint)(c.V1 + c.V0); if (CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, addr97, addr98); }
        e.WriteU16(c.SP + 20, (ushort)c.V1); if (CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 20), c.V1); }
        c.V1 = e.ReadU8(c.T0); if (CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = e.ReadU16(c.FP + 84); if (CpuTracking) PgxpCpu.Lh(2, (uint)(c.FP + 84), c.V0);
        uint addr99 = c.A3;
        c.A3 = (uint)(c.A3 - 72); if (CpuTracking) { PgxpCpu.Addi(7, 7, -72, c.A3, addr99); }
        uint addr100 = c.V1;
        uint addr101 = c.A3;
        c.V1 = (uint)(c.V1 + c.A3); if (CpuTracking) { PgxpCpu.Add(3, 3, 7, c.V1, addr100, addr101); }
        uint addr102 = c.V0;
        c.V0 = (uint)(c.V0 >> 1); if (CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, addr102); }
        uint addr103 = c.V1;
        uint addr104 = c.V0;
        c.V1 = (uint)(c.V1 - c.V0); if (CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, addr103, addr104); }
        e.WriteU16(c.SP + 22, (ushort)c.V1); if (CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 22), c.V1); }
        c.V0 = e.ReadU8(c.T1); if (CpuTracking) PgxpCpu.Invalidate(2);
        uint addr105 = c.S2;
        c.S2 = (uint)(c.S2 + 1); if (CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, addr105); }
        e.WriteU16(c.SP + 24, (ushort)c.V0); if (CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 24), c.V0); }
        c.V0 = e.ReadU8(c.T2); if (CpuTracking) PgxpCpu.Invalidate(2);
        uint addr106 = c.S3;
        c.S3 = (uint)(c.S3 + 6); if (CpuTracking) { PgxpCpu.Addi(19, 19, 6, c.S3, addr106); }
        e.WriteU16(c.SP + 26, (ushort)c.V0); if (CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 26), c.V0); }
        c.RA = 2148545880u; if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        uint sltIn3 = c.S2;
        // Four passes use the 24 bytes copied from base+784.
        c.V0 = ((int)c.S2 < 4) ? 1u : 0u; if (CpuTracking) { PgxpCpu.Slti(2, 18, 4, c.V0, sltIn3); }
        if (c.V0 != 0) goto L_8010393C;
        uint addr107 = c.SP;
        c.A0 = (uint)(c.SP + 16); if (CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, addr107); }
    L_8010415C:
        c.V0 = e.ReadU8(c.FP + 5); if (CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 != 0u) goto L_80104320;
        c.S2 = 0u; if (CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
        goto L_80104A18;
    L_80104320:
        c.S2 = 0u; if (CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
        // Record loop setup. S3 = FP + 16i, and S5, S6 and S7 are 4, 8 and 12 plus 16i. So record
        // i has words w0..w3 at FP+116+16i+0, +4, +8 and +12, and the four records span
        // FP+116..FP+179.
        c.S7 = 12u; if (CpuTracking) { PgxpCpu.Const(23, c.S7); }
        c.S3 = c.FP; if (CpuTracking) { PgxpCpu.Move(19, 30, c.S3); }
        c.S6 = 8u; if (CpuTracking) { PgxpCpu.Const(22, c.S6); }
        c.S5 = 4u; if (CpuTracking) { PgxpCpu.Const(21, c.S5); }
    L_80104348:
        Poll(c, m);
        uint addr134 = c.FP;
        uint addr135 = c.S5;
        // First w1 += w2, then w2 += 32. After a reset sets w2 to -1, w1 changes by -1, then 31,
        // then 63 on the next three passes, because the step grows by 32 each time.
        c.S0 = (uint)(c.FP + c.S5); if (CpuTracking) { PgxpCpu.Add(16, 30, 21, c.S0, addr134, addr135); }
        uint addr136 = c.FP;
        uint addr137 = c.S6;
        c.S1 = (uint)(c.FP + c.S6); if (CpuTracking) { PgxpCpu.Add(17, 30, 22, c.S1, addr136, addr137); }
        c.V0 = e.ReadU32(c.S0 + 116); if (CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 116), c.V0);
        c.V1 = e.ReadU32(c.S1 + 116); if (CpuTracking) PgxpCpu.Lw(3, (uint)(c.S1 + 116), c.V1);
        uint addr138 = c.V0;
        uint addr139 = c.V1;
        c.V0 = (uint)(c.V0 + c.V1); if (CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, addr138, addr139); }
        e.WriteU32(c.S0 + 116, c.V0); if (CpuTracking) { PgxpCpu.Sw(2, (uint)(c.S0 + 116), c.V0); }
        c.V0 = e.ReadU32(c.S1 + 116); if (CpuTracking) PgxpCpu.Lw(2, (uint)(c.S1 + 116), c.V0);
        uint addr140 = c.SP;
        c.A2 = (uint)(c.SP + 136); if (CpuTracking) { PgxpCpu.Addi(6, 29, 136, c.A2, addr140); }
        uint addr141 = c.V0;
        c.V0 = (uint)(c.V0 + 32); if (CpuTracking) { PgxpCpu.Addi(2, 2, 32, c.V0, addr141); }
        e.WriteU32(c.S1 + 116, c.V0); if (CpuTracking) { PgxpCpu.Sw(2, (uint)(c.S1 + 116), c.V0); }
        // func_80028638 is called with w0 and the updated w1 in place of FP+88 and FP+92. It
        // refills SP+136 and SP+140 for this record.
        c.A0 = e.ReadU32(c.S3 + 116); if (CpuTracking) PgxpCpu.Lw(4, (uint)(c.S3 + 116), c.A0);
        c.A1 = e.ReadU32(c.S0 + 116); if (CpuTracking) PgxpCpu.Lw(5, (uint)(c.S0 + 116), c.A1);
        uint addr142 = c.SP;
        c.A3 = (uint)(c.SP + 140); if (CpuTracking) { PgxpCpu.Addi(7, 29, 140, c.A3, addr142); }
        c.RA = 2148545984u; if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80028638(c, m);
        uint addr143 = c.SP;
        c.A0 = (uint)(c.SP + 16); if (CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, addr143); }
        // These sprites use 8 as the third GsSortFastSprite argument, where the table loops used
        // 9. Offset 30 gets 96.
        c.A2 = 8u; if (CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.V0 = 96u; if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.A1 = e.ReadU32(c.SP + 184); if (CpuTracking) PgxpCpu.Lw(5, (uint)(c.SP + 184), c.A1);
        uint addr144 = c.FP;
        uint addr145 = c.S7;
        c.S4 = (uint)(c.FP + c.S7); if (CpuTracking) { PgxpCpu.Add(20, 30, 23, c.S4, addr144, addr145); }
        e.WriteU8(c.SP + 30, (byte)c.V0); if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30), c.V0); }
        c.V1 = e.ReadU32(c.S4 + 116); if (CpuTracking) PgxpCpu.Lw(3, (uint)(c.S4 + 116), c.V1);
        c.V0 = 16u; if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Width and height are both 16 for every record sprite.
        e.WriteU16(c.SP + 24, (ushort)c.V0); if (CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 24), c.V0); }
        e.WriteU16(c.SP + 26, (ushort)c.V0); if (CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 26), c.V0); }
        c.V0 = e.ReadU16(c.SP + 136); if (CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 136), c.V0);
        c.A3 = e.ReadU16(c.SP + 140); if (CpuTracking) PgxpCpu.Lh(7, (uint)(c.SP + 140), c.A3);
        uint addr146 = c.V1;
        // The byte at offset 31 is w3 * 8 + 32, with only the low 8 bits stored. When w3 is 0 or
        // 1, as after a reset, this gives 32 or 40.
        c.V1 = (uint)(c.V1 << 3); if (CpuTracking) { PgxpCpu.Sll(3, 3, 3, c.V1, addr146); }
        uint addr147 = c.V1;
        c.V1 = (uint)(c.V1 + 32); if (CpuTracking) { PgxpCpu.Addi(3, 3, 32, c.V1, addr147); }
        e.WriteU8(c.SP + 31, (byte)c.V1); if (CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31), c.V1); }
        // The slot halfwords are used as x and y directly, with no table offset or bias.
        e.WriteU16(c.SP + 20, (ushort)c.V0); if (CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 20), c.V0); }
        e.WriteU16(c.SP + 22, (ushort)c.A3); if (CpuTracking) { PgxpCpu.Sh(7, (uint)(c.SP + 22), c.A3); }
        c.RA = 2148546056u; if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // The full word at SP+140 is compared as signed. Values below 225 keep the record as it
        // is, and 225 or more reset it.
        c.V0 = e.ReadU32(c.SP + 140); if (CpuTracking) PgxpCpu.Lw(2, (uint)(c.SP + 140), c.V0);
        uint addr148 = c.V0;
        c.V0 = ((int)c.V0 < 225) ? 1u : 0u; if (CpuTracking) { PgxpCpu.Slti(2, 2, 225, c.V0, addr148); }
        if (c.V0 != 0u) goto L_80104538;
        c.RA = 2148546084u; if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Reset. The return value of func_80014754 is masked to 0..63 and used as r in both
        // position words.
        CastlevaniaChronicles_main.func_80014754(c, m);
        uint addr149 = c.V0;
        c.V0 = (uint)(c.V0 & 63); if (CpuTracking) { PgxpCpu.Andi(2, 2, 63, c.V0, addr149); }
        c.V1 = e.ReadU16(c.FP + 84); if (CpuTracking) PgxpCpu.Lh(3, (uint)(c.FP + 84), c.V1);
        c.A0 = e.ReadU32(c.FP + 88); if (CpuTracking) PgxpCpu.Lw(4, (uint)(c.FP + 88), c.A0);
        uint addr150 = c.V1;
        c.V1 = (uint)(c.V1 >> 2); if (CpuTracking) { PgxpCpu.Srl(3, 3, 2, c.V1, addr150); }
        uint addr151 = c.V1;
        c.V1 = (uint)(c.V1 & 1); if (CpuTracking) { PgxpCpu.Andi(3, 3, 1, c.V1, addr151); }
        uint addr152 = c.V1;
        uint addr153 = c.V0;
        // w0 = FP+88 + ((((FP+84 >> 2) & 1) + r) << 8). For example, FP+84 = 30 and r = 40 give (7
        // & 1) + 40 = 41, so w0 = FP+88 + 10496.
        c.V1 = (uint)(c.V1 + c.V0); if (CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, addr152, addr153); }
        uint addr154 = c.V1;
        c.V1 = (uint)(c.V1 << 8); if (CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, addr154); }
        uint addr155 = c.A0;
        uint addr156 = c.V1;
        c.A0 = (uint)(c.A0 + c.V1); if (CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, addr155, addr156); }
        e.WriteU32(c.S3 + 116, c.A0); if (CpuTracking) { PgxpCpu.Sw(4, (uint)(c.S3 + 116), c.A0); }
        c.A0 = e.ReadU16(c.FP + 84); if (CpuTracking) PgxpCpu.Lh(4, (uint)(c.FP + 84), c.A0);
        c.V1 = 2863267840u; if (CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        uint addr157 = c.V1;
        c.V1 = (uint)(c.V1 | 43691); if (CpuTracking) { PgxpCpu.Ori(3, 3, 43691, c.V1, addr157); }
        uint addr158 = c.A0;
        uint addr159 = c.V1;
        // Multiplying by this constant and taking HI >> 1 gives the value divided by 3, rounded
        // down. For example, 30 * constant has HI = 20, and 20 >> 1 = 10.
        ulong mult2_result = (ulong)addr158 * (ulong)addr159;
        c.LO = (uint)mult2_result;
        c.HI = (uint)(mult2_result >> 32);
        if (CpuTracking) { PgxpCpu.Mult(4, 3, c.HI, c.LO, addr158, addr159, false); }
        c.T3 = c.HI;
        if (CpuTracking) { PgxpCpu.Mfhi(11, c.T3, c.HI); }
        uint addr160 = c.T3;
        c.V1 = (uint)(c.T3 >> 1); if (CpuTracking) { PgxpCpu.Srl(3, 11, 1, c.V1, addr160); }
        uint addr161 = c.V1;
        c.V1 = (uint)(c.V1 & 65535); if (CpuTracking) { PgxpCpu.Andi(3, 3, 65535, c.V1, addr161); }
        uint addr162 = c.V1;
        // w1 = FP+92 + ((r - (FP+84 / 3 - 32)) << 8). For example, FP+84 = 30 and r = 40 give 40 -
        // (10 - 32) = 62, so w1 = FP+92 + 15872.
        c.V1 = (uint)(c.V1 - 32); if (CpuTracking) { PgxpCpu.Addi(3, 3, -32, c.V1, addr162); }
        uint addr163 = c.V0;
        uint addr164 = c.V1;
        c.V0 = (uint)(c.V0 - c.V1); if (CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, addr163, addr164); }
        c.V1 = e.ReadU32(c.FP + 92); if (CpuTracking) PgxpCpu.Lw(3, (uint)(c.FP + 92), c.V1);
        uint addr165 = c.V0;
        c.V0 = (uint)(c.V0 << 8); if (CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, addr165); }
        uint addr166 = c.V1;
        uint addr167 = c.V0;
        c.V1 = (uint)(c.V1 + c.V0); if (CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, addr166, addr167); }
        // w2 restarts at -1 as a 32-bit value. The increment of 32 on the next pass makes it 31,
        // and so on.
        c.V0 = 4294967295u; if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU32(c.S0 + 116, c.V1); if (CpuTracking) { PgxpCpu.Sw(3, (uint)(c.S0 + 116), c.V1); }
        e.WriteU32(c.S1 + 116, c.V0); if (CpuTracking) { PgxpCpu.Sw(2, (uint)(c.S1 + 116), c.V0); }
        c.RA = 2148546184u; if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // A second func_80014754 call supplies w3, keeping only its low bit, so w3 is 0 or 1.
        CastlevaniaChronicles_main.func_80014754(c, m);
        uint addr168 = c.V0;
        c.V0 = (uint)(c.V0 & 1); if (CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, addr168); }
        e.WriteU32(c.S4 + 116, c.V0); if (CpuTracking) { PgxpCpu.Sw(2, (uint)(c.S4 + 116), c.V0); }
    L_80104538:
        uint addr169 = c.S7;
        // All four record offsets step by 16 to the next record, and the loop stops after S2
        // reaches 4.
        c.S7 = (uint)(c.S7 + 16); if (CpuTracking) { PgxpCpu.Addi(23, 23, 16, c.S7, addr169); }
        uint addr170 = c.S3;
        c.S3 = (uint)(c.S3 + 16); if (CpuTracking) { PgxpCpu.Addi(19, 19, 16, c.S3, addr170); }
        uint addr171 = c.S6;
        c.S6 = (uint)(c.S6 + 16); if (CpuTracking) { PgxpCpu.Addi(22, 22, 16, c.S6, addr171); }
        uint addr172 = c.S2;
        c.S2 = (uint)(c.S2 + 1); if (CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, addr172); }
        uint sltIn4 = c.S2;
        c.V0 = ((int)c.S2 < 4) ? 1u : 0u; if (CpuTracking) { PgxpCpu.Slti(2, 18, 4, c.V0, sltIn4); }
        uint addr173 = c.S5;
        c.S5 = (uint)(c.S5 + 16); if (CpuTracking) { PgxpCpu.Addi(21, 21, 16, c.S5, addr173); }
        if (c.V0 != 0u) goto L_80104348;
    L_80104A18:
        c.RA = e.ReadU32(c.SP + 180); if (CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 180), c.RA);
        c.FP = e.ReadU32(c.SP + 176); if (CpuTracking) PgxpCpu.Lw(30, (uint)(c.SP + 176), c.FP);
        c.S7 = e.ReadU32(c.SP + 172); if (CpuTracking) PgxpCpu.Lw(23, (uint)(c.SP + 172), c.S7);
        c.S6 = e.ReadU32(c.SP + 168); if (CpuTracking) PgxpCpu.Lw(22, (uint)(c.SP + 168), c.S6);
        c.S5 = e.ReadU32(c.SP + 164); if (CpuTracking) PgxpCpu.Lw(21, (uint)(c.SP + 164), c.S5);
        c.S4 = e.ReadU32(c.SP + 160); if (CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 160), c.S4);
        c.S3 = e.ReadU32(c.SP + 156); if (CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 156), c.S3);
        c.S2 = e.ReadU32(c.SP + 152); if (CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 152), c.S2);
        c.S1 = e.ReadU32(c.SP + 148); if (CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 148), c.S1);
        c.S0 = e.ReadU32(c.SP + 144); if (CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 144), c.S0);
        uint addr174 = c.SP;
        // Releasing the 184 bytes returns SP to the value the caller passed in. The A0 copy at
        // SP+184 now sits at the caller's SP.
        c.SP = (uint)(c.SP + 184); if (CpuTracking) { PgxpCpu.Addi(29, 29, 184, c.SP, addr174); }
        return;
    }
}
