/*
 * Builds a sprite record on the stack at SP+16, passes it to GsSortSprite with S1 and 15, then
 * restores S0, S1 and RA and releases an 80-byte frame. Most fields are constants. The byte at
 * SP+30 comes from the remainder of V1 divided by 4. When the byte at S0+5 is 2 or 4, the halfword
 * at S0+86 reworks the values at SP+44 and SP+46. The frame must already hold the saved registers
 * at SP+64, 68 and 72 and two halfwords at SP+56 and SP+60. While Pgxp.CpuTracking is on, each
 * register or memory step is also reported to the Pgxp tracker.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80106D68_stage3(CpuContext c, IMemory m)
    {
        // This is a hard cast: an IMemory that is not a PSMemory throws InvalidCastException here,
        // before any register or memory is changed.
        var psm = (PSMemory)m;
        {
            {
                // These stores fill the fixed parts of the record that A0 will point to: 23 at
                // SP+28, 4096 at SP+46 and SP+44, 32 at SP+42, 448 at SP+32, 453 at SP+34 and a
                // zero word at SP+48.
                c.V0 = unchecked((uint)((int)(23)));
                if (Pgxp.CpuTracking) { Const(2, c.V0); }
                psm.WriteU16(c.SP + unchecked((uint)((short)(28))), unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { Sh(2, c.SP + unchecked((uint)((short)(28))), c.V0); }
                c.V0 = unchecked((uint)((int)(4096)));
                if (Pgxp.CpuTracking) { Const(2, c.V0); }
                psm.WriteU16(c.SP + unchecked((uint)((short)(46))), unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { Sh(2, c.SP + unchecked((uint)((short)(46))), c.V0); }
                // The same 4096 goes to both SP+44 and SP+46, and the block_3 path may overwrite
                // both.
                psm.WriteU16(c.SP + unchecked((uint)((short)(44))), unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { Sh(2, c.SP + unchecked((uint)((short)(44))), c.V0); }
                c.V0 = unchecked((uint)((int)(32)));
                if (Pgxp.CpuTracking) { Const(2, c.V0); }
                psm.WriteU16(c.SP + unchecked((uint)((short)(42))), unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { Sh(2, c.SP + unchecked((uint)((short)(42))), c.V0); }
                c.V0 = unchecked((uint)((int)(448)));
                if (Pgxp.CpuTracking) { Const(2, c.V0); }
                psm.WriteU16(c.SP + unchecked((uint)((short)(32))), unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { Sh(2, c.SP + unchecked((uint)((short)(32))), c.V0); }
                // The 453 is loaded here but stored to SP+34 on both branches below, so the store
                // happens whatever the sign of V1.
                c.V0 = unchecked((uint)((int)(453)));
                if (Pgxp.CpuTracking) { Const(2, c.V0); }
                psm.WriteU32(c.SP + unchecked((uint)((short)(48))), unchecked((uint)(0)));
                if (Pgxp.CpuTracking) { Sw(0, c.SP + unchecked((uint)((short)(48))), unchecked((uint)(0))); }
                // For a negative V1, A0 becomes V1+3 so the arithmetic shift rounds toward zero;
                // for a non-negative V1, A0 keeps whatever value it came in with.
                if ((int)c.V1 >= 0) goto block_1;
                psm.WriteU16(c.SP + unchecked((uint)((short)(34))), unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { Sh(2, c.SP + unchecked((uint)((short)(34))), c.V0); }
                var tmp_1 = c.V1;
                c.A0 = c.V1 + unchecked((uint)((int)(3)));
                if (Pgxp.CpuTracking) { Addi(4, 3, unchecked((short)(3)), c.A0, tmp_1); }
                goto after_0;
            block_1:
                psm.WriteU16(c.SP + unchecked((uint)((short)(34))), unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { Sh(2, c.SP + unchecked((uint)((short)(34))), c.V0); }
            after_0:
                var tmp_4 = c.A0;
                // V0 = V1 - (A0>>2)*4, then times 32 plus 16. With V1 = A0 = 6: 6>>2 = 1, times 4
                // is 4, 6-4 = 2, 2<<5 = 64, plus 16 is 80. With V1 = -3: A0 = 0, the remainder is
                // -3, -96+16 = -80, stored as byte 176.
                c.V0 = unchecked((uint)((int)c.A0 >> 2));
                if (Pgxp.CpuTracking) { Sra(2, 4, 2, c.V0, tmp_4); }
                var tmp_5 = c.V0;
                c.V0 = c.V0 << unchecked((byte)(2));
                if (Pgxp.CpuTracking) { Sll(2, 2, 2, c.V0, tmp_5); }
                var tmp_6 = c.V1;
                var tmp_7 = c.V0;
                c.V0 = tmp_6 - tmp_7;
                if (Pgxp.CpuTracking) { Sub(2, 3, 2, c.V0, tmp_6, tmp_7); }
                var tmp_8 = c.V0;
                c.V0 = c.V0 << unchecked((byte)(5));
                if (Pgxp.CpuTracking) { Sll(2, 2, 5, c.V0, tmp_8); }
                var tmp_9 = c.V0;
                c.V0 = c.V0 + unchecked((uint)((int)(16)));
                if (Pgxp.CpuTracking) { Addi(2, 2, unchecked((short)(16)), c.V0, tmp_9); }
                psm.WriteU8(c.SP + unchecked((uint)((short)(30))), unchecked((byte)(c.V0)));
                if (Pgxp.CpuTracking) { InvalidateMem(c.SP + unchecked((uint)((short)(30))), c.V0); }
                // The byte at SP+31 is cleared, so the pair at SP+30/31 ends up as the computed
                // value and 0.
                psm.WriteU8(c.SP + unchecked((uint)((short)(31))), unchecked((byte)(0)));
                if (Pgxp.CpuTracking) { InvalidateMem(c.SP + unchecked((uint)((short)(31))), unchecked((uint)(0))); }
                // For the byte at S0+5, values 2 and 4 both reach block_3 to rework SP+44 and
                // SP+46. Any other value jumps to block_5 and keeps both at 4096.
                c.V1 = psm.ReadU8(c.S0 + unchecked((uint)((short)(5))));
                if (Pgxp.CpuTracking) { Invalidate(3); }
                c.V0 = unchecked((uint)((int)(2)));
                if (Pgxp.CpuTracking) { Const(2, c.V0); }
                if (c.V1 == c.V0) goto block_6;
                c.V0 = unchecked((uint)((int)(4)));
                if (Pgxp.CpuTracking) { Const(2, c.V0); }
                if (c.V1 == c.V0) goto block_4;
                var tmp_10 = c.SP;
                c.A0 = c.SP + unchecked((uint)((int)(16)));
                if (Pgxp.CpuTracking) { Addi(4, 29, unchecked((short)(16)), c.A0, tmp_10); }
                goto block_5;
            block_6:
                c.V0 = unchecked((uint)((int)(4)));
                if (Pgxp.CpuTracking) { Const(2, c.V0); }
                goto block_3;
            block_4:
                var tmp_19 = c.SP;
                c.A0 = c.SP + unchecked((uint)((int)(16)));
                if (Pgxp.CpuTracking) { Addi(4, 29, unchecked((short)(16)), c.A0, tmp_19); }
            block_3:
                c.V0 = psm.ReadU16(c.S0 + unchecked((uint)((short)(86))));
                if (Pgxp.CpuTracking) { Lh(2, c.S0 + unchecked((uint)((short)(86))), c.V0); }
                c.V1 = unchecked((uint)((int)(16)));
                if (Pgxp.CpuTracking) { Const(3, c.V1); }
                var tmp_11 = c.V1;
                var tmp_12 = c.V0;
                c.V1 = tmp_11 - tmp_12;
                if (Pgxp.CpuTracking) { Sub(3, 3, 2, c.V1, tmp_11, tmp_12); }
                var tmp_13 = c.V1;
                c.V1 = c.V1 << unchecked((byte)(8));
                if (Pgxp.CpuTracking) { Sll(3, 3, 8, c.V1, tmp_13); }
                psm.WriteU16(c.SP + unchecked((uint)((short)(44))), unchecked((ushort)(c.V1)));
                if (Pgxp.CpuTracking) { Sh(3, c.SP + unchecked((uint)((short)(44))), c.V1); }
                c.V0 = psm.ReadU16(c.S0 + unchecked((uint)((short)(86))));
                if (Pgxp.CpuTracking) { Lh(2, c.S0 + unchecked((uint)((short)(86))), c.V0); }
                var tmp_14 = c.V0;
                c.V0 = c.V0 << unchecked((byte)(8));
                if (Pgxp.CpuTracking) { Sll(2, 2, 8, c.V0, tmp_14); }
                var tmp_15 = c.V0;
                c.V0 = c.V0 + unchecked((uint)((int)(4096)));
                if (Pgxp.CpuTracking) { Addi(2, 2, unchecked((short)(4096)), c.V0, tmp_15); }
                psm.WriteU16(c.SP + unchecked((uint)((short)(46))), unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { Sh(2, c.SP + unchecked((uint)((short)(46))), c.V0); }
                // Every path reaches block_5 with A0 = SP+16, set either here or on the other
                // branch.
                var tmp_16 = c.SP;
                c.A0 = c.SP + unchecked((uint)((int)(16)));
                if (Pgxp.CpuTracking) { Addi(4, 29, unchecked((short)(16)), c.A0, tmp_16); }
            block_5:
                c.A1 = c.S1; if (Pgxp.CpuTracking) { Move(5, 17, c.A1); }
                c.A2 = unchecked((uint)((int)(15)));
                if (Pgxp.CpuTracking) { Const(6, c.A2); }
                c.V0 = unchecked((uint)((int)(24)));
                if (Pgxp.CpuTracking) { Const(2, c.V0); }
                // These are fixed values: 24 at SP+24 and 64 at SP+26.
                psm.WriteU16(c.SP + unchecked((uint)((short)(24))), unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { Sh(2, c.SP + unchecked((uint)((short)(24))), c.V0); }
                c.V0 = unchecked((uint)((int)(64)));
                if (Pgxp.CpuTracking) { Const(2, c.V0); }
                psm.WriteU16(c.SP + unchecked((uint)((short)(26))), unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { Sh(2, c.SP + unchecked((uint)((short)(26))), c.V0); }
                // The halfwords at SP+56 and SP+60 must already be set in this frame. The first is
                // stored minus 8 at SP+20, and the second is stored unchanged at SP+22. For
                // example, 100 and 50 become 92 and 50, and 3 wraps to 65531, which reads back as
                // -5 as a signed halfword.
                c.V0 = psm.ReadU16(c.SP + unchecked((uint)((short)(56))));
                if (Pgxp.CpuTracking) { Lh(2, c.SP + unchecked((uint)((short)(56))), c.V0); }
                c.V1 = psm.ReadU16(c.SP + unchecked((uint)((short)(60))));
                if (Pgxp.CpuTracking) { Lh(3, c.SP + unchecked((uint)((short)(60))), c.V1); }
                var tmp_17 = c.V0;
                c.V0 = c.V0 - unchecked((uint)((int)(8)));
                if (Pgxp.CpuTracking) { Addi(2, 2, unchecked((short)(-8)), c.V0, tmp_17); }
                psm.WriteU16(c.SP + unchecked((uint)((short)(20))), unchecked((ushort)(c.V0)));
                if (Pgxp.CpuTracking) { Sh(2, c.SP + unchecked((uint)((short)(20))), c.V0); }
                psm.WriteU16(c.SP + unchecked((uint)((short)(22))), unchecked((ushort)(c.V1)));
                if (Pgxp.CpuTracking) { Sh(3, c.SP + unchecked((uint)((short)(22))), c.V1); }
                // RA gets the emulated return address before the call, as a MIPS call would set
                // it. GsSortSprite then runs on the same context and memory, so it reads the
                // record built above.
                c.RA = unchecked((uint)((int)(2148560432)));
                if (Pgxp.CpuTracking) { Const(31, c.RA); }
                CastlevaniaChronicles_main.GsSortSprite(c, m);
                // RA, S1 and S0 are reloaded from SP+72, 68 and 64 only after the call, and SP
                // then rises by 80. Whatever GsSortSprite does to those registers is therefore
                // replaced by the saved values before control returns.
                c.RA = psm.ReadU32(c.SP + unchecked((uint)((short)(72))));
                if (Pgxp.CpuTracking) { Lw(31, c.SP + unchecked((uint)((short)(72))), c.RA); }
                c.S1 = psm.ReadU32(c.SP + unchecked((uint)((short)(68))));
                if (Pgxp.CpuTracking) { Lw(17, c.SP + unchecked((uint)((short)(68))), c.S1); }
                c.S0 = psm.ReadU32(c.SP + unchecked((uint)((short)(64))));
                if (Pgxp.CpuTracking) { Lw(16, c.SP + unchecked((uint)((short)(64))), c.S0); }
                var tmp_18 = c.SP;
                c.SP = c.SP + unchecked((uint)((int)(80)));
                if (Pgxp.CpuTracking) { Addi(29, 29, unchecked((short)(80)), c.SP, tmp_18); }
            }
        }
    }
}
