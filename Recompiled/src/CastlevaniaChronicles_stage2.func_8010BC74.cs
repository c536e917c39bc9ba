/*
 * Copies a 52-byte table from 0x801A0A90 onto the stack, then uses it with the object passed in A1
 * to queue sprites through GsSortFastSprite into the list passed in A0. func_80027134, byte 8 and
 * byte 2 of the object can each stop the work early and send control straight to the epilogue.
 * Otherwise func_80028638 receives two words of the object and the addresses of the stack words at
 * SP+0x70 and SP+0x74, and those words then serve as x and y for two 32x32 sprites. When bit 0x80
 * of the object's word at offset 128 is set, up to four 16x16 sprites follow, one for each of its
 * low four bits that is clear. Each such sprite gets its position from its own word pair at
 * 0x8021EB68 and its texture bytes from the stack table. Every MIPS operation is mirrored into
 * PgxpCpu while Pgxp.CpuTracking is on.
 */
using System.Numerics;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// The frame of 0xA0 bytes holds a sprite record at SP+0x10, the copied table at
    /// SP+0x38..SP+0x6B, the two position words at SP+0x70 and SP+0x74, and saved registers at
    /// SP+0x78..SP+0x9F. FP keeps the first argument and S6 the second for the whole body, and the
    /// code relies on both keeping their values across every call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010BC74(RecompOne.Runtime.Context.CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // Prologue: the stack pointer drops by 0xA0, then FP, S7..S1 and RA are stored. S0 is
        // stored inside whichever copy branch runs, and both branches use the same slot, so the
        // epilogue can restore every one of them.
        uint prev = c.SP;
        c.SP = c.SP - 0xA0u;
        // Each tracker call passes MIPS register numbers (29 SP, 30 FP, 31 RA, 16..23 S0..S7, 4..7
        // A0..A3, 2..3 V0..V1, 8..11 T0..T3) together with the value just computed.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -160, c.SP, prev); }
        mem.WriteU32((c.SP) + 0x98u, c.FP);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, (c.SP) + 152u, c.FP); }
        c.FP = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(30, 4, c.A0); }
        mem.WriteU32((c.SP) + 0x90u, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, (c.SP) + 144u, c.S6); }
        c.S6 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 5, c.A1); }
        // A0 becomes the copy destination, so the table lands at SP+0x38.
        c.A0 = (c.SP) + 0x38u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 56, c.A0, c.SP); }
        // V1 = 0x801A0000 + 2704 = 0x801A0A90 is the copy source. V0 takes its low two bits, and
        // that value chooses between the two copy loops.
        c.V0 = 0x801A0000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, 2148532224); }
        c.V1 = (c.V0) + 2704u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, 2704, c.V1, c.V0); }
        c.V0 = (c.V1) & 3u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, 3, c.V0, c.V1); }
        mem.WriteU32((c.SP) + 0x9Cu, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (c.SP) + 156u, c.RA); }
        mem.WriteU32((c.SP) + 0x94u, c.S7);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, (c.SP) + 148u, c.S7); }
        mem.WriteU32((c.SP) + 0x8Cu, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, (c.SP) + 140u, c.S5); }
        mem.WriteU32((c.SP) + 0x88u, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, (c.SP) + 136u, c.S4); }
        mem.WriteU32((c.SP) + 0x84u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, (c.SP) + 132u, c.S3); }
        mem.WriteU32((c.SP) + 0x80u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (c.SP) + 128u, c.S2); }
        mem.WriteU32((c.SP) + 0x7Cu, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (c.SP) + 124u, c.S1); }
        // A nonzero V0 means the source is not a multiple of four. This branch then moves each
        // word with paired left/right partial loads and stores, which work at any alignment. The
        // else branch uses whole-word reads and writes. Both branches copy the same 48 bytes.
        if ((c.V0) != 0)
        {
            mem.WriteU32((c.SP) + 0x78u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (c.SP) + 120u, c.S0); }
            // V0 marks the end of the source at base + 48. With 16 bytes per pass, V1 takes the
            // values base, base+16 and base+32, so the loop runs three times and stops when V1
            // equals V0.
            c.V0 = (c.V1) + 48u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 48, c.V0, c.V1); }
            while (true)
            {
                // Interrupts.Poll is called at the start of every pass of each loop in this
                // method.
                Interrupts.Poll(c, m);
                // Each register is filled in two halves: ReadWordLeft at offset +3 and
                // ReadWordRight at offset +0. T0..T3 are passed in so that each half merges into
                // the bytes the other has already set.
                c.T0 = mem.ReadWordLeft(c.T0, (c.V1) + 3u);
                // Partial-word loads only mark the register as untracked, whereas the aligned loop
                // hands the loaded value to PgxpCpu.Lw.
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
                c.T0 = mem.ReadWordRight(c.T0, (c.V1) + 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
                c.T1 = mem.ReadWordLeft(c.T1, (c.V1) + 7u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
                c.T1 = mem.ReadWordRight(c.T1, (c.V1) + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
                c.T2 = mem.ReadWordLeft(c.T2, (c.V1) + 11u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
                c.T2 = mem.ReadWordRight(c.T2, (c.V1) + 8u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
                c.T3 = mem.ReadWordLeft(c.T3, (c.V1) + 15u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
                c.T3 = mem.ReadWordRight(c.T3, (c.V1) + 12u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
                // The stores mirror the loads: left at +3 and right at +0 write all four bytes of
                // a word, whatever the alignment of A0.
                mem.WriteWordLeft((c.A0) + 3u, c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0) + 3u, c.T0); }
                mem.WriteWordRight((c.A0) + 0u, c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0) + 0u, c.T0); }
                mem.WriteWordLeft((c.A0) + 7u, c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0) + 7u, c.T1); }
                mem.WriteWordRight((c.A0) + 4u, c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0) + 4u, c.T1); }
                mem.WriteWordLeft((c.A0) + 11u, c.T2);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0) + 11u, c.T2); }
                mem.WriteWordRight((c.A0) + 8u, c.T2);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0) + 8u, c.T2); }
                mem.WriteWordLeft((c.A0) + 15u, c.T3);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0) + 15u, c.T3); }
                mem.WriteWordRight((c.A0) + 12u, c.T3);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0) + 12u, c.T3); }
                prev = c.V1;
                c.V1 = (c.V1) + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, prev); }
                if ((c.V1) == (c.V0))
                {
                    break;
                }
                // A0 advances only when the loop goes on, because the break skips this step. The
                // step just after the loop makes up for that, so A0 ends 48 bytes past SP+0x38,
                // the same distance V1 has moved.
                prev = c.A0;
                c.A0 = (c.A0) + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 16, c.A0, prev); }
            }
            // Both branches leave A0 at SP+0x68 and reload V0 with 0x801A0000, the base that the
            // next step adds 2752 to.
            prev = c.A0;
            c.A0 = (c.A0) + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 16, c.A0, prev); }
            c.V0 = 0x801A0000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, 2148532224); }
        }
        else
        {
            mem.WriteU32((c.SP) + 0x78u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (c.SP) + 120u, c.S0); }
            c.V0 = (c.V1) + 48u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 48, c.V0, c.V1); }
            while (true)
            {
                Interrupts.Poll(c, m);
                // Aligned copy: four full-word loads, then four full-word stores, move 16 bytes
                // per pass, and the tracker receives the actual values.
                c.T0 = mem.ReadU32((c.V1) + 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, (c.V1) + 0u, c.T0); }
                c.T1 = mem.ReadU32((c.V1) + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, (c.V1) + 4u, c.T1); }
                c.T2 = mem.ReadU32((c.V1) + 8u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, (c.V1) + 8u, c.T2); }
                c.T3 = mem.ReadU32((c.V1) + 12u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, (c.V1) + 12u, c.T3); }
                mem.WriteU32((c.A0) + 0u, c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, (c.A0) + 0u, c.T0); }
                mem.WriteU32((c.A0) + 4u, c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, (c.A0) + 4u, c.T1); }
                mem.WriteU32((c.A0) + 8u, c.T2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, (c.A0) + 8u, c.T2); }
                mem.WriteU32((c.A0) + 12u, c.T3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, (c.A0) + 12u, c.T3); }
                prev = c.V1;
                c.V1 = (c.V1) + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, prev); }
                if ((c.V1) == (c.V0))
                {
                    break;
                }
                prev = c.A0;
                c.A0 = (c.A0) + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 16, c.A0, prev); }
            }
            prev = c.A0;
            c.A0 = (c.A0) + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 16, c.A0, prev); }
            c.V0 = 0x801A0000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, 2148532224); }
        }
        // 0x801A0000 + 2752 = 0x801A0AC0, which sits directly after the 48 bytes just copied (2704
        // + 48 = 2752). Its four bytes go to SP+0x68..SP+0x6B, so the stack holds one contiguous
        // 52-byte copy starting at SP+0x38.
        c.T3 = (c.V0) + 2752u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, 2752, c.T3, c.V0); }
        c.T0 = mem.ReadWordLeft(c.T0, (c.T3) + 3u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T0 = mem.ReadWordRight(c.T0, (c.T3) + 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        mem.WriteWordLeft((c.SP) + 107u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.SP) + 107u, c.T0); }
        mem.WriteWordRight((c.SP) + 104u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.SP) + 104u, c.T0); }
        // func_80027134 receives the object in A0. A return of 0xFFFFFFFF skips all drawing and
        // goes straight to the epilogue.
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 22, c.S6); }
        c.RA = 0x8010BD68u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148580712u); }
        CastlevaniaChronicles_main.func_80027134(c, m);
        c.V1 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, 4294967295); }
        if ((c.V0) == (c.V1))
        {
            c.V0 = 0xFEu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 254); }
        }
        else
        {
            // V0 holds 0xFE for the test of byte 8 of the object. If that byte equals 0xFE,
            // nothing is drawn either.
            c.V0 = 0xFEu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 254); }
            c.V1 = mem.ReadU8((c.S6) + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            if ((c.V1) == (c.V0))
            {
                c.A2 = (c.SP) + 0x70u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 112, c.A2, c.SP); }
            }
            else
            {
                c.A2 = (c.SP) + 0x70u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 112, c.A2, c.SP); }
                // func_80028638 receives the object's words at offsets 88 and 92, plus the
                // addresses of SP+0x70 (A2) and SP+0x74 (A3). The sprites below take x and y from
                // those two stack words as they stand after the call.
                c.A0 = mem.ReadU32((c.S6) + 88u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.S6) + 88u, c.A0); }
                c.A1 = mem.ReadU32((c.S6) + 92u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.S6) + 92u, c.A1); }
                c.A3 = (c.SP) + 0x74u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 116, c.A3, c.SP); }
                c.RA = 0x8010BD94u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148580756u); }
                CastlevaniaChronicles_main.func_80028638(c, m);
                // A zero in byte 2 of the object ends the work here, after func_80028638 has run
                // but before any sprite is queued.
                c.V0 = mem.ReadU8((c.S6) + 2u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                if ((c.V0) != 0)
                {
                    // The word at offset 168 counts down. While it is positive, it is decremented,
                    // stored back, and adds an offset to x at SP+0x70. At zero or below it is not
                    // written back and x stays as it is.
                    c.V0 = mem.ReadU32((c.S6) + 168u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S6) + 168u, c.V0); }
                    if ((int)c.V0 <= 0)
                    {
                        prev = c.V0;
                        c.V0 = (c.V0) - 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, prev); }
                    }
                    else
                    {
                        prev = c.V0;
                        c.V0 = (c.V0) - 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, prev); }
                        mem.WriteU32((c.S6) + 168u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.S6) + 168u, c.V0); }
                        c.RA = 0x8010BDBCu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148580796u); }
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        // The offset comes from the low two bits of func_80014754's return,
                        // reduced by one when above zero. Bits 0, 1, 2 and 3 give offsets 0, 0, 1
                        // and 2, so x grows by at most 2.
                        c.S2 = (c.V0) & 3u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(18, 2, 3, c.S2, c.V0); }
                        if ((int)c.S2 > 0)
                        {
                            prev = c.S2;
                            c.S2 = (c.S2) - 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, -1, c.S2, prev); }
                        }
                        c.V0 = mem.ReadU32((c.SP) + 0x70u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.SP) + 112u, c.V0); }
                        prev = c.V0;
                        c.V0 = (c.V0) + (c.S2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 18, c.V0, prev, c.S2); }
                        mem.WriteU32((c.SP) + 0x70u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP) + 112u, c.V0); }
                    }
                    // The sprite record at SP+0x10 follows the GsSPRITE layout that
                    // GsSortFastSprite reads. It holds the attribute word at +0, x and y halfwords
                    // at +4 and +6, w and h at +8 and +10, tpage at +12, u and v bytes at +14 and
                    // +15, cx and cy at +16 and +18, and mx and my at +24 and +26. A1 (the first
                    // argument) and A2 = 13 are the call's other arguments.
                    c.A0 = (c.SP) + 0x10u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
                    c.A1 = c.FP;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 30, c.FP); }
                    c.A2 = 0x0Du;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, 13); }
                    c.V0 = 0x40u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 64); }
                    mem.WriteU32((c.SP) + 0x10u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.SP) + 16u, c.V0); }
                    c.V0 = 0x1Du;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 29); }
                    mem.WriteU16((c.SP) + 0x1Cu, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.SP) + 28u, c.V0); }
                    c.V0 = 0x30u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 48); }
                    mem.WriteU16((c.SP) + 0x20u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.SP) + 32u, c.V0); }
                    c.V0 = 0x1E5u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 485); }
                    c.S1 = 0x90u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(17, 144); }
                    mem.WriteU16((c.SP) + 0x22u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.SP) + 34u, c.V0); }
                    mem.WriteU16((c.SP) + 0x2Au, (ushort)(0u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (c.SP) + 42u, 0); }
                    mem.WriteU16((c.SP) + 0x28u, (ushort)(0u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (c.SP) + 40u, 0); }
                    c.V0 = mem.ReadU32((c.S6) + 136u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S6) + 136u, c.V0); }
                    c.V1 = mem.ReadU16((c.SP) + 0x74u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (c.SP) + 116u, c.V1); }
                    // S1 = 144 (v) and S0 = 32 (w and h) are kept in saved registers, so the
                    // second sprite can reuse them after GsSortFastSprite returns.
                    c.S0 = 0x20u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(16, 32); }
                    mem.WriteU8((c.SP) + 0x1Fu, (byte)(c.S1));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.SP) + 31u, c.S1); }
                    mem.WriteU16((c.SP) + 0x18u, (ushort)(c.S0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (c.SP) + 24u, c.S0); }
                    mem.WriteU16((c.SP) + 0x1Au, (ushort)(c.S0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (c.SP) + 26u, c.S0); }
                    prev = c.V0;
                    // u is derived from the object's word at offset 136 as (word << 5) - 112, and
                    // only the low byte is kept. For word 5 that is 160 - 112 = 48. For word 3 it
                    // is 96 - 112 = -16, stored as 0xF0 = 240.
                    c.V0 = (c.V0) << 5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, prev); }
                    prev = c.V0;
                    c.V0 = (c.V0) - 112u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -112, c.V0, prev); }
                    mem.WriteU8((c.SP) + 0x1Eu, (byte)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.SP) + 30u, c.V0); }
                    c.V0 = mem.ReadU16((c.SP) + 0x70u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (c.SP) + 112u, c.V0); }
                    prev = c.V1;
                    // The halfword reads zero-extend, but only the low 16 bits of each result are
                    // stored, so the coordinate still comes out signed. For example y = 10 gives
                    // 10 - 24 = 0xFFFFFFF2, stored as 0xFFF2, which is -14. The first sprite sits
                    // at x - 16, y - 24.
                    c.V1 = (c.V1) - 24u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -24, c.V1, prev); }
                    mem.WriteU16((c.SP) + 0x16u, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (c.SP) + 22u, c.V1); }
                    prev = c.V0;
                    c.V0 = (c.V0) - 16u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -16, c.V0, prev); }
                    mem.WriteU16((c.SP) + 0x14u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.SP) + 20u, c.V0); }
                    c.RA = 0x8010BE50u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148580944u); }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, mem);
                    // The second sprite reuses the record. u becomes 0xD0 = 208, x is again
                    // position x - 16, and y is position y + 8, exactly 32 below the first sprite.
                    // v, w and h are rewritten with the same values, while tpage, cx, cy, the
                    // attribute and mx/my carry over.
                    c.A0 = (c.SP) + 0x10u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
                    c.A1 = c.FP;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 30, c.FP); }
                    c.V0 = 0xD0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 208); }
                    mem.WriteU8((c.SP) + 0x1Eu, (byte)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.SP) + 30u, c.V0); }
                    c.V0 = mem.ReadU16((c.SP) + 0x70u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (c.SP) + 112u, c.V0); }
                    c.V1 = mem.ReadU16((c.SP) + 0x74u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (c.SP) + 116u, c.V1); }
                    c.A2 = 0x0Du;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, 13); }
                    mem.WriteU8((c.SP) + 0x1Fu, (byte)(c.S1));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.SP) + 31u, c.S1); }
                    mem.WriteU16((c.SP) + 0x18u, (ushort)(c.S0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (c.SP) + 24u, c.S0); }
                    mem.WriteU16((c.SP) + 0x1Au, (ushort)(c.S0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (c.SP) + 26u, c.S0); }
                    prev = c.V0;
                    c.V0 = (c.V0) - 16u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -16, c.V0, prev); }
                    prev = c.V1;
                    c.V1 = (c.V1) + 8u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 8, c.V1, prev); }
                    mem.WriteU16((c.SP) + 0x14u, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.SP) + 20u, c.V0); }
                    mem.WriteU16((c.SP) + 0x16u, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (c.SP) + 22u, c.V1); }
                    c.RA = 0x8010BE8Cu;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148581004u); }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, mem);
                    // Bit 0x80 of the word at offset 128 enables the four-slot loop. When that bit
                    // is clear, the function returns after the two sprites above.
                    c.V0 = mem.ReadU32((c.S6) + 128u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S6) + 128u, c.V0); }
                    prev = c.V0;
                    c.V0 = (c.V0) & 128u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 128, c.V0, prev); }
                    if ((c.V0) == 0)
                    {
                        c.S2 = 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(18, 1); }
                    }
                    else
                    {
                        // Loop setup for all four slots. tpage becomes 30. S4 counts slots 0..3,
                        // and S2 is the bit tested for each slot (1, 2, 4, 8). S3 walks 8-byte
                        // word pairs from 0x80220000 - 5272 = 0x8021EB68. S5 = 16 + 4*S4, and S7
                        // holds 16 for w, h and cx.
                        c.S2 = 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(18, 1); }
                        c.V0 = 0x1Eu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 30); }
                        mem.WriteU16((c.SP) + 0x1Cu, (ushort)(c.V0));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.SP) + 28u, c.V0); }
                        c.S4 = 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 0, 0u); }
                        c.S7 = 0x10u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(23, 16); }
                        c.V0 = 0x80220000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, 2148663296u); }
                        c.S3 = (c.V0) + (unchecked((uint)(-5272)));
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 2, -5272, c.S3, c.V0); }
                        c.S5 = 0x10u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(21, 16); }
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            // A set bit among the low four bits of the word at offset 128 skips
                            // that slot, and a clear bit draws it. For example, the word 0x85
                            // draws slots 1 and 3 only.
                            c.V0 = mem.ReadU32((c.S6) + 128u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S6) + 128u, c.V0); }
                            prev = c.V0;
                            c.V0 = (c.V0) & (c.S2);
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 18, c.V0, prev, c.S2); }
                            if ((c.V0) != 0)
                            {
                                c.V0 = (c.S4) << 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 20, 2, c.V0, c.S4); }
                            }
                            else
                            {
                                c.V0 = (c.S4) << 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 20, 2, c.V0, c.S4); }
                                // The word at offset 132 is a pointer. For the current slot, n =
                                // the word at pointer + 116 + 4*S4. Table entries are 3 bytes and
                                // start at n = 2, so S0 = SP+0x38 + 3*(n - 2). For n = 5 that is
                                // SP+0x41, so u, v and the cy byte come from SP+0x41..SP+0x43.
                                c.A1 = mem.ReadU32((c.S6) + 132u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.S6) + 132u, c.A1); }
                                prev = c.V0;
                                c.V0 = (c.A1) + (c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 2, c.V0, c.A1, prev); }
                                c.A0 = mem.ReadU32((c.V0) + 116u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.V0) + 116u, c.A0); }
                                c.V1 = (c.A0) - 2u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 4, -2, c.V1, c.A0); }
                                c.V0 = (c.V1) << 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, c.V1); }
                                prev = c.V0;
                                c.V0 = (c.V0) + (c.V1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1); }
                                c.V1 = (c.SP) + 0x38u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, 56, c.V1, c.SP); }
                                c.S0 = (c.V1) + (c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 3, 2, c.S0, c.V1, c.V0); }
                                c.V0 = 0x0Fu;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 15); }
                                c.S1 = mem.ReadU8((c.S0) + 2u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(17); }
                                // When n is 15, the cy byte comes instead from the four bytes at
                                // SP+0x68. It is read at an offset given by the word at pointer +
                                // 116 + S5, which is the entry four slots further along the same
                                // array.
                                if ((c.A0) != (c.V0))
                                {
                                    c.A2 = (c.SP) + 0x70u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 112, c.A2, c.SP); }
                                }
                                else
                                {
                                    c.A2 = (c.SP) + 0x70u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 112, c.A2, c.SP); }
                                    c.V0 = (c.A1) + (c.S5);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 21, c.V0, c.A1, c.S5); }
                                    uint address = (c.V0) + 116u;
                                    c.V0 = mem.ReadU32(address);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address, c.V0); }
                                    prev = c.V0;
                                    c.V0 = (c.SP) + (c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, c.SP, prev); }
                                    c.S1 = mem.ReadU8((c.V0) + 104u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(17); }
                                }
                                // func_80028638 runs again with this slot's word pair from S3 and
                                // the same two stack words, and this slot's x and y are read from
                                // them afterwards.
                                c.A0 = mem.ReadU32((c.S3) + 0u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.S3) + 0u, c.A0); }
                                c.A1 = mem.ReadU32((c.S3) + 4u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.S3) + 4u, c.A1); }
                                c.A3 = (c.SP) + 0x74u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 116, c.A3, c.SP); }
                                c.RA = 0x8010BF2Cu;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148581164u); }
                                CastlevaniaChronicles_main.func_80028638(c, m);
                                c.A0 = (c.SP) + 0x10u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, c.SP); }
                                // The slot's sprite uses cx = 16 and cy = cy byte + 480; for
                                // example, byte 3 gives 483. u and v come from S0+0 and S0+1, x =
                                // position x - 8, y = position y, and w = h = 16. tpage 30 and the
                                // attribute word remain from before.
                                c.V0 = (c.S1) + 480u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, 480, c.V0, c.S1); }
                                mem.WriteU16((c.SP) + 0x20u, (ushort)(c.S7));
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(23, (c.SP) + 32u, c.S7); }
                                mem.WriteU16((c.SP) + 0x22u, (ushort)(c.V0));
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.SP) + 34u, c.V0); }
                                c.V0 = mem.ReadU8((c.S0) + 0u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                c.V1 = mem.ReadU16((c.SP) + 0x74u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (c.SP) + 116u, c.V1); }
                                c.A1 = c.FP;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 30, c.FP); }
                                mem.WriteU8((c.SP) + 0x1Eu, (byte)(c.V0));
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.SP) + 30u, c.V0); }
                                c.A3 = mem.ReadU8((c.S0) + 1u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
                                c.V0 = mem.ReadU16((c.SP) + 0x70u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (c.SP) + 112u, c.V0); }
                                c.A2 = 0x0Du;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, 13); }
                                mem.WriteU16((c.SP) + 0x16u, (ushort)(c.V1));
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (c.SP) + 22u, c.V1); }
                                mem.WriteU16((c.SP) + 0x18u, (ushort)(c.S7));
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(23, (c.SP) + 24u, c.S7); }
                                mem.WriteU16((c.SP) + 0x1Au, (ushort)(c.S7));
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(23, (c.SP) + 26u, c.S7); }
                                prev = c.V0;
                                c.V0 = (c.V0) - 8u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8, c.V0, prev); }
                                mem.WriteU16((c.SP) + 0x14u, (ushort)(c.V0));
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (c.SP) + 20u, c.V0); }
                                mem.WriteU8((c.SP) + 0x1Fu, (byte)(c.A3));
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.SP) + 31u, c.A3); }
                                c.RA = 0x8010BF74u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148581236u); }
                                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                            }
                            // Moving to the next slot doubles the mask, steps S3 to the next
                            // 8-byte pair and increments S4. The loop stops once S4 reaches 4,
                            // after exactly four slots.
                            prev = c.S2;
                            c.S2 = (c.S2) << 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(18, 18, 1, c.S2, prev); }
                            prev = c.S3;
                            c.S3 = (c.S3) + 8u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 8, c.S3, prev); }
                            prev = c.S4;
                            c.S4 = (c.S4) + 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, 1, c.S4, prev); }
                            c.V0 = (uint)((int)c.S4 < 4 ? 1 : 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 20, 4, c.V0, c.S4); }
                            if ((c.V0) == 0)
                            {
                                break;
                            }
                            prev = c.S5;
                            c.S5 = (c.S5) + 4u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, 4, c.S5, prev); }
                        }
                        // S5 is advanced on the continue path and once more after the break, in
                        // the same way A0 is handled after the copy loops.
                        prev = c.S5;
                        c.S5 = (c.S5) + 4u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, 4, c.S5, prev); }
                    }
                }
            }
        }
        // Epilogue: every early exit above lands here. Each register saved in the prologue is
        // reloaded from its slot, and SP rises by 0xA0, so the caller gets back RA, FP and S0..S7
        // as they were.
        c.RA = mem.ReadU32((c.SP) + 0x9Cu);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (c.SP) + 156u, c.RA); }
        c.FP = mem.ReadU32((c.SP) + 0x98u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, (c.SP) + 152u, c.FP); }
        c.S7 = mem.ReadU32((c.SP) + 0x94u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, (c.SP) + 148u, c.S7); }
        c.S6 = mem.ReadU32((c.SP) + 0x90u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, (c.SP) + 144u, c.S6); }
        c.S5 = mem.ReadU32((c.SP) + 0x8Cu);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, (c.SP) + 140u, c.S5); }
        c.S4 = mem.ReadU32((c.SP) + 0x88u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, (c.SP) + 136u, c.S4); }
        c.S3 = mem.ReadU32((c.SP) + 0x84u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, (c.SP) + 132u, c.S3); }
        c.S2 = mem.ReadU32((c.SP) + 0x80u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (c.SP) + 128u, c.S2); }
        c.S1 = mem.ReadU32((c.SP) + 0x7Cu);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (c.SP) + 124u, c.S1); }
        c.S0 = mem.ReadU32((c.SP) + 0x78u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (c.SP) + 120u, c.S0); }
        prev = c.SP;
        c.SP = (c.SP) + 0xA0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 160, c.SP, prev); }
    }


}
