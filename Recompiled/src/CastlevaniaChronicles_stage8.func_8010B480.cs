/*
 * Draws three screen sprites from a fixed 84-byte table, placed relative to a base position that a
 * helper computes. The table is first copied from global memory into this frame as three 28-byte
 * records. The helper gets two words read from the structure passed in A1 and fills two stack
 * slots used as the base x and y. If a global byte flag is nonzero, the base y is lowered by 3.
 * Each record then fills one shared GsSPRITE-shaped block at SP+16, and the block is passed to
 * GsSortFastSprite with the caller's A0 as the ordering table and priority 13.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>
    /// Each register change is mirrored into the PGXP shadow state only while Pgxp.CpuTracking is
    /// on, so skipping a mirror call desyncs precision tracking but not results.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B480(CpuContext c,IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        uint orig = c.SP;
        uint origRt;
        // 176-byte frame: sprite block at SP+16..SP+35, record copy at SP+56..SP+139, helper
        // outputs at SP+144/148, saved registers at SP+152..SP+171.
        c.SP = c.SP-176;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29,29,-176,c.SP,orig);
        }
        ps.WriteU32(c.SP+164,c.S3);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19,(uint)(c.SP+164),c.S3);
        }
        // S3 keeps the incoming A0 across both calls, because A0 is overwritten before each call;
        // it becomes the second argument of every GsSortFastSprite call.
        c.S3 = c.A0;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Move(19,4,c.S3);
        }
        orig = c.SP;
        // V1 is the destination cursor into the stack copy, and V0 with A0 bound the source range
        // of 80 bytes.
        c.V1 = c.SP+56;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3,29,56,c.V1,orig);
        }
        c.V0 = 2148532224;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2,c.V0);
        }
        orig = c.V0;
        c.V0 = c.V0+2064;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2,2,2064,c.V0,orig);
        }
        orig = c.V0;
        c.A0 = c.V0+80;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4,2,80,c.A0,orig);
        }
        // RA must be saved before the first call overwrites it; the epilogue restores it from
        // SP+168.
        ps.WriteU32(c.SP+168,c.RA);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31,(uint)(c.SP+168),c.RA);
        }
        ps.WriteU32(c.SP+160,c.S2);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18,(uint)(c.SP+160),c.S2);
        }
        ps.WriteU32(c.SP+156,c.S1);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17,(uint)(c.SP+156),c.S1);
        }
        ps.WriteU32(c.SP+152,c.S0);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16,(uint)(c.SP+152),c.S0);
        }
        while(true)
        {
            // Interrupts are polled once per pass so long-running loops still let pending
            // interrupts run.
            Interrupts.Poll(c,m);
            c.T0 = ps.ReadU32(c.V0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(8,c.V0,c.T0);
            }
            c.T1 = ps.ReadU32(c.V0+4);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(9,c.V0+4,c.T1);
            }
            c.T2 = ps.ReadU32(c.V0+8);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(10,c.V0+8,c.T2);
            }
            c.T3 = ps.ReadU32(c.V0+12);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(11,c.V0+12,c.T3);
            }
            ps.WriteU32(c.V1,c.T0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(8,(uint)c.V1,c.T0);
            }
            ps.WriteU32(c.V1+4,c.T1);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(9,(uint)(c.V1+4),c.T1);
            }
            ps.WriteU32(c.V1+8,c.T2);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(10,(uint)(c.V1+8),c.T2);
            }
            ps.WriteU32(c.V1+12,c.T3);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(11,(uint)(c.V1+12),c.T3);
            }
            orig = c.V0;
            c.V0 = c.V0+16;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2,2,16,c.V0,orig);
            }
            // The exit test comes before the destination step, so after five passes V1 still
            // points at the last 16-byte block written (SP+120).
            if(c.V0 == c.A0)
            {
                break;
            }
            orig = c.V1;
            c.V1 = c.V1+16;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3,3,16,c.V1,orig);
            }
        }
        orig = c.V1;
        // Advances V1 to SP+136 so the single trailing word lands there, bringing the copy to 84
        // bytes, exactly three 28-byte records at SP+56, SP+84 and SP+112.
        c.V1 = c.V1+16;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3,3,16,c.V1,orig);
        }
        orig = c.SP;
        c.A2 = c.SP+144;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6,29,144,c.A2,orig);
        }
        c.T0 = ps.ReadU32(c.V0);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(8,c.V0,c.T0);
        }
        ps.WriteU32(c.V1,c.T0);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(8,(uint)c.V1,c.T0);
        }
        // A1 on entry must point to a structure whose words at offsets 88 and 92 become the
        // helper's first two arguments; A1 is reused for the second word, so the structure pointer
        // is lost afterwards.
        c.A0 = ps.ReadU32(c.A1+88);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4,c.A1+88,c.A0);
        }
        uint address = c.A1+92;
        c.A1 = ps.ReadU32(address);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5,address,c.A1);
        }
        orig = c.SP;
        c.A3 = c.SP+148;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(7,29,148,c.A3,orig);
        }
        // RA is set to the guest return address so the callee sees the same link value as on
        // hardware.
        c.RA = 2148578552;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31,c.RA);
        }
        // A2=SP+144 and A3=SP+148 are passed as addresses; the loop below reads halfwords from
        // both slots as the base x and y, so the helper is expected to fill them.
        CastlevaniaChronicles_main.func_80028638(c,m);
        c.V0 = 2147876864;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2,c.V0);
        }
        c.V0 = ps.ReadU8(c.V0-28093);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        // Both branches set S2 to the first record; only the nonzero-flag branch changes the base
        // y.
        if(c.V0 == 0)
        {
            orig = c.SP;
            c.S2 = c.SP+56;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(18,29,56,c.S2,orig);
            }
        }
        else
        {
            orig = c.SP;
            c.S2 = c.SP+56;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(18,29,56,c.S2,orig);
            }
            c.V0 = ps.ReadU32(c.SP+148);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2,c.SP+148,c.V0);
            }
            orig = c.V0;
            // Example: a base y of 50 becomes 47, so every sprite drawn below sits 3 pixels
            // higher.
            c.V0 = c.V0-3;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2,2,-3,c.V0,orig);
            }
            ps.WriteU32(c.SP+148,c.V0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2,(uint)(c.SP+148),c.V0);
            }
        }
        c.S1 = 0;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17,0,c.S1);
        }
        orig = c.SP;
        // S0 points 20 bytes into the current record, so S0-16, S0-12, S0-8, S0-4, S0 and S0+4
        // reach record offsets 4, 8, 12, 16, 20 and 24.
        c.S0 = c.SP+76;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(16,29,76,c.S0,orig);
        }
        // These block fields (attribute 64 at SP+16, tpage 26 at SP+28) are written once and
        // shared by all three sprites.
        c.V0 = 64;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2,c.V0);
        }
        ps.WriteU32(c.SP+16,c.V0);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2,(uint)(c.SP+16),c.V0);
        }
        c.V0 = 26;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2,c.V0);
        }
        ps.WriteU16(c.SP+28,(ushort)c.V0);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2,(uint)(c.SP+28),c.V0);
        }
        orig = c.SP;
        c.A0 = c.SP+16;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4,29,16,c.A0,orig);
        }
        // Runs exactly three times, once per record, rebuilding the per-sprite fields of the same
        // block each pass.
        while(true)
        {
            Interrupts.Poll(c,m);
            // cx is rewritten every pass, so a callee that clobbers SP+32 cannot leak into the
            // next sprite.
            c.V0 = 992;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2,c.V0);
            }
            ps.WriteU16(c.SP+32,(ushort)c.V0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2,(uint)(c.SP+32),c.V0);
            }
            c.V0 = ps.ReadU16(c.S0+4);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2,c.S0+4,c.V0);
            }
            c.A1 = c.S3;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5,19,c.A1);
            }
            ps.WriteU16(c.SP+34,(ushort)c.V0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2,(uint)(c.SP+34),c.V0);
            }
            // Record byte 0 becomes u and record byte 4 becomes v of the texture coordinates.
            c.V0 = ps.ReadU8(c.S2);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            c.A2 = 13;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6,c.A2);
            }
            ps.WriteU8(c.SP+30,(byte)c.V0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP+30,c.V0);
            }
            c.V0 = ps.ReadU8(c.S0-16);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            orig = c.S1;
            c.S1 = c.S1+1;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17,17,1,c.S1,orig);
            }
            ps.WriteU8(c.SP+31,(byte)c.V0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP+31,c.V0);
            }
            c.V0 = ps.ReadU16(c.S0-12);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2,c.S0-12,c.V0);
            }
            c.V1 = ps.ReadU16(c.SP+144);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3,c.SP+144,c.V1);
            }
            orig = c.V0;
            c.V0 = c.V0-20;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2,2,-20,c.V0,orig);
            }
            orig = c.V1;
            origRt = c.V0;
            // x = base x + record x - 20, kept to 16 bits when stored; e.g. base 100 and record 30
            // give 110.
            c.V1 = c.V1+c.V0;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3,3,2,c.V1,orig,origRt);
            }
            ps.WriteU16(c.SP+20,(ushort)c.V1);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3,(uint)(c.SP+20),c.V1);
            }
            c.V0 = ps.ReadU16(c.S0-8);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2,c.S0-8,c.V0);
            }
            c.V1 = ps.ReadU16(c.SP+148);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3,c.SP+148,c.V1);
            }
            orig = c.V0;
            c.V0 = c.V0+160;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2,2,160,c.V0,orig);
            }
            orig = c.V1;
            origRt = c.V0;
            // y = base y + record y + 160; e.g. base 50 and record 10 give 220, or 217 when the
            // flag lowered the base.
            c.V1 = c.V1+c.V0;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3,3,2,c.V1,orig,origRt);
            }
            ps.WriteU16(c.SP+22,(ushort)c.V1);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3,(uint)(c.SP+22),c.V1);
            }
            c.V0 = ps.ReadU16(c.S0-4);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2,c.S0-4,c.V0);
            }
            orig = c.S2;
            // S2 and S0 step by one 28-byte record together, keeping S0 exactly 20 bytes ahead of
            // S2.
            c.S2 = c.S2+28;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(18,18,28,c.S2,orig);
            }
            ps.WriteU16(c.SP+24,(ushort)c.V0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2,(uint)(c.SP+24),c.V0);
            }
            c.V0 = ps.ReadU16(c.S0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2,c.S0,c.V0);
            }
            orig = c.S0;
            c.S0 = c.S0+28;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16,16,28,c.S0,orig);
            }
            ps.WriteU16(c.SP+26,(ushort)c.V0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2,(uint)(c.SP+26),c.V0);
            }
            c.RA = 2148578728;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31,c.RA);
            }
            // Arguments: A0 = the block at SP+16, A1 = the saved caller A0, A2 = priority 13.
            CastlevaniaChronicles_main.GsSortFastSprite(c,m);
            // S1 was incremented before the call, so the loop stops after the third sprite, when
            // S1 reaches 3.
            c.V0 = (int)c.S1<3 ? 1u : 0u;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2,17,3,c.V0,c.S1);
            }
            if(c.V0 == 0)
            {
                break;
            }
            orig = c.SP;
            // A0 is reloaded because the called routine may change it before the next pass.
            c.A0 = c.SP+16;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4,29,16,c.A0,orig);
            }
        }
        orig = c.SP;
        c.A0 = c.SP+16;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4,29,16,c.A0,orig);
        }
        // Restores RA and S0-S3 from the slots saved in the prologue, then releases the 176-byte
        // frame so SP matches its value on entry.
        c.RA = ps.ReadU32(c.SP+168);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31,c.SP+168,c.RA);
        }
        c.S3 = ps.ReadU32(c.SP+164);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19,c.SP+164,c.S3);
        }
        c.S2 = ps.ReadU32(c.SP+160);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18,c.SP+160,c.S2);
        }
        c.S1 = ps.ReadU32(c.SP+156);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17,c.SP+156,c.S1);
        }
        c.S0 = ps.ReadU32(c.SP+152);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16,c.SP+152,c.S0);
        }
        orig = c.SP;
        c.SP = c.SP+176;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29,29,176,c.SP,orig);
        }
        return;
    }
}
