/*
 * Draws an object's sprites into a sprite ordering table using emulated MIPS registers on `cpu`
 * and memory on `ps`. The second argument (A1, kept in S2) points to a record whose bytes and
 * words choose what to draw. The first argument (A0, kept in S6) is passed unchanged as the second
 * argument of every sprite sort call. A 48-byte block of constant tables is copied from memory to
 * the stack first. `func_80028638` is called to fill two stack halfwords that serve as the base
 * position. Then one of three paths runs: draw nothing, draw one fixed 16x16 sprite, or draw one
 * or two flip sprites followed by a chain of five fast sprites. Every path ends at L0, which
 * restores the saved registers and releases the stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// Recompiled function at 0x8010787c.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010787C(CpuContext cpu, IMemory memory)
    {
        // The concrete `PSMemory` type is needed for the unaligned `ReadWordLeft`/`ReadWordRight`
        // and `WriteWordLeft`/`WriteWordRight` pairs used below. `ctx` keeps the old SP so the
        // PGXP call can record the source value of the stack adjustment.
        PSMemory ps = (PSMemory)memory;
        uint ctx = cpu.SP;
        // The 152-byte frame is laid out as follows. SP+16..63 holds three copied tables.
        // SP+64..99 holds a GsSPRITE. SP+112 and SP+116 are filled through `func_80028638`.
        // SP+120..151 holds the saved RA and S0–S6.
        cpu.SP = cpu.SP - 152u;
        // Each `Pgxp.CpuTracking` block repeats the change just made to a register or to memory
        // for the PGXP shadow state. None of these blocks changes any value this method computes.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)(-152), cpu.SP, ctx);
        }
        // S0–S6 and RA are saved before they are overwritten. Each one is reloaded from the same
        // slot at L0, so the offsets here and there must stay paired.
        ps.WriteU32(cpu.SP + 144u, cpu.S6);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(22, cpu.SP + 144u, cpu.S6);
        }
        // S6 survives the nested calls, so the first argument stays available. It becomes A1, the
        // ordering table argument, for each GsSortFastSprite and GsSortFlipSprite call.
        cpu.S6 = cpu.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(22, 4, cpu.S6);
        }
        ps.WriteU32(cpu.SP + 128u, cpu.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, cpu.SP + 128u, cpu.S2);
        }
        // S2 holds the second argument for the rest of the method. It is read as a record at
        // offsets 2, 5, 6, 8, 10, 88, 92 and 116.
        cpu.S2 = cpu.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 5, cpu.S2);
        }
        uint dz = cpu.SP;
        // A2 is set this early but is first consumed by the `func_80028638` call further down. No
        // later step writes A2 before that call.
        cpu.A2 = cpu.SP + 112u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6, 29, (short)112, cpu.A2, dz);
        }
        // 0x80100000 is the upper-half base. Adding 1960 gives the start of the 48 contiguous
        // source bytes copied below.
        cpu.V0 = 2148532224u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, cpu.V0);
        }
        // RA must be saved because every call below loads a new return address into it.
        ps.WriteU32(cpu.SP + 148u, cpu.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, cpu.SP + 148u, cpu.RA);
        }
        ps.WriteU32(cpu.SP + 140u, cpu.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, cpu.SP + 140u, cpu.S5);
        }
        ps.WriteU32(cpu.SP + 136u, cpu.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, cpu.SP + 136u, cpu.S4);
        }
        ps.WriteU32(cpu.SP + 132u, cpu.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, cpu.SP + 132u, cpu.S3);
        }
        ps.WriteU32(cpu.SP + 124u, cpu.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, cpu.SP + 124u, cpu.S1);
        }
        ps.WriteU32(cpu.SP + 120u, cpu.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, cpu.SP + 120u, cpu.S0);
        }
        uint eb = cpu.V0;
        // T4 points at the current source chunk. It is re-based at 1960, 1984 and 2000 for the
        // three tables.
        cpu.T4 = cpu.V0 + 1960u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(12, 2, (short)1960, cpu.T4, eb);
        }
        // Each Left/Right read pair assembles one word that may be unaligned. The Left read uses
        // offset +3 and the Right read uses +0, so together they cover bytes 0..3. Reads are
        // grouped three words at a time through T1–T3.
        cpu.T1 = ps.ReadWordLeft(cpu.T1, cpu.T4 + 3u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        cpu.T1 = ps.ReadWordRight(cpu.T1, cpu.T4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        cpu.T2 = ps.ReadWordLeft(cpu.T2, cpu.T4 + 7u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(10);
        }
        cpu.T2 = ps.ReadWordRight(cpu.T2, cpu.T4 + 4u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(10);
        }
        cpu.T3 = ps.ReadWordLeft(cpu.T3, cpu.T4 + 11u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(11);
        }
        cpu.T3 = ps.ReadWordRight(cpu.T3, cpu.T4 + 8u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(11);
        }
        // The stack copies use the same Left/Right pairs. Bytes from source offsets 0..11 land at
        // SP+16..27 in the same order.
        ps.WriteWordLeft(cpu.SP + 19u, cpu.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 19u, cpu.T1);
        }
        ps.WriteWordRight(cpu.SP + 16u, cpu.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 16u, cpu.T1);
        }
        ps.WriteWordLeft(cpu.SP + 23u, cpu.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 23u, cpu.T2);
        }
        ps.WriteWordRight(cpu.SP + 20u, cpu.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 20u, cpu.T2);
        }
        ps.WriteWordLeft(cpu.SP + 27u, cpu.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 27u, cpu.T3);
        }
        ps.WriteWordRight(cpu.SP + 24u, cpu.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 24u, cpu.T3);
        }
        // This is the second group of three words. Source offsets 12..23 land at SP+28..39,
        // completing the 24-byte first table.
        cpu.T1 = ps.ReadWordLeft(cpu.T1, cpu.T4 + 15u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        cpu.T1 = ps.ReadWordRight(cpu.T1, cpu.T4 + 12u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        cpu.T2 = ps.ReadWordLeft(cpu.T2, cpu.T4 + 19u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(10);
        }
        cpu.T2 = ps.ReadWordRight(cpu.T2, cpu.T4 + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(10);
        }
        cpu.T3 = ps.ReadWordLeft(cpu.T3, cpu.T4 + 23u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(11);
        }
        cpu.T3 = ps.ReadWordRight(cpu.T3, cpu.T4 + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(11);
        }
        ps.WriteWordLeft(cpu.SP + 31u, cpu.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 31u, cpu.T1);
        }
        ps.WriteWordRight(cpu.SP + 28u, cpu.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 28u, cpu.T1);
        }
        ps.WriteWordLeft(cpu.SP + 35u, cpu.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 35u, cpu.T2);
        }
        ps.WriteWordRight(cpu.SP + 32u, cpu.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 32u, cpu.T2);
        }
        ps.WriteWordLeft(cpu.SP + 39u, cpu.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 39u, cpu.T3);
        }
        ps.WriteWordRight(cpu.SP + 36u, cpu.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 36u, cpu.T3);
        }
        // The second table starts at base+1984, which is directly after the 24 bytes just copied.
        // Its 16 bytes go to SP+40..55.
        cpu.V0 = 2148532224u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, cpu.V0);
        }
        uint ec = cpu.V0;
        cpu.T4 = cpu.V0 + 1984u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(12, 2, (short)1984, cpu.T4, ec);
        }
        // The first 12 bytes of the second table go through T1–T3. The remaining word is copied
        // separately below.
        cpu.T1 = ps.ReadWordLeft(cpu.T1, cpu.T4 + 3u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        cpu.T1 = ps.ReadWordRight(cpu.T1, cpu.T4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        cpu.T2 = ps.ReadWordLeft(cpu.T2, cpu.T4 + 7u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(10);
        }
        cpu.T2 = ps.ReadWordRight(cpu.T2, cpu.T4 + 4u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(10);
        }
        cpu.T3 = ps.ReadWordLeft(cpu.T3, cpu.T4 + 11u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(11);
        }
        cpu.T3 = ps.ReadWordRight(cpu.T3, cpu.T4 + 8u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(11);
        }
        ps.WriteWordLeft(cpu.SP + 43u, cpu.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 43u, cpu.T1);
        }
        ps.WriteWordRight(cpu.SP + 40u, cpu.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 40u, cpu.T1);
        }
        ps.WriteWordLeft(cpu.SP + 47u, cpu.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 47u, cpu.T2);
        }
        ps.WriteWordRight(cpu.SP + 44u, cpu.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 44u, cpu.T2);
        }
        ps.WriteWordLeft(cpu.SP + 51u, cpu.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 51u, cpu.T3);
        }
        ps.WriteWordRight(cpu.SP + 48u, cpu.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 48u, cpu.T3);
        }
        // Copies the last word of the second table, source offsets 12..15, to SP+52..55.
        cpu.T1 = ps.ReadWordLeft(cpu.T1, cpu.T4 + 15u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        cpu.T1 = ps.ReadWordRight(cpu.T1, cpu.T4 + 12u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        ps.WriteWordLeft(cpu.SP + 55u, cpu.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 55u, cpu.T1);
        }
        ps.WriteWordRight(cpu.SP + 52u, cpu.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 52u, cpu.T1);
        }
        // The third table, 8 bytes from base+2000, goes to SP+56..63. The stack copy now matches
        // the 48 source bytes byte for byte.
        cpu.V0 = 2148532224u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, cpu.V0);
        }
        uint ed = cpu.V0;
        cpu.T4 = cpu.V0 + 2000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(12, 2, (short)2000, cpu.T4, ed);
        }
        cpu.T1 = ps.ReadWordLeft(cpu.T1, cpu.T4 + 3u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        cpu.T1 = ps.ReadWordRight(cpu.T1, cpu.T4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        cpu.T2 = ps.ReadWordLeft(cpu.T2, cpu.T4 + 7u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(10);
        }
        cpu.T2 = ps.ReadWordRight(cpu.T2, cpu.T4 + 4u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(10);
        }
        ps.WriteWordLeft(cpu.SP + 59u, cpu.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 59u, cpu.T1);
        }
        ps.WriteWordRight(cpu.SP + 56u, cpu.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 56u, cpu.T1);
        }
        ps.WriteWordLeft(cpu.SP + 63u, cpu.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 63u, cpu.T2);
        }
        ps.WriteWordRight(cpu.SP + 60u, cpu.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(cpu.SP + 60u, cpu.T2);
        }
        // A0 and A1 are the words at record offsets 88 and 92. A2 and A3 carry the addresses
        // SP+112 and SP+116. After the call, both slots are read back as halfwords and used as the
        // base x and y.
        cpu.A0 = ps.ReadU32(cpu.S2 + 88u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, cpu.S2 + 88u, cpu.A0);
        }
        cpu.A1 = ps.ReadU32(cpu.S2 + 92u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, cpu.S2 + 92u, cpu.A1);
        }
        uint ee = cpu.SP;
        cpu.A3 = cpu.SP + 116u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(7, 29, (short)116, cpu.A3, ee);
        }
        // RA receives the return-address value that the called routine will see. This is the same
        // pattern used before every call in this method.
        cpu.RA = 2148563352u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, cpu.RA);
        }
        CastlevaniaChronicles_main.func_80028638(cpu, memory);
        uint ef = cpu.SP;
        // S1 and S5 point at the first two stack tables. S4 is pointed at the third table (SP+56)
        // in both arms of the check below.
        cpu.S1 = cpu.SP + 16u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(17, 29, (short)16, cpu.S1, ef);
        }
        uint eg = cpu.SP;
        cpu.S5 = cpu.SP + 40u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(21, 29, (short)40, cpu.S5, eg);
        }
        // With the GsSPRITE at SP+64, offsets +24 and +26 are mx and my. Zeroing them here covers
        // every sprite this method sorts. The other fields used are: attribute +0, x +4, y +6, w
        // +8, h +10, tpage +12, u +14, v +15, cx +16, cy +18.
        ps.WriteU16(cpu.SP + 90u, (ushort)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, cpu.SP + 90u, 0u);
        }
        ps.WriteU16(cpu.SP + 88u, (ushort)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, cpu.SP + 88u, 0u);
        }
        // If byte 2 of the record is zero, nothing is drawn. Only S4 is set, and control falls
        // through to L0.
        cpu.V0 = ps.ReadU8(cpu.S2 + 2u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        if (cpu.V0 == 0u)
        {
            uint ega = cpu.SP;
            cpu.S4 = cpu.SP + 56u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(20, 29, (short)56, cpu.S4, ega);
            }
        }
        else
        {
            uint eh = cpu.SP;
            cpu.S4 = cpu.SP + 56u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(20, 29, (short)56, cpu.S4, eh);
            }
            // If byte 5 equals 255, the single fixed sprite path is taken. Any other value
            // continues to the byte-10 test.
            cpu.V1 = ps.ReadU8(cpu.S2 + 5u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            cpu.V0 = 255u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, cpu.V0);
            }
            if (cpu.V1 != cpu.V0)
            {
                // V0 is set to 1 for the comparison with S3, record byte 10. Only a value of 1
                // there leads to any drawing on that path.
                cpu.V0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, cpu.V0);
                }
            }
            else
            {
                cpu.V0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, cpu.V0);
                }
                // This path uses constant values: tpage 30, cy 482, attribute 64, u 80, v 176.
                cpu.V0 = 30u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, cpu.V0);
                }
                ps.WriteU16(cpu.SP + 76u, (ushort)cpu.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, cpu.SP + 76u, cpu.V0);
                }
                cpu.V0 = 482u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, cpu.V0);
                }
                ps.WriteU16(cpu.SP + 82u, (ushort)cpu.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, cpu.SP + 82u, cpu.V0);
                }
                cpu.V0 = 64u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, cpu.V0);
                }
                ps.WriteU32(cpu.SP + 64u, cpu.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, cpu.SP + 64u, cpu.V0);
                }
                cpu.V0 = 80u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, cpu.V0);
                }
                ps.WriteU8(cpu.SP + 78u, (byte)cpu.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(cpu.SP + 78u, cpu.V0);
                }
                cpu.V0 = 176u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, cpu.V0);
                }
                ps.WriteU8(cpu.SP + 79u, (byte)cpu.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(cpu.SP + 79u, cpu.V0);
                }
                // V0 takes the base x from SP+112 here. It is offset by 8 only after the size
                // fields are stored.
                cpu.V0 = ps.ReadU16(cpu.SP + 112u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, cpu.SP + 112u, cpu.V0);
                }
                // cx, w and h all receive 16. V1 is stored three times rather than reloaded.
                cpu.V1 = 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, cpu.V1);
                }
                ps.WriteU16(cpu.SP + 80u, (ushort)cpu.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(3, cpu.SP + 80u, cpu.V1);
                }
                ps.WriteU16(cpu.SP + 72u, (ushort)cpu.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(3, cpu.SP + 72u, cpu.V1);
                }
                ps.WriteU16(cpu.SP + 74u, (ushort)cpu.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(3, cpu.SP + 74u, cpu.V1);
                }
                cpu.V1 = ps.ReadU16(cpu.SP + 116u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, cpu.SP + 116u, cpu.V1);
                }
                uint ei = cpu.V0;
                // Subtracting 8 from both base coordinates centres the 16x16 sprite. For example,
                // x 100 becomes 92, so the sprite covers 92..107.
                cpu.V0 = cpu.V0 - 8u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(-8), cpu.V0, ei);
                }
                uint ej = cpu.V1;
                cpu.V1 = cpu.V1 - 8u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, (short)(-8), cpu.V1, ej);
                }
                // Only the low 16 bits reach each halfword store. Reading the base slots as
                // unsigned therefore stores the same value a signed read would.
                ps.WriteU16(cpu.SP + 68u, (ushort)cpu.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, cpu.SP + 68u, cpu.V0);
                }
                ps.WriteU16(cpu.SP + 70u, (ushort)cpu.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(3, cpu.SP + 70u, cpu.V1);
                }
                // When record word 116 is 7, the sprite is skipped if bit 0 of the word at
                // 0x80060000−27912 is set. For that word, 3 skips drawing and 2 draws. Any other
                // value at 116 always draws.
                cpu.V1 = ps.ReadU32(cpu.S2 + 116u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, cpu.S2 + 116u, cpu.V1);
                }
                cpu.V0 = 7u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, cpu.V0);
                }
                if (cpu.V1 != cpu.V0)
                {
                    uint ek = cpu.SP;
                    // A0 gets the sprite address in both arms. The arms only differ in whether the
                    // bit test runs.
                    cpu.A0 = cpu.SP + 64u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, (short)64, cpu.A0, ek);
                    }
                }
                else
                {
                    uint el = cpu.SP;
                    cpu.A0 = cpu.SP + 64u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, (short)64, cpu.A0, el);
                    }
                    cpu.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, cpu.V0);
                    }
                    uint address = cpu.V0 - 27912u;
                    cpu.V0 = ps.ReadU32(address);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, address, cpu.V0);
                    }
                    uint ebh = cpu.V0;
                    cpu.V0 = cpu.V0 & 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, (ushort)1, cpu.V0, ebh);
                    }
                    if (cpu.V0 != 0u)
                    {
                        goto L0;
                    }
                }
                // These are the GsSortFastSprite arguments: A0 = sprite at SP+64, A1 = the
                // caller's first argument as the ordering table, and A2 = 13 as the priority.
                cpu.A1 = cpu.S6;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 22, cpu.A1);
                }
                cpu.A2 = 13u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, cpu.A2);
                }
                cpu.RA = 2148563532u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, cpu.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(cpu, memory);
                // After the single sprite is drawn, control jumps straight to L0 and skips the
                // flip sprite path.
                goto L0;
            }
            // S3 takes record byte 10, and V0 still holds 1. Only S3 == 1 draws. S3 stays 1
            // afterwards and is compared with S0 at the second flip sprite test.
            cpu.S3 = ps.ReadU8(cpu.S2 + 10u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(19);
            }
            if (cpu.S3 != cpu.V0)
            {
                cpu.V0 = 29u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, cpu.V0);
                }
            }
            else
            {
                cpu.V0 = 29u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, cpu.V0);
                }
                // S0, record word 116, is the index into all three stack tables for the first flip
                // sprite.
                cpu.S0 = ps.ReadU32(cpu.S2 + 116u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(16, cpu.S2 + 116u, cpu.S0);
                }
                // tpage 29, cx 48 and cy 482 are written only here. The loop's fast sprites below
                // do not rewrite these fields and use them as they stand.
                ps.WriteU16(cpu.SP + 76u, (ushort)cpu.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, cpu.SP + 76u, cpu.V0);
                }
                cpu.V0 = 48u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, cpu.V0);
                }
                ps.WriteU16(cpu.SP + 80u, (ushort)cpu.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, cpu.SP + 80u, cpu.V0);
                }
                cpu.V0 = 482u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, cpu.V0);
                }
                ps.WriteU16(cpu.SP + 82u, (ushort)cpu.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, cpu.SP + 82u, cpu.V0);
                }
                cpu.V0 = ps.ReadU8(cpu.S2 + 6u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                cpu.A1 = cpu.S6;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 22, cpu.A1);
                }
                uint em = cpu.V0;
                // The attribute is record byte 6 shifted into bit 23 and up, combined with 64.
                // Byte 6 is also reused below to pick a column of the second table.
                cpu.V0 = cpu.V0 << 23;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 23, cpu.V0, em);
                }
                uint en = cpu.V0;
                cpu.V0 = cpu.V0 | 64u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2, 2, (ushort)64, cpu.V0, en);
                }
                uint eo = cpu.S0;
                // A3 = SP+16 + 3*S0, since the shift-and-add gives 2*S0 + S0. Each 3-byte entry
                // supplies u, v and then w. For example, S0 = 2 gives SP+22, so u, v and w come
                // from SP+22, SP+23 and SP+24.
                cpu.V1 = cpu.S0 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 16, 1, cpu.V1, eo);
                }
                uint ep = cpu.V1;
                uint eq = cpu.S0;
                cpu.A3 = ep + eq;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(7, 3, 16, cpu.A3, ep, eq);
                }
                uint er = cpu.S1;
                uint es = cpu.A3;
                cpu.A3 = er + es;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(7, 17, 7, cpu.A3, er, es);
                }
                ps.WriteU32(cpu.SP + 64u, cpu.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, cpu.SP + 64u, cpu.V0);
                }
                cpu.V0 = ps.ReadU8(cpu.A3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                cpu.A2 = 13u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, cpu.A2);
                }
                ps.WriteU8(cpu.SP + 78u, (byte)cpu.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(cpu.SP + 78u, cpu.V0);
                }
                cpu.V0 = ps.ReadU8(cpu.A3 + 1u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                uint et = cpu.SP;
                // S1 is reused as the sprite pointer because the first table's address is no
                // longer needed once A3 holds the entry address.
                cpu.S1 = cpu.SP + 64u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 29, (short)64, cpu.S1, et);
                }
                ps.WriteU8(cpu.SP + 79u, (byte)cpu.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(cpu.SP + 79u, cpu.V0);
                }
                cpu.V0 = ps.ReadU8(cpu.S2 + 6u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                cpu.A0 = cpu.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 17, cpu.A0);
                }
                uint eu = cpu.V0;
                uint ev = cpu.V1;
                cpu.V0 = eu + ev;
                if (Pgxp.CpuTracking)
                {
                    // V1 still holds 2*S0 from the index step. The x offset byte is at SP+40 +
                    // 2*S0 + byte 6. For example, S0 = 2 with byte 6 = 1 reads SP+45.
                    PgxpCpu.Add(2, 2, 3, cpu.V0, eu, ev);
                }
                uint ew = cpu.S5;
                uint ex = cpu.V0;
                cpu.V0 = ew + ex;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 21, 2, cpu.V0, ew, ex);
                }
                cpu.V1 = ps.ReadU8(cpu.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                cpu.V0 = ps.ReadU16(cpu.SP + 112u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, cpu.SP + 112u, cpu.V0);
                }
                uint ey = cpu.V1;
                // Shifting left 24 and then arithmetically right 24 sign-extends the byte. For
                // example, 0xF8 becomes −8, so entries can move the sprite left.
                cpu.V1 = cpu.V1 << 24;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 3, 24, cpu.V1, ey);
                }
                uint ez = cpu.V1;
                cpu.V1 = (uint)((int)cpu.V1 >> 24);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 3, 24, cpu.V1, ez);
                }
                uint faa = cpu.V0;
                uint fab = cpu.V1;
                cpu.V0 = faa + fab;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, cpu.V0, faa, fab);
                }
                // x is the base x plus the signed table byte.
                ps.WriteU16(cpu.SP + 68u, (ushort)cpu.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, cpu.SP + 68u, cpu.V0);
                }
                uint fac = cpu.S4;
                uint fad = cpu.S0;
                // The y offset is the signed byte at SP+56 + S0, minus 8. For example, byte 0xFC
                // gives −4 − 8 = −12 relative to the base y.
                cpu.V0 = fac + fad;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 20, 16, cpu.V0, fac, fad);
                }
                cpu.V0 = ps.ReadU8(cpu.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                cpu.V1 = ps.ReadU16(cpu.SP + 116u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, cpu.SP + 116u, cpu.V1);
                }
                uint fae = cpu.V0;
                cpu.V0 = cpu.V0 << 24;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 24, cpu.V0, fae);
                }
                uint faf = cpu.V0;
                cpu.V0 = (uint)((int)cpu.V0 >> 24);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 24, cpu.V0, faf);
                }
                uint fag = cpu.V0;
                cpu.V0 = cpu.V0 - 8u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)(-8), cpu.V0, fag);
                }
                uint fah = cpu.V1;
                uint fai = cpu.V0;
                cpu.V1 = fah + fai;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 3, 2, cpu.V1, fah, fai);
                }
                ps.WriteU16(cpu.SP + 70u, (ushort)cpu.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(3, cpu.SP + 70u, cpu.V1);
                }
                // The third byte of the entry becomes w. h is fixed at 32. S4 keeps 32, so the
                // second flip sprite can store it again.
                cpu.V0 = ps.ReadU8(cpu.A3 + 2u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                cpu.S4 = 32u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(20, cpu.S4);
                }
                ps.WriteU16(cpu.SP + 74u, (ushort)cpu.S4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(20, cpu.SP + 74u, cpu.S4);
                }
                ps.WriteU16(cpu.SP + 72u, (ushort)cpu.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, cpu.SP + 72u, cpu.V0);
                }
                cpu.RA = 2148563728u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, cpu.RA);
                }
                // The first flip sprite is sorted with the same ordering table and priority 13 as
                // the fast sprites.
                CastlevaniaChronicles_main.GsSortFlipSprite(cpu, memory);
                // The second flip sprite is drawn only when the index S0 equals S3, which is 1
                // here.
                if (cpu.S0 != cpu.S3)
                {
                    cpu.A0 = cpu.S1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 17, cpu.A0);
                    }
                }
                else
                {
                    cpu.A0 = cpu.S1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 17, cpu.A0);
                    }
                    cpu.A1 = cpu.S6;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 22, cpu.A1);
                    }
                    cpu.A2 = 13u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, cpu.A2);
                    }
                    // The second sprite takes u, v and w from SP+37..39, which is first-table
                    // entry 7 (16 + 3*7 = 37). It takes y from SP+57, which is third-table entry
                    // 1.
                    cpu.V0 = ps.ReadU8(cpu.SP + 37u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    cpu.A3 = ps.ReadU8(cpu.SP + 38u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(7);
                    }
                    cpu.V1 = ps.ReadU8(cpu.SP + 57u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    cpu.T0 = ps.ReadU8(cpu.SP + 39u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(8);
                    }
                    uint eac = cpu.V1;
                    cpu.V1 = cpu.V1 << 24;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 3, 24, cpu.V1, eac);
                    }
                    ps.WriteU8(cpu.SP + 78u, (byte)cpu.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(cpu.SP + 78u, cpu.V0);
                    }
                    ps.WriteU8(cpu.SP + 79u, (byte)cpu.A3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(cpu.SP + 79u, cpu.A3);
                    }
                    cpu.V0 = ps.ReadU8(cpu.S2 + 6u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    uint ead = cpu.V1;
                    cpu.V1 = (uint)((int)cpu.V1 >> 24);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(3, 3, 24, cpu.V1, ead);
                    }
                    uint eae = cpu.S5;
                    uint eaf = cpu.V0;
                    cpu.V0 = eae + eaf;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 21, 2, cpu.V0, eae, eaf);
                    }
                    // V0 = SP+40 + byte 6, so V0+14 reads SP+54 or SP+55 for the signed x offset.
                    cpu.A3 = ps.ReadU8(cpu.V0 + 14u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(7);
                    }
                    cpu.V0 = ps.ReadU16(cpu.SP + 116u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, cpu.SP + 116u, cpu.V0);
                    }
                    uint eag = cpu.V1;
                    cpu.V1 = cpu.V1 - 8u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, (short)(-8), cpu.V1, eag);
                    }
                    // w comes from SP+39. h reuses 32 from S4, which no call in between has been
                    // shown to change.
                    ps.WriteU16(cpu.SP + 72u, (ushort)cpu.T0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(8, cpu.SP + 72u, cpu.T0);
                    }
                    ps.WriteU16(cpu.SP + 74u, (ushort)cpu.S4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(20, cpu.SP + 74u, cpu.S4);
                    }
                    uint eah = cpu.V0;
                    uint eai = cpu.V1;
                    cpu.V0 = eah + eai;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 3, cpu.V0, eah, eai);
                    }
                    uint eaj = cpu.A3;
                    cpu.A3 = cpu.A3 << 24;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(7, 7, 24, cpu.A3, eaj);
                    }
                    ps.WriteU16(cpu.SP + 70u, (ushort)cpu.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, cpu.SP + 70u, cpu.V0);
                    }
                    cpu.V0 = ps.ReadU16(cpu.SP + 112u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, cpu.SP + 112u, cpu.V0);
                    }
                    uint eak = cpu.A3;
                    cpu.A3 = (uint)((int)cpu.A3 >> 24);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(7, 7, 24, cpu.A3, eak);
                    }
                    uint eal = cpu.V0;
                    uint eam = cpu.A3;
                    cpu.V0 = eal + eam;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 7, cpu.V0, eal, eam);
                    }
                    ps.WriteU16(cpu.SP + 68u, (ushort)cpu.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, cpu.SP + 68u, cpu.V0);
                    }
                    cpu.RA = 2148563836u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, cpu.RA);
                    }
                    // The attribute, tpage and colour-lookup fields are not rewritten. They are
                    // reused from the first flip sprite setup.
                    CastlevaniaChronicles_main.GsSortFlipSprite(cpu, memory);
                }
                // Loop setup: S1 counts the sprites drawn, and S3 is the element array base
                // 0x80060000−22456. Resetting the attribute to 64 drops the bits taken from byte
                // 6. The first element index is record byte 8.
                cpu.S1 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(17, 0, cpu.S1);
                }
                cpu.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, cpu.V0);
                }
                uint ean = cpu.V0;
                cpu.S3 = cpu.V0 - 22456u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(19, 2, (short)(-22456), cpu.S3, ean);
                }
                cpu.V0 = 64u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, cpu.V0);
                }
                ps.WriteU32(cpu.SP + 64u, cpu.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, cpu.SP + 64u, cpu.V0);
                }
                cpu.A1 = ps.ReadU8(cpu.S2 + 8u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(5);
                }
                uint eao = cpu.SP;
                cpu.A2 = cpu.SP + 112u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, (short)112, cpu.A2, eao);
                }
                // The loop body runs exactly five times. Each pass draws one fast sprite for the
                // element whose index came from the previous element.
                while (true)
                {
                    // `Interrupts.Poll` is called at the top of every pass, before any element is
                    // read.
                    Interrupts.Poll(cpu, memory);
                    uint eap = cpu.SP;
                    cpu.A3 = cpu.SP + 116u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(7, 29, (short)116, cpu.A3, eap);
                    }
                    uint eaq = cpu.A1;
                    // S0 = S3 + 180*A1, computed as ((3*A1)*16 − 3*A1)*4. For example, A1 = 2
                    // gives 6, then 96 − 6 = 90, then 360.
                    cpu.V0 = cpu.A1 << 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 5, 1, cpu.V0, eaq);
                    }
                    uint ear = cpu.V0;
                    uint eas = cpu.A1;
                    cpu.V0 = ear + eas;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 5, cpu.V0, ear, eas);
                    }
                    uint eat = cpu.V0;
                    cpu.S0 = cpu.V0 << 4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(16, 2, 4, cpu.S0, eat);
                    }
                    uint eau = cpu.S0;
                    uint eav = cpu.V0;
                    cpu.S0 = eau - eav;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(16, 16, 2, cpu.S0, eau, eav);
                    }
                    uint eaw = cpu.S0;
                    cpu.S0 = cpu.S0 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(16, 16, 2, cpu.S0, eaw);
                    }
                    uint eax = cpu.S0;
                    uint eay = cpu.S3;
                    cpu.S0 = eax + eay;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(16, 16, 19, cpu.S0, eax, eay);
                    }
                    // As with the record at the start, words 88 and 92 of the element feed
                    // `func_80028638`. That call refreshes the base x and y at SP+112 and SP+116.
                    cpu.A0 = ps.ReadU32(cpu.S0 + 88u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, cpu.S0 + 88u, cpu.A0);
                    }
                    cpu.A1 = ps.ReadU32(cpu.S0 + 92u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(5, cpu.S0 + 92u, cpu.A1);
                    }
                    uint eaz = cpu.S1;
                    // The counter lives in S1, a callee-saved register, so its increment survives
                    // the two calls that follow.
                    cpu.S1 = cpu.S1 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(17, 17, (short)1, cpu.S1, eaz);
                    }
                    cpu.RA = 2148563908u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, cpu.RA);
                    }
                    CastlevaniaChronicles_main.func_80028638(cpu, memory);
                    uint eba = cpu.SP;
                    cpu.A0 = cpu.SP + 64u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 29, (short)64, cpu.A0, eba);
                    }
                    cpu.A1 = cpu.S6;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(5, 22, cpu.A1);
                    }
                    cpu.A2 = 13u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, cpu.A2);
                    }
                    // u and v come from SP+31 and SP+32, and w from SP+33. This is first-table
                    // entry 5, the same for every element.
                    cpu.A3 = ps.ReadU8(cpu.SP + 31u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(7);
                    }
                    cpu.T0 = ps.ReadU8(cpu.SP + 32u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(8);
                    }
                    cpu.V1 = ps.ReadU16(cpu.SP + 112u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, cpu.SP + 112u, cpu.V1);
                    }
                    cpu.V0 = 32u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, cpu.V0);
                    }
                    ps.WriteU16(cpu.SP + 74u, (ushort)cpu.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, cpu.SP + 74u, cpu.V0);
                    }
                    cpu.V0 = ps.ReadU16(cpu.SP + 116u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, cpu.SP + 116u, cpu.V0);
                    }
                    uint ebb = cpu.V1;
                    // x is the base x minus 16 and y is the base y minus 8. h is rewritten as 32
                    // on each pass.
                    cpu.V1 = cpu.V1 - 16u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, (short)(-16), cpu.V1, ebb);
                    }
                    ps.WriteU16(cpu.SP + 68u, (ushort)cpu.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, cpu.SP + 68u, cpu.V1);
                    }
                    cpu.V1 = ps.ReadU8(cpu.SP + 33u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    uint ebc = cpu.V0;
                    cpu.V0 = cpu.V0 - 8u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)(-8), cpu.V0, ebc);
                    }
                    ps.WriteU8(cpu.SP + 78u, (byte)cpu.A3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(cpu.SP + 78u, cpu.A3);
                    }
                    ps.WriteU8(cpu.SP + 79u, (byte)cpu.T0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(cpu.SP + 79u, cpu.T0);
                    }
                    ps.WriteU16(cpu.SP + 70u, (ushort)cpu.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, cpu.SP + 70u, cpu.V0);
                    }
                    ps.WriteU16(cpu.SP + 72u, (ushort)cpu.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, cpu.SP + 72u, cpu.V1);
                    }
                    cpu.RA = 2148563980u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, cpu.RA);
                    }
                    // Each element is sorted with priority 13 into the caller's ordering table.
                    CastlevaniaChronicles_main.GsSortFastSprite(cpu, memory);
                    uint ebd = cpu.S1;
                    // This is a signed comparison against 5. The pass on which S1 reaches 5 ends
                    // the loop, after five sprites.
                    cpu.V0 = (uint)((int)cpu.S1 < 5 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 17, (short)5, cpu.V0, ebd);
                    }
                    // The next index is element byte 8, read before the exit test. On the last
                    // pass it is loaded but not used.
                    cpu.A1 = ps.ReadU8(cpu.S0 + 8u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(5);
                    }
                    if (cpu.V0 == 0u)
                    {
                        break;
                    }
                    uint ebe = cpu.SP;
                    // A2 is set again on each pass so SP+112 reaches the next `func_80028638` call
                    // even if a called routine changed A2.
                    cpu.A2 = cpu.SP + 112u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(6, 29, (short)112, cpu.A2, ebe);
                    }
                }
                uint ebf = cpu.SP;
                cpu.A2 = cpu.SP + 112u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, (short)112, cpu.A2, ebf);
                }
            }
        }
        // All paths meet here. The two jumps from the single-sprite path and the fall-through
        // paths all restore RA and S0–S6 from the slots written in the prologue.
        L0:
        cpu.RA = ps.ReadU32(cpu.SP + 148u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, cpu.SP + 148u, cpu.RA);
        }
        cpu.S6 = ps.ReadU32(cpu.SP + 144u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(22, cpu.SP + 144u, cpu.S6);
        }
        cpu.S5 = ps.ReadU32(cpu.SP + 140u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, cpu.SP + 140u, cpu.S5);
        }
        cpu.S4 = ps.ReadU32(cpu.SP + 136u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, cpu.SP + 136u, cpu.S4);
        }
        cpu.S3 = ps.ReadU32(cpu.SP + 132u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, cpu.SP + 132u, cpu.S3);
        }
        cpu.S2 = ps.ReadU32(cpu.SP + 128u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, cpu.SP + 128u, cpu.S2);
        }
        cpu.S1 = ps.ReadU32(cpu.SP + 124u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, cpu.SP + 124u, cpu.S1);
        }
        cpu.S0 = ps.ReadU32(cpu.SP + 120u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, cpu.SP + 120u, cpu.S0);
        }
        uint ebg = cpu.SP;
        // Adding 152 undoes the prologue's subtraction, so the caller gets its SP back unchanged.
        cpu.SP = cpu.SP + 152u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)152, cpu.SP, ebg);
        }
    }
}
