/*
 * Two routines that run MIPS code against guest memory, using the registers in CpuContext, and
 * mirror each step to PgxpCpu whenever Pgxp.CpuTracking is on. func_80105ECC resets a record whose
 * address is in A0. It fills fixed fields with constants and copies the words at 104 and 108 into
 * 88 and 92, adding 4096 to the second. func_80105F3C fills a GsSPRITE record in its own stack
 * frame and submits it through GsSortFastSprite, using its first argument as the ordering table.
 * It reads offsets 88, 92 and 128 of its second argument, the same offsets func_80105ECC writes.
 * It draws nothing when func_80027134 returns -1.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5 {
    /// <summary>
    /// Resets the record at A0 and changes only memory and the registers V0, V1, A1 and A2. It
    /// leaves V0 = 16 and A1 = 1 behind. The words at 104 and 108 are read before any store. None
    /// of the stores touch those offsets, so the order does not matter for them, but the values end
    /// up in 88 and 92.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80105ECC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V0 = 255u;
        // The first argument of every PgxpCpu call is the MIPS register number (2 = V0, 3 = V1, 4
        // = A0, 5 = A1, 6 = A2, 29 = SP, 31 = RA, 0 = the zero register). Each call records the
        // same operation the line above just performed.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        c.A2 = mem.ReadU32((uint)(c.A0 + 104));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(6, (uint)(c.A0 + 104), c.A2);
        }
        c.V1 = mem.ReadU32((uint)(c.A0 + 108));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, (uint)(c.A0 + 108), c.V1);
        }
        c.A1 = 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        // Only the low byte of V0 is stored, so offset 2 receives 255.
        mem.WriteU8((uint)(c.A0 + 2), (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem((uint)(c.A0 + 2), c.V0);
        }
        // 4294967288 is -8 as a 32-bit value. The halfword store keeps 0xFFF8, which reads back as
        // -8 when signed.
        c.V0 = 4294967288u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU16((uint)(c.A0 + 18), (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, (uint)(c.A0 + 18), c.V0);
        }
        // 4294967280 is -16. Offset 20 receives 0xFFF0.
        c.V0 = 4294967280u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU16((uint)(c.A0 + 20), (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, (uint)(c.A0 + 20), c.V0);
        }
        // V0 is set to 16 here but not stored until offsets 22 and 24. The zero stores in between
        // use the zero register, so V0 stays 16 across them.
        c.V0 = 16u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU32((uint)(c.A0 + 96), (uint)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, (uint)(c.A0 + 96), 0u);
        }
        mem.WriteU32((uint)(c.A0 + 100), (uint)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, (uint)(c.A0 + 100), 0u);
        }
        // Offsets 3, 5 and 7 are cleared one byte at a time. Offsets 4 and 6 are handled
        // separately: offset 4 is written further down and offset 6 is not touched.
        mem.WriteU8((uint)(c.A0 + 5), (byte)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem((uint)(c.A0 + 5), 0u);
        }
        mem.WriteU8((uint)(c.A0 + 7), (byte)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem((uint)(c.A0 + 7), 0u);
        }
        mem.WriteU8((uint)(c.A0 + 3), (byte)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem((uint)(c.A0 + 3), 0u);
        }
        // A1 still holds 1 from above, so offsets 16 and 4 both become 1.
        mem.WriteU8((uint)(c.A0 + 16), (byte)c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem((uint)(c.A0 + 16), c.A1);
        }
        mem.WriteU16((uint)(c.A0 + 22), (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, (uint)(c.A0 + 22), c.V0);
        }
        mem.WriteU16((uint)(c.A0 + 24), (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, (uint)(c.A0 + 24), c.V0);
        }
        mem.WriteU32((uint)(c.A0 + 176), 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, (uint)(c.A0 + 176), 0u);
        }
        mem.WriteU16((uint)(c.A0 + 84), (ushort)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, (uint)(c.A0 + 84), 0u);
        }
        // Offset 128 is the word func_80105F3C divides by 3 to pick the texture coordinates. After
        // this reset it is 0, which gives u = 80 and v = 112 there.
        mem.WriteU32((uint)(c.A0 + 124), (uint)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, (uint)(c.A0 + 124), 0u);
        }
        mem.WriteU32((uint)(c.A0 + 128), (uint)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, (uint)(c.A0 + 128), 0u);
        }
        mem.WriteU32((uint)(c.A0 + 132), (uint)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, (uint)(c.A0 + 132), 0u);
        }
        mem.WriteU8((uint)(c.A0 + 4), (byte)c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem((uint)(c.A0 + 4), c.A1);
        }
        uint tmp_0 = c.V1;
        {
            // The 32-bit add wraps on overflow with no exception. For example, 0xFFFFF000 + 4096
            // gives 0.
            c.V1 = (uint)(c.V1 + 4096);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 4096, c.V1, tmp_0);
            }
        }
        // Offset 88 gets the word from 104 unchanged, and offset 92 gets the word from 108 plus
        // 4096. For example, if 104 holds 5 and 108 holds 0x2000, then 88 = 5 and 92 = 0x3000.
        mem.WriteU32((uint)(c.A0 + 88), c.A2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(6, (uint)(c.A0 + 88), c.A2);
        }
        mem.WriteU32((uint)(c.A0 + 92), c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, (uint)(c.A0 + 92), c.V1);
        }
    }

    /// <summary>
    /// Takes the ordering table in A0 and a record in A1. If func_80027134 accepts the record, it
    /// builds a 32x32 sprite at SP+16 and sorts it at priority 13. The callee-saved registers S0
    /// and S1 and the return address are saved in the frame and restored on both paths.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80105F3C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint tmp_0 = c.SP;
        {
            // Opens an 80-byte frame. SP+16..SP+43 hold the sprite record, SP+56 and SP+60 receive
            // two halfword outputs, and SP+64..SP+72 hold the saved S0, S1 and RA.
            c.SP = (uint)(c.SP - 80);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -80, c.SP, tmp_0);
            }
        }
        mem.WriteU32((uint)(c.SP + 68), c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, (uint)(c.SP + 68), c.S1);
        }
        // S1 and S0 keep the two arguments across the calls below, because the callees may
        // overwrite A0 and A1.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 4, c.S1);
        }
        mem.WriteU32((uint)(c.SP + 64), c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, (uint)(c.SP + 64), c.S0);
        }
        c.S0 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 5, c.S0);
        }
        mem.WriteU32((uint)(c.SP + 72), c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, (uint)(c.SP + 72), c.RA);
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }
        // RA is set to the guest address just after this call site before each call, so the callee
        // sees the same return address it would on the console.
        c.RA = 2148556636u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80027134(c, m);
        c.V1 = 4294967295u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(3, c.V1);
        }
        // A return value of 0xFFFFFFFF (-1) skips all drawing and goes straight to the epilogue.
        // A2 is set on this path too, but nothing reads it before returning.
        if (c.V0 == c.V1)
        {
            uint tmp_3 = c.SP;
            {
                c.A2 = (uint)(c.SP + 56);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, 56, c.A2, tmp_3);
                }
            }
        }
        else
        {
            uint tmp_4 = c.SP;
            {
                c.A2 = (uint)(c.SP + 56);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, 56, c.A2, tmp_4);
                }
            }
            // Passes the record's words at 88 and 92 as A0 and A1, and the frame slots SP+56 and
            // SP+60 as A2 and A3. func_80028638 is expected to write the two halfwords that are
            // later read back from those slots.
            c.A0 = mem.ReadU32((uint)(c.S0 + 88));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, (uint)(c.S0 + 88), c.A0);
            }
            c.A1 = mem.ReadU32((uint)(c.S0 + 92));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, (uint)(c.S0 + 92), c.A1);
            }
            uint tmp_5 = c.SP;
            {
                c.A3 = (uint)(c.SP + 60);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 29, 60, c.A3, tmp_5);
                }
            }
            c.RA = 2148556664u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_80028638(c, m);
            // V0 is an upper-half constant. The halfword is read at that constant minus 27876, a
            // fixed global address.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = mem.ReadU16((uint)(c.V0 - 27876));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, (uint)(c.V0 - 27876), c.V1);
            }
            c.V0 = 64u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // Both paths set the attribute word at SP+16. When the global halfword is 0, the
            // attribute is 64 and the colour bytes at SP+36..38 are not written here. Otherwise
            // the attribute ends up 0 and the colours are r = 112, g = 80, b = 48.
            if (c.V1 == 0u)
            {
                mem.WriteU32((uint)(c.SP + 16), c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0);
                }
            }
            else
            {
                mem.WriteU32((uint)(c.SP + 16), c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0);
                }
                c.V0 = 112u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU8((uint)(c.SP + 36), (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem((uint)(c.SP + 36), c.V0);
                }
                c.V0 = 80u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU8((uint)(c.SP + 37), (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem((uint)(c.SP + 37), c.V0);
                }
                c.V0 = 48u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // This store replaces the 64 written a few lines above, so on this path the
                // attribute is 0.
                mem.WriteU32((uint)(c.SP + 16), (uint)0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, (uint)(c.SP + 16), 0u);
                }
                mem.WriteU8((uint)(c.SP + 38), (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem((uint)(c.SP + 38), c.V0);
                }
            }
            // A2 becomes 0x55550000 here and 0x55555556 after the OR below. That value is (2^32 +
            // 2) / 3, so the high word of a signed product with it gives the quotient by 3.
            c.A2 = 1431633920u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(6, c.A2);
            }
            c.V0 = 25u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // Fixed sprite fields: tpage = 25 at SP+28, cx = 48 at SP+32, cy = 486 at SP+34, and
            // mx = my = 0 at SP+40 and SP+42.
            mem.WriteU16((uint)(c.SP + 28), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.SP + 28), c.V0);
            }
            c.V0 = 48u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16((uint)(c.SP + 32), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.SP + 32), c.V0);
            }
            c.V0 = 486u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16((uint)(c.SP + 34), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.SP + 34), c.V0);
            }
            mem.WriteU16((uint)(c.SP + 42), (ushort)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, (uint)(c.SP + 42), 0u);
            }
            mem.WriteU16((uint)(c.SP + 40), (ushort)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, (uint)(c.SP + 40), 0u);
            }
            // A1 is the record's word at 128. The steps that follow turn it into u = (A1 % 3) * 32
            // + 80.
            c.A1 = mem.ReadU32((uint)(c.S0 + 128));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, (uint)(c.S0 + 128), c.A1);
            }
            uint tmp_8 = c.A2;
            {
                c.A2 = (uint)(c.A2 | 21846);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(6, 6, 21846, c.A2, tmp_8);
                }
            }
            uint tmp_9 = c.A1;
            uint tmp_10 = c.A2;
            {
                // This is a signed 32x32 to 64-bit multiply. LO and HI receive the low and high
                // words, and only HI is used afterwards.
                long result = (long)(int)tmp_9 * (long)(int)tmp_10;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(5, 6, c.HI, c.LO, tmp_9, tmp_10, true);
            }
            uint tmp_11 = c.SP;
            {
                c.A0 = (uint)(c.SP + 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 29, 16, c.A0, tmp_11);
                }
            }
            uint tmp_12 = c.A1;
            {
                // V1 becomes -1 for a negative A1 and 0 otherwise. Subtracting it from HI rounds
                // the quotient toward zero. For A1 = -1: HI = -1, so q = -1 - (-1) = 0.
                c.V1 = (uint)((int)c.A1 >> 31);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 5, 31, c.V1, tmp_12);
                }
            }
            {
                c.T0 = c.HI;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mfhi(8, c.T0, c.HI);
                }
            }
            uint tmp_13 = c.T0;
            uint tmp_14 = c.V1;
            {
                c.V1 = (uint)(tmp_13 - tmp_14);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(3, 8, 3, c.V1, tmp_13, tmp_14);
                }
            }
            uint tmp_15 = c.V1;
            {
                // V0 = q * 2 + q = q * 3. Subtracting it leaves the remainder, whose sign follows
                // the dividend. For A1 = 7: HI = 2, q = 2, V0 = 6, remainder = 1.
                c.V0 = (uint)(c.V1 << 1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 1, c.V0, tmp_15);
                }
            }
            uint tmp_16 = c.V0;
            uint tmp_17 = c.V1;
            {
                c.V0 = (uint)(tmp_16 + tmp_17);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, c.V0, tmp_16, tmp_17);
                }
            }
            uint tmp_18 = c.A1;
            uint tmp_19 = c.V0;
            {
                c.A1 = (uint)(tmp_18 - tmp_19);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(5, 5, 2, c.A1, tmp_18, tmp_19);
                }
            }
            uint tmp_20 = c.A1;
            {
                // remainder * 32 + 80. For A1 = 7 this gives 1 * 32 + 80 = 112. For A1 = -1 it
                // gives -32 + 80 = 48. Only the low byte is stored, as u at SP+30.
                c.A1 = (uint)(c.A1 << 5);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(5, 5, 5, c.A1, tmp_20);
                }
            }
            uint tmp_21 = c.A1;
            {
                c.A1 = (uint)(c.A1 + 80);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 5, 80, c.A1, tmp_21);
                }
            }
            mem.WriteU8((uint)(c.SP + 30), (byte)c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((uint)(c.SP + 30), c.A1);
            }
            // Reloads the word at 128 and repeats the multiply. This time the quotient itself is
            // used, for v. A1 is reloaded from S1, so the ordering table becomes the second
            // argument of GsSortFastSprite.
            c.A3 = mem.ReadU32((uint)(c.S0 + 128));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(7, (uint)(c.S0 + 128), c.A3);
            }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 17, c.A1);
            }
            uint tmp_22 = c.A3;
            uint tmp_23 = c.A2;
            {
                long result = (long)(int)tmp_22 * (long)(int)tmp_23;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
            }
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(7, 6, c.HI, c.LO, tmp_22, tmp_23, true);
            }
            // These are the halfwords func_80028638 left at SP+56 and SP+60. They become x - 16
            // and y - 24 at SP+20 and SP+22. For example, outputs of 160 and 120 give x = 144 and
            // y = 96.
            c.V0 = mem.ReadU16((uint)(c.SP + 56));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, (uint)(c.SP + 56), c.V0);
            }
            c.V1 = mem.ReadU16((uint)(c.SP + 60));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, (uint)(c.SP + 60), c.V1);
            }
            // A2 = 13 is the third argument of GsSortFastSprite, the priority in the ordering
            // table.
            c.A2 = 13u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            uint tmp_24 = c.V0;
            {
                c.V0 = (uint)(c.V0 - 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -16, c.V0, tmp_24);
                }
            }
            uint tmp_25 = c.V1;
            {
                c.V1 = (uint)(c.V1 - 24);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, -24, c.V1, tmp_25);
                }
            }
            mem.WriteU16((uint)(c.SP + 20), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.SP + 20), c.V0);
            }
            // 32 is stored as both w (SP+24) and h (SP+26).
            c.V0 = 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            uint tmp_26 = c.A3;
            {
                // Same sign correction as for u. A3 = HI - sign gives the quotient rounded toward
                // zero. For A1 = 7 that is 2.
                c.A3 = (uint)((int)c.A3 >> 31);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(7, 7, 31, c.A3, tmp_26);
                }
            }
            mem.WriteU16((uint)(c.SP + 22), (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, (uint)(c.SP + 22), c.V1);
            }
            mem.WriteU16((uint)(c.SP + 24), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.SP + 24), c.V0);
            }
            mem.WriteU16((uint)(c.SP + 26), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.SP + 26), c.V0);
            }
            {
                c.T0 = c.HI;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mfhi(8, c.T0, c.HI);
                }
            }
            uint tmp_27 = c.T0;
            uint tmp_28 = c.A3;
            {
                c.A3 = (uint)(tmp_27 - tmp_28);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(7, 8, 7, c.A3, tmp_27, tmp_28);
                }
            }
            uint tmp_29 = c.A3;
            {
                // quotient * 32 + 112, stored as v at SP+31. Only the low byte is kept, so for A1
                // = 7 this is 2 * 32 + 112 = 176, and a quotient of 5 gives 272, stored as 16.
                c.A3 = (uint)(c.A3 << 5);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(7, 7, 5, c.A3, tmp_29);
                }
            }
            uint tmp_30 = c.A3;
            {
                c.A3 = (uint)(c.A3 + 112);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 7, 112, c.A3, tmp_30);
                }
            }
            mem.WriteU8((uint)(c.SP + 31), (byte)c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((uint)(c.SP + 31), c.A3);
            }
            c.RA = 2148556880u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // A0 = SP+16 (the sprite record), A1 = the ordering table, A2 = 13. The record lives
            // in this frame, so it only stays valid until the epilogue below pops the frame.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        // The epilogue runs on both paths. It restores RA, S1 and S0 from the same slots they were
        // saved to, then releases the 80 bytes.
        c.RA = mem.ReadU32((uint)(c.SP + 72));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, (uint)(c.SP + 72), c.RA);
        }
        c.S1 = mem.ReadU32((uint)(c.SP + 68));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, (uint)(c.SP + 68), c.S1);
        }
        c.S0 = mem.ReadU32((uint)(c.SP + 64));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, (uint)(c.SP + 64), c.S0);
        }
        uint tmp_31 = c.SP;
        {
            c.SP = (uint)(c.SP + 80);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 80, c.SP, tmp_31);
            }
        }
    }
}
