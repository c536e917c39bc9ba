/*
 * Draws one row of seven 16x16 sprites through GsSortFastSprite, with the row chosen by a byte of
 * the object S0 points to. It stores callee-saved registers, copies 33 bytes from V1 to A0, then
 * copies 126 bytes from a fixed table into a stack buffer at SP+96. Next it calls func_80028638
 * with two words from the object and the stack slots SP+224 and SP+228. The buffer holds six rows
 * of 21 bytes, seven 3-byte entries per row. Each entry names a 3-byte record at SP+56 and gives x
 * and y offsets from the halfwords at SP+224 and SP+228.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage8
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010ABBC_stage8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // Every memory access goes through the PSMemory view of m; the cast throws
        // InvalidCastException if m is any other IMemory.
        var ps = (RecompOne.Runtime.Memory.PSMemory)m;
        // S4, S3 and S2 go into their frame slots because the sprite loop overwrites them; the
        // epilogue reads them back from the same offsets. When PGXP CPU tracking is on, each store
        // is also reported to PgxpCpu with the MIPS register number (20 for S4), so tracked
        // precision follows the value into memory.
        ps.WriteU32(c.SP + 248u, c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 248u, c.S4); }
        ps.WriteU32(c.SP + 244u, c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 244u, c.S3); }
        ps.WriteU32(c.SP + 240u, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 240u, c.S2); }
        // V0 comes in from the caller and chooses the copy style for the 32 bytes at V1. Zero uses
        // whole-word ReadU32/WriteU32. Nonzero builds each word from left/right partial-word
        // pairs, which work at any byte alignment. Both paths copy the same bytes and save S1 to
        // the same slot.
        if (c.V0 == 0u)
        {
            // S1 is saved inside each branch; either way it lands at SP+236 before the sprite loop
            // reuses S1.
            ps.WriteU32(c.SP + 236u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 236u, c.S1); }
            var t1_r = c.V1;
            // V0 becomes the end pointer, 32 bytes past the source, so at 16 bytes per pass the
            // loop runs exactly twice.
            c.V0 = c.V1 + 32u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, 32, c.V0, t1_r); }
            while (true)
            {
                // Interrupts.Poll is called at the top of every loop pass in this method.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // All four words of a chunk are loaded before any is stored, so each pass moves 16
                // bytes as read.
                c.T1 = ps.ReadU32(c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, c.V1, c.T1); }
                c.T2 = ps.ReadU32(c.V1 + 4u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, c.V1 + 4u, c.T2); }
                c.T3 = ps.ReadU32(c.V1 + 8u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(11, c.V1 + 8u, c.T3); }
                c.T4 = ps.ReadU32(c.V1 + 12u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(12, c.V1 + 12u, c.T4); }
                ps.WriteU32(c.A0, c.T1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, c.A0, c.T1); }
                ps.WriteU32(c.A0 + 4u, c.T2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(10, c.A0 + 4u, c.T2); }
                ps.WriteU32(c.A0 + 8u, c.T3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(11, c.A0 + 8u, c.T3); }
                ps.WriteU32(c.A0 + 12u, c.T4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(12, c.A0 + 12u, c.T4); }
                var p_w = c.V1;
                c.V1 = c.V1 + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 16, c.V1, p_w); }
                // The exit test comes before the destination step, so on exit A0 still points at
                // the last chunk written; the step after the if/else adds the final 16.
                if (c.V1 == c.V0) break;
                var p_x = c.A0;
                c.A0 = c.A0 + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 16, c.A0, p_x); }
            }
        }
        else
        {
            ps.WriteU32(c.SP + 236u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 236u, c.S1); }
            var t1_p = c.V1;
            c.V0 = c.V1 + 32u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, 32, c.V0, t1_p); }
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // Each word is merged from a left part at the high byte (offset+3) and a right
                // part at the base address. The lwl/lwr pair handles any source alignment. The old
                // T value is passed in because the partial reads merge into it.
                c.T1 = ps.ReadWordLeft(c.T1, c.V1 + 3u);
                // Partial loads carry no PGXP value, so the target register's tracking is
                // invalidated instead of updated.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9); }
                c.T1 = ps.ReadWordRight(c.T1, c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9); }
                c.T2 = ps.ReadWordLeft(c.T2, c.V1 + 7u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10); }
                c.T2 = ps.ReadWordRight(c.T2, c.V1 + 4u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10); }
                c.T3 = ps.ReadWordLeft(c.T3, c.V1 + 11u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11); }
                c.T3 = ps.ReadWordRight(c.T3, c.V1 + 8u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11); }
                c.T4 = ps.ReadWordLeft(c.T4, c.V1 + 15u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12); }
                c.T4 = ps.ReadWordRight(c.T4, c.V1 + 12u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12); }
                // Stores mirror the loads: WriteWordLeft at offset+3 and WriteWordRight at the
                // base. Each store invalidates the PGXP value at that address.
                ps.WriteWordLeft(c.A0 + 3u, c.T1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 3u, c.T1); }
                ps.WriteWordRight(c.A0, c.T1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0, c.T1); }
                ps.WriteWordLeft(c.A0 + 7u, c.T2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 7u, c.T2); }
                ps.WriteWordRight(c.A0 + 4u, c.T2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 4u, c.T2); }
                ps.WriteWordLeft(c.A0 + 11u, c.T3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 11u, c.T3); }
                ps.WriteWordRight(c.A0 + 8u, c.T3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 8u, c.T3); }
                ps.WriteWordLeft(c.A0 + 15u, c.T4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 15u, c.T4); }
                ps.WriteWordRight(c.A0 + 12u, c.T4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 12u, c.T4); }
                var p_p = c.V1;
                c.V1 = c.V1 + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 16, c.V1, p_p); }
                // Same exit rule as the word loop: A0 is left on the last chunk.
                if (c.V1 == c.V0) break;
                var p_q = c.A0;
                c.A0 = c.A0 + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 16, c.A0, p_q); }
            }
        }
        var p_y = c.A0;
        // Completes the destination step the loop skipped on exit. A0 ends at destination+32 and
        // V1 at source+32.
        c.A0 = c.A0 + 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 16, c.A0, p_y); }
        // The 33rd byte is copied on its own. The sbyte sign extension has no effect, because only
        // the low 8 bits are stored.
        c.T1 = (uint)(sbyte)ps.ReadU8(c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9); }
        ps.WriteU8(c.A0, (byte)c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0, c.T1); }
        // V1 is loaded with a fixed table address, the upper-half constant plus 3148. Its low two
        // bits again choose word or partial-word copying.
        c.V0 = 2148532224u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        var v1_z = c.V0;
        c.V1 = c.V0 + 3148u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, 3148, c.V1, v1_z); }
        var v1_aa = c.V1;
        c.V0 = c.V1 & 3u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, 3, c.V0, v1_aa); }
        if (c.V0 == 0u)
        {
            var sp_ab = c.SP;
            // The table is copied into the stack buffer at SP+96, which the sprite loop later
            // indexes through S3.
            c.A0 = c.SP + 96u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 96, c.A0, sp_ab); }
            var v1_ac = c.V1;
            // The end pointer is 112 bytes on, so the loop makes seven 16-byte passes. With the 14
            // bytes copied after the if/else, the buffer holds 126 bytes: six rows of 21.
            c.V0 = c.V1 + 112u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, 112, c.V0, v1_ac); }
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.T1 = ps.ReadU32(c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, c.V1, c.T1); }
                c.T2 = ps.ReadU32(c.V1 + 4u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, c.V1 + 4u, c.T2); }
                c.T3 = ps.ReadU32(c.V1 + 8u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(11, c.V1 + 8u, c.T3); }
                c.T4 = ps.ReadU32(c.V1 + 12u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(12, c.V1 + 12u, c.T4); }
                ps.WriteU32(c.A0, c.T1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, c.A0, c.T1); }
                ps.WriteU32(c.A0 + 4u, c.T2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(10, c.A0 + 4u, c.T2); }
                ps.WriteU32(c.A0 + 8u, c.T3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(11, c.A0 + 8u, c.T3); }
                ps.WriteU32(c.A0 + 12u, c.T4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(12, c.A0 + 12u, c.T4); }
                var p_ad = c.V1;
                c.V1 = c.V1 + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 16, c.V1, p_ad); }
                if (c.V1 == c.V0) break;
                var p_ae = c.A0;
                c.A0 = c.A0 + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 16, c.A0, p_ae); }
            }
        }
        else
        {
            var sp_ab2 = c.SP;
            c.A0 = c.SP + 96u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 96, c.A0, sp_ab2); }
            var v1_ac2 = c.V1;
            c.V0 = c.V1 + 112u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, 112, c.V0, v1_ac2); }
            // Same 112-byte copy as the word loop, done with partial-word pairs.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.T1 = ps.ReadWordLeft(c.T1, c.V1 + 3u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9); }
                c.T1 = ps.ReadWordRight(c.T1, c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9); }
                c.T2 = ps.ReadWordLeft(c.T2, c.V1 + 7u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10); }
                c.T2 = ps.ReadWordRight(c.T2, c.V1 + 4u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10); }
                c.T3 = ps.ReadWordLeft(c.T3, c.V1 + 11u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11); }
                c.T3 = ps.ReadWordRight(c.T3, c.V1 + 8u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11); }
                c.T4 = ps.ReadWordLeft(c.T4, c.V1 + 15u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12); }
                c.T4 = ps.ReadWordRight(c.T4, c.V1 + 12u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12); }
                ps.WriteWordLeft(c.A0 + 3u, c.T1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 3u, c.T1); }
                ps.WriteWordRight(c.A0, c.T1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0, c.T1); }
                ps.WriteWordLeft(c.A0 + 7u, c.T2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 7u, c.T2); }
                ps.WriteWordRight(c.A0 + 4u, c.T2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 4u, c.T2); }
                ps.WriteWordLeft(c.A0 + 11u, c.T3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 11u, c.T3); }
                ps.WriteWordRight(c.A0 + 8u, c.T3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 8u, c.T3); }
                ps.WriteWordLeft(c.A0 + 15u, c.T4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 15u, c.T4); }
                ps.WriteWordRight(c.A0 + 12u, c.T4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 12u, c.T4); }
                var p_ad2 = c.V1;
                c.V1 = c.V1 + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 16, c.V1, p_ad2); }
                if (c.V1 == c.V0) break;
                var p_ae2 = c.A0;
                c.A0 = c.A0 + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 16, c.A0, p_ae2); }
            }
        }
        var p_af = c.A0;
        // Advances A0 past the last chunk to SP+208, where the last 14 table bytes go.
        c.A0 = c.A0 + 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 16, c.A0, p_af); }
        var sp_af = c.SP;
        // A2 is the third argument to func_80028638: the slot at SP+224, which the loop later
        // reads as the x base halfword.
        c.A2 = c.SP + 224u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, 224, c.A2, sp_af); }
        // The tail always uses partial-word pairs for bytes 0..11, then single bytes at 12 and 13.
        // This fills SP+208..SP+221 and stays clear of the A2/A3 slots at 224 and 228.
        c.T1 = ps.ReadWordLeft(c.T1, c.V1 + 3u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9); }
        c.T1 = ps.ReadWordRight(c.T1, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9); }
        c.T2 = ps.ReadWordLeft(c.T2, c.V1 + 7u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10); }
        c.T2 = ps.ReadWordRight(c.T2, c.V1 + 4u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10); }
        c.T3 = ps.ReadWordLeft(c.T3, c.V1 + 11u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11); }
        c.T3 = ps.ReadWordRight(c.T3, c.V1 + 8u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11); }
        c.T4 = (uint)(sbyte)ps.ReadU8(c.V1 + 12u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12); }
        ps.WriteWordLeft(c.A0 + 3u, c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 3u, c.T1); }
        ps.WriteWordRight(c.A0, c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0, c.T1); }
        ps.WriteWordLeft(c.A0 + 7u, c.T2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 7u, c.T2); }
        ps.WriteWordRight(c.A0 + 4u, c.T2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 4u, c.T2); }
        ps.WriteWordLeft(c.A0 + 11u, c.T3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 11u, c.T3); }
        ps.WriteWordRight(c.A0 + 8u, c.T3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 8u, c.T3); }
        ps.WriteU8(c.A0 + 12u, (byte)c.T4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 12u, c.T4); }
        c.T1 = (uint)(sbyte)ps.ReadU8(c.V1 + 13u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9); }
        ps.WriteU8(c.A0 + 13u, (byte)c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 13u, c.T1); }
        // The first two arguments are the words at offsets 88 and 92 of the object S0 points to.
        // S0 still holds the caller's value here and is reused only after the call.
        c.A0 = ps.ReadU32(c.S0 + 88u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 88u, c.A0); }
        c.A1 = ps.ReadU32(c.S0 + 92u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 92u, c.A1); }
        var sp_ag = c.SP;
        // A3 points at SP+228, which the loop reads as the y base halfword.
        c.A3 = c.SP + 228u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, 228, c.A3, sp_ag); }
        // RA gets a fixed constant before each call. Callee code that reads or saves RA then sees
        // the link value a jump-and-link at this point would leave.
        c.RA = 2148576600u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80028638(c, m);
        // The row selector is an unsigned byte at offset 9 of the object.
        c.A1 = ps.ReadU8(c.S0 + 9u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5); }
        var t5_ah = c.A1;
        // ReadU8 yields 0..255, so the signed test is a plain range check. Values 0..5 keep the
        // row; 6 and above take the else branch and become row 0. The row base therefore peaks at
        // 5*21 = 105, inside the 126-byte buffer.
        c.V0 = (uint)((int)c.A1 < 6 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 5, 6, c.V0, t5_ah); }
        if (c.V0 != 0u)
        {
            // Both branches load 64; only the reset of A1 differs.
            c.V0 = 64u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
        }
        else
        {
            c.V0 = 64u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            c.A1 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1); }
        }
        // SP+16 is the sprite block passed to GsSortFastSprite. Its first word is set to 64 once;
        // the loop writes only offsets 20..35. Relative to the block, those offsets match the
        // libgs GsSPRITE fields x, y, w, h, tpage, u, v, cx and cy.
        ps.WriteU32(c.SP + 16u, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
        // Loop state: S4 counts sprites drawn and S0 is three times that count. S1 and S2 are the
        // offsets of byte 0 and byte 2 of the current entry. All of them step together each pass.
        c.S4 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 0, c.S4); }
        var sp_ai = c.SP;
        c.S3 = c.SP + 96u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 29, 96, c.S3, sp_ai); }
        var t1_aj = c.A1;
        // S5 = row*21, computed as ((row*4 + row)*4) + row; row 3 gives (12+3)*4+3 = 63.
        c.V0 = c.A1 << 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, 2, c.V0, t1_aj); }
        var v0_ak = c.V0;
        var a1_al = c.A1;
        c.V0 = v0_ak + a1_al;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, v0_ak, a1_al); }
        var v0_am = c.V0;
        c.V0 = c.V0 << 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, v0_am); }
        var v0_an = c.V0;
        var a1_ao = c.A1;
        c.S5 = v0_an + a1_ao;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(21, 2, 5, c.S5, v0_an, a1_ao); }
        var s5_ap = c.S5;
        // S2 and S1 start at bytes 2 and 0 of the row's first entry, both relative to the buffer
        // base in S3.
        c.S2 = c.S5 + 2u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 21, 2, c.S2, s5_ap); }
        c.S1 = c.S5;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 21, c.S1); }
        c.S0 = c.S4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 20, c.S0); }
        var sp_aq = c.SP;
        // A0 must point at the sprite block for every call. It is set again at the bottom of each
        // pass because A0 is not preserved across calls.
        c.A0 = c.SP + 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, sp_aq); }
        while (true)
        {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // S6 is passed unchanged as the second argument and 13 as the third on every pass.
            c.A1 = c.S6;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1); }
            c.A2 = 13u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
            var s3_ar = c.S3;
            var s1_as = c.S1;
            // Entry byte 0 is a record index k. The record it selects is three bytes at SP+56 +
            // 3k, so k = 4 reads SP+68..SP+70.
            c.V0 = s3_ar + s1_as;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 19, 17, c.V0, s3_ar, s1_as); }
            var s3_at = c.S3;
            var s2_au = c.S2;
            c.T0 = s3_at + s2_au;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(8, 19, 18, c.T0, s3_at, s2_au); }
            var s2_av = c.S2;
            c.S2 = c.S2 + 3u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 3, c.S2, s2_av); }
            c.V1 = ps.ReadU8(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
            var s1_aw = c.S1;
            c.S1 = c.S1 + 3u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 3, c.S1, s1_aw); }
            var v1_ax = c.V1;
            // 3k is computed as (k<<1) + k.
            c.V0 = c.V1 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, v1_ax); }
            var v0_ay = c.V0;
            var v1_az = c.V1;
            c.V0 = v0_ay + v1_az;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, v0_ay, v1_az); }
            var sp_ba = c.SP;
            c.V1 = c.SP + 56u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 29, 56, c.V1, sp_ba); }
            var v1_bb = c.V1;
            var v0_bc = c.V0;
            c.V1 = v1_bb + v0_bc;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, v1_bb, v0_bc); }
            // Record byte 2 becomes tpage (SP+28), zero-extended from a byte.
            c.A3 = ps.ReadU8(c.V1 + 2u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(7); }
            // cx and cy are set to the constants 992 and 8 on every pass, the same for all seven
            // sprites.
            c.V0 = 992u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            ps.WriteU16(c.SP + 32u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 32u, c.V0); }
            c.V0 = 8u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            ps.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 34u, c.V0); }
            ps.WriteU16(c.SP + 28u, (ushort)c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(7, c.SP + 28u, c.A3); }
            // Record bytes 0 and 1 become u and v at SP+30 and SP+31.
            c.V0 = ps.ReadU8(c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            var s4_bd = c.S4;
            // S4 is bumped mid-pass and the exit test uses the new count. The pass that makes it 7
            // is the last, so seven sprites are drawn, entries 0..6.
            c.S4 = c.S4 + 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(20, 20, 1, c.S4, s4_bd); }
            ps.WriteU8(c.SP + 30u, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30u, c.V0); }
            var s5_be = c.S5;
            // Address of entry byte 1: S3 + S5 + 1 + S0, using S0 before it steps below.
            c.V0 = c.S5 + 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 21, 1, c.V0, s5_be); }
            var s0_bf = c.S0;
            var v0_bg = c.V0;
            c.V0 = s0_bf + v0_bg;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 2, c.V0, s0_bf, v0_bg); }
            c.V1 = ps.ReadU8(c.V1 + 1u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
            var s3_bh = c.S3;
            var v0_bi = c.V0;
            c.V0 = s3_bh + v0_bi;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 19, 2, c.V0, s3_bh, v0_bi); }
            ps.WriteU8(c.SP + 31u, (byte)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u, c.V1); }
            c.V1 = ps.ReadU8(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
            // x = base halfword at SP+224 minus entry byte 1; for example, 160 - 12 = 148. Only
            // the low 16 bits are stored, so a negative result becomes the matching signed
            // halfword.
            c.V0 = ps.ReadU16(c.SP + 224u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 224u, c.V0); }
            var s0_bj = c.S0;
            c.S0 = c.S0 + 3u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, 3, c.S0, s0_bj); }
            var v0_bk = c.V0;
            var v1_bl = c.V1;
            c.V0 = v0_bk - v1_bl;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, v0_bk, v1_bl); }
            ps.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 20u, c.V0); }
            // Entry byte 2 is read through T0, which was computed before S2 stepped.
            c.V1 = ps.ReadU8(c.T0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
            // Width and height are both 16 for every sprite.
            c.V0 = 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            ps.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 24u, c.V0); }
            ps.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 26u, c.V0); }
            // y = base halfword at SP+228 + entry byte 2 - 64, so byte values 0..255 give offsets
            // -64..191. For example, base 100 with byte 70 gives 106. The uint wrap from
            // subtracting 64 cancels once the result is truncated to 16 bits.
            c.V0 = ps.ReadU16(c.SP + 228u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 228u, c.V0); }
            var v1_bm = c.V1;
            c.V1 = c.V1 - 64u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)-64, c.V1, v1_bm); }
            var v0_bn = c.V0;
            var v1_bo = c.V1;
            c.V0 = v0_bn + v1_bo;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, v0_bn, v1_bo); }
            ps.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 22u, c.V0); }
            c.RA = 2148576824u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // S4 only counts up from 1, so this signed test against 7 ends the loop after the
            // seventh call.
            c.V0 = (uint)((int)c.S4 < 7 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 20, 7, c.V0, c.S4); }
            if (c.V0 == 0u) break;
            var sp_br = c.SP;
            c.A0 = c.SP + 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, sp_br); }
        }
        var sp_bp = c.SP;
        // A0 is set to SP+16 again on the way out, the same value the loop leaves.
        c.A0 = c.SP + 16u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, sp_bp); }
        // RA, S6, S5 and S4..S0 are reloaded from the frame slots at SP+232..SP+260, undoing the
        // loop's use of S0..S5 before the caller sees the registers.
        c.RA = ps.ReadU32(c.SP + 260u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 260u, c.RA); }
        c.S6 = ps.ReadU32(c.SP + 256u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 256u, c.S6); }
        c.S5 = ps.ReadU32(c.SP + 252u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 252u, c.S5); }
        c.S4 = ps.ReadU32(c.SP + 248u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 248u, c.S4); }
        c.S3 = ps.ReadU32(c.SP + 244u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 244u, c.S3); }
        c.S2 = ps.ReadU32(c.SP + 240u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 240u, c.S2); }
        c.S1 = ps.ReadU32(c.SP + 236u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 236u, c.S1); }
        c.S0 = ps.ReadU32(c.SP + 232u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 232u, c.S0); }
        var sp_bq = c.SP;
        // Releases the 264-byte frame. The saved slots must be read before this step, as they are
        // above.
        c.SP = c.SP + 264u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 264, c.SP, sp_bq); }
    }
}
