/*
 * Updates the guest record addressed by S1 once per call, using the caller's V0 as a countdown
 * value, and writes results back into that record, a second record at S3 and a global table. The
 * countdown is decremented into S1+136. When it drops to zero or below, a 2-bit step at S1+132
 * advances, and a two-byte entry from one of two stack tables reloads S1+116 and S1+136. Byte S1+5
 * then picks how the words at S1+96/S1+100 are added into S1+88/S1+92, either directly or through
 * S1+156/S1+160 plus two global halfwords shifted left by 8. Next a 12-byte table at 0x80100720 is
 * copied to the stack and one signed byte from it, chosen by S1+116 and S1+6, is written with the
 * constants 0 and 8 into four halfwords. Finally the counter at S1+86 is bumped, and the saved
 * registers and 80-byte stack frame are unwound, so SP must already point at a frame holding the
 * saved registers and the tables at SP+16 and SP+24.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104D18_stage2(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        uint prev_v0_3717 = c.V0;
        c.V0 -= 1;
        // Each Pgxp.CpuTracking block mirrors the step just done into the PGXP shadow tracker,
        // passing guest register numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 16 = S0, 17 = S1, 29 =
        // SP, 31 = RA) and the old and new values. Byte loads and unaligned accesses only
        // invalidate the register or memory word, because their result has no tracked precision.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, (Int16)(-1), c.V0, prev_v0_3717);
        }
        // The test is signed, so an incoming V0 of 0 wraps to 0xFFFFFFFF, which reads as -1 and
        // takes the reload path just like 1 → 0 does. An incoming 5 becomes 4, is stored, and
        // nothing else changes here.
        if ((int)c.V0 > 0)
        {
            // if.4.then:
            m.WriteU32((c.S1 + 136), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1 + 136, (uint)c.V0);
            }
        }
        else
        {
            // if.4.else:
            m.WriteU32((c.S1 + 136), c.V0);
            // The decremented value is stored first, but on this path it is overwritten at the
            // join once the table entry supplies a new countdown.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1 + 136, (uint)c.V0);
            }
            c.V0 = m.ReadU32((uint)(c.S1 + 132));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 132, (uint)c.V0);
            }
            c.V1 = m.ReadU8((uint)(c.S1 + 5));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            // The step value wraps through 0..3 because of the +1 then &3, for example 3 → 4 → 0.
            // It is kept in S0 so it can be stored back to S1+132 and used as the table index.
            uint prev_v0_3727 = c.V0;
            c.V0 += 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (Int16)1, c.V0, prev_v0_3727);
            }
            uint prev_v0_3735 = c.V0;
            c.V0 &= (uint)3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, (UInt16)3, c.V0, prev_v0_3735);
            }
            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 2, c.S0);
            }
            c.V0 = 3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // Byte S1+5 equal to 3 is the only case that consults halfword S1+84 to choose between
            // the two tables. Every other value uses the table at SP+16.
            if (c.V1 != c.V0)
            {
                // if.5.then(1):
                m.WriteU32((c.S1 + 132), c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.S1 + 132, (uint)c.S0);
                }
                uint prev_s0_3930 = c.S0;
                // Each table entry is two bytes, so the index is S0*2. V0 holds the table base,
                // and the join adds the two.
                c.V1 = c.S0 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 16, 1, c.V1, prev_s0_3930);
                }
                uint prev_sp_3940 = c.SP;
                c.V0 = c.SP + 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 29, (short)16, c.V0, prev_sp_3940);
                }
            }
            else
            {
                // if.5.else(1):
                m.WriteU32((c.S1 + 132), c.S0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.S1 + 132, (uint)c.S0);
                }
                // The halfword is read zero-extended, and the next compare is unsigned, so values
                // 0–15 select the SP+24 table and 16–65535 select the SP+16 table.
                c.V0 = m.ReadU16((uint)(c.S1 + 84));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.S1 + 84, (uint)c.V0);
                }
                uint prev_v0_3766 = c.V0;
                c.V0 = (uint)(c.V0 < (int)16 ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, (UInt16)16, c.V0, prev_v0_3766);
                }
                if (c.V0 == 0)
                {
                    // if.6.then(1):
                    uint prev_s0_3845 = c.S0;
                    c.V1 = c.S0 << 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 16, 1, c.V1, prev_s0_3845);
                    }
                    uint prev_s0_3930 = c.S0;
                    c.V1 = c.S0 << 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 16, 1, c.V1, prev_s0_3930);
                    }
                    uint prev_sp_3940 = c.SP;
                    c.V0 = c.SP + 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 29, (short)16, c.V0, prev_sp_3940);
                    }
                }
                else
                {
                    // if.6.else(1):
                    uint prev_s0_3845 = c.S0;
                    // With step 2 and this table the entry address is SP+24+4 = SP+28. The two
                    // bytes read at the join are then SP+28 and SP+29.
                    c.V1 = c.S0 << 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 16, 1, c.V1, prev_s0_3845);
                    }
                    uint prev_sp_3855 = c.SP;
                    c.V0 = c.SP + 24;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 29, (short)24, c.V0, prev_sp_3855);
                    }
                }
            }
            // if.5.join(1):
            uint prev_v0_3979 = c.V0;
            uint prev_v1_3980 = c.V1;
            // The two tables of four 2-byte entries occupy SP+16..23 and SP+24..31. The caller's
            // frame must have filled whichever one is chosen.
            c.V0 = prev_v0_3979 + prev_v1_3980;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, prev_v0_3979, prev_v1_3980);
            }
            // The first byte of the entry goes to S1+116, where it later offsets into the 12-byte
            // stack table. The second byte becomes the new countdown at S1+136.
            c.V1 = m.ReadU8((uint)(c.V0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            m.WriteU32((c.S1 + 116), c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S1 + 116, (uint)c.V1);
            }
            c.V0 = m.ReadU8((uint)(c.V0 + 1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            m.WriteU32((c.S1 + 136), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1 + 136, (uint)c.V0);
            }
        }
        // if.4.join:
        c.V1 = m.ReadU8((uint)(c.S1 + 5));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        uint prev_v1_4076 = c.V1;
        c.V0 = (uint)(c.V1 < (int)2 ? 1 : 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sltiu(2, 3, (UInt16)2, c.V0, prev_v1_4076);
        }
        if (c.V0 != 0)
        {
            // if.3.then:
            if (c.V1 == 0)
            {
                // if.7.then:
                c.A0 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 17, c.A0);
                }
                // RA is set to the guest address just past the call so guest state matches what
                // the callee expects. The C# call itself returns here either way.
                c.RA = 0x80104DAC;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_80104630(c, m);
                c.V0 = m.ReadU32((uint)(c.S1 + 156));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S1 + 156, (uint)c.V0);
                }
                c.A0 = m.ReadU32((uint)(c.S1 + 120));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S1 + 120, (uint)c.A0);
                }
                c.V1 = m.ReadU32((uint)(c.S1 + 160));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S1 + 160, (uint)c.V1);
                }
                c.A1 = m.ReadU32((uint)(c.S1 + 124));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.S1 + 124, (uint)c.A1);
                }
                uint prev_v0_4208 = c.V0;
                uint prev_a0_4209 = c.A0;
                c.V0 = prev_v0_4208 + prev_a0_4209;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 4, c.V0, prev_v0_4208, prev_a0_4209);
                }
                uint prev_v1_4210 = c.V1;
                uint prev_a1_4211 = c.A1;
                c.V1 = prev_v1_4210 + prev_a1_4211;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 3, 5, c.V1, prev_v1_4210, prev_a1_4211);
                }
                m.WriteU32((c.S1 + 156), c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S1 + 156, (uint)c.V0);
                }
                m.WriteU32((c.S1 + 160), c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.S1 + 160, (uint)c.V1);
                }
            }
            // if.7.join:
            c.V0 = m.ReadU32((uint)(c.S1 + 156));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 156, (uint)c.V0);
            }
            c.A0 = m.ReadU32((uint)(c.S1 + 96));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S1 + 96, (uint)c.A0);
            }
            c.V1 = m.ReadU32((uint)(c.S1 + 160));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S1 + 160, (uint)c.V1);
            }
            c.A1 = m.ReadU32((uint)(c.S1 + 100));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.S1 + 100, (uint)c.A1);
            }
            uint prev_v0_4263 = c.V0;
            uint prev_a0_4264 = c.A0;
            c.V0 = prev_v0_4263 + prev_a0_4264;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 4, c.V0, prev_v0_4263, prev_a0_4264);
            }
            m.WriteU32((c.S1 + 156), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1 + 156, (uint)c.V0);
            }
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // 0x80060000 - 28088 is 0x80059248, and the second read at 0x8005924A is the adjacent
            // halfword. Both are sign-extended, so negative values pull the result down.
            uint address1 = (uint)(c.V0 - 28088);
            c.V0 = (UInt32)(Int16)m.ReadU16(address1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, address1, (uint)c.V0);
            }
            uint prev_v1_4286 = c.V1;
            uint prev_a1_4287 = c.A1;
            c.V1 = prev_v1_4286 + prev_a1_4287;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 5, c.V1, prev_v1_4286, prev_a1_4287);
            }
            m.WriteU32((c.S1 + 160), c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S1 + 160, (uint)c.V1);
            }
            c.V1 = m.ReadU32((uint)(c.S1 + 156));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S1 + 156, (uint)c.V1);
            }
            uint prev_v0_4333 = c.V0;
            // For example, a halfword of 2 becomes 512 and a halfword of -1 becomes 0xFFFFFF00.
            // That is added to the S1+156 sum and stored at S1+88 without changing S1+156.
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 8, c.V0, prev_v0_4333);
            }
            uint prev_v1_4341 = c.V1;
            uint prev_v0_4344 = c.V0;
            c.V1 = prev_v1_4341 + prev_v0_4344;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, prev_v1_4341, prev_v0_4344);
            }
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // This halfword pairs with the S1+160 sum to produce S1+92, in the same way the
            // previous halfword produced S1+88 from S1+156.
            uint address2 = (uint)(c.V0 - 28086);
            c.V0 = (UInt32)(Int16)m.ReadU16(address2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, address2, (uint)c.V0);
            }
            m.WriteU32((c.S1 + 88), c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S1 + 88, (uint)c.V1);
            }
            c.V1 = m.ReadU32((uint)(c.S1 + 160));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S1 + 160, (uint)c.V1);
            }
            uint prev_v0_4389 = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 8, c.V0, prev_v0_4389);
            }
            uint prev_v1_4397 = c.V1;
            uint prev_v0_4400 = c.V0;
            c.V1 = prev_v1_4397 + prev_v0_4400;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, prev_v1_4397, prev_v0_4400);
            }
            m.WriteU32((c.S1 + 92), c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S1 + 92, (uint)c.V1);
            }
            // Both branches end with V1 = byte S1+10 and V0 = 255. The shared test after the join
            // therefore depends only on whether that byte is 255.
            c.V1 = m.ReadU8((uint)(c.S1 + 10));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 255;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            // if.3.else:
            c.V0 = m.ReadU32((uint)(c.S1 + 88));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 88, (uint)c.V0);
            }
            c.V1 = m.ReadU32((uint)(c.S1 + 92));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S1 + 92, (uint)c.V1);
            }
            c.A1 = m.ReadU32((uint)(c.S1 + 100));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.S1 + 100, (uint)c.A1);
            }
            c.A0 = m.ReadU32((uint)(c.S1 + 96));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S1 + 96, (uint)c.A0);
            }
            uint prev_v1_4521 = c.V1;
            uint prev_a1_4522 = c.A1;
            c.V1 = prev_v1_4521 + prev_a1_4522;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 5, c.V1, prev_v1_4521, prev_a1_4522);
            }
            m.WriteU32((c.S1 + 92), c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S1 + 92, (uint)c.V1);
            }
            c.V1 = m.ReadU8((uint)(c.S1 + 10));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            uint prev_v0_4554 = c.V0;
            uint prev_a0_4555 = c.A0;
            c.V0 = prev_v0_4554 + prev_a0_4555;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 4, c.V0, prev_v0_4554, prev_a0_4555);
            }
            m.WriteU32((c.S1 + 88), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1 + 88, (uint)c.V0);
            }
            c.V0 = 255;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        // if.3.join:
        if (c.V1 != c.V0)
        {
            // if.8.then:
            c.V0 = 0x80100000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = m.ReadU32((uint)(c.S1 + 88));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 88, (uint)c.V0);
            }
            m.WriteU32((c.S3 + 88), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S3 + 88, (uint)c.V0);
            }
            c.V0 = m.ReadU32((uint)(c.S1 + 92));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 92, (uint)c.V0);
            }
            m.WriteU32((c.S3 + 92), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S3 + 92, (uint)c.V0);
            }
            c.V0 = 0x80100000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        else
        {
            // if.8.else:
            c.V0 = 0x80100000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        // if.8.join:
        c.T3 = (c.V0 + 1824);
        if (Pgxp.CpuTracking)
        {
            uint prev_v0_3098 = c.V0;
            PgxpCpu.Addi(11, 2, (short)1824, (uint)c.T3, prev_v0_3098);
        }
        // Each Left/Right pair assembles one 32-bit word from four bytes that need not be
        // word-aligned. The Left read covers the high address (base+3) and the Right read covers
        // the base. Each call merges into the register's current contents, so both halves must run
        // before the register is used.
        c.T0 = m.ReadWordLeft((uint)c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = m.ReadWordRight((uint)c.T0, c.T3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(8);
        }
        c.T1 = m.ReadWordLeft((uint)c.T1, c.T3 + 7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = m.ReadWordRight((uint)c.T1, c.T3 + 4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = m.ReadWordLeft((uint)c.T2, c.T3 + 11);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = m.ReadWordRight((uint)c.T2, c.T3 + 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(10);
        }
        // The three words are written back as unaligned pairs to SP+32..43. This leaves a
        // byte-addressable copy of the table on the stack for the indexed read below.
        m.WriteWordLeft(c.SP + 35, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 35, (uint)c.T0);
        }
        m.WriteWordRight(c.SP + 32, c.T0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 32, (uint)c.T0);
        }
        m.WriteWordLeft(c.SP + 39, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 39, (uint)c.T1);
        }
        m.WriteWordRight(c.SP + 36, c.T1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 36, (uint)c.T1);
        }
        m.WriteWordLeft(c.SP + 43, c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 43, (uint)c.T2);
        }
        m.WriteWordRight(c.SP + 40, c.T2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.SP + 40, (uint)c.T2);
        }
        c.V1 = m.ReadU8((uint)(c.S1 + 6));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        uint prev_v1_4639 = c.V1;
        // The index is S1+116 + 6 * byte S1+6, built as (b*2 + b)*2. For example, b = 1 and S1+116
        // = 2 gives 8, which reads the signed byte at SP+40.
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 3, 1, c.V0, prev_v1_4639);
        }
        uint prev_v0_4645 = c.V0;
        uint prev_v1_4646 = c.V1;
        c.V0 = prev_v0_4645 + prev_v1_4646;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, prev_v0_4645, prev_v1_4646);
        }
        c.V1 = m.ReadU32((uint)(c.S1 + 116));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S1 + 116, (uint)c.V1);
        }
        uint prev_v0_4657 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 1, c.V0, prev_v0_4657);
        }
        uint prev_v1_4660 = c.V1;
        uint prev_v0_4663 = c.V0;
        c.V1 = prev_v1_4660 + prev_v0_4663;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 3, 2, c.V1, prev_v1_4660, prev_v0_4663);
        }
        uint prev_sp_4665 = c.SP;
        uint prev_v1_4666 = c.V1;
        c.V0 = prev_sp_4665 + prev_v1_4666;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 29, 3, c.V0, prev_sp_4665, prev_v1_4666);
        }
        // The byte is sign-extended, so a table value of -3 yields A0 = 1 after the +4.
        c.V0 = (UInt32)(SByte)m.ReadU8((uint)(c.V0 + 32));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        c.V1 = m.ReadU8((uint)(c.S1 + 10));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        uint prev_v0_4684 = c.V0;
        c.A0 = c.V0 + 4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 2, (short)4, c.A0, prev_v0_4684);
        }
        c.V0 = 255;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // When byte S1+10 is not 255 it indexes a global array. Otherwise the four halfwords go
        // into S1 itself at offsets 26..32.
        if (c.V1 != c.V0)
        {
            // if.9.then(1):
            uint prev_v1_4706 = c.V1;
            // The shifts and subtract compute 180 * b: V0 = 3b, then 48b - 3b = 45b, then ×4. For
            // example, b = 2 gives 360 = 0x168, so the record sits at 0x8005A848 + 0x168 =
            // 0x8005A9B0.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 1, c.V0, prev_v1_4706);
            }
            uint prev_v0_4734 = c.V0;
            uint prev_v1_4735 = c.V1;
            c.V0 = prev_v0_4734 + prev_v1_4735;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, prev_v0_4734, prev_v1_4735);
            }
            uint prev_v0_4738 = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 2, 4, c.V1, prev_v0_4738);
            }
            uint prev_v1_4746 = c.V1;
            uint prev_v0_4747 = c.V0;
            c.V1 = prev_v1_4746 - prev_v0_4747;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 2, c.V1, prev_v1_4746, prev_v0_4747);
            }
            uint prev_v1_4753 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 2, c.V1, prev_v1_4753);
            }
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint prev_v0_4772 = c.V0;
            // 0x80060000 - 22456 gives the array base 0x8005A848. Each record is 180 bytes long.
            c.V0 -= 22456;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, (Int16)(-22456), c.V0, prev_v0_4772);
            }
            uint prev_v1_4790 = c.V1;
            uint prev_v0_4791 = c.V0;
            c.V1 = prev_v1_4790 + prev_v0_4791;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, prev_v1_4790, prev_v0_4791);
            }
            c.V0 = 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // The halfwords at +18, +20, +22 and +24 receive A0, 0, 8 and 8. Only the low 16 bits
            // of A0 are kept.
            m.WriteU16((uint)(c.V1 + 18), (UInt16)c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(4, c.V1 + 18, (uint)c.A0);
            }
            m.WriteU16((uint)(c.V1 + 20), (UInt16)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.V1 + 20, 0);
            }
            m.WriteU16((uint)(c.V1 + 22), (UInt16)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.V1 + 22, (uint)c.V0);
            }
            m.WriteU16((uint)(c.V1 + 24), (UInt16)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.V1 + 24, (uint)c.V0);
            }
        }
        else
        {
            // if.9.else(1):
            uint prev_v1_4713 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 1, c.V0, prev_v1_4713);
            }
            c.V0 = 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // These are the same four values as in the other branch, written to S1+26..32 instead
            // of the global record.
            m.WriteU16((uint)(c.S1 + 26), (UInt16)c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(4, c.S1 + 26, (uint)c.A0);
            }
            m.WriteU16((uint)(c.S1 + 28), (UInt16)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.S1 + 28, 0);
            }
            m.WriteU16((uint)(c.S1 + 30), (UInt16)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.S1 + 30, (uint)c.V0);
            }
            m.WriteU16((uint)(c.S1 + 32), (UInt16)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.S1 + 32, (uint)c.V0);
            }
        }
        // if.9.join:
        c.V0 = m.ReadU16((uint)(c.S1 + 86));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, c.S1 + 86, (uint)c.V0);
        }
        uint prev_v0_4938 = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, (short)1, c.V0, prev_v0_4938);
        }
        m.WriteU16((uint)(c.S1 + 86), (UInt16)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.S1 + 86, (uint)c.V0);
        }
        // RA and S0–S3 are reloaded from SP+56..72, and the 80-byte frame is popped. S1 and S3
        // must not be used for the record after this point, because they now hold the caller's
        // values.
        c.RA = m.ReadU32((uint)(c.SP + 72));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 72, (uint)c.RA);
        }
        c.S3 = m.ReadU32((uint)(c.SP + 68));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 68, (uint)c.S3);
        }
        c.S2 = m.ReadU32((uint)(c.SP + 64));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 64, (uint)c.S2);
        }
        c.S1 = m.ReadU32((uint)(c.SP + 60));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 60, (uint)c.S1);
        }
        c.S0 = m.ReadU32((uint)(c.SP + 56));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 56, (uint)c.S0);
        }
        uint prev_sp_4990 = c.SP;
        c.SP += 80;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)80, c.SP, prev_sp_4990);
        }
        // fn_80104D18_stage2_return:
    }
}
