/*
 * Copies a block of bytes from the address in V1 to the address in A0 in 16-byte steps, using
 * unaligned word loads and stores. It then calls func_80028638 and queues seven 16×16 sprites
 * through GsSortFastSprite. func_8010AC7C loads four words and stores the first, then hands off
 * through the dispatcher at 0x8010ACA4. func_8010ACA4_stage8 stores the other three words and
 * either calls func_8010AC7C again or copies a 14-byte tail. All state passes through CpuContext
 * registers and the stack frame at SP, which the end of func_8010ACA4_stage8 restores and
 * releases.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Loads 16 bytes at V1 into T1–T4 with left/right pairs, so V1 need not be word-aligned,
        /// and stores only T1 to A0. It continues at 0x8010ACA4 with T2–T4 still live, because
        /// func_8010ACA4_stage8 stores those registers without reloading them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010AC7C(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            // Each left/right pair merges bytes from the two aligned words that straddle V1..V1+3
            // into T1. Invalidate drops PGXP precision for that register because the value no
            // longer comes from one tracked whole-word load.
            c.T1 = ps.ReadWordLeft(c.T1, c.V1 + 3u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = ps.ReadWordRight(c.T1, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = ps.ReadWordLeft(c.T2, c.V1 + 7u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = ps.ReadWordRight(c.T2, c.V1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T3 = ps.ReadWordLeft(c.T3, c.V1 + 11u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            c.T3 = ps.ReadWordRight(c.T3, c.V1 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            c.T4 = ps.ReadWordLeft(c.T4, c.V1 + 15u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            c.T4 = ps.ReadWordRight(c.T4, c.V1 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            ps.WriteWordLeft(c.A0 + 3u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.T1);
            ps.WriteWordRight(c.A0, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T1);
            Dispatcher.Call(c, m, (uint)0x8010ACA4);
        }

        /// <summary>
        /// Finishes the current 16-byte chunk. While V1 has not reached V0, it moves A0 forward and
        /// calls func_8010AC7C, which dispatches back here, so each chunk adds one nested call.
        /// Only equality ends the loop, so V0 must lie a whole number of 16-byte steps past the
        /// starting V1. For example, V1 = X and V0 = X+32 copies two chunks and then the 14-byte
        /// tail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010ACA4_stage8(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            ps.WriteWordLeft(c.A0 + 7u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7u, c.T2);
            ps.WriteWordRight(c.A0 + 4u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.T2);
            ps.WriteWordLeft(c.A0 + 11u, c.T3); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 11u, c.T3);
            ps.WriteWordRight(c.A0 + 8u, c.T3); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8u, c.T3);
            ps.WriteWordLeft(c.A0 + 15u, c.T4); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15u, c.T4);
            ps.WriteWordRight(c.A0 + 12u, c.T4); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 12u, c.T4);
            { uint d = c.V1; c.V1 = c.V1 + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, d); }
            if (c.V1 != c.V0)
            {
                { uint d = c.A0; c.A0 = c.A0 + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, d); }
                func_8010AC7C(c, m);
                return;
            }
            { uint d = c.A0; c.A0 = c.A0 + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, d); }
            { uint d = c.SP; c.A2 = c.SP + 224u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)224, c.A2, d); }
            // The tail copies 14 bytes: three unaligned words, then single bytes at offsets 12 and
            // 13.
            c.T1 = ps.ReadWordLeft(c.T1, c.V1 + 3u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = ps.ReadWordRight(c.T1, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = ps.ReadWordLeft(c.T2, c.V1 + 7u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = ps.ReadWordRight(c.T2, c.V1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T3 = ps.ReadWordLeft(c.T3, c.V1 + 11u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            c.T3 = ps.ReadWordRight(c.T3, c.V1 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            // T4 and later T1 are sign-extended on load, but only their low byte is stored, so the
            // extension does not change the copied data.
            c.T4 = (uint)(int)(sbyte)ps.ReadU8(c.V1 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            ps.WriteWordLeft(c.A0 + 3u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.T1);
            ps.WriteWordRight(c.A0, c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T1);
            ps.WriteWordLeft(c.A0 + 7u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7u, c.T2);
            ps.WriteWordRight(c.A0 + 4u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.T2);
            ps.WriteWordLeft(c.A0 + 11u, c.T3); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 11u, c.T3);
            ps.WriteWordRight(c.A0 + 8u, c.T3); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8u, c.T3);
            ps.WriteU8(c.A0 + 12u, (byte)c.T4); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 12u, c.T4);
            c.T1 = (uint)(int)(sbyte)ps.ReadU8(c.V1 + 13u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            ps.WriteU8(c.A0 + 13u, (byte)c.T1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 13u, c.T1);
            // Sets up the arguments for func_80028638: A0 and A1 come from offsets 88 and 92 of
            // the record at S0. A2 and A3 point at SP+224 and SP+228, the two halfwords the sprite
            // loop later reads as base x and y.
            c.A0 = ps.ReadU32(c.S0 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
            c.A1 = ps.ReadU32(c.S0 + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
            { uint d = c.SP; c.A3 = c.SP + 228u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)228, c.A3, d); }
            c.RA = (uint)0x8010AD58; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            // S0 is still the record pointer when it is read here after the call; it is
            // overwritten below as a loop offset.
            c.A1 = ps.ReadU8(c.S0 + 9u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            { uint d = c.A1; c.V0 = ((int)c.A1 < 6 ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)6, c.V0, d); }
            // Both branches set V0 to 64. Only the else branch differs: it forces the byte from
            // S0+9 to 0 when that byte is 6 or more, so the row index stays in 0..5.
            if (c.V0 != 0u)
            {
                c.V0 = 64u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 64u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            }
            // The word at SP+16 is the first field of the sprite record passed to
            // GsSortFastSprite, and it stays 64 for all seven sprites.
            ps.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            // S4 counts sprites from 0. S3 is the base of a table at SP+96 made of 21-byte rows,
            // each holding seven 3-byte entries.
            c.S4 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
            { uint d = c.SP; c.S3 = c.SP + 96u; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, (short)96, c.S3, d); }
            { uint d = c.A1; c.V0 = c.A1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, d); }
            { uint d = c.V0; uint e = c.A1; c.V0 = d + e; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, d, e); }
            { uint d = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, d); }
            { uint d = c.V0; uint e = c.A1; c.S5 = d + e; if (Pgxp.CpuTracking) PgxpCpu.Add(21, 2, 5, c.S5, d, e); }
            { uint d = c.S5; c.S2 = c.S5 + 2u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 21, (short)2, c.S2, d); }
            // S5 = A1*21, computed as (A1*4+A1)*4+A1; for A1 = 2 this gives 42, so the row starts
            // at SP+138. S1 and S2 walk bytes 0 and 2 of each entry, each stepping by 3.
            c.S1 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 21, c.S1);
            // S0 starts at 0 and is added to S5+1, so it walks byte 1 of each entry, also stepping
            // by 3.
            c.S0 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
            { uint d = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, d); }
            while (true)
            {
                // Polls interrupts once per sprite, so pending events are serviced during the
                // seven iterations.
                Interrupts.Poll(c, m);
                c.A1 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                // GsSortFastSprite receives the record at A0 = SP+16, the value of S6 in A1 and 13
                // in A2.
                c.A2 = 13u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                { uint d = c.S3; uint e = c.S1; c.V0 = d + e; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 17, c.V0, d, e); }
                { uint d = c.S3; uint e = c.S2; c.T0 = d + e; if (Pgxp.CpuTracking) PgxpCpu.Add(8, 19, 18, c.T0, d, e); }
                { uint d = c.S2; c.S2 = c.S2 + 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)3, c.S2, d); }
                // Byte 0 of the entry indexes a table of 3-byte entries at SP+56, so V1 becomes
                // SP+56 + index*3; for example, index 5 gives SP+71.
                c.V1 = ps.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                { uint d = c.S1; c.S1 = c.S1 + 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)3, c.S1, d); }
                { uint d = c.V1; c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, d); }
                { uint d = c.V0; uint e = c.V1; c.V0 = d + e; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, d, e); }
                { uint d = c.SP; c.V1 = c.SP + 56u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)56, c.V1, d); }
                { uint d = c.V1; uint e = c.V0; c.V1 = d + e; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, d, e); }
                // The looked-up entry supplies the halfword at SP+28 from its byte 2 and the bytes
                // at SP+30 and SP+31 from its bytes 0 and 1. These are the tpage, u and v slots of
                // the libgs GsSPRITE layout.
                c.A3 = ps.ReadU8(c.V1 + 2u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                // Writes 992 and 8 into the CLUT x and y slots at SP+32 and SP+34; they are the
                // same for every sprite.
                c.V0 = 992u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU16(c.SP + 32u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                c.V0 = 8u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU16(c.SP + 34u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                ps.WriteU16(c.SP + 28u, (ushort)c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 28u, c.A3);
                c.V0 = ps.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                { uint d = c.S4; c.S4 = c.S4 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)1, c.S4, d); }
                ps.WriteU8(c.SP + 30u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                { uint d = c.S5; c.V0 = c.S5 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, (short)1, c.V0, d); }
                { uint d = c.S0; uint e = c.V0; c.V0 = d + e; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, d, e); }
                c.V1 = ps.ReadU8(c.V1 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                { uint d = c.S3; uint e = c.V0; c.V0 = d + e; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, d, e); }
                ps.WriteU8(c.SP + 31u, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V1);
                c.V1 = ps.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // The x value stored at SP+20 is the halfword at SP+224 minus byte 1 of the entry;
                // for example, 100 and 12 give 88.
                c.V0 = ps.ReadU16(c.SP + 224u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 224u, c.V0);
                { uint d = c.S0; c.S0 = c.S0 + 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)3, c.S0, d); }
                { uint d = c.V0; uint e = c.V1; c.V0 = d - e; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, d, e); }
                ps.WriteU16(c.SP + 20u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                // Byte 2 of the entry sets y: the halfword at SP+228 plus that byte minus 64, so a
                // byte of 64 leaves y at the base value.
                c.V1 = ps.ReadU8(c.T0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // Width and height at SP+24 and SP+26 are both set to 16.
                c.V0 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU16(c.SP + 24u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                ps.WriteU16(c.SP + 26u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                c.V0 = ps.ReadU16(c.SP + 228u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 228u, c.V0);
                { uint d = c.V1; c.V1 = c.V1 - 64u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-64, c.V1, d); }
                { uint d = c.V0; uint e = c.V1; c.V0 = d + e; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, d, e); }
                ps.WriteU16(c.SP + 22u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                c.RA = (uint)0x8010AE38; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                { uint d = c.S4; c.V0 = ((int)c.S4 < 7 ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, (short)7, c.V0, d); }
                // S4 is incremented before the call, so the loop stops after the seventh sprite,
                // when S4 reaches 7.
                if (c.V0 == 0u) break;
                { uint d = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, d); }
            }
            { uint d = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, d); }
            // Restores RA and S0–S6 from the slots at SP+232..260, which undoes the reuse of S0–S5
            // as counters and offsets, then releases the 264-byte frame.
            c.RA = ps.ReadU32(c.SP + 260u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 260u, c.RA);
            c.S6 = ps.ReadU32(c.SP + 256u); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 256u, c.S6);
            c.S5 = ps.ReadU32(c.SP + 252u); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 252u, c.S5);
            c.S4 = ps.ReadU32(c.SP + 248u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 248u, c.S4);
            c.S3 = ps.ReadU32(c.SP + 244u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 244u, c.S3);
            c.S2 = ps.ReadU32(c.SP + 240u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 240u, c.S2);
            c.S1 = ps.ReadU32(c.SP + 236u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 236u, c.S1);
            c.S0 = ps.ReadU32(c.SP + 232u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 232u, c.S0);
            { uint d = c.SP; c.SP = c.SP + 264u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)264, c.SP, d); }
        }
    }
}
