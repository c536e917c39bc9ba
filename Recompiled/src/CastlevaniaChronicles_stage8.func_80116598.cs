/*
 * Carries out one guest MIPS routine using CpuContext registers and PSMemory memory. It makes five
 * passes, and on each it calls func_80029658 with the words at offsets 88 and 92 of the structure
 * pointed to by the incoming A0. A pass that gets back an index other than 0xFFFFFFFF fills the
 * 180-byte record at that index in the table at 0x8005A848: flag bytes and halfwords, a copy of
 * those two words, two halfwords from func_8001468C scaled by 16, the pass number and a pointer
 * back to the argument structure. After the passes it calls func_80015C88 with 20, then restores
 * the callee-saved registers and the stack pointer. Each register or memory step is repeated to
 * PgxpCpu when Pgxp.CpuTracking is set, so that tracking stays in step with the values.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
namespace Recompiled;
public static unsafe partial class CastlevaniaChronicles_stage8
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80116598(CpuContext c, IMemory m)
    {
        // The guest memory is used as PSMemory throughout, so the IMemory passed in must be that
        // type or this cast throws.
        var e = (PSMemory)m;

        // Scratch copies of register values taken before an update, so the PGXP calls can be given
        // the source value as well as the result.
        uint t0;
        uint t2;
        uint t3;
        uint t4;
        uint t5;
        uint t6;
        uint t7;
        // Opens a 72-byte frame. Offsets 40 to 64 hold the saved S0 to S5 and RA, and offsets 32
        // and 34 are two halfword outputs for func_8001468C.
        t0 = c.SP;
        c.SP = c.SP - 72u;
        // Each guarded PgxpCpu call after a step repeats that step using MIPS register numbers (29
        // is SP, 16 to 21 are S0 to S5, 31 is RA). The numbers must match the register actually
        // changed.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)(-72)), unchecked((uint)(c.SP)), t0);
        }
        e.WriteU32((uint)(c.SP + 48u), c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, (uint)(c.SP + 48u), unchecked((uint)(c.S2)));
        }
        // S2 keeps the argument pointer for the whole routine, because A0 is reused for every
        // call's first argument.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 4, unchecked((uint)(c.S2)));
        }
        e.WriteU32((uint)(c.SP + 52u), c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, (uint)(c.SP + 52u), unchecked((uint)(c.S3)));
        }
        // S3 is the first argument to func_8001468C. It starts at 64 and grows by 32 per pass,
        // including passes that are skipped, so passes 0 to 4 pass 64, 96, 128, 160 and 192.
        c.S3 = 64u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(19, unchecked((uint)(c.S3)));
        }
        e.WriteU32((uint)(c.SP + 44u), c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, (uint)(c.SP + 44u), unchecked((uint)(c.S1)));
        }
        // S1 counts passes from 0. It is also stored into each filled record at offset 116.
        c.S1 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 0, unchecked((uint)(c.S1)));
        }
        // Load upper, then add -22456 on the next steps: 0x80060000 - 0x57B8 gives S4 =
        // 0x8005A848, the base of the 180-byte record table.
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, unchecked((uint)(c.V0)));
        }
        e.WriteU32((uint)(c.SP + 56u), c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, (uint)(c.SP + 56u), unchecked((uint)(c.S4)));
        }
        t2 = c.V0;
        c.S4 = c.V0 - 22456u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(20, 2, unchecked((short)(-22456)), unchecked((uint)(c.S4)), t2);
        }
        e.WriteU32((uint)(c.SP + 60u), c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, (uint)(c.SP + 60u), unchecked((uint)(c.S5)));
        }
        t3 = c.S4;
        // S5 = table base + 18, so adding a record offset to it reaches that record's halfword
        // fields at offset 18.
        c.S5 = c.S4 + 18u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(21, 20, unchecked((short)(18)), unchecked((uint)(c.S5)), t3);
        }
        // RA is saved because the calls below overwrite it. It is reloaded from this slot before
        // the frame is released.
        e.WriteU32((uint)(c.SP + 64u), c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, (uint)(c.SP + 64u), unchecked((uint)(c.RA)));
        }
        e.WriteU32((uint)(c.SP + 40u), c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, (uint)(c.SP + 40u), unchecked((uint)(c.S0)));
        }
        // Outer loop, one pass per value of S1 from 0 to 4. The exit test is at the bottom, so the
        // body always runs at least once.
        while (true)
        {
            // Interrupts are polled at the head of every loop pass, so long loops still let
            // pending guest interrupts run.
            Interrupts.Poll(c, e);
            c.A0 = 161u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, unchecked((uint)(c.A0)));
            }
            // Arguments for func_80029658 are 161, the argument structure's words at offsets 88
            // and 92, and 255. Its result comes back in V0.
            c.A1 = e.ReadU32((uint)(c.S2 + 88u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, (uint)(c.S2 + 88u), unchecked((uint)(c.A1)));
            }
            c.A2 = e.ReadU32((uint)(c.S2 + 92u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(6, (uint)(c.S2 + 92u), unchecked((uint)(c.A2)));
            }
            c.A3 = 255u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(7, unchecked((uint)(c.A3)));
            }
            // RA is set to the guest address right after the call site, as the MIPS jal would,
            // because the callee may save and use it.
            c.RA = 0x801165E4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, unchecked((uint)(c.RA)));
            }
            CastlevaniaChronicles_main.func_80029658(c, e);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 2, unchecked((uint)(c.A1)));
            }
            // 0xFFFFFFFF (-1) from func_80029658 means no record for this pass. The pass then only
            // advances the counters.
            c.V0 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, unchecked((uint)(c.V0)));
            }
            if (c.A1 == c.V0)
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 0, unchecked((uint)(c.A0)));
                }
            }
            else
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 0, unchecked((uint)(c.A0)));
                }
                // Multiplies the index by 180 without a multiply: (i*2 + i) = 3i, then 3i*16 - 3i
                // = 45i, then 45i*4 = 180i. For index 2 this gives 360.
                t2 = c.A1;
                c.V1 = c.A1 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 5, 1, unchecked((uint)(c.V1)), t2);
                }
                t3 = c.V1;
                t4 = c.A1;
                c.V1 = t3 + t4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 3, 5, unchecked((uint)(c.V1)), t3, t4);
                }
                t5 = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 4, unchecked((uint)(c.V0)), t5);
                }
                t6 = c.V0;
                t7 = c.V1;
                c.V0 = t6 - t7;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 3, unchecked((uint)(c.V0)), t6, t7);
                }
                t2 = c.V0;
                c.V1 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 2, 2, unchecked((uint)(c.V1)), t2);
                }
                // Zeroes the 16 words at offsets 116 to 176 of the chosen record. A0 counts 0 to
                // 15 and V1 advances 4 bytes per word. For index 2, that is table addresses
                // 0x8005A848 + 360 + 116 onward.
                while (true)
                {
                    Interrupts.Poll(c, e);
                    t3 = c.V1;
                    t4 = c.S4;
                    c.V0 = t3 + t4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 3, 20, unchecked((uint)(c.V0)), t3, t4);
                    }
                    e.WriteU32((uint)(c.V0 + 116u), 0u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, (uint)(c.V0 + 116u), 0);
                    }
                    t5 = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, unchecked((short)(1)), unchecked((uint)(c.A0)), t5);
                    }
                    t6 = c.A0;
                    // Signed compare against 16. The loop leaves after the write made while A0 was
                    // 15, so exactly 16 words are cleared.
                    c.V0 = (int)(c.A0) < 16 ? 1u : 0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 4, unchecked((short)(16)), unchecked((uint)(c.V0)), t6);
                    }
                    if (c.V0 == 0u) break;
                    t6 = c.V1;
                    c.V1 = c.V1 + 4u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, unchecked((short)(4)), unchecked((uint)(c.V1)), t6);
                    }
                }
                t7 = c.V1;
                c.V1 = c.V1 + 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, unchecked((short)(4)), unchecked((uint)(c.V1)), t7);
                }
                // Masking with 255 leaves S3 unchanged, since it never exceeds 192 here.
                c.A0 = c.S3 & 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(4, 19, 255, unchecked((uint)(c.A0)), unchecked((uint)(c.S3)));
                }
                // The record offset is computed again the same way (180 * index), this time into
                // S0, which becomes the record's address below.
                c.V0 = c.A1 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 5, 1, unchecked((uint)(c.V0)), unchecked((uint)(c.A1)));
                }
                t4 = c.V0;
                t5 = c.A1;
                c.V0 = t4 + t5;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 5, unchecked((uint)(c.V0)), t4, t5);
                }
                t2 = c.V0;
                c.S0 = c.V0 << 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(16, 2, 4, unchecked((uint)(c.S0)), t2);
                }
                t2 = c.S0;
                t3 = c.V0;
                c.S0 = t2 - t3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(16, 16, 2, unchecked((uint)(c.S0)), t2, t3);
                }
                t4 = c.S0;
                c.S0 = c.S0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(16, 16, 2, unchecked((uint)(c.S0)), t4);
                }
                t5 = c.S0;
                t6 = c.S5;
                c.V1 = t5 + t6;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 16, 21, unchecked((uint)(c.V1)), t5, t6);
                }
                // 0xFFFFFFF8 stored as a halfword is -8. Offsets 18 and 20 of the record get -8,
                // and offsets 22 and 24 get 16.
                c.V0 = 4294967288u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, unchecked((uint)(c.V0)));
                }
                e.WriteU16((uint)(c.V1), unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, (uint)(c.V1), unchecked((uint)(c.V0)));
                }
                e.WriteU16((uint)(c.V1 + 2u), unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, (uint)(c.V1 + 2u), unchecked((uint)(c.V0)));
                }
                c.V0 = 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, unchecked((uint)(c.V0)));
                }
                // S0 becomes the absolute record address (table base + 180 * index). Every field
                // write below is relative to it.
                t7 = c.S0;
                t2 = c.S4;
                c.S0 = t7 + t2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(16, 16, 20, unchecked((uint)(c.S0)), t7, t2);
                }
                e.WriteU16((uint)(c.V1 + 4u), unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, (uint)(c.V1 + 4u), unchecked((uint)(c.V0)));
                }
                e.WriteU16((uint)(c.V1 + 6u), unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, (uint)(c.V1 + 6u), unchecked((uint)(c.V0)));
                }
                // Byte fields set here: offset 5 = 64, offsets 4, 2 and 16 = 1, offset 3 = 3,
                // offsets 6 and 0 = 0. The halfword at 84 is cleared. V0 is set to 3 before the
                // byte write at offset 3 uses it.
                c.V1 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, unchecked((uint)(c.V1)));
                }
                c.V0 = 64u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, unchecked((uint)(c.V0)));
                }
                // Byte stores have no dedicated PGXP mirror, so the written address is only marked
                // invalid in the tracking state.
                e.WriteU8((uint)(c.S0 + 5u), unchecked((byte)(c.V0)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem((uint)(c.S0 + 5u), unchecked((uint)(c.V0)));
                }
                c.V0 = 3u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, unchecked((uint)(c.V0)));
                }
                e.WriteU8((uint)(c.S0 + 4u), unchecked((byte)(c.V1)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem((uint)(c.S0 + 4u), unchecked((uint)(c.V1)));
                }
                e.WriteU8((uint)(c.S0 + 2u), unchecked((byte)(c.V1)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem((uint)(c.S0 + 2u), unchecked((uint)(c.V1)));
                }
                e.WriteU16((uint)(c.S0 + 84u), (ushort)0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(0, (uint)(c.S0 + 84u), 0);
                }
                e.WriteU8((uint)(c.S0 + 3u), unchecked((byte)(c.V0)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem((uint)(c.S0 + 3u), unchecked((uint)(c.V0)));
                }
                e.WriteU8((uint)(c.S0 + 16u), unchecked((byte)(c.V1)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem((uint)(c.S0 + 16u), unchecked((uint)(c.V1)));
                }
                e.WriteU8((uint)(c.S0 + 6u), (byte)0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem((uint)(c.S0 + 6u), 0);
                }
                e.WriteU8((uint)(c.S0), (byte)0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem((uint)(c.S0), 0);
                }
                // Copies the argument structure's words at offsets 88 and 92 into the same offsets
                // of the record.
                c.V0 = e.ReadU32((uint)(c.S2 + 88u));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, (uint)(c.S2 + 88u), unchecked((uint)(c.V0)));
                }
                t0 = c.SP;
                // A1 and A2 point at the frame halfwords at SP+32 and SP+34. The call below writes
                // its two results there.
                c.A1 = c.SP + 32u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 29, unchecked((short)(32)), unchecked((uint)(c.A1)), t0);
                }
                e.WriteU32((uint)(c.S0 + 88u), unchecked((uint)(c.V0)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, (uint)(c.S0 + 88u), unchecked((uint)(c.V0)));
                }
                c.V0 = e.ReadU32((uint)(c.S2 + 92u));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, (uint)(c.S2 + 92u), unchecked((uint)(c.V0)));
                }
                t0 = c.SP;
                c.A2 = c.SP + 34u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, unchecked((short)(34)), unchecked((uint)(c.A2)), t0);
                }
                e.WriteU32((uint)(c.S0 + 92u), unchecked((uint)(c.V0)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, (uint)(c.S0 + 92u), unchecked((uint)(c.V0)));
                }
                // func_8001468C gets A0 = S3 & 255 and the two output pointers. Its results are
                // read back from the frame right after it returns.
                c.RA = 0x801166A0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, unchecked((uint)(c.RA)));
                }
                CastlevaniaChronicles_main.func_8001468C(c, e);
                // Both outputs are read as signed halfwords. A value of 0xFFFF becomes -1 before
                // scaling.
                c.V1 = (uint)(short)e.ReadU16((uint)(c.SP + 32u));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, (uint)(c.SP + 32u), unchecked((uint)(c.V1)));
                }
                c.A0 = (uint)(short)e.ReadU16((uint)(c.SP + 34u));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(4, (uint)(c.SP + 34u), unchecked((uint)(c.A0)));
                }
                // Offset 132 is set to 9.
                c.V0 = 9u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, unchecked((uint)(c.V0)));
                }
                e.WriteU32((uint)(c.S0 + 132u), unchecked((uint)(c.V0)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, (uint)(c.S0 + 132u), unchecked((uint)(c.V0)));
                }
                // Offsets 96 and 100 end up holding the two halfword results shifted left by 4
                // (times 16). For example, a result of -3 is stored as -48.
                e.WriteU32((uint)(c.S0 + 96u), unchecked((uint)(c.V1)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, (uint)(c.S0 + 96u), unchecked((uint)(c.V1)));
                }
                c.V0 = c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 3, unchecked((uint)(c.V0)));
                }
                e.WriteU32((uint)(c.S0 + 100u), unchecked((uint)(c.A0)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(4, (uint)(c.S0 + 100u), unchecked((uint)(c.A0)));
                }
                c.V1 = c.A0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(3, 4, unchecked((uint)(c.V1)));
                }
                t3 = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 4, unchecked((uint)(c.V0)), t3);
                }
                t4 = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 3, 4, unchecked((uint)(c.V1)), t4);
                }
                e.WriteU32((uint)(c.S0 + 96u), unchecked((uint)(c.V0)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, (uint)(c.S0 + 96u), unchecked((uint)(c.V0)));
                }
                // V0 = 0x80120000 - 0x6704 = 0x80118CFC. The bytes at offsets 18 and 19 from there
                // are widened to words and stored at record offsets 136 and 144.
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, unchecked((uint)(c.V0)));
                }
                t5 = c.V0;
                c.V0 = c.V0 - 26372u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)(-26372)), unchecked((uint)(c.V0)), t5);
                }
                e.WriteU32((uint)(c.S0 + 100u), unchecked((uint)(c.V1)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, (uint)(c.S0 + 100u), unchecked((uint)(c.V1)));
                }
                // A byte load has no PGXP value to carry, so register V1's tracking is invalidated
                // instead.
                c.V1 = e.ReadU8((uint)(c.V0 + 18u));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                // Offset 140 is cleared. This word is outside the range the 16-word loop zeroed.
                e.WriteU32((uint)(c.S0 + 140u), 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, (uint)(c.S0 + 140u), 0);
                }
                e.WriteU32((uint)(c.S0 + 136u), unchecked((uint)(c.V1)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, (uint)(c.S0 + 136u), unchecked((uint)(c.V1)));
                }
                c.V0 = e.ReadU8((uint)(c.V0 + 19u));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                // Offset 116 gets the pass number and offset 176 gets the argument pointer. Both
                // overwrite words the inner loop zeroed, so these stores must stay after that
                // loop.
                e.WriteU32((uint)(c.S0 + 116u), unchecked((uint)(c.S1)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(17, (uint)(c.S0 + 116u), unchecked((uint)(c.S1)));
                }
                e.WriteU32((uint)(c.S0 + 176u), unchecked((uint)(c.S2)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(18, (uint)(c.S0 + 176u), unchecked((uint)(c.S2)));
                }
                e.WriteU32((uint)(c.S0 + 144u), unchecked((uint)(c.V0)));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, (uint)(c.S0 + 144u), unchecked((uint)(c.V0)));
                }
            }
            // Runs on both branches. The pass counter and S3 advance even when func_80029658
            // returned -1.
            c.S1 = c.S1 + 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 17, unchecked((short)(1)), unchecked((uint)(c.S1)), unchecked((uint)(c.S1 - 1)));
            }
            // Signed compare. The loop ends once S1 reaches 5, so there are exactly five passes.
            c.V0 = (int)(c.S1) < 5 ? 1u : 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 17, unchecked((short)(5)), unchecked((uint)(c.V0)), unchecked((uint)(c.S1)));
            }
            if (c.V0 == 0u) break;
            c.S3 = c.S3 + 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(19, 19, unchecked((short)(32)), unchecked((uint)(c.S3)), unchecked((uint)(c.S3 - 32)));
            }
        }
        t0 = c.S3;
        c.S3 = c.S3 + 32u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(19, 19, unchecked((short)(32)), unchecked((uint)(c.S3)), t0);
        }
        // After all passes, func_80015C88 is called with A0 = 20. Its result in V0 is left for
        // this routine's caller.
        c.A0 = 20u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(4, unchecked((uint)(c.A0)));
        }
        c.RA = 0x8011670Cu;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, unchecked((uint)(c.RA)));
        }
        CastlevaniaChronicles_main.func_80015C88(c, e);
        // Restores RA and S0 to S5 from the slots written in the prologue. This must happen before
        // SP is moved back, because the slots are addressed from SP.
        c.RA = e.ReadU32((uint)(c.SP + 64u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, (uint)(c.SP + 64u), unchecked((uint)(c.RA)));
        }
        c.S5 = e.ReadU32((uint)(c.SP + 60u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, (uint)(c.SP + 60u), unchecked((uint)(c.S5)));
        }
        c.S4 = e.ReadU32((uint)(c.SP + 56u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, (uint)(c.SP + 56u), unchecked((uint)(c.S4)));
        }
        c.S3 = e.ReadU32((uint)(c.SP + 52u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, (uint)(c.SP + 52u), unchecked((uint)(c.S3)));
        }
        c.S2 = e.ReadU32((uint)(c.SP + 48u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, (uint)(c.SP + 48u), unchecked((uint)(c.S2)));
        }
        c.S1 = e.ReadU32((uint)(c.SP + 44u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, (uint)(c.SP + 44u), unchecked((uint)(c.S1)));
        }
        c.S0 = e.ReadU32((uint)(c.SP + 40u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, (uint)(c.SP + 40u), unchecked((uint)(c.S0)));
        }
        uint eac;
        eac = c.SP;
        // Releases the 72-byte frame. SP returns to its value on entry.
        c.SP = c.SP + 72u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)(72)), unchecked((uint)(c.SP)), eac);
        }
    }
}
