/*
 * Runs one per-frame update for the object whose pointer arrives in A0, written as a MIPS-style
 * routine over a CpuContext register file and PSMemory. It first copies a 12-word handler table
 * from 0x801007AC onto its own stack frame. It then uses the state byte at object offset 5 to pick
 * a handler: states 0x80 to 0x8E go through a 15-entry jump table at 0x801007DC, whose entries
 * select inline cases or helper calls, and other states index the stack copy and are called
 * through Dispatcher. Before that choice, states below 0x80 may be rewritten to 4 or 0xB,
 * depending on the bytes at offsets 0xB and 2. Every path except the dispatcher default ends by
 * bumping the halfword at offset 0x54 and unwinding the 0x50-byte frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    /// <summary>
    /// Frame layout: S0 is saved at SP+0x40, S1 at SP+0x44 and RA at SP+0x48, and the copied
    /// handler table sits at SP+0x10 through SP+0x3F. S0 holds the object pointer for the whole
    /// body and is restored at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106434(CpuContext c, IMemory m) {
        var mem = (PSMemory) m;
        uint old_sp = c.SP;
        c.SP = c.SP - 0x50;
        // Each CpuTracking call mirrors the step before it for the PGXP tracker. It passes MIPS
        // register numbers (29 is SP, 16 is S0) and the new and old values.
        if (CpuTracking) { Addi(29, 29, -0x50, c.SP, old_sp); }
        mem.WriteU32(c.SP + 0x40, c.S0); if (CpuTracking) { Sw(16, c.SP + 0x40, c.S0); }
        // S0 keeps the object pointer from A0, because A0 is reused as the loop end and as a call
        // argument.
        c.S0 = c.A0; if (CpuTracking) { Move(16, 4, c.S0); }
        uint old_sp_v1 = c.SP;
        // V1 walks the stack destination and V0 the source table. A0 marks the end of the
        // 0x30-byte source range, so the loop copies three 16-byte blocks.
        c.V1 = c.SP + 0x10; if (CpuTracking) { Addi(3, 29, 0x10, c.V1, old_sp_v1); }
        c.V0 = 0x80100000; if (CpuTracking) { Lui(2, c.V0); }
        uint old_v0 = c.V0;
        c.V0 = c.V0 + 0x7ac; if (CpuTracking) { Addi(2, 2, 0x7ac, c.V0, old_v0); }
        uint old_v0_2 = c.V0;
        c.A0 = c.V0 + 0x30; if (CpuTracking) { Addi(4, 2, 0x30, c.A0, old_v0_2); }
        // RA and S1 are saved before any call or any write to S1, so the caller's values can be
        // restored in the tail.
        mem.WriteU32(c.SP + 0x48, c.RA); if (CpuTracking) { Sw(31, c.SP + 0x48, c.RA); }
        mem.WriteU32(c.SP + 0x44, c.S1); if (CpuTracking) { Sw(17, c.SP + 0x44, c.S1); }
        while (true) {
            // Interrupts.Poll runs once per iteration, three times in all.
            Interrupts.Poll(c, m);
            c.A2 = (uint)mem.ReadU32(c.V0); if (CpuTracking) { Lw(6, c.V0, c.A2); }
            c.A3 = (uint)mem.ReadU32(c.V0 + 0x4); if (CpuTracking) { Lw(7, c.V0 + 0x4, c.A3); }
            c.T0 = (uint)mem.ReadU32(c.V0 + 0x8); if (CpuTracking) { Lw(8, c.V0 + 0x8, c.T0); }
            c.T1 = (uint)mem.ReadU32(c.V0 + 0xc); if (CpuTracking) { Lw(9, c.V0 + 0xc, c.T1); }
            mem.WriteU32(c.V1, c.A2); if (CpuTracking) { Sw(6, c.V1, c.A2); }
            mem.WriteU32(c.V1 + 0x4, c.A3); if (CpuTracking) { Sw(7, c.V1 + 0x4, c.A3); }
            mem.WriteU32(c.V1 + 0x8, c.T0); if (CpuTracking) { Sw(8, c.V1 + 0x8, c.T0); }
            mem.WriteU32(c.V1 + 0xc, c.T1); if (CpuTracking) { Sw(9, c.V1 + 0xc, c.T1); }
            uint old_v0_3 = c.V0;
            c.V0 = c.V0 + 0x10; if (CpuTracking) { Addi(2, 2, 0x10, c.V0, old_v0_3); }
            // Trace: blocks land at SP+0x10, SP+0x20 and SP+0x30. After the third, V0 equals A0
            // and the loop exits before V1 advances, leaving V1 at SP+0x30.
            if (c.V0 == c.A0) break;
            uint old_v1_2 = c.V1;
            c.V1 = c.V1 + 0x10; if (CpuTracking) { Addi(3, 3, 0x10, c.V1, old_v1_2); }
        }
        uint old_v1_3 = c.V1;
        // V1 becomes SP+0x40 here, but every later path overwrites V1 before reading it.
        c.V1 = c.V1 + 0x10; if (CpuTracking) { Addi(3, 3, 0x10, c.V1, old_v1_3); }
        // The state byte at offset 5 is sign-extended, so states 0x80 and above read as negative
        // and skip the whole state-rewrite block.
        c.V0 = (uint)((int)(sbyte)mem.ReadU8(c.S0 + 0x5)); if (CpuTracking) { Invalidate(2); }
        bool skipReload = false;
        if ((int)c.V0 >= 0) {
            // A nonzero byte at offset 0xB arms the switch into state 4, but only when the byte at
            // offset 2 is also nonzero.
            c.V0 = mem.ReadU8(c.S0 + 0xb); if (CpuTracking) { Invalidate(2); }
            if (c.V0 != 0) {
                c.V0 = mem.ReadU8(c.S0 + 0x2); if (CpuTracking) { Invalidate(2); }
                if (c.V0 == 0) {
                    c.V1 = 0x80060000; if (CpuTracking) { Lui(3, c.V1); }
                } else {
                    c.V1 = 0x80060000; if (CpuTracking) { Lui(3, c.V1); }
                    uint old_v0_4 = c.V0;
                    // The global word at 0x80059280 gets half the offset-2 byte, floored at 1. For
                    // example, a byte of 5 stores 2, and a byte of 1 stores 0 and then 1.
                    c.V0 = c.V0 >> 1; if (CpuTracking) { Srl(2, 2, 1, c.V0, old_v0_4); }
                    if (c.V0 != 0) {
                        mem.WriteU32(c.V1 - 0x6d80, c.V0); if (CpuTracking) { Sw(2, c.V1 - 0x6d80, c.V0); }
                    } else {
                        mem.WriteU32(c.V1 - 0x6d80, c.V0); if (CpuTracking) { Sw(2, c.V1 - 0x6d80, c.V0); }
                        c.V0 = 0x1; if (CpuTracking) { Const(2, c.V0); }
                        mem.WriteU32(c.V1 - 0x6d80, c.V0); if (CpuTracking) { Sw(2, c.V1 - 0x6d80, c.V0); }
                    }
                    // func_80015C88 is called with A0 = 2 after offset 7 is set to 0x20. The
                    // object then enters state 4 with its 0x56 counter and offset-0xB flag
                    // cleared, so this rewrite happens once per arming.
                    c.A0 = 0x2; if (CpuTracking) { Const(4, c.A0); }
                    c.V0 = 0x20; if (CpuTracking) { Const(2, c.V0); }
                    mem.WriteU8(c.S0 + 0x7, (byte)c.V0); if (CpuTracking) { InvalidateMem(c.S0 + 0x7, c.V0); }
                    // RA is loaded with the call site's resume address before each call.
                    c.RA = 0x801064d8; if (CpuTracking) { Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                    c.V0 = 0x4; if (CpuTracking) { Const(2, c.V0); }
                    mem.WriteU8(c.S0 + 0x5, (byte)c.V0); if (CpuTracking) { InvalidateMem(c.S0 + 0x5, c.V0); }
                    mem.WriteU16(c.S0 + 0x56, (ushort)0); if (CpuTracking) { Sh(0, c.S0 + 0x56, 0); }
                    mem.WriteU8(c.S0 + 0xb, (byte)0); if (CpuTracking) { InvalidateMem(c.S0 + 0xb, 0); }
                }
            }
            // The state is reread because the block above may have just changed it to 4. S1 holds
            // 0xB both for this comparison and for the store below.
            c.V0 = mem.ReadU8(c.S0 + 0x5); if (CpuTracking) { Invalidate(2); }
            c.S1 = 0xb; if (CpuTracking) { Const(17, c.S1); }
            // When the object is already in state 0xB, V1 is set to 0xB - 0x80 directly and the
            // reread after this block is skipped.
            if (c.V0 == c.S1) {
                uint tmp1 = c.V0;
                c.V1 = c.V0 - 0x80; if (CpuTracking) { Addi(3, 2, -0x80, c.V1, tmp1); }
                skipReload = true;
            } else {
                uint tmp1b = c.V0;
                c.V1 = c.V0 - 0x80; if (CpuTracking) { Addi(3, 2, -0x80, c.V1, tmp1b); }
                c.V0 = mem.ReadU8(c.S0 + 0x2); if (CpuTracking) { Invalidate(2); }
                // When the byte at offset 2 is zero, the global word is cleared, func_800158C0
                // runs, offset 3 and the 0x56 counter are cleared, and the state becomes 0xB. So a
                // state below 0x80 with offset 2 zero always leaves this block as 0xB.
                if (c.V0 != 0) {
                    c.V0 = 0x80060000; if (CpuTracking) { Lui(2, c.V0); }
                } else {
                    c.V0 = 0x80060000; if (CpuTracking) { Lui(2, c.V0); }
                    mem.WriteU32(c.V0 - 0x6d80, 0); if (CpuTracking) { Sw(0, c.V0 - 0x6d80, 0); }
                    c.RA = 0x80106510; if (CpuTracking) { Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_800158C0(c, m);
                    mem.WriteU8(c.S0 + 0x3, (byte)0); if (CpuTracking) { InvalidateMem(c.S0 + 0x3, 0); }
                    mem.WriteU16(c.S0 + 0x56, (ushort)0); if (CpuTracking) { Sh(0, c.S0 + 0x56, 0); }
                    mem.WriteU8(c.S0 + 0x5, (byte)c.S1); if (CpuTracking) { InvalidateMem(c.S0 + 0x5, c.S1); }
                }
            }
        }
        // The reread makes V1, the state minus 0x80, reflect any state just written.
        if (!skipReload) {
            c.V0 = mem.ReadU8(c.S0 + 0x5); if (CpuTracking) { Invalidate(2); }
            uint tmp1c = c.V0;
            c.V1 = c.V0 - 0x80; if (CpuTracking) { Addi(3, 2, -0x80, c.V1, tmp1c); }
        }
        uint tmp2 = c.V1;
        // The unsigned compare splits jump-table states from the rest. State 0x83 gives V1 = 3 and
        // passes, while state 0x0B gives V1 = 0xFFFFFF8B, because the subtraction wraps, and
        // fails.
        c.V0 = (uint)((tmp2 < 0x0f ? 1 : 0)); if (CpuTracking) { Sltiu(2, 3, 0x0f, c.V0, tmp2); }
        bool useLocalTable = false;
        bool releaseEntity = false;
        if (c.V0 == 0) {
            c.V0 = 0x80100000; if (CpuTracking) { Lui(2, c.V0); }
            useLocalTable = true;
        } else {
            c.V0 = 0x80100000; if (CpuTracking) { Lui(2, c.V0); }
            uint old_v0_5 = c.V0;
            c.V0 = c.V0 + 0x7dc; if (CpuTracking) { Addi(2, 2, 0x7dc, c.V0, old_v0_5); }
            uint old_v1_4 = c.V1;
            // Each jump-table slot is 4 bytes, so state 0x83 reads the word at 0x801007DC + 12.
            c.V1 = c.V1 << 2; if (CpuTracking) { Sll(3, 3, 2, c.V1, old_v1_4); }
            uint tmp3 = c.V1;
            uint tmp3b = c.V0;
            c.V1 = (tmp3 + tmp3b); if (CpuTracking) { Add(3, 3, 2, c.V1, tmp3, tmp3b); }
            c.V0 = (uint)mem.ReadU32(c.V1); if (CpuTracking) { Lw(2, c.V1, c.V0); }
            uint tmp4 = c.V0;
            // The word read is a code address. Known targets map to the inline cases below, and
            // any other value goes to the dispatcher.
            switch (tmp4) {
                case 0x80106550: {
                    // Adds the word at 0x60 to 0x58 and the word at 0x64 to 0x5C. It then adds 8
                    // to 0x64 and moves 0x60 two steps toward zero, so -6 becomes -4 and 6 becomes
                    // 4.
                    c.V0 = (uint)mem.ReadU32(c.S0 + 0x58); if (CpuTracking) { Lw(2, c.S0 + 0x58, c.V0); }
                    c.A0 = (uint)mem.ReadU32(c.S0 + 0x60); if (CpuTracking) { Lw(4, c.S0 + 0x60, c.A0); }
                    c.V1 = (uint)mem.ReadU32(c.S0 + 0x5c); if (CpuTracking) { Lw(3, c.S0 + 0x5c, c.V1); }
                    c.A1 = (uint)mem.ReadU32(c.S0 + 0x64); if (CpuTracking) { Lw(5, c.S0 + 0x64, c.A1); }
                    uint tmp5 = c.V0;
                    uint tmp6 = c.A0;
                    c.V0 = (tmp5 + tmp6); if (CpuTracking) { Add(2, 2, 4, c.V0, tmp5, tmp6); }
                    uint tmp7 = c.V1;
                    uint tmp8 = c.A1;
                    c.V1 = (tmp7 + tmp8); if (CpuTracking) { Add(3, 3, 5, c.V1, tmp7, tmp8); }
                    mem.WriteU32(c.S0 + 0x58, c.V0); if (CpuTracking) { Sw(2, c.S0 + 0x58, c.V0); }
                    c.V0 = c.A1; if (CpuTracking) { Move(2, 5, c.V0); }
                    mem.WriteU32(c.S0 + 0x5c, c.V1); if (CpuTracking) { Sw(3, c.S0 + 0x5c, c.V1); }
                    c.V1 = c.A0; if (CpuTracking) { Move(3, 4, c.V1); }
                    uint tmp9 = c.V0;
                    c.V0 = c.V0 + 0x8; if (CpuTracking) { Addi(2, 2, 8, c.V0, tmp9); }
                    if ((int)c.V1 < 0) {
                        mem.WriteU32(c.S0 + 0x64, c.V0); if (CpuTracking) { Sw(2, c.S0 + 0x64, c.V0); }
                        uint tmp10 = c.V1;
                        c.V0 = c.V1 + 0x2; if (CpuTracking) { Addi(2, 3, 0x2, c.V0, tmp10); }
                    } else {
                        mem.WriteU32(c.S0 + 0x64, c.V0); if (CpuTracking) { Sw(2, c.S0 + 0x64, c.V0); }
                        uint tmp11 = c.V1;
                        c.V0 = c.V1 - 0x2; if (CpuTracking) { Addi(2, 3, -0x2, c.V0, tmp11); }
                    }
                    mem.WriteU32(c.S0 + 0x60, c.V0); if (CpuTracking) { Sw(2, c.S0 + 0x60, c.V0); }
                    // The halfword counter at 0x56 counts down, and the object is released when it
                    // reaches zero. A counter already at 0 wraps to 0xFFFF and is not released.
                    c.V0 = (uint)mem.ReadU16(c.S0 + 0x56); if (CpuTracking) { Lh(2, c.S0 + 0x56, c.V0); }
                    uint tmp12 = c.V0;
                    c.V0 = c.V0 - 0x1; if (CpuTracking) { Addi(2, 2, -0x1, c.V0, tmp12); }
                    mem.WriteU16(c.S0 + 0x56, (ushort)c.V0); if (CpuTracking) { Sh(2, c.S0 + 0x56, c.V0); }
                    uint tmp13 = c.V0;
                    c.V0 = (tmp13 & 0xFFFF); if (CpuTracking) { Andi(2, 2, (ushort)0xFFFF, c.V0, tmp13); }
                    if (c.V0 == 0) releaseEntity = true;
                    break;
                }
                case 0x801065b8:
                    // Both helper cases pass the object pointer in A0 and then run the shared
                    // tail.
                    c.A0 = c.S0; if (CpuTracking) { Move(4, 16, c.A0); }
                    c.RA = 0x801065c0; if (CpuTracking) { Const(31, c.RA); }
                    func_80105B60(c, m);
                    break;
                case 0x801065c8:
                    c.A0 = c.S0; if (CpuTracking) { Move(4, 16, c.A0); }
                    c.RA = 0x801065d0; if (CpuTracking) { Const(31, c.RA); }
                    func_80105E74(c, m);
                    break;
                case 0x801065d8: {
                    // Adds 0x60 into 0x58 and 0x64 into 0x5C, then branches on the phase word at
                    // 0x74. Phases 0 and 1 each add their own steps, and any other phase does only
                    // this integration.
                    c.V0 = (uint)mem.ReadU32(c.S0 + 0x58); if (CpuTracking) { Lw(2, c.S0 + 0x58, c.V0); }
                    c.V1 = (uint)mem.ReadU32(c.S0 + 0x60); if (CpuTracking) { Lw(3, c.S0 + 0x60, c.V1); }
                    uint tmp14 = c.V0;
                    uint tmp15_val = c.V1;
                    c.V0 = (tmp14 + tmp15_val); if (CpuTracking) { Add(2, 2, 3, c.V0, tmp14, tmp15_val); }
                    mem.WriteU32(c.S0 + 0x58, c.V0); if (CpuTracking) { Sw(2, c.S0 + 0x58, c.V0); }
                    c.V0 = (uint)mem.ReadU32(c.S0 + 0x5c); if (CpuTracking) { Lw(2, c.S0 + 0x5c, c.V0); }
                    c.V1 = (uint)mem.ReadU32(c.S0 + 0x64); if (CpuTracking) { Lw(3, c.S0 + 0x64, c.V1); }
                    c.A0 = (uint)mem.ReadU32(c.S0 + 0x74); if (CpuTracking) { Lw(4, c.S0 + 0x74, c.A0); }
                    uint tmp16 = c.V0;
                    uint tmp17 = c.V1;
                    c.V0 = (tmp16 + tmp17); if (CpuTracking) { Add(2, 2, 3, c.V0, tmp16, tmp17); }
                    if (c.A0 == 0) {
                        mem.WriteU32(c.S0 + 0x5c, c.V0); if (CpuTracking) { Sw(2, c.S0 + 0x5c, c.V0); }
                        c.V0 = (uint)mem.ReadU16(c.S0 + 0x56); if (CpuTracking) { Lh(2, c.S0 + 0x56, c.V0); }
                        uint tmp18 = c.V0;
                        // The counter is held at or below 16: when the increment reaches 17, it is
                        // set to 12.
                        c.V0 = c.V0 + 0x1; if (CpuTracking) { Addi(2, 2, 0x1, c.V0, tmp18); }
                        mem.WriteU16(c.S0 + 0x56, (ushort)c.V0); if (CpuTracking) { Sh(2, c.S0 + 0x56, c.V0); }
                        uint tmp19 = c.V0;
                        c.V0 = (tmp19 & 0xFFFF); if (CpuTracking) { Andi(2, 2, (ushort)0xFFFF, c.V0, tmp19); }
                        uint tmp20 = c.V0;
                        c.V0 = (uint)((tmp20 < 0x11 ? 1 : 0)); if (CpuTracking) { Sltiu(2, 2, 0x11, c.V0, tmp20); }
                        if (c.V0 != 0) {
                            c.V0 = 0xc; if (CpuTracking) { Const(2, c.V0); }
                        } else {
                            c.V0 = 0xc; if (CpuTracking) { Const(2, c.V0); }
                            mem.WriteU16(c.S0 + 0x56, (ushort)c.V0); if (CpuTracking) { Sh(2, c.S0 + 0x56, c.V0); }
                        }
                        // Both coordinates are divided by 2048, rounding toward zero. 0x7FF is
                        // added to a negative value before the arithmetic shift by 11, so -1 gives
                        // 0 rather than -1, and -2048 gives -1.
                        c.A0 = (uint)mem.ReadU32(c.S0 + 0x58); if (CpuTracking) { Lw(4, c.S0 + 0x58, c.A0); }
                        if ((int)c.A0 < 0) {
                            uint old_a0 = c.A0;
                            c.A0 = c.A0 + 0x7ff; if (CpuTracking) { Addi(4, 4, 0x7ff, c.A0, old_a0); }
                        }
                        c.A1 = (uint)mem.ReadU32(c.S0 + 0x5c); if (CpuTracking) { Lw(5, c.S0 + 0x5c, c.A1); }
                        if ((int)c.A1 >= 0) {
                            uint old_a0_3 = c.A0;
                            c.A0 = (uint)((int)c.A0 >> 11); if (CpuTracking) { Sra(4, 4, 0xb, c.A0, old_a0_3); }
                        } else {
                            uint old_a0_2 = c.A0;
                            c.A0 = (uint)((int)c.A0 >> 11); if (CpuTracking) { Sra(4, 4, 0xb, c.A0, old_a0_2); }
                            uint old_a1 = c.A1;
                            c.A1 = c.A1 + 0x7ff; if (CpuTracking) { Addi(5, 5, 0x7ff, c.A1, old_a1); }
                        }
                        uint old_a1_2 = c.A1;
                        c.A1 = (uint)((int)c.A1 >> 11); if (CpuTracking) { Sra(5, 5, 0xb, c.A1, old_a1_2); }
                        c.RA = 0x8010666c; if (CpuTracking) { Const(31, c.RA); }
                        // func_80028780 gets the scaled coordinates in A0 and A1. A nonzero V0
                        // moves the object to phase 1, with values drawn from three func_80014754
                        // results.
                        CastlevaniaChronicles_main.func_80028780(c, m);
                        if (c.V0 != 0) {
                            c.RA = 0x8010667c; if (CpuTracking) { Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint old_v0_6 = c.V0;
                            // Trace of the three draws: the counter gets (r & 0xF) + 12, range 12
                            // to 27. Word 0x60 gets (r & 0x1FF) - 256, range -256 to 255. Word
                            // 0x64 gets (r & 0xF) - 256, range -256 to -241.
                            c.V0 = c.V0 & 0xf; if (CpuTracking) { Andi(2, 2, (ushort)0xf, c.V0, old_v0_6); }
                            uint old_v0_7 = c.V0;
                            c.V0 = c.V0 + 0xc; if (CpuTracking) { Addi(2, 2, 0xc, c.V0, old_v0_7); }
                            mem.WriteU16(c.S0 + 0x56, (ushort)c.V0); if (CpuTracking) { Sh(2, c.S0 + 0x56, c.V0); }
                            c.RA = 0x8010668c; if (CpuTracking) { Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint old_v0_8 = c.V0;
                            c.V0 = c.V0 & 0x1ff; if (CpuTracking) { Andi(2, 2, (ushort)0x1ff, c.V0, old_v0_8); }
                            uint old_v0_9 = c.V0;
                            c.V0 = c.V0 - 0x100; if (CpuTracking) { Addi(2, 2, -0x100, c.V0, old_v0_9); }
                            mem.WriteU32(c.S0 + 0x60, c.V0); if (CpuTracking) { Sw(2, c.S0 + 0x60, c.V0); }
                            c.RA = 0x8010669c; if (CpuTracking) { Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint old_v0_10 = c.V0;
                            c.V0 = c.V0 & 0xf; if (CpuTracking) { Andi(2, 2, (ushort)0xf, c.V0, old_v0_10); }
                            // The phase is incremented only on this branch, so phase 0 becomes 1
                            // only after a nonzero func_80028780 result.
                            c.V1 = (uint)mem.ReadU32(c.S0 + 0x74); if (CpuTracking) { Lw(3, c.S0 + 0x74, c.V1); }
                            uint old_v0_11 = c.V0;
                            c.V0 = c.V0 - 0x100; if (CpuTracking) { Addi(2, 2, -0x100, c.V0, old_v0_11); }
                            mem.WriteU32(c.S0 + 0x64, c.V0); if (CpuTracking) { Sw(2, c.S0 + 0x64, c.V0); }
                            uint old_v1_5 = c.V1;
                            c.V1 = c.V1 + 0x1; if (CpuTracking) { Addi(3, 3, 0x1, c.V1, old_v1_5); }
                            mem.WriteU32(c.S0 + 0x74, c.V1); if (CpuTracking) { Sw(3, c.S0 + 0x74, c.V1); }
                        }
                    } else {
                        mem.WriteU32(c.S0 + 0x5c, c.V0); if (CpuTracking) { Sw(2, c.S0 + 0x5c, c.V0); }
                        c.V0 = 0x1; if (CpuTracking) { Const(2, c.V0); }
                        // In phase 1, 16 is added to the word at 0x64 each frame and the 0x56
                        // counter counts down. The new 0x64 is stored in both branches, and
                        // reaching zero releases the object.
                        if (c.A0 == c.V0) {
                            c.V0 = (uint)mem.ReadU32(c.S0 + 0x64); if (CpuTracking) { Lw(2, c.S0 + 0x64, c.V0); }
                            c.V1 = (uint)mem.ReadU16(c.S0 + 0x56); if (CpuTracking) { Lh(3, c.S0 + 0x56, c.V1); }
                            uint tmp21 = c.V0;
                            c.V0 = c.V0 + 0x10; if (CpuTracking) { Addi(2, 2, 0x10, c.V0, tmp21); }
                            uint tmp22 = c.V1;
                            c.V1 = c.V1 - 0x1; if (CpuTracking) { Addi(3, 3, -0x1, c.V1, tmp22); }
                            mem.WriteU16(c.S0 + 0x56, (ushort)c.V1); if (CpuTracking) { Sh(3, c.S0 + 0x56, c.V1); }
                            uint tmp23 = c.V1;
                            c.V1 = (tmp23 & 0xFFFF); if (CpuTracking) { Andi(3, 3, (ushort)0xFFFF, c.V1, tmp23); }
                            if (c.V1 != 0) {
                                mem.WriteU32(c.S0 + 0x64, c.V0); if (CpuTracking) { Sw(2, c.S0 + 0x64, c.V0); }
                            } else {
                                mem.WriteU32(c.S0 + 0x64, c.V0); if (CpuTracking) { Sw(2, c.S0 + 0x64, c.V0); }
                                releaseEntity = true;
                            }
                        }
                    }
                    break;
                }
                // This entry sends a jump-table state to the stack table instead, indexed by the
                // raw state byte.
                case 0x801066e8:
                    useLocalTable = true;
                    break;
                // 0x80106708 is the resume address given to the stack-table call, so this entry
                // goes straight to the shared tail.
                case 0x80106708:
                    break;
                // Any other table entry is handed to Dispatcher.Call with the current registers,
                // and the method returns right after it.
                default:
                    Dispatcher.Call(c, m, (uint)c.V0); return;
            }
        }
        // Release calls func_80029498 with the object pointer. The tail below still runs, so the
        // 0x54 counter is bumped on the releasing frame too.
        if (releaseEntity) {
            c.A0 = c.S0; if (CpuTracking) { Move(4, 16, c.A0); }
            c.RA = 0x801066e0; if (CpuTracking) { Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80029498(c, m);
        }
        if (useLocalTable) {
            // The state byte times 4 indexes the stack copy at SP+0x10, so state 4 picks the word
            // copied from 0x801007AC + 16. The callee gets the object in A0.
            c.V0 = mem.ReadU8(c.S0 + 0x5); if (CpuTracking) { Invalidate(2); }
            uint old_v0_12 = c.V0;
            c.V0 = c.V0 << 2; if (CpuTracking) { Sll(2, 2, 2, c.V0, old_v0_12); }
            uint sp_val = c.SP;
            uint offset = c.V0;
            c.V0 = (sp_val + offset); if (CpuTracking) { Add(2, 29, 2, c.V0, sp_val, offset); }
            { uint address = c.V0 + 0x10; c.V0 = (uint)mem.ReadU32(address); if (CpuTracking) { Lw(2, address, c.V0); } }
            c.A0 = c.S0; if (CpuTracking) { Move(4, 16, c.A0); }
            c.RA = 0x80106708;
            Dispatcher.Call(c, m, (uint)c.V0);
        }
        // The halfword at offset 0x54 goes up by one on every pass that reaches here, wrapping
        // from 0xFFFF to 0.
        c.V0 = (uint)mem.ReadU16(c.S0 + 0x54); if (CpuTracking) { Lh(2, c.S0 + 0x54, c.V0); }
        uint tmp24 = c.V0;
        c.V0 = c.V0 + 0x1; if (CpuTracking) { Addi(2, 2, 0x1, c.V0, tmp24); }
        mem.WriteU16(c.S0 + 0x54, (ushort)c.V0); if (CpuTracking) { Sh(2, c.S0 + 0x54, c.V0); }
        // RA, S1 and S0 are restored from their frame slots, and the 0x50-byte frame is released,
        // so the caller sees them and SP unchanged.
        c.RA = mem.ReadU32(c.SP + 0x48); if (CpuTracking) { Lw(31, c.SP + 0x48, c.RA); }
        c.S1 = mem.ReadU32(c.SP + 0x44); if (CpuTracking) { Lw(17, c.SP + 0x44, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 0x40); if (CpuTracking) { Lw(16, c.SP + 0x40, c.S0); }
        uint old_sp2 = c.SP;
        c.SP = c.SP + 0x50; if (CpuTracking) { Addi(29, 29, 0x50, c.SP, old_sp2); }
    }
}
