/*
 * Walks seven consecutive pairs of 8-byte entries in the array whose address arrives in A0. For
 * each pair it looks up two 180-byte records in a fixed table, chosen by the signed halfword at
 * offset 18 of each entry. Sums of words from those records, each biased by 32768, go to
 * func_80012B8C. That call's result is stored as a halfword in the second record and passed, with
 * two stack slots, to func_8001468C. The two halfwords left in those slots are multiplied by 48
 * and written at offsets 116 and 120 of the first entry of the pair.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103CE0(CpuContext c, IMemory m) {
        // A direct cast, so any IMemory that is not a PSMemory throws InvalidCastException here.
        PSMemory mem = (PSMemory)m;
        // Keeps SP from before the frame is opened, because the PGXP Addi record needs the source
        // value.
        uint func_ofs = c.SP;
        c.SP = c.SP - 56u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -56, c.SP, func_ofs);}
        // The saves are spread between other setup steps, but together they fill offsets 24 to 52.
        // Offsets 16 and 18 stay free for the call results.
        mem.WriteU32(c.SP + 44u, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 44u, c.S5);}
        // The array base is moved to S5 because A0 is overwritten with a new argument before each
        // call.
        c.S5 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 4, c.S5);}
        mem.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 36u, c.S3);}
        // S3 is the loop index i, starting at 0.
        c.S3 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3);}
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        mem.WriteU32(c.SP + 48u, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 48u, c.S6);}
        var tmp_1 = c.V0;
        c.S6 = c.V0 - 22456u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 2, (short)-22456, c.S6, tmp_1);}
        mem.WriteU32(c.SP + 40u, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 40u, c.S4);}
        var tmp_3 = 0u;
        // 32768 is kept in S4 and added to each of the four sums passed to func_80012B8C.
        c.S4 = 32768u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(20, 0, (ushort)32768u, c.S4, tmp_3);}
        mem.WriteU32(c.SP + 52u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 52u, c.RA);}
        mem.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 32u, c.S2);}
        mem.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28u, c.S1);}
        mem.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0);}
        var tmp_7 = c.S3;
        // S1 starts as i*8 (0 here). The loop adds the base to it to get the address of entry i.
        c.S1 = c.S3 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(17, 19, 3, c.S1, tmp_7);}
        while (true) { 
            // Runs once at the top of each of the seven iterations, between the two call pairs.
            Interrupts.Poll(c, m);
            var tmp_9 = c.S5;
            var tmp_10 = c.S1;
            // S1 = base + i*8; for example, i = 2 gives base+16, so the index halfword is read
            // from base+34.
            c.S1 = tmp_9 + tmp_10;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 21, 17, c.S1, tmp_9, tmp_10);}
            var tmp_12 = c.S3;
            c.S2 = c.S3 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 19, 1, c.S2, tmp_12);}
            var tmp_14 = c.S2;
            c.V0 = c.S2 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 3, c.V0, tmp_14);}
            // The halfword is sign-extended, so 0xFFFF becomes -1 and selects the 180 bytes just
            // below S6.
            c.A2 = (uint)(short)mem.ReadU16(c.S1 + 18u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S1 + 18u, c.A2);}
            var tmp_17 = c.S5;
            var tmp_18 = c.V0;
            c.V0 = tmp_17 + tmp_18;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 21, 2, c.V0, tmp_17, tmp_18);}
            var tmp_20 = c.A2;
            // The next steps compute index*3, then times 16 minus itself (times 15), then times 4,
            // giving index*180. For example, index 2 becomes 6, then 90, then 360.
            c.V1 = c.A2 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 6, 1, c.V1, tmp_20);}
            var tmp_22 = c.V1;
            var tmp_23 = c.A2;
            c.V1 = tmp_22 + tmp_23;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 6, c.V1, tmp_22, tmp_23);}
            c.A2 = (uint)(short)mem.ReadU16(c.V0 + 18u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.V0 + 18u, c.A2);}
            var tmp_26 = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, tmp_26);}
            var tmp_28 = c.V0;
            var tmp_29 = c.V1;
            c.V0 = tmp_28 - tmp_29;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, tmp_28, tmp_29);}
            var tmp_31 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, tmp_31);}
            var tmp_33 = c.V0;
            var tmp_34 = c.S6;
            c.V0 = tmp_33 + tmp_34;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 22, c.V0, tmp_33, tmp_34);}
            // These are the two words at offsets 136 and 140 of the record for entry i; each gets
            // the 32768 bias.
            c.A0 = mem.ReadU32(c.V0 + 136u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 136u, c.A0);}
            c.A1 = mem.ReadU32(c.V0 + 140u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 140u, c.A1);}
            var tmp_38 = c.A0;
            var tmp_39 = c.S4;
            c.A0 = tmp_38 + tmp_39;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 20, c.A0, tmp_38, tmp_39);}
            var tmp_41 = c.A1;
            var tmp_42 = c.S4;
            c.A1 = tmp_41 + tmp_42;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 20, c.A1, tmp_41, tmp_42);}
            var tmp_44 = c.A2;
            c.V0 = c.A2 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 1, c.V0, tmp_44);}
            var tmp_46 = c.V0;
            var tmp_47 = c.A2;
            c.V0 = tmp_46 + tmp_47;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, tmp_46, tmp_47);}
            var tmp_49 = c.V0;
            // Same index*180 computation for entry i+1. S0 keeps that record's address because it
            // is written to after the first call.
            c.S0 = c.V0 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 2, 4, c.S0, tmp_49);}
            var tmp_51 = c.S0;
            var tmp_52 = c.V0;
            c.S0 = tmp_51 - tmp_52;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 16, 2, c.S0, tmp_51, tmp_52);}
            var tmp_54 = c.S0;
            c.S0 = c.S0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 2, c.S0, tmp_54);}
            var tmp_56 = c.S0;
            var tmp_57 = c.S6;
            c.S0 = tmp_56 + tmp_57;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 22, c.S0, tmp_56, tmp_57);}
            c.A2 = mem.ReadU32(c.S0 + 120u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S0 + 120u, c.A2);}
            c.V0 = mem.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 96u, c.V0);}
            c.V1 = mem.ReadU32(c.S0 + 136u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 136u, c.V1);}
            c.A3 = mem.ReadU32(c.S0 + 124u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S0 + 124u, c.A3);}
            var tmp_62 = c.A2;
            var tmp_63 = c.V0;
            // A2 = word 120 + word 96 + word 136 + 32768, all from the entry i+1 record. The
            // additions wrap modulo 2^32.
            c.A2 = tmp_62 + tmp_63;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, tmp_62, tmp_63);}
            var tmp_65 = c.A2;
            var tmp_66 = c.V1;
            c.A2 = tmp_65 + tmp_66;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 3, c.A2, tmp_65, tmp_66);}
            var tmp_68 = c.A2;
            var tmp_69 = c.S4;
            c.A2 = tmp_68 + tmp_69;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 20, c.A2, tmp_68, tmp_69);}
            c.V0 = mem.ReadU32(c.S0 + 100u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 100u, c.V0);}
            c.V1 = mem.ReadU32(c.S0 + 140u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 140u, c.V1);}
            var tmp_73 = c.A3;
            var tmp_74 = c.V0;
            c.A3 = tmp_73 + tmp_74;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 2, c.A3, tmp_73, tmp_74);}
            var tmp_76 = c.A3;
            var tmp_77 = c.V1;
            c.A3 = tmp_76 + tmp_77;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 3, c.A3, tmp_76, tmp_77);}
            // The extra 1048576 goes only into the fourth argument, A3 = word 124 + word 100 +
            // word 140 + 1048576 + 32768.
            c.V0 = 1048576u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            var tmp_80 = c.A3;
            var tmp_81 = c.V0;
            c.A3 = tmp_80 + tmp_81;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 2, c.A3, tmp_80, tmp_81);}
            var tmp_83 = c.A3;
            var tmp_84 = c.S4;
            c.A3 = tmp_83 + tmp_84;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 20, c.A3, tmp_83, tmp_84);}
            // RA gets the return point that a MIPS jal at this spot would load, so the callee sees
            // a normal return address.
            c.RA = 2148548016u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80012B8C(c, m);
            // The V0 result becomes the first argument of the next call. Its low 16 bits are also
            // stored at offset 86 of the entry i+1 record.
            c.A2 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2);}
            c.A0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 6, c.A0);}
            var tmp_88 = c.SP;
            // A1 and A2 point to the halfword slots at SP+16 and SP+18. They are read back right
            // after func_8001468C returns.
            c.A1 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, 16, c.A1, tmp_88);}
            var tmp_90 = c.SP;
            c.A2 = c.SP + 18u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 18, c.A2, tmp_90);}
            // This store happens after the argument registers are set up but before the call. It
            // uses the A0 value that is being passed.
            mem.WriteU16(c.S0 + 86u, (ushort)c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.S0 + 86u, c.A0);}
            c.RA = 2148548040u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_8001468C(c, m);
            var tmp_95 = c.S3;
            // Uses the old index before S3 advances. OR with 4 equals adding 4 because i*8 always
            // has its low three bits clear.
            c.A0 = c.S3 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 19, 3, c.A0, tmp_95);}
            c.S3 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 18, c.S3);}
            // The signed halfword from SP+16 is multiplied by 3 and then by 16, giving 48 times
            // its value. For example, -2 gives -96, stored as a wrapped 32-bit word.
            c.V1 = (uint)(short)mem.ReadU16(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 16u, c.V1);}
            var tmp_99 = c.A0;
            c.A0 = c.A0 | 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 4, c.A0, tmp_99);}
            var tmp_102 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, tmp_102);}
            var tmp_104 = c.V0;
            var tmp_105 = c.V1;
            c.V0 = tmp_104 + tmp_105;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tmp_104, tmp_105);}
            var tmp_107 = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, tmp_107);}
            // This writes offset 116 of entry i, since S1 still holds that entry's address.
            mem.WriteU32(c.S1 + 116u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 116u, c.V0);}
            // The second slot gets the same times-48 scaling.
            c.V1 = (uint)(short)mem.ReadU16(c.SP + 18u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 18u, c.V1);}
            var tmp_111 = c.S5;
            var tmp_112 = c.A0;
            c.A0 = tmp_111 + tmp_112;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 21, 4, c.A0, tmp_111, tmp_112);}
            var tmp_114 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, tmp_114);}
            var tmp_116 = c.V0;
            var tmp_117 = c.V1;
            c.V0 = tmp_116 + tmp_117;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tmp_116, tmp_117);}
            var tmp_119 = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, tmp_119);}
            // A0 + 116 = base + i*8 + 120, the word after the one written above.
            mem.WriteU32(c.A0 + 116u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 116u, c.V0);}
            var tmp_123 = c.S3;
            // This is a signed compare on the already advanced index, so the loop ends once it
            // reaches 7. Indices 0 to 6 run, and the index halfwords of entries 0 to 7 are read,
            // from base+18 to base+74.
            c.V0 = (int)tmp_123 < 7 ? 1u : 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, (short)7, c.V0, tmp_123);}
            if (c.V0 == 0) {
                break;
            }
            var tmp_125 = c.S3;
            c.S1 = c.S3 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(17, 19, 3, c.S1, tmp_125);}
        }
        var tmp_127 = c.S3;
        c.S1 = c.S3 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(17, 19, 3, c.S1, tmp_127);}
        // The loads use SP, so SP is released only after every saved register is back.
        c.RA = mem.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 52u, c.RA);}
        c.S6 = mem.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 48u, c.S6);}
        c.S5 = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 44u, c.S5);}
        c.S4 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 40u, c.S4);}
        c.S3 = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 36u, c.S3);}
        c.S2 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32u, c.S2);}
        c.S1 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28u, c.S1);}
        c.S0 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24u, c.S0);}
        var tmp_137 = c.SP;
        // Releases the 56-byte frame, so the caller's SP is unchanged.
        c.SP = c.SP + 56u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 56, c.SP, tmp_137);}
    }
}
