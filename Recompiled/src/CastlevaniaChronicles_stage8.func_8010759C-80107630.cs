using RecompOne;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Tail of a routine whose 96-byte frame was set up elsewhere. It fills sprite fields at
        /// SP+20..34 from the halfwords at SP+64 and SP+68, draws once, then restores RA and S0..S3
        /// and pops the frame. A0..A2 are not set here, so the draw uses whatever they hold on
        /// entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010759C_stage8(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is any other IMemory.
            PSMemory mem = (PSMemory)m;
            
            // lhu     $a3, 0x40 ( $sp )
            c.A3 = mem.ReadU16(c.SP + 64u);
            if (CpuTracking) Lh(7,     c.SP + 64u, c.A3);
            // lhu     $v1, 0x44 ( $sp )
            c.V1 = mem.ReadU16(c.SP + 68u);
            if (CpuTracking) Lh(3,     c.SP + 68u, c.V1);
            // addiu   $v0, $zero, 0x3E0
            c.V0 = 992;
            if (CpuTracking) Const(2,  c.V0);
            // sh      $v0, 0x20 ( $sp )
            mem.WriteU16(c.SP + 32u, (ushort)c.V0);
            if (CpuTracking) Sh(2,     c.SP + 32u, c.V0);
            // addiu   $v0, $zero, 0x1
            c.V0 = 1;
            if (CpuTracking) Const(2,  c.V0);
            // sh      $v0, 0x22 ( $sp )
            mem.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (CpuTracking) Sh(2,     c.SP + 34u, c.V0);
            // addiu   $v0, $zero, 0x8
            c.V0 = 8;
            if (CpuTracking) Const(2,  c.V0);
            // sb      $v0, 0x1F ( $sp )
            mem.WriteU8(c.SP + 31u, (byte)c.V0);
            // Byte stores are not mirrored as values. The tracker only invalidates the address,
            // dropping whatever it held for that byte.
            if (CpuTracking) InvalidateMem(c.SP + 31u, c.V0);
            // addiu   $v0, $zero, 0x28
            c.V0 = 40;
            if (CpuTracking) Const(2,  c.V0);
            // sh      $v0, 0x18 ( $sp )
            mem.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (CpuTracking) Sh(2,     c.SP + 24u, c.V0);
            // addiu   $v0, $zero, 0x58
            c.V0 = 88;
            if (CpuTracking) Const(2,  c.V0);
            // sb      $s0, 0x1E ( $sp )
            mem.WriteU8(c.SP + 30u, (byte)c.S0);
            if (CpuTracking) InvalidateMem(c.SP + 30u, c.S0);
            // sh      $v0, 0x1A ( $sp )
            mem.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (CpuTracking) Sh(2,     c.SP + 26u, c.V0);
            // The pre-subtract value is kept because the tracker needs the source operand after V1
            // is overwritten. Example: a halfword of 100 at SP+68 stores 52 at SP+22, while 40
            // wraps to 0xFFFFFFF8 and stores as 0xFFF8.
            uint oldV1_1 = c.V1;
            // addiu   $v1, $v1, -0x30
            c.V1 = c.V1 - 48u;
            if (CpuTracking) Addi(3, 3,(short) -48, c.V1, oldV1_1);
            // sh      $a3, 0x14 ( $sp )
            mem.WriteU16(c.SP + 20u, (ushort)c.A3);
            if (CpuTracking) Sh(7,     c.SP + 20u, c.A3);
            // sh      $v1, 0x16 ( $sp )
            mem.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (CpuTracking) Sh(3,     c.SP + 22u, c.V1);
            // jal     0x8010834C
            c.RA = 0x801076A0u;
            // RA is set only to mirror register state. Control comes back here through the C#
            // call.
            if (CpuTracking) Const(31,    0x801076A0u);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // lw      $ra, 0x58 ( $sp )
            c.RA = mem.ReadU32(c.SP + 88u);
            if (CpuTracking) Lw(31,    c.SP + 88u,  c.RA);
            // lw      $s3, 0x54 ( $sp )
            c.S3 = mem.ReadU32(c.SP + 84u);
            if (CpuTracking) Lw(19,    c.SP + 84u,  c.S3);
            // lw      $s2, 0x50 ( $sp )
            c.S2 = mem.ReadU32(c.SP + 80u);
            if (CpuTracking) Lw(18,    c.SP + 80u,  c.S2);
            // lw      $s1, 0x4C ( $sp )
            c.S1 = mem.ReadU32(c.SP + 76u);
            if (CpuTracking) Lw(17,    c.SP + 76u,  c.S1);
            // lw      $s0, 0x48 ( $sp )
            c.S0 = mem.ReadU32(c.SP + 72u);
            if (CpuTracking) Lw(16,    c.SP + 72u,  c.S0);
            // The loads above use the current SP, so they must come before the 96-byte pop. The
            // return ignores c.RA.
            uint oldSp_1 = c.SP;
            // addiu   $sp, $sp, 0x60
            c.SP = c.SP + 96u;
            if (CpuTracking) Addi(29, 29,(short) 96, c.SP, oldSp_1);
            // jr      $ra
            return;
        }

        /// <summary>
        /// Draws two sprites in the same frame layout, then runs the same restore and pop as
        /// func_8010759C. Its second call sets the same return address, 0x801076A0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80107630_stage8(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            
            // lhu     $v1, 0x44 ( $sp )
            c.V1 = mem.ReadU16(c.SP + 68u);
            if (CpuTracking) Lh(3,     c.SP + 68u, c.V1);
            // addiu   $s0, $zero, 0x10
            c.S0 = 16;
            if (CpuTracking) Const(16, c.S0);
            // sh      $s0, 0x18 ( $sp )
            mem.WriteU16(c.SP + 24u, (ushort)c.S0);
            // S0 = 16 fills both SP+24 and SP+26 here and also supplies the byte at SP+30 before
            // the second draw.
            if (CpuTracking) Sh(16,    c.SP + 24u, c.S0);
            // sh      $s0, 0x1A ( $sp )
            mem.WriteU16(c.SP + 26u, (ushort)c.S0);
            if (CpuTracking) Sh(16,    c.SP + 26u, c.S0);
            // Both operands are saved before V0 is overwritten. Only the low 16 bits of the sum
            // reach SP+20.
            uint oldV0_1 = c.V0;
            uint oldS1_1 = c.S1;
            // addu    $v0, $v0, $s1
            c.V0 = c.V0 + c.S1;
            if (CpuTracking) Add(2, 2, 17, c.V0, oldV0_1, oldS1_1);
            // Example: 100 at SP+68 gives 43 here.
            uint oldV1_1 = c.V1;
            // addiu   $v1, $v1, -0x39
            c.V1 = c.V1 - 57u;
            if (CpuTracking) Addi(3, 3,(short) -57, c.V1, oldV1_1);
            // sh      $v0, 0x14 ( $sp )
            mem.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (CpuTracking) Sh(2,     c.SP + 20u, c.V0);
            // sh      $v1, 0x16 ( $sp )
            mem.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (CpuTracking) Sh(3,     c.SP + 22u, c.V1);
            // jal     0x8010834C
            c.RA = 0x80107654u;
            if (CpuTracking) Const(31,    0x80107654u);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // The second draw gets a fresh A0 pointing at SP+16, A1 from S3 and A2 = 13. The
            // halfwords at SP+64 and SP+68 are read again because A3 and V1 are not preserved
            // across the call under the MIPS convention.
            uint oldSP_1 = c.SP;
            // addiu   $a0, $sp, 0x10
            c.A0 = c.SP + 16u;
            if (CpuTracking) Addi(4, 29, (short)16, c.A0, oldSP_1);
            // move    $a1, $s3
            c.A1 = c.S3;
            if (CpuTracking) Move(5, 19, c.A1);
            // addiu   $a2, $zero, 0xD
            c.A2 = 13;
            if (CpuTracking) Const(6, c.A2);
            // lhu     $a3, 0x40 ( $sp )
            c.A3 = mem.ReadU16(c.SP + 64u);
            if (CpuTracking) Lh(7,     c.SP + 64u, c.A3);
            // lhu     $v1, 0x44 ( $sp )
            c.V1 = mem.ReadU16(c.SP + 68u);
            if (CpuTracking) Lh(3,     c.SP + 68u, c.V1);
            // addiu   $v0, $zero, 0x3E0
            c.V0 = 992;
            if (CpuTracking) Const(2,  c.V0);
            // sh      $v0, 0x20 ( $sp )
            mem.WriteU16(c.SP + 32u, (ushort)c.V0);
            if (CpuTracking) Sh(2,     c.SP + 32u, c.V0);
            // addiu   $v0, $zero, 0x1
            c.V0 = 1;
            if (CpuTracking) Const(2,  c.V0);
            // sh      $v0, 0x22 ( $sp )
            mem.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (CpuTracking) Sh(2,     c.SP + 34u, c.V0);
            // addiu   $v0, $zero, 0x20
            c.V0 = 32;
            if (CpuTracking) Const(2,  c.V0);
            // sh      $v0, 0x18 ( $sp )
            mem.WriteU16(c.SP + 24u, (ushort)c.V0);
            // SP+24 and SP+26 now take 32 and 96, replacing the 16 and 16 used for the first draw.
            if (CpuTracking) Sh(2,     c.SP + 24u, c.V0);
            // addiu   $v0, $zero, 0x60
            c.V0 = 96;
            if (CpuTracking) Const(2,  c.V0);
            // sb      $s0, 0x1E ( $sp )
            mem.WriteU8(c.SP + 30u, (byte)c.S0);
            if (CpuTracking) InvalidateMem(c.SP + 30u, c.S0);
            // sb      $zero, 0x1F ( $sp )
            mem.WriteU8(c.SP + 31u, (byte)0);
            if (CpuTracking) InvalidateMem(c.SP + 31u, 0u);
            // sh      $v0, 0x1A ( $sp )
            mem.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (CpuTracking) Sh(2,     c.SP + 26u, c.V0);
            // The offset is 56 here against 57 for the first draw, so 100 at SP+68 gives 44.
            uint oldV1_2 = c.V1;
            // addiu   $v1, $v1, -0x38
            c.V1 = c.V1 - 56u;
            if (CpuTracking) Addi(3, 3,(short) -56, c.V1, oldV1_2);
            // sh      $a3, 0x14 ( $sp )
            mem.WriteU16(c.SP + 20u, (ushort)c.A3);
            if (CpuTracking) Sh(7,     c.SP + 20u, c.A3);
            // sh      $v1, 0x16 ( $sp )
            mem.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (CpuTracking) Sh(3,     c.SP + 22u, c.V1);
            // jal     0x8010834C
            c.RA = 0x801076A0u;
            if (CpuTracking) Const(31,    0x801076A0u);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // lw      $ra, 0x58 ( $sp )
            c.RA = mem.ReadU32(c.SP + 88u);
            if (CpuTracking) Lw(31,    c.SP + 88u, c.RA);
            // lw      $s3, 0x54 ( $sp )
            c.S3 = mem.ReadU32(c.SP + 84u);
            if (CpuTracking) Lw(19,    c.SP + 84u, c.S3);
            // lw      $s2, 0x50 ( $sp )
            c.S2 = mem.ReadU32(c.SP + 80u);
            if (CpuTracking) Lw(18,    c.SP + 80u, c.S2);
            // lw      $s1, 0x4C ( $sp )
            c.S1 = mem.ReadU32(c.SP + 76u);
            if (CpuTracking) Lw(17,    c.SP + 76u, c.S1);
            // lw      $s0, 0x48 ( $sp )
            c.S0 = mem.ReadU32(c.SP + 72u);
            if (CpuTracking) Lw(16,    c.SP + 72u, c.S0);
            uint oldSp_1 = c.SP;
            // addiu   $sp, $sp, 0x60
            c.SP = c.SP + 96u;
            if (CpuTracking) Addi(29, 29,(short) 96, c.SP, oldSp_1);
            // jr      $ra
            return;
        }
    }
}
