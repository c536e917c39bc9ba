/*
 * Runs one decision step for the object whose address arrives in A0. The halfword countdown at +86
 * is decremented on each call. Only when it is already zero does the method compare the object's
 * word at +88 with a global word, both divided by 256. It then picks a state in S0 from the
 * absolute gap, bit 14 of the flag word at +124 and the result of
 * CastlevaniaChronicles_main.func_80014754. State 0 rewrites several fields and hands the object
 * to func_80107344; states 1 and 2 set the word at +96 to plus or minus 73728, set byte +5 to 3
 * and reload the countdown; state 3 changes nothing beyond the countdown. The stack slots SP+16
 * and SP+20 carry the gap between these steps, and every path leaves through label L4.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Host;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using ImGuiNET;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static unsafe void func_8010756C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint t100 = c.SP;
        // Opens a 40-byte frame: S0, S1 and RA go to SP+24, SP+28 and SP+32, while SP+16 and SP+20
        // hold the absolute and signed gap computed below. Each PgxpCpu call mirrors the preceding
        // register or memory change and runs only when Pgxp.CpuTracking is set.
        c.SP = (uint)(c.SP - 40); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, t100);
        mem.WriteU32(c.SP + 28, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        // S1 keeps the object pointer for the rest of the method, because A0 is reused both as a
        // call argument and as the constant 1.
        c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 32, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        mem.WriteU32(c.SP + 24, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        // While the countdown is nonzero it is decremented and stored, and the method returns with
        // nothing else changed. With a value of 8, eight calls only count down and the ninth makes
        // a decision.
        c.V0 = mem.ReadU16((uint)(c.S1 + 86)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86, c.V0);
        uint t107, t108;
        if (c.V0 == 0)
        {
            t107 = c.V0;
            c.V0 = (uint)(c.V0 - 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, t107);
        }
        else
        {
            t108 = c.V0;
            c.V0 = (uint)(c.V0 - 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, t108);
            mem.WriteU16((uint)(c.S1 + 86), (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            goto L4;
        }
        // The object's word and the global word are both divided by 256 rounding toward zero. A
        // negative value is first biased by 255 and then shifted arithmetically, so -300 becomes
        // -45 and then -1, where a plain shift would give -2. S0 starts as 3, the state that does
        // nothing further.
        c.V1 = mem.ReadU32((uint)(c.S1 + 88)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 88, c.V1);
        uint t111;
        if (unchecked((int)c.V1) >= 0)
        {
            c.S0 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        }
        else
        {
            c.S0 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            t111 = c.V1;
            c.V1 = (uint)(c.V1 + 255); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, t111);
        }
        // The global word is read through the LUI plus negative offset address pair and goes
        // through the same signed divide by 256.
        c.V0 = 2147876864; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        { uint address = (uint)(c.V0 - 22520); c.V0 = mem.ReadU32(address); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0); }
        uint t114, t117, t119;
        if (unchecked((int)c.V0) >= 0)
        {
            t114 = c.V1;
            c.V1 = (uint)(unchecked((int)c.V1) >> (int)(8)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t114);
        }
        else
        {
            t117 = c.V1;
            c.V1 = (uint)(unchecked((int)c.V1) >> (int)(8)); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t117);
            t119 = c.V0;
            c.V0 = (uint)(c.V0 + 255); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, t119);
        }
        uint t121 = c.V0;
        c.V0 = (uint)(unchecked((int)(c.V0)) >> (int)(8)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t121);
        // Gap = object/256 - global/256. SP+20 keeps the signed gap and SP+16 its absolute value,
        // negated as NOR with zero plus one. For example, object 4608 and global 12288 give 18 -
        // 48 = -30, so SP+20 = -30 and SP+16 = 30.
        uint t123 = c.V1; uint t124 = c.V0; c.V0 = (uint)(t123 - t124); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, t123, t124);
        mem.WriteU32((uint)(c.SP + 16), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        uint t126, t129, t131;
        if (unchecked((int)c.V0) >= 0)
        {
            mem.WriteU32((uint)(c.SP + 20), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        }
        else
        {
            mem.WriteU32((uint)(c.SP + 20), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
            t126 = 0u;
            t129 = c.V0;
            c.V0 = (uint)~(t126 | t129); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, t126, t129);
            t131 = c.V0;
            c.V0 = (uint)(c.V0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, t131);
            mem.WriteU32((uint)(c.SP + 16), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        }
        c.V0 = mem.ReadU32((uint)(c.S1 + 124)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 124, c.V0);
        // When bit 14 (16384) of the flag word at +124 is set, the distance test is skipped and S0
        // becomes 0.
        uint t135 = c.V0; c.V0 = (uint)(c.V0 & 16384); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)16384, c.V0, t135);
        if (c.V0 == 0)
        {
            c.V1 = mem.ReadU32((uint)(c.SP + 16)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 16, c.V1);
            // The absolute gap selects the state: 97 or more gives S0 = 1, under 72 gives S0 = 2,
            // and both skip the countdown reload. A gap from 72 to 96 falls through.
            uint t138 = c.V1; c.V0 = (uint)(unchecked((int)c.V1) < 97 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)97, c.V0, t138);
            if (c.V0 != 0)
            {
                uint t140 = c.V1;
                c.V0 = (uint)(unchecked((int)c.V1) < 72 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)72, c.V0, t140);
            }
            else
            {
                uint t142 = c.V1;
                c.V0 = (uint)(unchecked((int)c.V1) < 72 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)72, c.V0, t142);
                c.S0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                goto L0;
            }
            if (c.V0 == 0)
            {
                c.V0 = 8; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 8; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.S0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                goto L0;
            }
            // For a gap of 72 to 96 the countdown is set to 8 and func_80014754 is called. If the
            // low two bits of its V0 are nonzero, S0 stays 3 and nothing else happens this call;
            // otherwise the fall-through below makes S0 = 0.
            mem.WriteU16((uint)(c.S1 + 86), (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
            c.RA = 2148562476u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            uint t157 = c.V0; c.V0 = (uint)(c.V0 & 3); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)3, c.V0, t157);
            if (c.V0 != 0)
            {
                c.A0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                goto L1;
            }
            else
            {
                c.A0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
        }
        // Reached when bit 14 is set, or from the 72 to 96 case when those low bits were zero.
        c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        L0:
        c.A0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        L1:
        uint t159, t160, t161;
        // Dispatch on S0: 1 goes to the code after this block, 0 to L2, 2 to L3, and 3 or any
        // other value straight to L4. The V0 constants loaded here are the values L2 and L3 use
        // next: 4 for byte +5 and 65536 as the base of the +96 value.
        if (c.S0 == c.A0)
        {
            t159 = c.S0;
            c.V0 = (uint)(unchecked((int)c.S0) < 2 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)2, c.V0, t159);
        }
        else
        {
            t160 = c.S0;
            c.V0 = (uint)(unchecked((int)c.S0) < 2 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)2, c.V0, t160);
            if (c.V0 != 0)
            {
                if (c.S0 == 0)
                {
                    c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    goto L2;
                }
                else
                {
                    c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    goto L4;
                }
            }
            else
            {
                c.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.S0 == c.V0)
                {
                    c.V0 = 65536; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto L3;
                }
                else
                {
                    c.V0 = 65536; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto L4;
                }
            }
            // State 0 sets byte +5 to 4 and clears +96 and byte +6. The 16383 mask clears bit 14
            // and all higher bits of +124. Byte +6 becomes 1 only when the signed gap is negative.
            L2:
            mem.WriteU8((uint)(c.S1 + 5), (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
            c.V0 = mem.ReadU32((uint)(c.S1 + 124)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 124, c.V0);
            mem.WriteU32((uint)(c.S1 + 96), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 96, 0);
            mem.WriteU8((uint)(c.S1 + 6), (byte)(0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6, 0);
            c.V1 = mem.ReadU32((uint)(c.SP + 20)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 20, c.V1);
            uint t167 = c.V0; c.V0 = (uint)(c.V0 & 16383); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)16383, c.V0, t167);
            if (unchecked((int)c.V1) >= 0)
            {
                mem.WriteU32((uint)(c.S1 + 124), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124, c.V0);
            }
            else
            {
                mem.WriteU32((uint)(c.S1 + 124), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124, c.V0);
                mem.WriteU8((uint)(c.S1 + 6), (byte)(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6, c.A0);
            }
            // Sets +132 to 5, clears +140, and copies a byte from a global table into +144 before
            // func_80107344 is called with A0 = the object.
            c.V0 = 5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32((uint)(c.S1 + 132), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 132, c.V0);
            c.V0 = 2148597760; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32((uint)(c.S1 + 140), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 140, 0);
            c.V0 = mem.ReadU8((uint)(c.V0 + 30071)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            mem.WriteU32((uint)(c.S1 + 144), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 144, c.V0);
            c.RA = 2148562616u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80107344(c, m);
            goto L4;
        }
        // State 1 negates the signed gap before joining L3, so for a far object the sign used
        // below is the opposite of the gap's. State 2 enters L3 with the gap unchanged.
        c.V0 = mem.ReadU32((uint)(c.SP + 20)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 20, c.V0);
        uint t178 = 0u; uint t179 = c.V0; c.V0 = (uint)~(t178 | t179); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, t178, t179);
        uint t181 = c.V0; c.V0 = (uint)(c.V0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, t181);
        mem.WriteU32((uint)(c.SP + 20), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        c.V0 = 65536; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // L3 builds 65536 | 8192 = 73728 for +96 and sets byte +6 to 1. If the gap in SP+20 is
        // negative, +96 becomes -73728 and byte +6 is 0 instead; a gap of exactly 0 counts as
        // non-negative.
        L3:
        c.V1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        mem.WriteU8((uint)(c.S1 + 6), (byte)(c.V1)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6, c.V1);
        c.V1 = mem.ReadU32((uint)(c.SP + 20)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 20, c.V1);
        uint t185 = c.V0; c.V0 = (uint)(c.V0 | 8192); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)8192, c.V0, t185);
        if (unchecked((int)c.V1) >= 0)
        {
            mem.WriteU32((uint)(c.S1 + 96), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 96, c.V0);
        }
        else
        {
            mem.WriteU32((uint)(c.S1 + 96), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 96, c.V0);
            uint t189 = 0u; uint t190 = c.V0; c.V0 = (uint)~(t189 | t190); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, t189, t190);
            uint t192 = c.V0; c.V0 = (uint)(c.V0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, t192);
            mem.WriteU8((uint)(c.S1 + 6), (byte)(0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6, 0);
            mem.WriteU32((uint)(c.S1 + 96), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 96, c.V0);
        }
        // Byte +5 becomes 3, then the countdown is reloaded with (func_80014754's V0 & 31) + 24,
        // which lies in 24 to 55. For example, a returned 0x47 gives 7 + 24 = 31.
        c.V0 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8((uint)(c.S1 + 5), (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
        c.RA = 2148562700u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014754(c, m);
        uint t194 = c.V0; c.V0 = (uint)(c.V0 & 31); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)31, c.V0, t194);
        uint t196 = c.V0; c.V0 = (uint)(c.V0 + 24); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)24, c.V0, t196);
        mem.WriteU16((uint)(c.S1 + 86), (ushort)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
        // Sets +132 to 4, clears +140, and fills +144 from another global table byte. The 32767
        // mask clears bit 15 and above of +124 but keeps bit 14.
        c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32((uint)(c.S1 + 132), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 132, c.V0);
        c.V0 = 2148597760; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32((uint)(c.S1 + 140), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 140, 0);
        c.V1 = mem.ReadU8((uint)(c.V0 + 30069)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = mem.ReadU32((uint)(c.S1 + 124)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 124, c.V0);
        uint t200 = c.V0; c.V0 = (uint)(c.V0 & 32767); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)32767, c.V0, t200);
        mem.WriteU32((uint)(c.S1 + 144), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 144, c.V1);
        mem.WriteU32((uint)(c.S1 + 124), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124, c.V0);
        // L4 is the single exit: S0, S1 and RA are restored and the 40-byte frame released, so any
        // new path must end by jumping here.
        L4:
        c.RA = mem.ReadU32((uint)(c.SP + 32)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S1 = mem.ReadU32((uint)(c.SP + 28)); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = mem.ReadU32((uint)(c.SP + 24)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        uint t204 = c.SP;
        c.SP = (uint)(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, t204);
    }
}
