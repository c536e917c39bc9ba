namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class CastlevaniaChronicles_stage2 {
    /// <summary>
    /// Every third call it rotates four halfwords in the table at 0x8011EB48 and uploads a 16x1
    /// image from that table. It then advances the object's frame counter at +0x54, which stays in
    /// 0..0x800. The frame it builds is 32 bytes and holds saved s0 and ra at sp+0x18 and sp+0x1C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010AD04_stage2(CpuContext c, IMemory m) {
    var e = (PSMemory)m;
        uint cpu = c.SP ;  c.SP = c.SP   - 32u;  if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE0u    ), c.SP, cpu   );    // addiu $sp, $sp, -0x20
        e.WriteU32((c.SP   + 0x00000018u), c.S0);  if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP   + 0x00000018u, c.S0);    // sw $s0, 0x0018($sp)
        c.S0 = c.A0;  if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0   );    // addu $s0, $a0, $zero
        e.WriteU32((c.SP   + 0x0000001Cu), c.RA);  if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP   + 0x0000001Cu, c.RA);    // sw $ra, 0x001C($sp)
        c.V1 = e.ReadU16((c.S0   + 0x00000054u));  if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0   + 0x00000054u , c.V1);    // lh $v1, 0x0054($s0)
        c.V0 = unchecked((uint)0xAAAA0000);  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);    // lui $v0, 0xAAAA
        uint __tmp_lhs = c.V0 ;  c.V0 = c.V0   | 0x0000AAABu;  if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0xAAAB, c.V0, __tmp_lhs   );    // ori $v0, $v0, 0xAAAB
        // Multiplying by 0xAAAAAAAB and keeping HI >> 1 gives counter / 3 without a divide. This
        // is exact for any 16-bit counter. For example, a counter of 9 gives HI = 6 and 6 >> 1 =
        // 3.
        uint __mulu_lhs = c.V1, __mulu_rhs = c.V0;  ulong __mulu_full = (ulong)__mulu_lhs * (ulong)__mulu_rhs ;  c.LO = unchecked((uint)__mulu_full);  c.HI = unchecked((uint)(__mulu_full >> 32));  if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, __mulu_lhs, __mulu_rhs, false);    // multu $v1, $v0
        c.T0 = c.HI   ;  if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);    // mfhi $t0
        cpu = c.T0 ;  c.A0 = c.T0   >> 1;  if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 1, c.A0, cpu   );    // srl $a0, $t0, 1
        cpu = c.A0 ;  c.V0 = c.A0   << 1;  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, cpu   );    // sll $v0, $a0, 1
        uint __tmp_lhs_2 = c.V0 ;  c.V0 = __tmp_lhs_2      + c.A0  ;  if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __tmp_lhs_2   , c.A0);    // addu $v0, $v0, $a0
        // This subtracts 3 * (counter / 3), leaving counter mod 3. A counter of 9 leaves 0 and
        // uploads; a counter of 7 leaves 1 and skips.
        uint __tmp_lhs_3 = c.V1 ;  c.V1 = __tmp_lhs_3      - c.V0  ;  if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __tmp_lhs_3   , c.V0);    // subu $v1, $v1, $v0
        uint __tmp_lhs_4 = c.V1 ;  c.V1 = c.V1   & 0x0000FFFFu;  if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 0xFFFF, c.V1, __tmp_lhs_4   );    // andi $v1, $v1, 0xFFFF
        if (c.V1 != 0u) {
            // This is the branch delay slot, so it runs on both paths. On the nonzero path the
            // value is overwritten below before it is used.
            c.V0 = 0x03C0u;  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);    // addiu $v0, $zero, 0x03C0
        } else{
            c.V0 = 0x03C0u;  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);    // addiu $v0, $zero, 0x03C0
            // The rectangle is built at sp+0x10..0x16: x = 0x3C0, y = 0x0A, width 0x10, height 1.
            e.WriteU16((c.SP   + 0x00000010u), (ushort)c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP   + 0x00000010u, c.V0);    // sh $v0, 0x0010($sp)
            c.V0 = 0x000Au;  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);    // addiu $v0, $zero, 0x000A
            e.WriteU16((c.SP   + 0x00000012u), (ushort)c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP   + 0x00000012u, c.V0);    // sh $v0, 0x0012($sp)
            c.V0 = 0x0010u;  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);    // addiu $v0, $zero, 0x0010
            c.A1 = unchecked((uint)0x80120000);  if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);    // lui $a1, 0x8012
            // 0x80120000 - 0x14B8 = 0x8011EB48, the table address that is passed as the source in
            // a1.
            cpu = c.A1 ;  c.A1 = c.A1   - 0x14B8u;  if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0xEB48u    ), c.A1, cpu   );    // addiu $a1, $a1, -0x14B8
            e.WriteU16((c.SP   + 0x00000014u), (ushort)c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP   + 0x00000014u, c.V0);    // sh $v0, 0x0014($sp)
            // All four halfwords are read before any is written, so each store uses the old value.
            // The net effect is that 0x16 to 0x18 to 0x1A to 0x1C shift up by one slot and 0x1C
            // wraps back to 0x16.
            c.A3 = e.ReadU16((c.A1   + 0x0000001Cu));  if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.A1   + 0x0000001Cu , c.A3);    // lh $a3, 0x001C($a1)
            c.V1 = e.ReadU16((c.A1   + 0x0000001Au));  if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1   + 0x0000001Au , c.V1);    // lh $v1, 0x001A($a1)
            c.A0 = e.ReadU16((c.A1   + 0x00000018u));  if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1   + 0x00000018u , c.A0);    // lh $a0, 0x0018($a1)
            c.A2 = e.ReadU16((c.A1   + 0x00000016u));  if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A1   + 0x00000016u , c.A2);    // lh $a2, 0x0016($a1)
            c.V0 = 0x0001u;  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);    // addiu $v0, $zero, 0x0001
            e.WriteU16((c.SP   + 0x00000016u), (ushort)c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP   + 0x00000016u, c.V0);    // sh $v0, 0x0016($sp)
            e.WriteU16((c.A1   + 0x0000001Au), (ushort)c.A0);  if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.A1   + 0x0000001Au, c.A0);    // sh $a0, 0x001A($a1)
            cpu = c.SP ;  c.A0 = c.SP   + 0x00000010u;  if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x0010, c.A0, cpu   );    // addiu $a0, $sp, 0x0010
            e.WriteU16((c.A1   + 0x0000001Cu), (ushort)c.V1);  if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A1   + 0x0000001Cu, c.V1);    // sh $v1, 0x001C($a1)
            e.WriteU16((c.A1   + 0x00000018u), (ushort)c.A2);  if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A1   + 0x00000018u, c.A2);    // sh $a2, 0x0018($a1)
            e.WriteU16((c.A1   + 0x00000016u), (ushort)c.A3);  if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A1   + 0x00000016u, c.A3);    // sh $a3, 0x0016($a1)
            // The rotation finishes before the call, so the upload already shows the new order. A
            // 16x1 rectangle of 16-bit pixels covers 32 bytes from a1, which makes offsets
            // 0x16..0x1C pixels 11 through 14.
            c.RA = unchecked((uint)0x8010AD90);  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);    // jal LoadImage
            CastlevaniaChronicles_main.LoadImage(c, m);
        }
        c.V0 = e.ReadU16((c.S0   + 0x00000054u));  if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0   + 0x00000054u , c.V0);    // lh $v0, 0x0054($s0)
        cpu = c.V0 ;  c.V0 = c.V0   + 1u;  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x0001, c.V0, cpu   );    // addiu $v0, $v0, 0x0001
        e.WriteU16((c.S0   + 0x00000054u), (ushort)c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0   + 0x00000054u, c.V0);    // sh $v0, 0x0054($s0)
        cpu = c.V0 ;  c.V0 = c.V0   & 0x0000FFFFu;  if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, cpu   );    // andi $v0, $v0, 0xFFFF
        // Values up to 0x800 are kept. Once the counter reaches 0x801 it is reset to 0, so after
        // 0x800 comes 0.
        cpu = c.V0 ;  c.V0 = unchecked((uint)(c.V0 < 0x0801u ? 1 : 0));  if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x0801, c.V0, cpu   );    // sltiu $v0, $v0, 0x0801
        if (c.V0 == 0u) {
            e.WriteU16((c.S0   + 0x00000054u), (ushort)0x0000u);  if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0   + 0x00000054u, 0u);    // sh $zero, 0x0054($s0)
        }
        c.RA = e.ReadU32((c.SP   + 0x0000001Cu));  if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP   + 0x0000001Cu , c.RA);    // lw $ra, 0x001C($sp)
        c.S0 = e.ReadU32((c.SP   + 0x00000018u));  if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP   + 0x00000018u , c.S0);    // lw $s0, 0x0018($sp)
        cpu = c.SP ;  c.SP = c.SP   + 32u;  if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x0020, c.SP, cpu   );    // addiu $sp, $sp, 0x0020
    
        return;
    }

    /// <summary>
    /// This entry starts partway into the upload path and builds no frame of its own. It needs SP
    /// already lowered by 32, ra and s0 saved at sp+0x1C and sp+0x18, s0 pointing at the object,
    /// and x and y already written at sp+0x10 and sp+0x12. Only width and height are stored here.
    /// Its epilogue pops the 32 bytes regardless of who pushed them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010AD50_stage2(CpuContext c, IMemory m) {
    var e = (PSMemory)m;
        // Only width 0x10 and height 1 are written. The rectangle's x and y come from whatever the
        // caller's frame already holds.
        c.V0 = 0x0010u;  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);    // addiu $v0, $zero, 0x0010
        c.A1 = unchecked((uint)0x80120000);  if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);    // lui $a1, 0x8012
        uint __tmp_lhs = c.A1 ;  c.A1 = c.A1   - 0x14B8u;  if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0xEB48u    ), c.A1, __tmp_lhs   );    // addiu $a1, $a1, -0x14B8
        e.WriteU16((c.SP   + 0x00000014u), (ushort)c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP   + 0x00000014u, c.V0);    // sh $v0, 0x0014($sp)
        c.A3 = e.ReadU16((c.A1   + 0x0000001Cu));  if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.A1   + 0x0000001Cu , c.A3);    // lh $a3, 0x001C($a1)
        c.V1 = e.ReadU16((c.A1   + 0x0000001Au));  if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1   + 0x0000001Au , c.V1);    // lh $v1, 0x001A($a1)
        c.A0 = e.ReadU16((c.A1   + 0x00000018u));  if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1   + 0x00000018u , c.A0);    // lh $a0, 0x0018($a1)
        c.A2 = e.ReadU16((c.A1   + 0x00000016u));  if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A1   + 0x00000016u , c.A2);    // lh $a2, 0x0016($a1)
        c.V0 = 0x0001u;  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);    // addiu $v0, $zero, 0x0001
        e.WriteU16((c.SP   + 0x00000016u), (ushort)c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP   + 0x00000016u, c.V0);    // sh $v0, 0x0016($sp)
        e.WriteU16((c.A1   + 0x0000001Au), (ushort)c.A0);  if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.A1   + 0x0000001Au, c.A0);    // sh $a0, 0x001A($a1)
        uint cpu = c.SP ;  c.A0 = c.SP   + 0x00000010u;  if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x0010, c.A0, cpu   );    // addiu $a0, $sp, 0x0010
        e.WriteU16((c.A1   + 0x0000001Cu), (ushort)c.V1);  if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A1   + 0x0000001Cu, c.V1);    // sh $v1, 0x001C($a1)
        e.WriteU16((c.A1   + 0x00000018u), (ushort)c.A2);  if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A1   + 0x00000018u, c.A2);    // sh $a2, 0x0018($a1)
        e.WriteU16((c.A1   + 0x00000016u), (ushort)c.A3);  if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A1   + 0x00000016u, c.A3);    // sh $a3, 0x0016($a1)
        c.RA = unchecked((uint)0x8010AD90);  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);    // jal LoadImage
        CastlevaniaChronicles_main.LoadImage(c, m);
        c.V0 = e.ReadU16((c.S0   + 0x00000054u));  if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0   + 0x00000054u , c.V0);    // lh $v0, 0x0054($s0)
        uint __tmp_lhs_2 = c.V0 ;  c.V0 = __tmp_lhs_2      + 1u;  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x0001, c.V0, __tmp_lhs_2   );    // addiu $v0, $v0, 0x0001
        e.WriteU16((c.S0   + 0x00000054u), (ushort)c.V0);  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0   + 0x00000054u, c.V0);    // sh $v0, 0x0054($s0)
        uint __tmp_lhs_3 = c.V0 ;  c.V0 = c.V0   & 0x0000FFFFu;  if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, __tmp_lhs_3   );    // andi $v0, $v0, 0xFFFF
        uint __tmp_lhs_4 = c.V0 ;  c.V0 = unchecked((uint)(c.V0 < 0x0801u ? 1 : 0));  if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x0801, c.V0, __tmp_lhs_4   );    // sltiu $v0, $v0, 0x0801
        if (c.V0 == 0u) {
            e.WriteU16((c.S0   + 0x00000054u), (ushort)0x0000u);  if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0   + 0x00000054u, 0u);    // sh $zero, 0x0054($s0)
        }
        c.RA = e.ReadU32((c.SP   + 0x0000001Cu));  if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP   + 0x0000001Cu , c.RA);    // lw $ra, 0x001C($sp)
        c.S0 = e.ReadU32((c.SP   + 0x00000018u));  if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP   + 0x00000018u , c.S0);    // lw $s0, 0x0018($sp)
        cpu = c.SP ;  c.SP = c.SP   + 32u;  if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x0020, c.SP, cpu   );    // addiu $sp, $sp, 0x0020
    
        return;
    }
}
