/*
 * Queues a group of 2D sprites for the record passed in A1, sorting each into the table passed in
 * A0 at priority 15 through GsSortFastSprite or GsSortFlipSprite. It first copies three byte
 * tables from 0x80100000+3660, +3692 and +4824 into its 176-byte frame. If func_80027134 returns
 * -1 for the record, it queues nothing. Otherwise it passes func_80028638 the addresses SP+144 and
 * SP+148 and then uses the words found there as the base x and y. Byte +2 and then byte or
 * halfword +8 of the record choose among single sprites, a set of three, a 13-part layout built
 * from the frame tables, and in two cases a second func_80028638 position with one flipped sprite.
 * Every sprite is built in one reused record at SP+16, and a halfword flag at 0x80060000-27876 is
 * checked before each build to pick attribute 0x40 or attribute 0 with fixed r, g, b.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// All inputs arrive through c. A0 is kept in S4 and passed as A1 to every sort call. A1 is
    /// kept in S2 as the record, whose bytes at +2, +6 and +8, halfword at +8 and words at +88,
    /// +92, +104, +116, +120 and +124 are read. The results are the queued sprites and the
    /// registers restored at exit; nothing is returned through C#.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_8010F43C(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory at run time; any other IMemory implementation makes
        // it throw InvalidCastException before SP is touched.
        var ps = (PSMemory)m;
        // s_8010F43C and the other s_ locals only hold the value a register had before an update,
        // so the PGXP call that follows can be given both the old and the new value.
        uint s_8010F43C = c.SP;
        // The 176-byte frame holds, counting from SP: the sprite record at +16..+43, a 32-byte
        // table of 4-byte u, v, w, h entries at +56, a 39-byte table of 3-byte layout entries at
        // +88, a 16-byte table at +128, the base x and y words at +144 and +148, and the saved
        // S0..S4 and RA at +152..+175.
        c.SP = c.SP - 176u;
        // Each line guarded by Pgxp.CpuTracking reports the operation just done to PgxpCpu, using
        // MIPS register numbers (29 SP, 31 RA, 2 V0, 4 A0 and so on). They receive plain values
        // rather than c, so the register results are the same whether tracking is on or off.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -176, c.SP, s_8010F43C);
        // S4 is saved before it is replaced by A0, and S2 likewise before it is replaced by A1.
        // The original values come back from these slots at exit, so the caller sees S0..S4
        // unchanged.
        ps.WriteU32(c.SP + 168, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 168, c.S4);
        // S4 holds the first argument instead of A0 because A0 is rewritten before every call;
        // reloading A1 from S4 before each sort keeps the same table argument throughout.
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
        ps.WriteU32(c.SP + 160, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 160, c.S2);
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        // V0 becomes the 0x80100000 base from which the three source tables are addressed; the
        // stores of RA and S3..S0 in between don't depend on it.
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ps.WriteU32(c.SP + 172, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 172, c.RA);
        ps.WriteU32(c.SP + 164, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 164, c.S3);
        ps.WriteU32(c.SP + 156, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 156, c.S1);
        ps.WriteU32(c.SP + 152, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 152, c.S0);
        uint s_8010F4A0 = c.V0;
        // First table: 32 bytes starting at 0x80100000+3660 are copied to SP+56..87 as eight
        // words, moved three, three and then two at a time through T2..T4.
        c.T5 = c.V0 + 3660u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, 3660, c.T5, s_8010F4A0);
        // ReadWordLeft at +3 followed by ReadWordRight at +0 is the MIPS left/right pair that
        // reads one little-endian word at any alignment. The old T2 passed in is merged by the
        // first half and fully replaced once both halves have run.
        c.T2 = ps.ReadWordLeft(c.T2, c.T5 + 3u);
        // Merged partial loads are only reported as invalidating the register (10 is T2, 11 T3, 12
        // T4, 13 T5), not as a tracked load.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = ps.ReadWordRight(c.T2, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = ps.ReadWordLeft(c.T3, c.T5 + 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = ps.ReadWordRight(c.T3, c.T5 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T4 = ps.ReadWordLeft(c.T4, c.T5 + 11u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        c.T4 = ps.ReadWordRight(c.T4, c.T5 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        // WriteWordLeft at +3 and WriteWordRight at +0 are the matching store pair; together they
        // write all four bytes of T2 to SP+56..59 whatever the alignment.
        ps.WriteWordLeft(c.SP + 59u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59u, c.T2);
        ps.WriteWordRight(c.SP + 56u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56u, c.T2);
        ps.WriteWordLeft(c.SP + 63u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 63u, c.T3);
        ps.WriteWordRight(c.SP + 60u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60u, c.T3);
        ps.WriteWordLeft(c.SP + 67u, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67u, c.T4);
        ps.WriteWordRight(c.SP + 64u, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64u, c.T4);
        // Source bytes +12..+23 go to SP+68..79 the same way, reusing T2..T4; T5 still holds the
        // source base throughout.
        c.T2 = ps.ReadWordLeft(c.T2, c.T5 + 15u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = ps.ReadWordRight(c.T2, c.T5 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = ps.ReadWordLeft(c.T3, c.T5 + 19u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = ps.ReadWordRight(c.T3, c.T5 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T4 = ps.ReadWordLeft(c.T4, c.T5 + 23u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        c.T4 = ps.ReadWordRight(c.T4, c.T5 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        ps.WriteWordLeft(c.SP + 71u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 71u, c.T2);
        ps.WriteWordRight(c.SP + 68u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68u, c.T2);
        ps.WriteWordLeft(c.SP + 75u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 75u, c.T3);
        ps.WriteWordRight(c.SP + 72u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 72u, c.T3);
        ps.WriteWordLeft(c.SP + 79u, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 79u, c.T4);
        ps.WriteWordRight(c.SP + 76u, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 76u, c.T4);
        // The final two words fill SP+80..87, completing the table that the layout loops later
        // index as SP+56 + 4 * k.
        c.T2 = ps.ReadWordLeft(c.T2, c.T5 + 27u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = ps.ReadWordRight(c.T2, c.T5 + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = ps.ReadWordLeft(c.T3, c.T5 + 31u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = ps.ReadWordRight(c.T3, c.T5 + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        ps.WriteWordLeft(c.SP + 83u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 83u, c.T2);
        ps.WriteWordRight(c.SP + 80u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 80u, c.T2);
        ps.WriteWordLeft(c.SP + 87u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 87u, c.T3);
        ps.WriteWordRight(c.SP + 84u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 84u, c.T3);
        // Second table: 39 bytes from 0x80100000+3692 are copied to SP+88..126. This source starts
        // right where the first source block ended (3660 + 32).
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint s_8010F8C4 = c.V0;
        c.V1 = c.V0 + 3692u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 3692, c.V1, s_8010F8C4);
        uint s_8010F8C8 = c.V1;
        // Only the low two bits of the source address matter here: zero means the source is 4-byte
        // aligned.
        c.V0 = c.V1 & 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 0x3, c.V0, s_8010F8C8);
        // Both branches copy the same 32 bytes to SP+88..119 with the same loop bounds. The
        // aligned one uses ReadU32/WriteU32; the other uses the left/right pairs for both source
        // and destination.
        if (c.V0 == 0)
        {
            uint s_8010F8D4 = c.SP;
            // A1 walks the destination from SP+88, while V0 marks the source end at start + 32, so
            // the loop runs exactly twice at 16 bytes per pass.
            c.A1 = c.SP + 88u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 88, c.A1, s_8010F8D4);
            uint s_8010F968 = c.V1;
            c.V0 = c.V1 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 32, c.V0, s_8010F968);
            // Pass 1 copies source +0..15 to SP+88..103, moves V1 up 16 and A1 to SP+104. Pass 2
            // copies +16..31 to SP+104..119; V1 then equals V0, so the loop exits before A1 moves
            // again.
            while (true)
            {
                // Interrupts.Poll is called at the top of each pass of this loop and of every
                // other loop in the method, before that pass touches memory.
                Interrupts.Poll(c, m);
                c.T2 = ps.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1, c.T2);
                c.T3 = ps.ReadU32(c.V1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 4u, c.T3);
                c.T4 = ps.ReadU32(c.V1 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V1 + 8u, c.T4);
                c.T5 = ps.ReadU32(c.V1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V1 + 12u, c.T5);
                ps.WriteU32(c.A1, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A1, c.T2);
                ps.WriteU32(c.A1 + 4u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A1 + 4u, c.T3);
                ps.WriteU32(c.A1 + 8u, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A1 + 8u, c.T4);
                ps.WriteU32(c.A1 + 12u, c.T5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.A1 + 12u, c.T5);
                uint s_8010F9B0 = c.V1;
                // The exit test checks the advanced source pointer for equality with V0. The copy
                // length must therefore stay a multiple of 16, or V1 would step past V0 and the
                // copy would keep going.
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, s_8010F9B0);
                if (c.V1 == c.V0)
                {
                    break;
                }
                uint s_8010F9A8 = c.A1;
                c.A1 = c.A1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 16, c.A1, s_8010F9A8);
            }
            uint s_8010F9AC = c.A1;
            // The loop leaves before its last A1 step, so this step puts A1 at SP+120 for the
            // 7-byte tail; without it the tail would overwrite SP+104..110.
            c.A1 = c.A1 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 16, c.A1, s_8010F9AC);
            // V0 is set back to 0x80100000 because the loop left the source end address in it, and
            // the third table below is addressed from V0.
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            uint s_8010F8D8 = c.SP;
            // Same start and end as the aligned path. V1 and A1 are stepped identically, so the
            // tail code after the if works for either branch.
            c.A1 = c.SP + 88u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 88, c.A1, s_8010F8D8);
            uint s_8010F8E8 = c.V1;
            c.V0 = c.V1 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 32, c.V0, s_8010F8E8);
            while (true)
            {
                Interrupts.Poll(c, m);
                // Four left/right pairs read 16 source bytes into T2..T5, then four store pairs
                // write them at A1, so neither address needs 4-byte alignment.
                c.T2 = ps.ReadWordLeft(c.T2, c.V1 + 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T2 = ps.ReadWordRight(c.T2, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T3 = ps.ReadWordLeft(c.T3, c.V1 + 7u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                c.T3 = ps.ReadWordRight(c.T3, c.V1 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                c.T4 = ps.ReadWordLeft(c.T4, c.V1 + 11u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
                c.T4 = ps.ReadWordRight(c.T4, c.V1 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
                c.T5 = ps.ReadWordLeft(c.T5, c.V1 + 15u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(13);
                c.T5 = ps.ReadWordRight(c.T5, c.V1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(13);
                ps.WriteWordLeft(c.A1 + 3u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 3u, c.T2);
                ps.WriteWordRight(c.A1, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.T2);
                ps.WriteWordLeft(c.A1 + 7u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 7u, c.T3);
                ps.WriteWordRight(c.A1 + 4u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 4u, c.T3);
                ps.WriteWordLeft(c.A1 + 11u, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 11u, c.T4);
                ps.WriteWordRight(c.A1 + 8u, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 8u, c.T4);
                ps.WriteWordLeft(c.A1 + 15u, c.T5);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 15u, c.T5);
                ps.WriteWordRight(c.A1 + 12u, c.T5);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 12u, c.T5);
                uint s_8010F8F0 = c.V1;
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, s_8010F8F0);
                if (c.V1 == c.V0)
                {
                    break;
                }
                uint s_8010F8E4 = c.A1;
                c.A1 = c.A1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 16, c.A1, s_8010F8E4);
            }
            uint s_8010F96C = c.A1;
            // As on the aligned path, this final step moves A1 from SP+104 to SP+120 for the tail.
            c.A1 = c.A1 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 16, c.A1, s_8010F96C);
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        // Tail: source bytes 32..38 become SP+120..126, as one word and three single bytes. With
        // the 32 bytes above that makes 39 bytes, exactly 13 layout entries of 3 bytes each.
        c.T2 = ps.ReadWordLeft(c.T2, c.V1 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = ps.ReadWordRight(c.T2, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // The single bytes are sign-extended into T3..T5, but WriteU8 keeps only the low 8 bits,
        // so each byte is copied unchanged.
        c.T3 = (uint)(sbyte)ps.ReadU8(c.V1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T4 = (uint)(sbyte)ps.ReadU8(c.V1 + 5u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        c.T5 = (uint)(sbyte)ps.ReadU8(c.V1 + 6u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(13);
        ps.WriteWordLeft(c.A1 + 3u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 3u, c.T2);
        ps.WriteWordRight(c.A1, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1, c.T2);
        ps.WriteU8(c.A1 + 4u, (byte)c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 4u, c.T3);
        ps.WriteU8(c.A1 + 5u, (byte)c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 5u, c.T4);
        ps.WriteU8(c.A1 + 6u, (byte)c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 6u, c.T5);
        uint s_8010FAD4 = c.V0;
        // Third table: 16 bytes from 0x80100000+4824 go to SP+128..143. They are read later as
        // four 4-byte entries whose byte 0 is a u value and whose halfword at +2 is a width.
        c.T5 = c.V0 + 4824u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, 4824, c.T5, s_8010FAD4);
        c.T2 = ps.ReadWordLeft(c.T2, c.T5 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = ps.ReadWordRight(c.T2, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = ps.ReadWordLeft(c.T3, c.T5 + 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = ps.ReadWordRight(c.T3, c.T5 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T4 = ps.ReadWordLeft(c.T4, c.T5 + 11u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        c.T4 = ps.ReadWordRight(c.T4, c.T5 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        ps.WriteWordLeft(c.SP + 131u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 131u, c.T2);
        ps.WriteWordRight(c.SP + 128u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 128u, c.T2);
        ps.WriteWordLeft(c.SP + 135u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 135u, c.T3);
        ps.WriteWordRight(c.SP + 132u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 132u, c.T3);
        ps.WriteWordLeft(c.SP + 139u, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 139u, c.T4);
        ps.WriteWordRight(c.SP + 136u, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 136u, c.T4);
        // Only one more word is needed here: three words plus this one make the 16 bytes.
        c.T2 = ps.ReadWordLeft(c.T2, c.T5 + 15u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = ps.ReadWordRight(c.T2, c.T5 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        ps.WriteWordLeft(c.SP + 143u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 143u, c.T2);
        ps.WriteWordRight(c.SP + 140u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 140u, c.T2);
        // func_80027134 receives the record pointer in A0; its result in V0 is compared with
        // 0xFFFFFFFF just after.
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        // RA is loaded with a fixed address before each call. The caller's RA stays in the slot at
        // SP+172 and is reloaded from there before exit, so these values never reach the caller.
        c.RA = 0x8010F600u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80027134(c, m);
        c.V1 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // A result of -1 only sets A2 and goes straight to the epilogue: no position is fetched,
        // nothing is queued and the three copied tables go unused.
        if (c.V0 == c.V1)
        {
            uint s_8010FB80 = c.SP;
            c.A2 = c.SP + 144u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 144, c.A2, s_8010FB80);
        }
        else
        {
            uint s_8010FB88;
            s_8010FB88 = c.SP;
            c.A2 = c.SP + 144u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 144, c.A2, s_8010FB88);
            // func_80028638 gets the record's words at +88 and +92 in A0 and A1, and the frame
            // addresses SP+144 and SP+148 in A2 and A3. The words at those addresses are then
            // taken as the base x and y for every sprite that follows.
            c.A0 = ps.ReadU32(c.S2 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 88u, c.A0);
            c.A1 = ps.ReadU32(c.S2 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 92u, c.A1);
            uint s_8010FBA8;
            s_8010FBA8 = c.SP;
            c.A3 = c.SP + 148u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 148, c.A3, s_8010FBA8);
            c.RA = 0x8010F61Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            // The y word is stored back lowered by 8. If it reads 100 here, it becomes 92. Case 4
            // later adds 8 to get 100 again, while the base sprites of the layouts subtract 8
            // more, giving 84.
            c.V0 = ps.ReadU32(c.SP + 148u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 148u, c.V0);
            uint s_8010FBB8 = c.V0;
            c.V0 = (uint)((int)c.V0 - 8);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, s_8010FBB8);
            ps.WriteU32(c.SP + 148u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 148u, c.V0);
            // The byte at record+2 chooses the starting point. Nonzero runs the first group of
            // tests on byte +8 (values 4 and 1). Zero goes straight to the second group (2, 5, 3
            // or halfword 0x101).
            c.V0 = ps.ReadU8(c.S2 + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // finished is set only after the layout drawn for value 1. sortAt is set by cases that
            // leave x in V0 and y in V1 for the shared GsSortFastSprite at the end. drawIcon is
            // set by cases that end with the flipped sprite from the SP+128 table. A first-group
            // path that sets neither finished nor sortAt continues into the second group.
            bool finished = false;
            bool sortAt = false;
            bool drawIcon = false;
            // Both outcomes set V0 to 0x80060000; only the nonzero path goes on to build sprites
            // in the first group.
            if (c.V0 == 0)
            {
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // A0 takes the halfword at 0x80060000-27876, the flag tested before each sprite is
                // built. It stays in A0 until the case 1 reset below uses it without reloading.
                c.A0 = ps.ReadU16(c.V0 - 27876u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 - 27876u, c.A0);
                c.A1 = 0x40u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                // Flag zero leaves attribute 0x40 and the r, g, b bytes as they are. Flag nonzero
                // writes 0x40, then r = 0x70, g = 0x50, then attribute 0 and b = 0x30, so only 0
                // remains in the attribute word when the sprite is sorted.
                if (c.A0 == 0)
                {
                    ps.WriteU32(c.SP + 16, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 16, c.A1);
                }
                else
                {
                    ps.WriteU32(c.SP + 16, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 16, c.A1);
                    c.V0 = 0x70u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU8(c.SP + 36, unchecked((byte)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.V0);
                    c.V0 = 0x50u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU8(c.SP + 37, unchecked((byte)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);
                    c.V0 = 0x30u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU32(c.SP + 16, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0u);
                    ps.WriteU8(c.SP + 38, unchecked((byte)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
                }
                // Counting from SP+16, the offsets written in this method follow the libgs
                // GsSPRITE layout: attribute +0, x +4, y +6, w +8, h +10, tpage +12, u +14, v +15,
                // cx +16, cy +18, r, g, b +20..+22, mx +24, my +26.
                c.V0 = 0x1Bu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // T0 = 0x30 serves as cx here, and also as b and h in the case 1 path below.
                c.T0 = 0x30u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                // tpage 0x1B, cx 0x30, cy 0x1F1 and mx, my 0 are written only here. No later step
                // in this method rewrites them, so the sprites that follow reuse them.
                ps.WriteU16(c.SP + 28, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
                c.V0 = 0x1F1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU16(c.SP + 34, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                c.V0 = 0x4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU16(c.SP + 32, (ushort)c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.SP + 32, c.T0);
                ps.WriteU16(c.SP + 42, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0u);
                ps.WriteU16(c.SP + 40, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0u);
                // V1 is the byte at record+8 and S3 the word at record+116; V0 = 4 is the value
                // compared first.
                c.V1 = ps.ReadU8(c.S2 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.S3 = ps.ReadU32(c.S2 + 116u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.S2 + 116u, c.S3);
                // Case 4: one 32x16 sprite with v = 0x90. u = (S3 << 5) - 128, kept to its low
                // byte: S3 = 5 gives 160 - 128 = 32, and S3 = 3 gives -32, stored as 0xE0.
                if (c.V1 == c.V0)
                {
                    c.V0 = 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    uint s_8010FD5C;
                    s_8010FD5C = c.SP;
                    // A0, A1 and A2 get the sort arguments now (sprite at SP+16, S4, priority 15)
                    // and keep them until the shared GsSortFastSprite call after both groups.
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, s_8010FD5C);
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                    c.A2 = 0xFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    uint s_8010FD74 = c.S3;
                    c.V0 = c.S3 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 5, c.V0, s_8010FD74);
                    uint s_8010FD78 = c.V0;
                    c.V0 = c.V0 - 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -128, c.V0, s_8010FD78);
                    // Only the low byte of (S3 << 5) - 128 reaches u, so the value repeats every 8
                    // steps of S3: S3 and S3 + 8 give the same u.
                    ps.WriteU8(c.SP + 30, unchecked((byte)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    c.V0 = 0x90u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU8(c.SP + 31, unchecked((byte)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                    c.V0 = 0x20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU16(c.SP + 24, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    c.V0 = 0x10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU16(c.SP + 26, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    // x = base x - 21, and y = stored y + 8, which undoes the earlier -8. ReadU16
                    // zero-extends the halfwords, but only 16 bits are written back, so the result
                    // matches 16-bit arithmetic: base x 10 gives 0xFFF5, that is -11.
                    c.V0 = ps.ReadU16(c.SP + 144u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 144u, c.V0);
                    c.V1 = ps.ReadU16(c.SP + 148u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 148u, c.V1);
                    uint s_8010FDF4 = c.V0;
                    c.V0 = (uint)((int)c.V0 - 21);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -21, c.V0, s_8010FDF4);
                    uint s_8010FDF8;
                    s_8010FDF8 = c.V1;
                    c.V1 = c.V1 + 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 8, c.V1, s_8010FDF8);
                    // sortAt skips the second group and sends V0 and V1 to the shared sort at the
                    // end.
                    sortAt = true;
                }
                else
                {
                    c.V0 = 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Case 1 only draws when the byte at 0x80060000-27952 is zero. Otherwise
                    // nothing is set and the second group runs, where a byte of 1 at +8 can still
                    // match the halfword test for 0x101 if byte +9 is also 1.
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = ps.ReadU8(c.V0 - 27952u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == 0)
                        {
                            // The flag still in A0 decides the reset here too. The stores come in
                            // a different order but leave the same attribute 0 and r, g, b = 0x70,
                            // 0x50, 0x30 (b from T0) as elsewhere.
                            if (c.A0 == 0)
                            {
                                ps.WriteU32(c.SP + 16, c.A1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 16, c.A1);
                            }
                            else
                            {
                                ps.WriteU32(c.SP + 16, c.A1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 16, c.A1);
                                c.V0 = 0x70u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                ps.WriteU8(c.SP + 36, unchecked((byte)c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.V0);
                                c.V0 = 0x50u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                ps.WriteU32(c.SP + 16, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0u);
                                ps.WriteU8(c.SP + 37, unchecked((byte)c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);
                                ps.WriteU8(c.SP + 38, unchecked((byte)c.T0));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.T0);
                            }
                            uint s_8010FEA8;
                            s_8010FEA8 = c.SP;
                            c.A0 = c.SP + 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, s_8010FEA8);
                            c.A1 = c.S4;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                            c.A2 = 0xFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            // S0 counts drawn parts and S1 is the byte offset of the current
                            // 3-byte entry. They are cleared before the base sprite call and sit
                            // in S registers, which the MIPS calling convention keeps across
                            // calls.
                            c.S0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                            c.S1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
                            uint s_8010FEC4 = c.S3;
                            // Base sprite: u = (S3 << 5) - 128, v = 0xC0, 32x48 (h from T0), at x
                            // = base x and y = stored y - 8. With 100 read back from SP+148 after
                            // the call, the stored value is 92 and this y is 84.
                            c.V0 = c.S3 << 5;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 5, c.V0, s_8010FEC4);
                            // Positions are read as halfwords from the frame words, so only the
                            // low 16 bits of SP+144 and SP+148 matter for every placement here.
                            c.A3 = ps.ReadU16(c.SP + 144u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 144u, c.A3);
                            c.V1 = ps.ReadU16(c.SP + 148u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 148u, c.V1);
                            uint s_8010FECC = c.V0;
                            c.V0 = (uint)((int)c.V0 - 128);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -128, c.V0, s_8010FECC);
                            ps.WriteU8(c.SP + 30, unchecked((byte)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                            c.V0 = 0xC0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU8(c.SP + 31, unchecked((byte)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                            c.V0 = 0x20u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU16(c.SP + 24, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                            ps.WriteU16(c.SP + 26, (ushort)c.T0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.SP + 26, c.T0);
                            uint s_8010FF54 = c.V1;
                            c.V1 = (uint)((int)c.V1 - 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, s_8010FF54);
                            ps.WriteU16(c.SP + 20, (ushort)c.A3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 20, c.A3);
                            ps.WriteU16(c.SP + 22, (ushort)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                            c.RA = 0x8010F764u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // The loop below then reuses the same record at SP+16 for each of the
                            // 13 parts.
                            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                            uint s_8010FFD8;
                            s_8010FFD8 = c.SP;
                            c.V0 = c.SP + 88u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 88, c.V0, s_8010FFD8);
                            // Layout loop, 13 passes. The 3-byte entry at SP+88+S1 gives k (byte
                            // 0), an x offset (byte 1) and a y offset (byte 2), and k selects the
                            // 4-byte entry at SP+56 + 4 * k for u, v, w and h.
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                uint s_8010FFE0 = c.V0;
                                uint s_8010FFE4 = c.S1;
                                c.A2 = s_8010FFE0 + s_8010FFE4;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 17, c.A2, s_8010FFE0, s_8010FFE4);
                                c.V0 = 0x80060000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.A3 = ps.ReadU8(c.A2);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                                // The flag is re-read and the attribute rebuilt on every pass, so
                                // the 0x800000 bit added for one part doesn't carry into the next.
                                c.V1 = ps.ReadU16(c.V0 - 27876u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 27876u, c.V1);
                                c.V0 = 0x40u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                if (c.V1 == 0)
                                {
                                    ps.WriteU32(c.SP + 16, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                                }
                                else
                                {
                                    ps.WriteU32(c.SP + 16, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                                    c.V0 = 0x70u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    ps.WriteU8(c.SP + 36, unchecked((byte)c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.V0);
                                    c.V0 = 0x50u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    ps.WriteU8(c.SP + 37, unchecked((byte)c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);
                                    c.V0 = 0x30u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    ps.WriteU32(c.SP + 16, 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0u);
                                    ps.WriteU8(c.SP + 38, unchecked((byte)c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
                                }
                                uint s_80110040 = c.A3;
                                // k - 5 compared unsigned below 2 holds only for k = 5 or 6: k = 5
                                // gives 0, k = 6 gives 1, k = 4 wraps to 0xFFFFFFFF and k = 7
                                // gives 2. Only those two parts get 0x800000 ORed into the
                                // attribute word.
                                c.V0 = (uint)((int)c.A3 - 5);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, -5, c.V0, s_80110040);
                                uint s_80110044 = c.V0;
                                // Because Sltiu compares unsigned, the two-sided test 5 <= k <= 6
                                // folds into this one comparison.
                                c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, s_80110044);
                                if (c.V0 == 0)
                                {
                                    // V1 = 0x800000 is loaded on both paths; it only affects the
                                    // attribute when the test passed.
                                    c.V1 = 0x800000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                }
                                else
                                {
                                    c.V1 = 0x800000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    c.V0 = ps.ReadU32(c.SP + 16u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                                    uint s_80110060 = c.V0;
                                    uint s_80110064 = c.V1;
                                    c.V0 = s_80110060 | s_80110064;
                                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, s_80110060, s_80110064);
                                    ps.WriteU32(c.SP + 16, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                                }
                                uint s_80110074 = c.A3;
                                // k * 4 indexes the 32-byte table at SP+56, so k from 0 to 7 stays
                                // inside it; a larger k would read the layout table copied at
                                // SP+88.
                                c.V0 = c.A3 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 2, c.V0, s_80110074);
                                uint s_80110078;
                                s_80110078 = c.SP;
                                c.A3 = c.SP + 56u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 56, c.A3, s_80110078);
                                uint s_8011007C = c.A3;
                                uint s_80110080 = c.V0;
                                c.A3 = s_8011007C + s_80110080;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, s_8011007C, s_80110080);
                                // Bytes 0 and 1 of the selected entry become u and v; bytes 2 and
                                // 3 become w and h further down.
                                c.V0 = ps.ReadU8(c.A3);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                ps.WriteU8(c.SP + 30, unchecked((byte)c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                                c.V0 = ps.ReadU8(c.A3 + 1u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                uint s_80110090;
                                s_80110090 = c.SP;
                                c.A0 = c.SP + 16u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, s_80110090);
                                ps.WriteU8(c.SP + 31, unchecked((byte)c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                                // The x offset is an unsigned byte (0..255), so a part can only
                                // sit at base x - 30 or further right.
                                c.V1 = ps.ReadU8(c.A2 + 1u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.V0 = ps.ReadU16(c.SP + 144u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 144u, c.V0);
                                c.A1 = c.S4;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                                uint s_8011009C = c.V0;
                                uint s_801100A0 = c.V1;
                                // x = base x + x offset - 30. For example, base x 100 and entry
                                // (5, 40, 10) give x = 110.
                                c.V0 = s_8011009C + s_801100A0;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, s_8011009C, s_801100A0);
                                uint s_801100A8 = c.V0;
                                c.V0 = (uint)((int)c.V0 - 30);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -30, c.V0, s_801100A8);
                                ps.WriteU16(c.SP + 20, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                                // The y offset is also an unsigned byte, so each part's y is at
                                // least stored y - 25.
                                c.V1 = ps.ReadU8(c.A2 + 2u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.V0 = ps.ReadU16(c.SP + 148u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 148u, c.V0);
                                uint s_801100BC = c.S1;
                                // S1 moves to the next entry only here, after byte 2 has been
                                // addressed through A2, which still points at the current entry.
                                c.S1 = c.S1 + 3u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 3, c.S1, s_801100BC);
                                uint s_801100C4 = c.V0;
                                uint s_801100C8 = c.V1;
                                // y = stored y + y offset - 25. With the stored 92 and offset 10
                                // that is 77, so relative to the y read from SP+148 the offset
                                // works out to y offset - 33.
                                c.V0 = s_801100C4 + s_801100C8;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, s_801100C4, s_801100C8);
                                uint s_801100D0 = c.V0;
                                c.V0 = (uint)((int)c.V0 - 25);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -25, c.V0, s_801100D0);
                                ps.WriteU16(c.SP + 22, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                                // w and h are single bytes widened to halfwords, so each part is
                                // at most 255 pixels in either direction.
                                c.V0 = ps.ReadU8(c.A3 + 2u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                uint s_801100E4 = c.S0;
                                // S0 is incremented before the sort, and the test after the call
                                // stops at 13. Entries at offsets 0, 3, ..., 36 are drawn, the
                                // last ending at SP+126, the end of the 39 copied bytes.
                                c.S0 = c.S0 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, s_801100E4);
                                ps.WriteU16(c.SP + 24, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                                c.V0 = ps.ReadU8(c.A3 + 3u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                // A2 can become the priority 15 only now, since it held the entry
                                // address until the y offset was read.
                                c.A2 = 0xFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                ps.WriteU16(c.SP + 26, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                                c.RA = 0x8010F830u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // GsSortFlipSprite gets the same arguments as the fast sorts: the
                                // record at SP+16, S4 and 15.
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                uint s_8011010C = c.S0;
                                // The comparison is signed (Slti); S0 starts at 0 and only counts
                                // up, so it ends at exactly 13.
                                c.V0 = (uint)((int)c.S0 < 13 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 13, c.V0, s_8011010C);
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                uint s_80110114;
                                s_80110114 = c.SP;
                                // V0 is reset to the table base for the next pass because the pass
                                // reused it; S1 carries the offset.
                                c.V0 = c.SP + 88u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 88, c.V0, s_80110114);
                            }
                            uint s_80110120;
                            s_80110120 = c.SP;
                            c.V0 = c.SP + 88u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 88, c.V0, s_80110120);
                            // finished keeps this path out of the second group; nothing else is
                            // drawn for case 1.
                            finished = true;
                        }
                    }
                    else
                    {
                        // Values of +8 other than 4 and 1 queue nothing here and carry on into the
                        // second group.
                        c.V0 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                }
            }
            // Second group: reached when byte +2 is zero or when the first group queued nothing.
            // The byte at +8 is read again because V1 was reused above.
            if (!finished && !sortAt)
            {
                c.V1 = ps.ReadU8(c.S2 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 0x2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Case 2: the 13-part layout with no base sprite, then a second position from
                // func_80028638 for the flipped sprite.
                if (c.V1 == c.V0)
                {
                    c.V0 = 0x5u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    c.S1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
                    uint s_80110180;
                    s_80110180 = c.SP;
                    c.V0 = c.SP + 88u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 88, c.V0, s_80110180);
                    // Same per-part steps as the case 1 loop. Each pass rebuilds attribute and
                    // colour from the flag and ORs in 0x800000 for k = 5 or 6. It takes u, v, w, h
                    // from SP+56 + 4 * k, places the part at base x + x offset - 30 and stored y +
                    // y offset - 25, and calls GsSortFlipSprite.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        uint s_80110188 = c.V0;
                        uint s_8011018C = c.S1;
                        // A2 = SP+88 + S1 is the current 3-byte entry; V0 is then free to become
                        // the flag base.
                        c.A2 = s_80110188 + s_8011018C;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 17, c.A2, s_80110188, s_8011018C);
                        c.V0 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.A3 = ps.ReadU8(c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                        c.V1 = ps.ReadU16(c.V0 - 27876u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 27876u, c.V1);
                        c.V0 = 0x40u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == 0)
                        {
                            ps.WriteU32(c.SP + 16, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        }
                        else
                        {
                            ps.WriteU32(c.SP + 16, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                            c.V0 = 0x70u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU8(c.SP + 36, unchecked((byte)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.V0);
                            c.V0 = 0x50u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU8(c.SP + 37, unchecked((byte)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);
                            c.V0 = 0x30u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU32(c.SP + 16, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0u);
                            ps.WriteU8(c.SP + 38, unchecked((byte)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
                        }
                        uint s_80110214 = c.A3;
                        // Parts k = 5 and 6 get 0x800000 in their attribute, as in the case 1
                        // loop.
                        c.V0 = (uint)((int)c.A3 - 5);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, -5, c.V0, s_80110214);
                        uint s_80110218 = c.V0;
                        c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, s_80110218);
                        if (c.V0 == 0)
                        {
                            c.V1 = 0x800000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        }
                        else
                        {
                            c.V1 = 0x800000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V0 = ps.ReadU32(c.SP + 16u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                            uint s_80110234 = c.V0;
                            uint s_80110238 = c.V1;
                            c.V0 = s_80110234 | s_80110238;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, s_80110234, s_80110238);
                            ps.WriteU32(c.SP + 16, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        }
                        uint s_80110248 = c.A3;
                        c.V0 = c.A3 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 2, c.V0, s_80110248);
                        uint s_8011024C;
                        s_8011024C = c.SP;
                        c.A3 = c.SP + 56u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 56, c.A3, s_8011024C);
                        uint s_80110250 = c.A3;
                        uint s_80110254 = c.V0;
                        // A3 now addresses the 4-byte u, v, w, h entry for this part.
                        c.A3 = s_80110250 + s_80110254;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, s_80110250, s_80110254);
                        c.V0 = ps.ReadU8(c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        ps.WriteU8(c.SP + 30, unchecked((byte)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                        c.V0 = ps.ReadU8(c.A3 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint s_80110264;
                        s_80110264 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, s_80110264);
                        ps.WriteU8(c.SP + 31, unchecked((byte)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                        c.V1 = ps.ReadU8(c.A2 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = ps.ReadU16(c.SP + 144u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 144u, c.V0);
                        c.A1 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                        uint s_80110270 = c.V0;
                        uint s_80110274 = c.V1;
                        c.V0 = s_80110270 + s_80110274;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, s_80110270, s_80110274);
                        uint s_8011027C = c.V0;
                        c.V0 = (uint)((int)c.V0 - 30);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -30, c.V0, s_8011027C);
                        ps.WriteU16(c.SP + 20, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                        c.V1 = ps.ReadU8(c.A2 + 2u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = ps.ReadU16(c.SP + 148u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 148u, c.V0);
                        uint s_80110290 = c.S1;
                        c.S1 = c.S1 + 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 3, c.S1, s_80110290);
                        uint s_80110298 = c.V0;
                        uint s_8011029C = c.V1;
                        c.V0 = s_80110298 + s_8011029C;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, s_80110298, s_8011029C);
                        uint s_801102A4 = c.V0;
                        c.V0 = (uint)((int)c.V0 - 25);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -25, c.V0, s_801102A4);
                        ps.WriteU16(c.SP + 22, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                        c.V0 = ps.ReadU8(c.A3 + 2u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint s_801102B8 = c.S0;
                        c.S0 = c.S0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, s_801102B8);
                        ps.WriteU16(c.SP + 24, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                        c.V0 = ps.ReadU8(c.A3 + 3u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.A2 = 0xFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        ps.WriteU16(c.SP + 26, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                        c.RA = 0x8010F928u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        uint s_801102E0 = c.S0;
                        c.V0 = (uint)((int)c.S0 < 13 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 13, c.V0, s_801102E0);
                        // Stops after the 13th part, as in the case 1 loop.
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        uint s_801102E8;
                        s_801102E8 = c.SP;
                        c.V0 = c.SP + 88u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 88, c.V0, s_801102E8);
                    }
                    uint s_801102F4;
                    s_801102F4 = c.SP;
                    c.V0 = c.SP + 88u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 88, c.V0, s_801102F4);
                    uint s_801102FC;
                    s_801102FC = c.SP;
                    // The second func_80028638 call reuses SP+144 and SP+148 as A2 and A3, so the
                    // layout's position is replaced by the one used for the flipped sprite.
                    c.A2 = c.SP + 144u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 144, c.A2, s_801102FC);
                    uint s_80110304;
                    s_80110304 = c.SP;
                    c.A3 = c.SP + 148u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 148, c.A3, s_80110304);
                    c.V0 = ps.ReadU32(c.S2 + 120u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 120u, c.V0);
                    c.A1 = ps.ReadU32(c.S2 + 92u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 92u, c.A1);
                    c.V1 = ps.ReadU32(c.S2 + 104u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 104u, c.V1);
                    uint s_80110314 = c.V0;
                    // A0 = record+104 + 25 * record+120, built from shifts and adds: v, 2v + v =
                    // 3v, 3v << 3 = 24v, 24v + v = 25v. For record+120 = 2 the steps give 4, 6, 48
                    // and 50. A1 is record+92.
                    c.A0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 1, c.A0, s_80110314);
                    uint s_80110318 = c.A0;
                    uint s_8011031C = c.V0;
                    c.A0 = s_80110318 + s_8011031C;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, s_80110318, s_8011031C);
                    uint s_80110324 = c.A0;
                    c.A0 = c.A0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, s_80110324);
                    uint s_80110328 = c.A0;
                    uint s_8011032C = c.V0;
                    c.A0 = s_80110328 + s_8011032C;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, s_80110328, s_8011032C);
                    uint s_8011034C = c.V1;
                    uint s_80110350 = c.A0;
                    c.A0 = s_8011034C + s_80110350;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, s_8011034C, s_80110350);
                    c.RA = 0x8010F960u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028638(c, m);
                    // The new y minus 8 is left in V0 and only stored at SP+148 by the drawIcon
                    // block.
                    c.V0 = ps.ReadU32(c.SP + 148u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 148u, c.V0);
                    uint s_80110360 = c.V0;
                    c.V0 = (uint)((int)c.V0 - 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, s_80110360);
                    drawIcon = true;
                }
                else
                {
                    c.V0 = 0x5u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Case 5: three fast sprites. S2 is reused as the 0x80060000 base, so the
                    // record pointer is no longer in S2 on this path. Nothing afterwards reads
                    // record fields here, and S2 is reloaded from SP+160 at exit.
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 0x3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.S2 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                        c.V0 = ps.ReadU16(c.S2 - 27876u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 - 27876u, c.V0);
                        // S1 = 0x40 outlives the sort calls and is used for both attribute resets
                        // on this path.
                        c.S1 = 0x40u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                        // The flag is read through S2 - 27876, the same address the other cases
                        // use.
                        if (c.V0 == 0)
                        {
                            ps.WriteU32(c.SP + 16, c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
                        }
                        else
                        {
                            ps.WriteU32(c.SP + 16, c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
                            c.V0 = 0x70u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU8(c.SP + 36, unchecked((byte)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.V0);
                            c.V0 = 0x50u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU8(c.SP + 37, unchecked((byte)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);
                            c.V0 = 0x30u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU32(c.SP + 16, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0u);
                            ps.WriteU8(c.SP + 38, unchecked((byte)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
                        }
                        uint s_801104C0;
                        s_801104C0 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, s_801104C0);
                        c.A1 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                        c.A2 = 0xFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        uint s_801104D8 = c.S3;
                        // First sprite: 32x16, u = (S3 << 5) - 128, v = 0xA0, at x = base x - 20
                        // and y = stored y + 8.
                        c.V0 = c.S3 << 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 5, c.V0, s_801104D8);
                        uint s_801104DC = c.V0;
                        c.V0 = (uint)((int)c.V0 - 128);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -128, c.V0, s_801104DC);
                        ps.WriteU8(c.SP + 30, unchecked((byte)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                        c.V0 = 0xA0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU8(c.SP + 31, unchecked((byte)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                        c.V0 = 0x20u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU16(c.SP + 24, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                        c.V0 = ps.ReadU16(c.SP + 144u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 144u, c.V0);
                        c.V1 = ps.ReadU16(c.SP + 148u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 148u, c.V1);
                        // S0 = 16 is h here and both w and h of the next two sprites; it sits in a
                        // saved register, so it is kept across the calls.
                        c.S0 = 0x10u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        ps.WriteU16(c.SP + 26, (ushort)c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26, c.S0);
                        uint s_80110574 = c.V0;
                        c.V0 = (uint)((int)c.V0 - 20);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -20, c.V0, s_80110574);
                        uint s_80110578 = c.V1;
                        c.V1 = c.V1 + 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 8, c.V1, s_80110578);
                        ps.WriteU16(c.SP + 20, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                        ps.WriteU16(c.SP + 22, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                        c.RA = 0x8010FA14u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        // Second sprite: the flag is read again through S2, then u = 0, v = 0xE0,
                        // 16x16, at x = base x - 14 and y = stored y, which is 8 above the first
                        // sprite.
                        c.V0 = ps.ReadU16(c.S2 - 27876u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 - 27876u, c.V0);
                        if (c.V0 == 0)
                        {
                            ps.WriteU32(c.SP + 16, c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
                        }
                        else
                        {
                            ps.WriteU32(c.SP + 16, c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
                            c.V0 = 0x70u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU8(c.SP + 36, unchecked((byte)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.V0);
                            c.V0 = 0x50u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU8(c.SP + 37, unchecked((byte)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);
                            c.V0 = 0x30u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU32(c.SP + 16, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0u);
                            ps.WriteU8(c.SP + 38, unchecked((byte)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
                        }
                        uint s_80110644;
                        s_80110644 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, s_80110644);
                        c.A1 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                        c.V0 = 0xE0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU8(c.SP + 31, unchecked((byte)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                        c.V0 = ps.ReadU16(c.SP + 144u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 144u, c.V0);
                        c.V1 = ps.ReadU16(c.SP + 148u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 148u, c.V1);
                        c.A2 = 0xFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        ps.WriteU8(c.SP + 30, unchecked((byte)0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, 0u);
                        // w and h both come from S0 = 16, and u is written as 0 directly.
                        ps.WriteU16(c.SP + 24, (ushort)c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0);
                        ps.WriteU16(c.SP + 26, (ushort)c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26, c.S0);
                        uint s_801106F8 = c.V0;
                        c.V0 = (uint)((int)c.V0 - 14);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -14, c.V0, s_801106F8);
                        ps.WriteU16(c.SP + 20, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                        ps.WriteU16(c.SP + 22, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                        c.RA = 0x8010FA78u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        // Third sprite: only w, h and the position are rewritten. u = 0, v = 0xE0
                        // and the attribute and colour from the second setup carry over, unless
                        // the sort call changed SP+16. x = base x - 9, y = stored y, queued by the
                        // shared sort at the end.
                        uint s_8011070C;
                        s_8011070C = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, s_8011070C);
                        c.A1 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                        c.V0 = ps.ReadU16(c.SP + 144u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 144u, c.V0);
                        c.V1 = ps.ReadU16(c.SP + 148u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 148u, c.V1);
                        c.A2 = 0xFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        ps.WriteU16(c.SP + 24, (ushort)c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0);
                        ps.WriteU16(c.SP + 26, (ushort)c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26, c.S0);
                        uint s_8011079C = c.V0;
                        // V0 and V1 are left as x and y for the shared sort; A0, A1 and A2 were
                        // set just above.
                        c.V0 = (uint)((int)c.V0 - 9);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -9, c.V0, s_8011079C);
                        sortAt = true;
                    }
                    else
                    {
                        c.V0 = 0x3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Case 3: one sprite with u = (S3 << 5) - 128 and v = 0xA0, at x = base x
                        // - 16 and y = stored y - 8, queued by the shared sort.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 0x101u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V0 = 0x80060000u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V1 = ps.ReadU16(c.V0 - 27876u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 27876u, c.V1);
                            c.V0 = 0x40u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == 0)
                            {
                                ps.WriteU32(c.SP + 16, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                            }
                            else
                            {
                                ps.WriteU32(c.SP + 16, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                                c.V0 = 0x70u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                ps.WriteU8(c.SP + 36, unchecked((byte)c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.V0);
                                c.V0 = 0x50u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                ps.WriteU8(c.SP + 37, unchecked((byte)c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);
                                c.V0 = 0x30u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                ps.WriteU32(c.SP + 16, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0u);
                                ps.WriteU8(c.SP + 38, unchecked((byte)c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
                            }
                            uint s_80110854;
                            s_80110854 = c.SP;
                            c.A0 = c.SP + 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, s_80110854);
                            c.A1 = c.S4;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                            c.A2 = 0xFu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            uint s_8011086C = c.S3;
                            c.V0 = c.S3 << 5;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 5, c.V0, s_8011086C);
                            uint s_80110870 = c.V0;
                            c.V0 = (uint)((int)c.V0 - 128);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -128, c.V0, s_80110870);
                            ps.WriteU8(c.SP + 30, unchecked((byte)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                            c.V0 = 0xA0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU8(c.SP + 31, unchecked((byte)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                            c.V0 = 0x20u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU16(c.SP + 24, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                            // The same V0 = 0x20 goes to w and h, so this sprite is 32x32.
                            ps.WriteU16(c.SP + 26, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                            c.V0 = ps.ReadU16(c.SP + 144u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 144u, c.V0);
                            c.V1 = ps.ReadU16(c.SP + 148u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 148u, c.V1);
                            uint s_801108DC = c.V0;
                            c.V0 = (uint)((int)c.V0 - 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, s_801108DC);
                            uint s_801108E0 = c.V1;
                            c.V1 = (uint)((int)c.V1 - 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, s_801108E0);
                            sortAt = true;
                        }
                        else
                        {
                            c.V0 = 0x101u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Last test: the halfword at record+8 against 0x101, which needs the
                            // bytes at +8 and +9 both to be 1 in little-endian order. This is how
                            // case 1 with a nonzero byte at 0x80060000-27952 can still draw here.
                            c.V1 = ps.ReadU16(c.S2 + 8u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 8u, c.V1);
                            if (c.V1 == c.V0)
                            {
                                c.V0 = 0x80060000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                // Same shape as case 2 plus a base sprite like case 1's, except
                                // that the base sprite's u comes from the word at record+124. That
                                // word is loaded into A3 and shifted before A3 is reused for the x
                                // read.
                                c.A3 = ps.ReadU32(c.S2 + 124u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S2 + 124u, c.A3);
                                c.V1 = ps.ReadU16(c.V0 - 27876u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 27876u, c.V1);
                                c.V0 = 0x40u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // Flag reset as before; A3 keeps the record+124 word through it.
                                if (c.V1 == 0)
                                {
                                    ps.WriteU32(c.SP + 16, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                                }
                                else
                                {
                                    ps.WriteU32(c.SP + 16, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                                    c.V0 = 0x70u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    ps.WriteU8(c.SP + 36, unchecked((byte)c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.V0);
                                    c.V0 = 0x50u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    ps.WriteU8(c.SP + 37, unchecked((byte)c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);
                                    c.V0 = 0x30u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    ps.WriteU32(c.SP + 16, 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0u);
                                    ps.WriteU8(c.SP + 38, unchecked((byte)c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
                                }
                                uint s_80110A58;
                                s_80110A58 = c.SP;
                                c.A0 = c.SP + 16u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, s_80110A58);
                                c.A1 = c.S4;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                                c.A2 = 0xFu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                c.S0 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                                c.S1 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
                                uint s_80110A74 = c.A3;
                                // u = (record+124 << 5) - 128, v = 0xC0, 32x48, at x = base x and
                                // y = stored y - 8, the same placement as case 1's base sprite.
                                c.V0 = c.A3 << 5;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 5, c.V0, s_80110A74);
                                c.A3 = ps.ReadU16(c.SP + 144u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 144u, c.A3);
                                c.V1 = ps.ReadU16(c.SP + 148u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 148u, c.V1);
                                uint s_80110A7C = c.V0;
                                c.V0 = (uint)((int)c.V0 - 128);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -128, c.V0, s_80110A7C);
                                ps.WriteU8(c.SP + 30, unchecked((byte)c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                                c.V0 = 0xC0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                ps.WriteU8(c.SP + 31, unchecked((byte)c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                                c.V0 = 0x20u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                ps.WriteU16(c.SP + 24, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                                c.V0 = 0x30u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                ps.WriteU16(c.SP + 26, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                                uint s_80110AA4 = c.V1;
                                c.V1 = (uint)((int)c.V1 - 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, s_80110AA4);
                                ps.WriteU16(c.SP + 20, (ushort)c.A3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 20, c.A3);
                                ps.WriteU16(c.SP + 22, (ushort)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                                c.RA = 0x8010FBB4u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                                uint s_80110ADC;
                                s_80110ADC = c.SP;
                                c.V0 = c.SP + 88u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 88, c.V0, s_80110ADC);
                                // The 13-part loop again, with the same per-part steps and the
                                // same stop at 13 as the case 1 loop.
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    uint s_80110AE4 = c.V0;
                                    uint s_80110AE8 = c.S1;
                                    c.A2 = s_80110AE4 + s_80110AE8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 17, c.A2, s_80110AE4, s_80110AE8);
                                    c.V0 = 0x80060000u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    c.A3 = ps.ReadU8(c.A2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                                    c.V1 = ps.ReadU16(c.V0 - 27876u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 27876u, c.V1);
                                    c.V0 = 0x40u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    if (c.V1 == 0)
                                    {
                                        ps.WriteU32(c.SP + 16, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                                    }
                                    else
                                    {
                                        ps.WriteU32(c.SP + 16, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                                        c.V0 = 0x70u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        ps.WriteU8(c.SP + 36, unchecked((byte)c.V0));
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.V0);
                                        c.V0 = 0x50u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        ps.WriteU8(c.SP + 37, unchecked((byte)c.V0));
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);
                                        c.V0 = 0x30u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        ps.WriteU32(c.SP + 16, 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0u);
                                        ps.WriteU8(c.SP + 38, unchecked((byte)c.V0));
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
                                    }
                                    uint s_80110B54 = c.A3;
                                    c.V0 = (uint)((int)c.A3 - 5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, -5, c.V0, s_80110B54);
                                    uint s_80110B58 = c.V0;
                                    c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, s_80110B58);
                                    if (c.V0 == 0)
                                    {
                                        c.V1 = 0x800000u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    }
                                    else
                                    {
                                        c.V1 = 0x800000u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                        c.V0 = ps.ReadU32(c.SP + 16u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                                        uint s_80110B74 = c.V0;
                                        uint s_80110B78 = c.V1;
                                        c.V0 = s_80110B74 | s_80110B78;
                                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, s_80110B74, s_80110B78);
                                        ps.WriteU32(c.SP + 16, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                                    }
                                    uint s_80110B88 = c.A3;
                                    c.V0 = c.A3 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 2, c.V0, s_80110B88);
                                    uint s_80110B8C;
                                    s_80110B8C = c.SP;
                                    c.A3 = c.SP + 56u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 56, c.A3, s_80110B8C);
                                    uint s_80110B90 = c.A3;
                                    uint s_80110B94 = c.V0;
                                    c.A3 = s_80110B90 + s_80110B94;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, s_80110B90, s_80110B94);
                                    c.V0 = ps.ReadU8(c.A3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    ps.WriteU8(c.SP + 30, unchecked((byte)c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                                    c.V0 = ps.ReadU8(c.A3 + 1u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    uint s_80110BA4;
                                    s_80110BA4 = c.SP;
                                    c.A0 = c.SP + 16u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, s_80110BA4);
                                    ps.WriteU8(c.SP + 31, unchecked((byte)c.V0));
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                                    c.V1 = ps.ReadU8(c.A2 + 1u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.V0 = ps.ReadU16(c.SP + 144u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 144u, c.V0);
                                    c.A1 = c.S4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                                    uint s_80110BB4 = c.V0;
                                    uint s_80110BB8 = c.V1;
                                    c.V0 = s_80110BB4 + s_80110BB8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, s_80110BB4, s_80110BB8);
                                    uint s_80110BC0 = c.V0;
                                    c.V0 = (uint)((int)c.V0 - 30);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -30, c.V0, s_80110BC0);
                                    ps.WriteU16(c.SP + 20, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                                    c.V1 = ps.ReadU8(c.A2 + 2u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.V0 = ps.ReadU16(c.SP + 148u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 148u, c.V0);
                                    uint s_80110BD4 = c.S1;
                                    c.S1 = c.S1 + 3u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 3, c.S1, s_80110BD4);
                                    uint s_80110BDC = c.V0;
                                    uint s_80110BE0 = c.V1;
                                    c.V0 = s_80110BDC + s_80110BE0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, s_80110BDC, s_80110BE0);
                                    uint s_80110BE8 = c.V0;
                                    c.V0 = (uint)((int)c.V0 - 25);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -25, c.V0, s_80110BE8);
                                    ps.WriteU16(c.SP + 22, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                                    c.V0 = ps.ReadU8(c.A3 + 2u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    uint s_80110BFC = c.S0;
                                    c.S0 = c.S0 + 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, s_80110BFC);
                                    ps.WriteU16(c.SP + 24, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                                    c.V0 = ps.ReadU8(c.A3 + 3u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    c.A2 = 0xFu;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                    ps.WriteU16(c.SP + 26, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                                    c.RA = 0x8010FC80u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                    uint s_80110C58 = c.S0;
                                    c.V0 = (uint)((int)c.S0 < 13 ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 13, c.V0, s_80110C58);
                                    if (c.V0 == 0)
                                    {
                                        break;
                                    }
                                    uint s_80110C60;
                                    s_80110C60 = c.SP;
                                    c.V0 = c.SP + 88u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 88, c.V0, s_80110C60);
                                }
                                uint s_80110E54;
                                s_80110E54 = c.SP;
                                c.V0 = c.SP + 88u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 88, c.V0, s_80110E54);
                                uint s_80110E5C;
                                s_80110E5C = c.SP;
                                c.A2 = c.SP + 144u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 144, c.A2, s_80110E5C);
                                uint s_80110E64;
                                s_80110E64 = c.SP;
                                c.A3 = c.SP + 148u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 148, c.A3, s_80110E64);
                                // As in case 2, A0 = record+104 + 25 * record+120 and A1 =
                                // record+92 for the second func_80028638 call, whose y minus 8
                                // stays in V0 for the drawIcon block.
                                c.V0 = ps.ReadU32(c.S2 + 120u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 120u, c.V0);
                                c.A1 = ps.ReadU32(c.S2 + 92u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 92u, c.A1);
                                c.V1 = ps.ReadU32(c.S2 + 104u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 104u, c.V1);
                                uint s_80110E74 = c.V0;
                                c.A0 = c.V0 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 1, c.A0, s_80110E74);
                                uint s_80110E78 = c.A0;
                                uint s_80110E7C = c.V0;
                                c.A0 = s_80110E78 + s_80110E7C;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, s_80110E78, s_80110E7C);
                                uint s_80110E84 = c.A0;
                                c.A0 = c.A0 << 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, s_80110E84);
                                uint s_80110E88 = c.A0;
                                uint s_80110E8C = c.V0;
                                c.A0 = s_80110E88 + s_80110E8C;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, s_80110E88, s_80110E8C);
                                uint s_80110EAC = c.V1;
                                uint s_80110EB0 = c.A0;
                                c.A0 = s_80110EAC + s_80110EB0;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, s_80110EAC, s_80110EB0);
                                c.RA = 0x8010FCB8u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80028638(c, m);
                                c.V0 = ps.ReadU32(c.SP + 148u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 148u, c.V0);
                                uint s_80110EC4 = c.V0;
                                c.V0 = (uint)((int)c.V0 - 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, s_80110EC4);
                                drawIcon = true;
                            }
                            else
                            {
                                // No second-group value matched: nothing more is queued, and
                                // neither drawIcon nor sortAt is set, so the method goes to its
                                // epilogue.
                                c.V0 = 0x80060000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            }
                        }
                    }
                }
                // Flipped sprite for cases 2 and 0x101. It uses the position from the second
                // func_80028638 call and the SP+128 table entry picked by S3.
                if (drawIcon)
                {
                    // Stores the lowered y first, so the reads of SP+148 below see the second
                    // call's y minus 8.
                    ps.WriteU32(c.SP + 148u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 148u, c.V0);
                    // Only a signed-positive S3 shifts x: 3 left when the byte at record+6 is
                    // zero, 3 right otherwise, so base x 100 becomes 97 or 103. Here the whole
                    // word at SP+144 is read and written, not just its low halfword.
                    if ((int)c.S3 > 0)
                    {
                        c.V0 = ps.ReadU8(c.S2 + 6u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == 0)
                        {
                            c.V0 = ps.ReadU32(c.SP + 144u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 144u, c.V0);
                            uint s_80110388 = c.V0;
                            c.V0 = (uint)((int)c.V0 - 3);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -3, c.V0, s_80110388);
                        }
                        else
                        {
                            c.V0 = ps.ReadU32(c.SP + 144u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 144u, c.V0);
                            uint s_80110390 = c.V0;
                            c.V0 = (uint)((int)c.V0 + 3);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, s_80110390);
                        }
                        // Storing the shifted x back to SP+144 is what lets the halfword read
                        // below pick it up.
                        ps.WriteU32(c.SP + 144u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 144u, c.V0);
                    }
                    c.V1 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // record+6 is read again here, because the shift above read it only when S3
                    // was positive.
                    c.V0 = ps.ReadU8(c.S2 + 6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint address = c.V1 - 27876u;
                    c.V1 = ps.ReadU16(address);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address, c.V1);
                    uint s_801104F0 = c.V0;
                    // Attribute = (byte at record+6 << 23) | 0x40. A byte of 1 sets bit 23
                    // (0x800000), the same bit the layout loops add for parts 5 and 6; a byte of 2
                    // would set bit 24.
                    c.V0 = (uint)((int)c.V0 << 23);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, s_801104F0);
                    uint s_80110508 = c.V0;
                    c.A0 = c.V0 | 0x40u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 2, 0x40, c.A0, s_80110508);
                    // With the flag set, ANDing with 0xFFFFFFBF clears only bit 6, so the bits
                    // from record+6 survive, unlike the other resets, which write attribute 0. r,
                    // g, b become 0x70, 0x50, 0x30 as elsewhere.
                    if (c.V1 == 0)
                    {
                        ps.WriteU32(c.SP + 16, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 16, c.A0);
                    }
                    else
                    {
                        ps.WriteU32(c.SP + 16, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 16, c.A0);
                        c.V0 = 0xFFFFFFBFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        uint s_80110530 = c.A0;
                        uint s_80110534 = c.V0;
                        c.V0 = s_80110530 & s_80110534;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 4, 2, c.V0, s_80110530, s_80110534);
                        ps.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        c.V0 = 0x70u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU8(c.SP + 36, unchecked((byte)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.V0);
                        c.V0 = 0x50u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU8(c.SP + 37, unchecked((byte)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37, c.V0);
                        c.V0 = 0x30u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU8(c.SP + 38, unchecked((byte)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
                    }
                    uint s_801105A0;
                    s_801105A0 = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, s_801105A0);
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                    c.A2 = 0xFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    uint s_801105BC = c.S3;
                    // S3 * 4 picks an entry in the 16-byte table at SP+128: byte 0 becomes u and
                    // the halfword at +2 becomes w. For example, S3 = 2 reads SP+136 and SP+138.
                    // S3 from 0 to 3 stays inside that table.
                    c.V0 = c.S3 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, s_801105BC);
                    uint s_801105C0;
                    s_801105C0 = c.SP;
                    c.A3 = c.SP + 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 128, c.A3, s_801105C0);
                    uint s_801105C4 = c.A3;
                    uint s_801105C8 = c.V0;
                    c.A3 = s_801105C4 + s_801105C8;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, s_801105C4, s_801105C8);
                    c.T0 = ps.ReadU8(c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    c.T1 = ps.ReadU16(c.SP + 144u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.SP + 144u, c.T1);
                    // y = stored y - 8, that is the second call's y minus 16: 100 is stored as 92
                    // and drawn at 84. v is 0xA0 and h 0x30, and A0, A1, A2 are the usual record,
                    // S4 and 15.
                    c.V1 = ps.ReadU16(c.SP + 148u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 148u, c.V1);
                    c.V0 = 0xA0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU8(c.SP + 31, unchecked((byte)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                    uint s_801105F0 = c.V1;
                    c.V1 = (uint)((int)c.V1 - 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, s_801105F0);
                    ps.WriteU8(c.SP + 30, unchecked((byte)c.T0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.T0);
                    ps.WriteU16(c.SP + 20, (ushort)c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.SP + 20, c.T1);
                    ps.WriteU16(c.SP + 22, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                    c.V1 = ps.ReadU16(c.A3 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A3 + 2u, c.V1);
                    c.V0 = 0x30u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU16(c.SP + 26, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    ps.WriteU16(c.SP + 24, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 24, c.V1);
                    c.RA = 0x8010FD88u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                }
            }
            // Shared tail for cases 4, 5 and 3. V0 and V1 hold x and y from the branch, and A0, A1
            // and A2 still hold SP+16, S4 and 15 from its setup.
            if (sortAt)
            {
                ps.WriteU16(c.SP + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                ps.WriteU16(c.SP + 22, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                c.RA = 0x8010FB1Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
        }
        // Every path, the -1 exit included, ends here. RA and S4..S0 are reloaded from the slots
        // written at entry, and V0 is left as the last step set it.
        c.RA = ps.ReadU32(c.SP + 172u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 172u, c.RA);
        c.S4 = ps.ReadU32(c.SP + 168u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 168u, c.S4);
        c.S3 = ps.ReadU32(c.SP + 164u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 164u, c.S3);
        c.S2 = ps.ReadU32(c.SP + 160u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 160u, c.S2);
        c.S1 = ps.ReadU32(c.SP + 156u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 156u, c.S1);
        c.S0 = ps.ReadU32(c.SP + 152u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 152u, c.S0);
        uint s_80110F3C = c.SP;
        // SP is raised by the same 176 bytes taken at entry, so the caller's frame is back where
        // it was.
        c.SP = c.SP + 176u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 176, c.SP, s_80110F3C);
    }
}
