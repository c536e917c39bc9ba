/*
 * Draws a fixed group of four sprites around a screen position. When a flag byte in the same
 * object is set, it also draws a second group whose layout is chosen by a mode byte. The routine
 * works on an emulated register file (CpuContext) and memory (PSMemory): arguments arrive in A0
 * and A1, and a 112-byte stack frame holds saved registers, one sprite record and two coordinate
 * slots. func_80028638 is called with two words from the object and the two slot addresses. The
 * halfwords then read from those slots are the base x and y, and every sprite position is an
 * offset from them. Each sprite is queued by rewriting the one record at SP+0x10 and calling
 * GsSortFastSprite, so any field that is not rewritten carries over from the previous sprite.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static Recompiled.CastlevaniaChronicles_main;
namespace Recompiled;
    public static partial class CastlevaniaChronicles_stage8 {
        /// <summary>
        /// A0 is the ordering-table argument handed to every GsSortFastSprite call (kept in S3),
        /// and A1 is the object pointer (kept in S2). Each call bumps the 16-bit counter at
        /// object+0x54 and derives an animation step from it, so calling this once per frame cycles
        /// the animated frames. S0–S7, FP and RA are saved on entry and restored on exit, and SP
        /// returns to its entry value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010EDE0(CpuContext c, IMemory m) {
            // m must be a PSMemory, otherwise this cast throws. The callees are still given the
            // original m.
            var mem = (PSMemory)m;
            // Opens the frame. S0–S7, FP and RA go to SP+72..108. The sprite record starts at
            // SP+0x10, and SP+0x38 and SP+0x3C are the coordinate out-slots.
            uint __old__sp = c.SP;
            c.SP = c.SP - 112u;
            // Every PgxpCpu call repeats the step just before it for the tracker and runs only
            // while Pgxp.CpuTracking is on. The register numbers passed (29 for SP, 4 for A0, 19
            // for S3 and so on) must name the register that was just changed.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -112, c.SP, __old__sp); }
            // S3 and S2 are stored before they take the incoming arguments, because the caller
            // must get both back unchanged at the epilogue.
            mem.WriteU32(c.SP + 84u, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 84u, c.S3); }
            // The ordering-table argument moves to S3 because A0 and A1 are reloaded before every
            // call below.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
            mem.WriteU32(c.SP + 80u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 80u, c.S2); }
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
            {
                uint __old_t0 = c.T0;
                // SP+56 (0x38) is the first out-slot address. It is passed in A2 and also kept at
                // SP+64, so the second func_80028638 call can reload it from there.
                c.T0 = c.SP + 56u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 29, 56, c.T0, c.SP); }
            }
            c.A2 = c.T0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 8, c.A2); }
            mem.WriteU32(c.SP + 64u, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 64u, c.T0); }
            {
                uint __old_t0 = c.T0;
                // SP+60 (0x3C) is the second out-slot address. It goes in A3 and is also kept at
                // SP+68 for the second query.
                c.T0 = c.SP + 60u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 29, 60, c.T0, c.SP); }
            }
            // RA must be saved before any call, because each call below loads RA with a constant.
            // It is restored in the epilogue.
            mem.WriteU32(c.SP + 108u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 108u, c.RA); }
            mem.WriteU32(c.SP + 104u, c.FP);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 104u, c.FP); }
            mem.WriteU32(c.SP + 100u, c.S7);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 100u, c.S7); }
            mem.WriteU32(c.SP + 96u, c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 96u, c.S6); }
            mem.WriteU32(c.SP + 92u, c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 92u, c.S5); }
            mem.WriteU32(c.SP + 88u, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 88u, c.S4); }
            mem.WriteU32(c.SP + 76u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 76u, c.S1); }
            mem.WriteU32(c.SP + 72u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 72u, c.S0); }
            // First coordinate query. The arguments are the words at object+104 and object+108
            // plus the two slot addresses. Afterwards the halfwords at SP+0x38 and SP+0x3C are
            // used as base x and base y.
            c.A0 = mem.ReadU32(c.S2 + 104u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 104u, c.A0); }
            c.A1 = mem.ReadU32(c.S2 + 108u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 108u, c.A1); }
            c.A3 = c.T0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 8, c.A3); }
            mem.WriteU32(c.SP + 68u, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 68u, c.T0); }
            // RA is set to a fixed link value before each call, so the callee sees the same return
            // address a jump-and-link would leave.
            c.RA = 0x8010EE38u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80028638(c, m);
            {
                uint __old_a0 = c.A0;
                // Sprite 1 setup. A0 points at the shared record, A1 is the ordering table and A2
                // = 12 is the sort priority. The record follows the GsSPRITE layout: attribute at
                // +0x10, x and y at +0x14 and +0x16, w and h at +0x18 and +0x1A, tpage at +0x1C, u
                // and v at +0x1E and +0x1F, cx and cy at +0x20 and +0x22.
                c.A0 = c.SP + 0x10u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x0010, c.A0, c.SP); }
            }
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
            c.T0 = 64u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
            c.V0 = 26u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The attribute word is written only here, so every sprite queued by this routine uses
            // the same attribute.
            mem.WriteU32(c.SP + 0x10u, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 0x10u, c.T0); }
            c.T0 = 48u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
            // cx = 48 and cy = 485 stay in the record until a later block rewrites them. Sprites
            // that skip that rewrite inherit whatever was stored last.
            mem.WriteU16(c.SP + 0x20u, (ushort)c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.SP + 0x20u, c.T0); }
            c.T0 = 485u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
            c.A2 = 12u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            // tpage is written only once, so every sprite here shares it.
            mem.WriteU16(c.SP + 0x1Cu, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x1Cu, c.V0); }
            mem.WriteU16(c.SP + 0x22u, (ushort)c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.SP + 0x22u, c.T0); }
            // Animation step. The counter at object+0x54 is read as an unsigned halfword,
            // incremented and written back. Then (n<<2)&48 keeps bits 2–3 of the new value scaled
            // by 4, giving 0, 16, 32 or 48, with a change every 4 calls and a full cycle every 16.
            // Example: a stored 5 becomes 6, 6<<2 = 24, and 24&48 = 16. A stored 65535 gives 65536
            // in S0, but the halfword store writes 0 back.
            c.S0 = mem.ReadU16(c.S2 + 0x54u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(16, c.S2 + 0x54u, c.S0); }
            // S1 = 15 is the width, and often the height, of most sprites here. It sits in a
            // preserved register so it survives the calls.
            c.S1 = 15u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
            {
                uint __old_s0 = c.S0;
                c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 0x1, c.S0, __old_s0); }
            }
            mem.WriteU16(c.S2 + 0x54u, (ushort)c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, c.S2 + 0x54u, c.S0); }
            {
                uint __old_s0 = c.S0;
                c.S0 = c.S0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 2, c.S0, __old_s0); }
            }
            {
                uint __old_s0 = c.S0;
                c.S0 = c.S0 & 48u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(16, 16, 48, c.S0, __old_s0); }
            }
            {
                uint __old_s5 = c.S5;
                // S5 = step - 96 is only ever stored as a byte, so it behaves as step + 160. For
                // example, step 16 gives 0xFFFFFFB0, which is stored as 176.
                c.S5 = c.S0 - 0x60u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 16, -0x60, c.S5, c.S0); }
            }
            // Base x and y are reloaded from the slots before each sprite rather than held in
            // registers. That way every sprite is placed from the same base, whatever the previous
            // call left in V0 and V1.
            c.V0 = mem.ReadU16(c.SP + 0x38u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 0x38u, c.V0); }
            c.V1 = mem.ReadU16(c.SP + 0x3Cu);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 0x3Cu, c.V1); }
            c.T0 = 64u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
            // Byte stores are reported to the tracker as InvalidateMem rather than as a store.
            // Sprite 1 uses v = 64 and u = step+160.
            mem.WriteU8(c.SP + 0x1Fu, (byte)c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Fu, c.T0); }
            c.T0 = 23u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
            mem.WriteU8(c.SP + 0x1Eu, (byte)c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Eu, c.S5); }
            // Sprite 1 is 15 wide and 23 high.
            mem.WriteU16(c.SP + 0x18u, (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 0x18u, c.S1); }
            mem.WriteU16(c.SP + 0x1Au, (ushort)c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.SP + 0x1Au, c.T0); }
            {
                uint __old_v0 = c.V0;
                // Sprite 1 is placed at (x-24, y). The halfword stores keep only the low 16 bits,
                // so an x below 24 becomes a negative 16-bit position.
                c.V0 = c.V0 - 24u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -24, c.V0, __old_v0); }
            }
            mem.WriteU16(c.SP + 0x14u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x14u, c.V0); }
            mem.WriteU16(c.SP + 0x16u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 0x16u, c.V1); }
            c.RA = 0x8010EEB0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The record is rewritten for the next sprite straight after each call, so each call
            // must take the record as it stands at that moment.
            GsSortFastSprite(c, m);
            {
                uint __old_a0 = c.A0;
                c.A0 = c.SP + 0x10u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x0010, c.A0, c.SP); }
            }
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
            c.A2 = 12u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            // S4 = 224 is held in a preserved register for the rest of the routine, because
            // several later sprites use it as a u or v coordinate.
            c.S4 = 224u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
            c.V0 = mem.ReadU16(c.SP + 0x38u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 0x38u, c.V0); }
            c.V1 = mem.ReadU16(c.SP + 0x3Cu);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 0x3Cu, c.V1); }
            {
                uint __old_s0 = c.S0;
                // S0 becomes step+64 (64, 80, 96 or 112) and from here on is the animated v
                // coordinate.
                c.S0 = c.S0 + 64u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 64, c.S0, __old_s0); }
            }
            // Sprite 2 has priority 12, u = 224, v = step+64 and size 15x15, at (x-8, y-4). cx and
            // cy are still 48 and 485 from sprite 1.
            mem.WriteU8(c.SP + 0x1Eu, (byte)c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Eu, c.S4); }
            mem.WriteU8(c.SP + 0x1Fu, (byte)c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Fu, c.S0); }
            mem.WriteU16(c.SP + 0x18u, (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 0x18u, c.S1); }
            mem.WriteU16(c.SP + 0x1Au, (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 0x1Au, c.S1); }
            {
                uint __old_v0 = c.V0;
                c.V0 = c.V0 - 8u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8, c.V0, __old_v0); }
            }
            {
                uint __old_v1 = c.V1;
                c.V1 = c.V1 - 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -4, c.V1, __old_v1); }
            }
            mem.WriteU16(c.SP + 0x14u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x14u, c.V0); }
            mem.WriteU16(c.SP + 0x16u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 0x16u, c.V1); }
            c.RA = 0x8010EEF0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            GsSortFastSprite(c, m);
            {
                uint __old_a0 = c.A0;
                c.A0 = c.SP + 0x10u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x0010, c.A0, c.SP); }
            }
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
            // Sprite 3 has priority 14 and the same frame as sprite 1 (u = step+160, v = 64,
            // 15x23), at (x+8, y-12). Only u, v, w, h and the position are rewritten.
            c.A2 = 14u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.V0 = mem.ReadU16(c.SP + 0x38u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 0x38u, c.V0); }
            c.V1 = mem.ReadU16(c.SP + 0x3Cu);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 0x3Cu, c.V1); }
            c.T0 = 64u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
            mem.WriteU8(c.SP + 0x1Fu, (byte)c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Fu, c.T0); }
            c.T0 = 23u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
            mem.WriteU8(c.SP + 0x1Eu, (byte)c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Eu, c.S5); }
            mem.WriteU16(c.SP + 0x18u, (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 0x18u, c.S1); }
            mem.WriteU16(c.SP + 0x1Au, (ushort)c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.SP + 0x1Au, c.T0); }
            {
                uint __old_v0 = c.V0;
                c.V0 = c.V0 + 8u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 8, c.V0, __old_v0); }
            }
            {
                uint __old_v1 = c.V1;
                c.V1 = c.V1 - 12u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -12, c.V1, __old_v1); }
            }
            mem.WriteU16(c.SP + 0x14u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x14u, c.V0); }
            mem.WriteU16(c.SP + 0x16u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 0x16u, c.V1); }
            c.RA = 0x8010EF30u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            GsSortFastSprite(c, m);
            {
                uint __old_a0 = c.A0;
                c.A0 = c.SP + 0x10u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x0010, c.A0, c.SP); }
            }
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
            // Sprite 4 has priority 13, and cy changes to 484 while cx stays 48. Its frame is
            // 47x23 at u = 160, v = 232, placed at (x-24, y).
            c.A2 = 13u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.T0 = 48u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
            c.V0 = 484u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // FP = 160, S7 = 232 and S6 = 47 go into preserved registers because the mode 0 and 1
            // branch below reuses this exact frame after further calls.
            c.FP = 160u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(30, c.FP); }
            c.S7 = 232u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(23, c.S7); }
            mem.WriteU16(c.SP + 0x22u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x22u, c.V0); }
            c.V0 = mem.ReadU16(c.SP + 0x38u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 0x38u, c.V0); }
            c.V1 = mem.ReadU16(c.SP + 0x3Cu);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 0x3Cu, c.V1); }
            c.S6 = 47u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(22, c.S6); }
            mem.WriteU16(c.SP + 0x20u, (ushort)c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.SP + 0x20u, c.T0); }
            c.T0 = 23u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
            mem.WriteU8(c.SP + 0x1Eu, (byte)c.FP);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Eu, c.FP); }
            mem.WriteU8(c.SP + 0x1Fu, (byte)c.S7);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Fu, c.S7); }
            mem.WriteU16(c.SP + 0x18u, (ushort)c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(22, c.SP + 0x18u, c.S6); }
            mem.WriteU16(c.SP + 0x1Au, (ushort)c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.SP + 0x1Au, c.T0); }
            {
                uint __old_v0 = c.V0;
                c.V0 = c.V0 - 24u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -24, c.V0, __old_v0); }
            }
            mem.WriteU16(c.SP + 0x14u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x14u, c.V0); }
            mem.WriteU16(c.SP + 0x16u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 0x16u, c.V1); }
            c.RA = 0x8010EF84u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            GsSortFastSprite(c, m);
            // The byte at object+2 gates the second group. When it is zero, nothing more is drawn
            // and control goes to the epilogue.
            c.V0 = mem.ReadU8(c.S2 + 0x02u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            if (c.V0 != 0u) {
                // The second coordinate query reloads the slot addresses saved at SP+0x40 and
                // SP+0x44 and uses the words at object+0x58 and object+0x5C. The new base
                // overwrites the first one in SP+0x38 and SP+0x3C.
                c.A2 = mem.ReadU32(c.SP + 0x40u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP + 0x40u, c.A2); }
                c.A0 = mem.ReadU32(c.S2 + 0x58u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 0x58u, c.A0); }
                c.A1 = mem.ReadU32(c.S2 + 0x5Cu);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 0x5Cu, c.A1); }
                c.A3 = mem.ReadU32(c.SP + 0x44u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 0x44u, c.A3); }
                c.RA = 0x8010EFACu;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80028638(c, m);
                // The zero-extended byte at object+5 selects the layout: mode 2, modes 0 and 1, or
                // mode 3. Any value above 3 adds no sprites.
                c.A1 = mem.ReadU8(c.S2 + 0x05u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
                c.V0 = 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Each drawing branch leaves its final sprite's x in V0 and y in V1 and sets this
                // flag. The shared block after the branches then stores that position and queues
                // the sprite.
                bool drawLastSprite = false;
                if (c.A1 == c.V0) { {
                    uint __rhs = c.A1;
                    c.V0 = ((int)(uint)__rhs) < unchecked((int)3u) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 3, c.V0, __rhs); }
                }
                    {
                        // Mode 2, sprite A has priority 13, size 31x31 and u = v = 224, placed at
                        // (x-48, y+16). cx and cy are left at 48 and 484 from sprite 4. With a
                        // base of (100, 80), the positions in this branch are (52, 96), (44, 104),
                        // (56, 104) and finally (60, 88).
                        uint __old_a0 = c.A0;
                        c.A0 = c.SP + 0x10u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x0010, c.A0, c.SP); }
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
                    c.V0 = 31u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU16(c.SP + 0x18u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x18u, c.V0); }
                    mem.WriteU16(c.SP + 0x1Au, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x1Au, c.V0); }
                    c.V0 = mem.ReadU16(c.SP + 0x38u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 0x38u, c.V0); }
                    c.V1 = mem.ReadU16(c.SP + 0x3Cu);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 0x3Cu, c.V1); }
                    c.A2 = 13u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    mem.WriteU8(c.SP + 0x1Eu, (byte)c.S4);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Eu, c.S4); }
                    mem.WriteU8(c.SP + 0x1Fu, (byte)c.S4);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Fu, c.S4); }
                    {
                        uint __old_v0 = c.V0;
                        c.V0 = c.V0 - 48u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -48, c.V0, __old_v0); }
                    }
                    {
                        uint __old_v1 = c.V1;
                        c.V1 = c.V1 + 16u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, __old_v1); }
                    }
                    mem.WriteU16(c.SP + 0x14u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x14u, c.V0); }
                    mem.WriteU16(c.SP + 0x16u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 0x16u, c.V1); }
                    c.RA = 0x8010F090u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    GsSortFastSprite(c, m);
                    {
                        uint __old_a0 = c.A0;
                        c.A0 = c.SP + 0x10u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x0010, c.A0, c.SP); }
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
                    // Mode 2, sprite B has priority 12, cx and cy back to 48 and 485, u = 224, v =
                    // step+64 and size 15x15, at (x-56, y+24).
                    c.A2 = 12u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    c.V0 = mem.ReadU16(c.SP + 0x38u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 0x38u, c.V0); }
                    c.V1 = mem.ReadU16(c.SP + 0x3Cu);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 0x3Cu, c.V1); }
                    c.T0 = 48u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                    mem.WriteU16(c.SP + 0x20u, (ushort)c.T0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.SP + 0x20u, c.T0); }
                    c.T0 = 485u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                    mem.WriteU16(c.SP + 0x22u, (ushort)c.T0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.SP + 0x22u, c.T0); }
                    mem.WriteU8(c.SP + 0x1Eu, (byte)c.S4);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Eu, c.S4); }
                    mem.WriteU8(c.SP + 0x1Fu, (byte)c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Fu, c.S0); }
                    mem.WriteU16(c.SP + 0x18u, (ushort)c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 0x18u, c.S1); }
                    mem.WriteU16(c.SP + 0x1Au, (ushort)c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 0x1Au, c.S1); }
                    {
                        uint __old_v0 = c.V0;
                        c.V0 = c.V0 - 56u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -56, c.V0, __old_v0); }
                    }
                    {
                        uint __old_v1 = c.V1;
                        c.V1 = c.V1 + 24u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 24, c.V1, __old_v1); }
                    }
                    mem.WriteU16(c.SP + 0x14u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x14u, c.V0); }
                    mem.WriteU16(c.SP + 0x16u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 0x16u, c.V1); }
                    c.RA = 0x8010F0D8u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    GsSortFastSprite(c, m);
                    {
                        uint __old_a0 = c.A0;
                        c.A0 = c.SP + 0x10u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x0010, c.A0, c.SP); }
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
                    c.V0 = mem.ReadU16(c.SP + 0x38u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 0x38u, c.V0); }
                    c.V1 = mem.ReadU16(c.SP + 0x3Cu);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 0x3Cu, c.V1); }
                    // Mode 2, sprite C has priority 14 and the same 15x15 frame and cx and cy as
                    // sprite B, moved to (x-44, y+24).
                    c.A2 = 14u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    mem.WriteU16(c.SP + 0x18u, (ushort)c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 0x18u, c.S1); }
                    mem.WriteU16(c.SP + 0x1Au, (ushort)c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 0x1Au, c.S1); }
                    {
                        uint __old_v0 = c.V0;
                        c.V0 = c.V0 - 44u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -44, c.V0, __old_v0); }
                    }
                    {
                        uint __old_v1 = c.V1;
                        c.V1 = c.V1 + 24u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 24, c.V1, __old_v1); }
                    }
                    mem.WriteU16(c.SP + 0x14u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x14u, c.V0); }
                    mem.WriteU16(c.SP + 0x16u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 0x16u, c.V1); }
                    c.RA = 0x8010F108u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    GsSortFastSprite(c, m);
                    {
                        uint __old_a0 = c.A0;
                        c.A0 = c.SP + 0x10u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x0010, c.A0, c.SP); }
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
                    // Mode 2, last sprite has priority 12, u = step+160, v = 64 and size 15x23.
                    // Its position (x-40, y+8) is left in V0 and V1 for the shared draw.
                    c.A2 = 12u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    c.V0 = mem.ReadU16(c.SP + 0x38u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 0x38u, c.V0); }
                    c.V1 = mem.ReadU16(c.SP + 0x3Cu);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 0x3Cu, c.V1); }
                    c.T0 = 64u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                    mem.WriteU8(c.SP + 0x1Fu, (byte)c.T0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Fu, c.T0); }
                    c.T0 = 23u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                    mem.WriteU8(c.SP + 0x1Eu, (byte)c.S5);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Eu, c.S5); }
                    mem.WriteU16(c.SP + 0x18u, (ushort)c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 0x18u, c.S1); }
                    mem.WriteU16(c.SP + 0x1Au, (ushort)c.T0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.SP + 0x1Au, c.T0); }
                    {
                        uint __old_v0 = c.V0;
                        c.V0 = c.V0 - 40u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -40, c.V0, __old_v0); }
                    }
                    {
                        uint __old_v1 = c.V1;
                        c.V1 = c.V1 + 8u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 8, c.V1, __old_v1); }
                    }
                    drawLastSprite = true;
                } else { {
                    uint __rhs = c.A1;
                    c.V0 = ((int)(uint)__rhs) < unchecked((int)3u) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 5, 3, c.V0, __rhs); }
                }
                    if (c.V0 != 0u) {
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        if (unchecked((int)c.A1) < 0) {
                            {
                                uint __old_a0 = c.A0;
                                c.A0 = c.SP + 0x10u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x0010, c.A0, c.SP); }
                            }
                        } else {
                            {
                                uint __old_a0 = c.A0;
                                c.A0 = c.SP + 0x10u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x0010, c.A0, c.SP); }
                            }
                            c.A1 = c.S3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
                            // Modes 0 and 1, sprite A has priority 13 and reuses FP, S7 and S6, so
                            // it is the same 47x23 frame as sprite 4 (u = 160, v = 232). cy is
                            // still 484, and the sprite is placed at (x-48, y+16).
                            c.A2 = 13u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                            c.V0 = mem.ReadU16(c.SP + 0x38u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 0x38u, c.V0); }
                            c.V1 = mem.ReadU16(c.SP + 0x3Cu);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 0x3Cu, c.V1); }
                            c.T0 = 23u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                            mem.WriteU8(c.SP + 0x1Eu, (byte)c.FP);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Eu, c.FP); }
                            mem.WriteU8(c.SP + 0x1Fu, (byte)c.S7);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Fu, c.S7); }
                            mem.WriteU16(c.SP + 0x18u, (ushort)c.S6);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(22, c.SP + 0x18u, c.S6); }
                            mem.WriteU16(c.SP + 0x1Au, (ushort)c.T0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.SP + 0x1Au, c.T0); }
                            {
                                uint __old_v0 = c.V0;
                                c.V0 = c.V0 - 48u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -48, c.V0, __old_v0); }
                            }
                            {
                                uint __old_v1 = c.V1;
                                c.V1 = c.V1 + 16u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, __old_v1); }
                            }
                            mem.WriteU16(c.SP + 0x14u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x14u, c.V0); }
                            mem.WriteU16(c.SP + 0x16u, (ushort)c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 0x16u, c.V1); }
                            c.RA = 0x8010F014u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            GsSortFastSprite(c, m);
                            {
                                uint __old_a0 = c.A0;
                                c.A0 = c.SP + 0x10u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x0010, c.A0, c.SP); }
                            }
                            c.A1 = c.S3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
                            // Modes 0 and 1, last sprite has priority 12, cx and cy 48 and 485, u
                            // = 224, v = step+64 and size 15x15. Its position (x-48, y+20) is
                            // queued by the shared block.
                            c.A2 = 12u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                            c.V0 = mem.ReadU16(c.SP + 0x38u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 0x38u, c.V0); }
                            c.V1 = mem.ReadU16(c.SP + 0x3Cu);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 0x3Cu, c.V1); }
                            c.T0 = 48u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                            mem.WriteU16(c.SP + 0x20u, (ushort)c.T0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.SP + 0x20u, c.T0); }
                            c.T0 = 485u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                            mem.WriteU16(c.SP + 0x22u, (ushort)c.T0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.SP + 0x22u, c.T0); }
                            mem.WriteU8(c.SP + 0x1Eu, (byte)c.S4);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Eu, c.S4); }
                            mem.WriteU8(c.SP + 0x1Fu, (byte)c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Fu, c.S0); }
                            mem.WriteU16(c.SP + 0x18u, (ushort)c.S1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 0x18u, c.S1); }
                            mem.WriteU16(c.SP + 0x1Au, (ushort)c.S1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 0x1Au, c.S1); }
                            {
                                uint __old_v0 = c.V0;
                                c.V0 = c.V0 - 48u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -48, c.V0, __old_v0); }
                            }
                            {
                                uint __old_v1 = c.V1;
                                c.V1 = c.V1 + 20u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 20, c.V1, __old_v1); }
                            }
                            drawLastSprite = true;
                        }
                    } else {
                        c.V0 = 3u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // Only mode 3 draws here. Larger values just set A0 and add no sprites.
                        if (c.A1 == c.V0) {
                            {
                                uint __old_a0 = c.A0;
                                c.A0 = c.SP + 0x10u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x0010, c.A0, c.SP); }
                            }
                            // Mode 3, sprite A has priority 13, u = 208, v = 224 and size 15x15,
                            // at (x-48, y+16). cx and cy are still 48 and 484 from sprite 4.
                            c.A1 = c.S3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
                            c.V0 = 208u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            mem.WriteU8(c.SP + 0x1Eu, (byte)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Eu, c.V0); }
                            c.V0 = mem.ReadU16(c.SP + 0x38u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 0x38u, c.V0); }
                            c.V1 = mem.ReadU16(c.SP + 0x3Cu);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 0x3Cu, c.V1); }
                            c.A2 = 13u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                            mem.WriteU8(c.SP + 0x1Fu, (byte)c.S4);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Fu, c.S4); }
                            mem.WriteU16(c.SP + 0x18u, (ushort)c.S1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 0x18u, c.S1); }
                            mem.WriteU16(c.SP + 0x1Au, (ushort)c.S1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 0x1Au, c.S1); }
                            {
                                uint __old_v0 = c.V0;
                                c.V0 = c.V0 - 48u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -48, c.V0, __old_v0); }
                            }
                            {
                                uint __old_v1 = c.V1;
                                c.V1 = c.V1 + 16u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, __old_v1); }
                            }
                            mem.WriteU16(c.SP + 0x14u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x14u, c.V0); }
                            mem.WriteU16(c.SP + 0x16u, (ushort)c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 0x16u, c.V1); }
                            c.RA = 0x8010F178u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            GsSortFastSprite(c, m);
                            {
                                uint __old_a0 = c.A0;
                                c.A0 = c.SP + 0x10u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x0010, c.A0, c.SP); }
                            }
                            c.A1 = c.S3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
                            // Mode 3, sprite B has priority 12, cx and cy 48 and 485, u = 224, v =
                            // step+64 and size 15x15, at (x-52, y+8).
                            c.A2 = 12u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                            c.V0 = mem.ReadU16(c.SP + 0x38u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 0x38u, c.V0); }
                            c.V1 = mem.ReadU16(c.SP + 0x3Cu);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 0x3Cu, c.V1); }
                            c.T0 = 48u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                            mem.WriteU16(c.SP + 0x20u, (ushort)c.T0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.SP + 0x20u, c.T0); }
                            c.T0 = 485u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                            mem.WriteU16(c.SP + 0x22u, (ushort)c.T0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, c.SP + 0x22u, c.T0); }
                            mem.WriteU8(c.SP + 0x1Eu, (byte)c.S4);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Eu, c.S4); }
                            mem.WriteU8(c.SP + 0x1Fu, (byte)c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1Fu, c.S0); }
                            mem.WriteU16(c.SP + 0x18u, (ushort)c.S1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 0x18u, c.S1); }
                            mem.WriteU16(c.SP + 0x1Au, (ushort)c.S1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 0x1Au, c.S1); }
                            {
                                uint __old_v0 = c.V0;
                                c.V0 = c.V0 - 52u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -52, c.V0, __old_v0); }
                            }
                            {
                                uint __old_v1 = c.V1;
                                c.V1 = c.V1 + 8u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 8, c.V1, __old_v1); }
                            }
                            mem.WriteU16(c.SP + 0x14u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x14u, c.V0); }
                            mem.WriteU16(c.SP + 0x16u, (ushort)c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 0x16u, c.V1); }
                            c.RA = 0x8010F1C0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            GsSortFastSprite(c, m);
                            {
                                uint __old_a0 = c.A0;
                                c.A0 = c.SP + 0x10u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x0010, c.A0, c.SP); }
                            }
                            c.A1 = c.S3;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
                            c.V0 = mem.ReadU16(c.SP + 0x38u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 0x38u, c.V0); }
                            c.V1 = mem.ReadU16(c.SP + 0x3Cu);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 0x3Cu, c.V1); }
                            // Mode 3, last sprite has priority 14 and the same frame as sprite B
                            // at (x-44, y+16). The shared block queues it.
                            c.A2 = 14u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                            mem.WriteU16(c.SP + 0x18u, (ushort)c.S1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 0x18u, c.S1); }
                            mem.WriteU16(c.SP + 0x1Au, (ushort)c.S1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 0x1Au, c.S1); }
                            {
                                uint __old_v0 = c.V0;
                                c.V0 = c.V0 - 44u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -44, c.V0, __old_v0); }
                            }
                            {
                                uint __old_v1 = c.V1;
                                c.V1 = c.V1 + 16u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, __old_v1); }
                            }
                            drawLastSprite = true;
                        } else {
                            {
                                uint __old_a0 = c.A0;
                                c.A0 = c.SP + 0x10u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 0x0010, c.A0, c.SP); }
                            }
                        }
                    }
                }
                // This draws the final sprite of whichever branch ran. It uses the priority last
                // put in A2 and every record field that branch wrote, and A1 was reset to S3 in
                // each branch that sets the flag.
                if (drawLastSprite) {
                    mem.WriteU16(c.SP + 0x14u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x14u, c.V0); }
                    mem.WriteU16(c.SP + 0x16u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 0x16u, c.V1); }
                    c.RA = 0x8010F1F0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    GsSortFastSprite(c, m);
                }
            }
            // The epilogue restores RA, FP and S0–S7 from the offsets used in the prologue, then
            // releases the 112 bytes. Any change to the frame layout must keep these offsets
            // matched on both sides.
            c.RA = mem.ReadU32(c.SP + 108u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 108u, c.RA); }
            c.FP = mem.ReadU32(c.SP + 104u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 104u, c.FP); }
            c.S7 = mem.ReadU32(c.SP + 100u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 100u, c.S7); }
            c.S6 = mem.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 96u, c.S6); }
            c.S5 = mem.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 92u, c.S5); }
            c.S4 = mem.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 88u, c.S4); }
            c.S3 = mem.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 84u, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 80u, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 76u, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 72u, c.S0); }
            {
                uint __old_sp = c.SP;
                c.SP = c.SP + 112u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 112, c.SP, __old_sp); }
            }
        }
    }
