  /*
   * Calls GsSortFlipSprite three times, each time filling the record at SP+88 from values already
   * in the stack frame, then restores the saved registers and pops that 168-byte frame. Each
   * record gets halfwords at SP+92 and SP+94, built from the halfwords at SP+128 and SP+132 and a
   * signed byte offset, plus extra halfwords and bytes. S3 and S4 index byte data in the same
   * frame. Every step is mirrored into PgxpCpu when Pgxp.CpuTracking is set, passing MIPS register
   * numbers (2 = V0, 3 = V1, 4 = A0, 29 = SP) and the value before the step.
   */
  using System;
  using System.Runtime.CompilerServices;
  using RecompOne.Runtime.Context;
  using RecompOne.Runtime.Memory;
  using RecompOne.Runtime.Pgxp;

  namespace Recompiled {
      public static partial class CastlevaniaChronicles_stage2 {
          /// <summary>
          /// The body never lowers SP, yet it reads RA and S0 to S5 back from SP+136 through SP+160
          /// and adds 168 to SP. So it must be entered with that frame and those saves already in
          /// place. It returns to C# rather than jumping to RA.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public static void func_8010530C_stage2(CpuContext c, IMemory m) {
              // Holds a register's value from before it is overwritten, because the PgxpCpu
              // arithmetic calls take both the new and the old value.
              uint prev;

              // c.V0 = 16;
              c.V0 = 16;
              // c.V0 = 16u
              if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
              // m.WriteU16(c.SP + 98u, (ushort)c.V0);
              m.WriteU16(c.SP + 98u, (UInt16)c.V0);
              // m.WriteU16(c.SP + 0x62, c.V0);
              if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 98u, c.V0);
              // c.V0 = m.ReadU16(c.SP + 128u);
              c.V0 = m.ReadU16(c.SP + 128u);
              // c.V0 = m.ReadU16(c.SP + 0x80);
              if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 128u, c.V0);
              // c.V1 = m.ReadU16(c.SP + 132u);
              c.V1 = m.ReadU16(c.SP + 132u);
              // c.V1 = m.ReadU16(c.SP + 0x84);
              if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 132u, c.V1);
              // c.A0 = c.A0 << 24;
              prev = c.A0;
              // Shifting left 24 and then arithmetic right 24 sign-extends the low byte of A0:
              // 0xFF becomes 0xFF000000 and then 0xFFFFFFFF, i.e. -1, while 0x05 stays 5.
              c.A0 = (uint)(c.A0 << 24);
              // c.A0 = c.A0 << 24
              if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 24, c.A0, prev);
              // c.A0 = (uint)((int)c.A0 >> 24);
              prev = c.A0;
              c.A0 = (uint)((int)c.A0 >> 24);
              // c.A0 = (uint)((int)c.A0 >> 24)
              if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 24, c.A0, prev);
              // c.V0 = c.V0 + c.A0;
              prev = c.V0;
              // The SP+128 halfword plus the signed offset is stored at SP+92. WriteU16 keeps only
              // the low 16 bits, so a sum past 0xFFFF wraps.
              c.V0 = (uint)(c.V0 + c.A0);
              // c.V0 = c.V0 + c.A0
              if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
              // c.V1 = c.V1 - 20;
              prev = c.V1;
              // The first draw subtracts 20 from the SP+132 halfword; the later two subtract 4.
              c.V1 = (uint)(c.V1 - 20);
              // c.V1 = c.V1 - 20u
              if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -20, c.V1, prev);
              // m.WriteU16(c.SP + 92u, (ushort)c.V0);
              m.WriteU16(c.SP + 92u, (UInt16)c.V0);
              // m.WriteU16(c.SP + 0x5C, c.V0);
              if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 92u, c.V0);
              // m.WriteU16(c.SP + 94u, (ushort)c.V1);
              m.WriteU16(c.SP + 94u, (UInt16)c.V1);
              // m.WriteU16(c.SP + 0x5E, c.V1);
              if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 94u, c.V1);
              // c.S1 = c.SP + 88;
              c.S1 = (uint)(c.SP + 88);
              // c.S1 = c.SP + 88u
              if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 88, c.S1, c.SP);
              // c.A0 = c.S1;
              c.A0 = c.S1;
              // c.A0 = c.S1
              if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
              // c.A1 = c.S5;
              c.A1 = c.S5;
              // c.A1 = c.S5
              if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
              // c.A2 = 13;
              c.A2 = 13;
              // c.A2 = 13u
              if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
              // c.RA = 0x80105348;
              c.RA = 2148553544u;
              // c.RA = 2148553544u
              if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
              // GsSortFlipSprite(c, m);
              CastlevaniaChronicles_main.GsSortFlipSprite(c, m);

              // Argument registers are reloaded after the call because the callee may overwrite A0
              // to A2. S1 and S5 are callee-saved, so they still hold the record pointer and the
              // second argument.
              c.A0 = c.S1;
              if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
              c.A1 = c.S5;
              if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
              c.A2 = 13;
              if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
              c.V0 = (uint)(c.SP + c.S4);
              if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 20, c.V0, c.SP, c.S4);
              // S2 and S0 live in callee-saved registers, so the third draw reuses them after this
              // call returns without recomputing them.
              c.S2 = 144;
              if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
              // S0 becomes S4 + 6*S3, built as (S3*2 + S3)*2. For S3 = 2 and S4 = 1 this gives 1 +
              // 12 = 13, so the reads at SP+S0+56 and SP+S0+72 move six bytes per S3 step and one
              // per S4 step.
              c.S0 = (uint)(c.S3 << 1);
              if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 19, 1, c.S0, c.S3);
              prev = c.S0;
              c.S0 = (uint)(c.S0 + c.S3);
              if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 19, c.S0, prev, c.S3);
              prev = c.S0;
              c.S0 = (uint)(c.S0 << 1);
              if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 1, c.S0, prev);
              prev = c.S0;
              c.S0 = (uint)(c.S4 + c.S0);
              if (Pgxp.CpuTracking) PgxpCpu.Add(16, 20, 16, c.S0, c.S4, prev);
              // Byte loads are not tracked by PGXP, so the destination register's tracking is
              // invalidated instead, and byte stores invalidate the memory slot.
              c.V0 = m.ReadU8(c.V0 + 24u);
              if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
              c.V1 = (uint)(c.SP + c.S0);
              if (Pgxp.CpuTracking) PgxpCpu.Add(3, 29, 16, c.V1, c.SP, c.S0);
              m.WriteU8(c.SP + 103u, (byte)c.S2);
              if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 103u, c.S2);
              m.WriteU8(c.SP + 102u, (byte)c.V0);
              if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 102u, c.V0);
              // Unlike the first draw, this one takes 4 off the SP+132 value and reads its signed
              // offset from the byte at SP+S0+56.
              c.V0 = m.ReadU16(c.SP + 132u);
              if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 132u, c.V0);
              c.V1 = m.ReadU8(c.V1 + 56u);
              if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
              prev = c.V0;
              c.V0 = (uint)(c.V0 - 4);
              if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, prev);
              prev = c.V1;
              // This is the same byte sign-extension as for A0 earlier, with the SP+128 load
              // placed between the two shifts.
              c.V1 = (uint)(c.V1 << 24);
              if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 24, c.V1, prev);
              m.WriteU16(c.SP + 94u, (UInt16)c.V0);
              if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 94u, c.V0);
              c.V0 = m.ReadU16(c.SP + 128u);
              if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 128u, c.V0);
              prev = c.V1;
              c.V1 = (uint)((int)c.V1 >> 24);
              if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 24, c.V1, prev);
              prev = c.V0;
              c.V0 = (uint)(c.V0 + c.V1);
              if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
              m.WriteU16(c.SP + 92u, (UInt16)c.V0);
              if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 92u, c.V0);
              c.V0 = (uint)(c.SP + c.S4);
              if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 20, c.V0, c.SP, c.S4);
              // The byte at SP+S4+32 is widened without sign into the halfword at SP+96. SP+98
              // becomes 32 instead of the 16 used for the first draw.
              c.V1 = m.ReadU8(c.V0 + 32u);
              if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
              c.V0 = 32;
              if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
              m.WriteU16(c.SP + 98u, (UInt16)c.V0);
              if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 98u, c.V0);
              m.WriteU16(c.SP + 96u, (UInt16)c.V1);
              if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 96u, c.V1);
              // RA gets the address after the call site, as a MIPS jal would set it; the C# call
              // returns normally either way.
              c.RA = 2148553656u;
              if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
              CastlevaniaChronicles_main.GsSortFlipSprite(c, m);

              c.A0 = c.S1;
              if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
              c.A1 = c.S5;
              if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
              c.A2 = 13;
              if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
              // Byte SP+102 is now the constant 64 rather than the byte from SP+S4+24, while S2
              // still carries 144 into SP+103.
              c.V0 = 64;
              if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
              m.WriteU8(c.SP + 102u, (byte)c.V0);
              if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 102u, c.V0);
              c.V0 = (uint)(c.SP + c.S0);
              if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 16, c.V0, c.SP, c.S0);
              m.WriteU8(c.SP + 103u, (byte)c.S2);
              if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 103u, c.S2);
              // A3 receives the signed offset from SP+S0+72, reusing the S0 computed for the
              // second draw.
              c.A3 = m.ReadU8(c.V0 + 72u);
              if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
              c.V0 = 16;
              if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
              // Both halfwords at SP+96 and SP+98 are set to 16 for this draw.
              m.WriteU16(c.SP + 96u, (UInt16)c.V0);
              if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 96u, c.V0);
              m.WriteU16(c.SP + 98u, (UInt16)c.V0);
              if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 98u, c.V0);
              c.V0 = m.ReadU16(c.SP + 128u);
              if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 128u, c.V0);
              c.V1 = m.ReadU16(c.SP + 132u);
              if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 132u, c.V1);
              prev = c.A3;
              c.A3 = (uint)(c.A3 << 24);
              if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 24, c.A3, prev);
              prev = c.A3;
              c.A3 = (uint)((int)c.A3 >> 24);
              if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 24, c.A3, prev);
              prev = c.V0;
              c.V0 = (uint)(c.V0 + c.A3);
              if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, prev, c.A3);
              prev = c.V1;
              c.V1 = (uint)(c.V1 - 4);
              if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -4, c.V1, prev);
              m.WriteU16(c.SP + 92u, (UInt16)c.V0);
              if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 92u, c.V0);
              m.WriteU16(c.SP + 94u, (UInt16)c.V1);
              if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 94u, c.V1);
              c.RA = 2148553740u;
              if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
              CastlevaniaChronicles_main.GsSortFlipSprite(c, m);

              // Restores RA and S0 to S5 from their save slots, then releases the 168-byte frame.
              // After this, the record at SP+88 and every slot the draws read lie above SP.
              c.RA = m.ReadU32(c.SP + 160u);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 160u, c.RA);
              c.S5 = m.ReadU32(c.SP + 156u);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 156u, c.S5);
              c.S4 = m.ReadU32(c.SP + 152u);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 152u, c.S4);
              c.S3 = m.ReadU32(c.SP + 148u);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 148u, c.S3);
              c.S2 = m.ReadU32(c.SP + 144u);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 144u, c.S2);
              c.S1 = m.ReadU32(c.SP + 140u);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 140u, c.S1);
              c.S0 = m.ReadU32(c.SP + 136u);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 136u, c.S0);
              prev = c.SP;
              c.SP = (uint)(c.SP + 168);
              if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 168, c.SP, prev);
          }
      }
  }
