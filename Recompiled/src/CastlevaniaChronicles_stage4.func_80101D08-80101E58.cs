/*
 * Walks a run of 180-byte records from S0 up to S1. Each record is passed to
 * CastlevaniaChronicles_main.func_80029720 unless the byte at its offset 1 is 84, 91 or 100. The
 * walk then ends with one of several tails that update fields of the structure at S2 and release a
 * 40-byte stack frame. Calls carry the loop, not a C# loop: func_80101D08 classifies a record,
 * then the code at 0x80101D24 or func_80101D34 steps S0 and calls func_80101D08 again while S0 <
 * S1. State is shared only through CpuContext registers and emulated memory, and each Pgxp call
 * mirrors the preceding change when CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{

   public static partial class CastlevaniaChronicles_stage4
   {

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static void func_80101D08( CpuContext c, IMemory m )
      {
         PSMemory mem = (PSMemory)m;
         // The byte at offset 1 of the current record is the key tested below. Read as an unsigned
         // byte it is 0 to 255, so the signed comparisons against 92 behave like unsigned ones.
         c.V1 = mem.ReadU8( c.S0 + 1 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Invalidate( 3 );
         c.V0 = 91;
         if ( Pgxp.CpuTracking ) PgxpCpu.Const( 2, c.V0 );
         // Key 91 goes straight to the stepping code in func_80101D34, so no call is made for this
         // record. V0 still gets the slti result, as that instruction belongs to the branch.
         if ( c.V1 == c.V0 ) {
            // Prevent PSX delay slot dropping by executing the delay slot instruction manually
            uint pre_val = c.V1; 
            c.V0 = (uint)(((int)c.V1 < (int)92) ? 1 : 0);
            if ( Pgxp.CpuTracking ) PgxpCpu.Slti( 2, 3, 92, (uint)c.V0, (uint)pre_val );
            func_80101D34( c, m );
            return;
         }
         // Prevent PSX delay slot dropping by executing the delay slot instruction manually
         uint pre_val2 = c.V1;
         c.V0 = (uint)(((int)c.V1 < (int)92) ? 1 : 0);
         if ( Pgxp.CpuTracking ) PgxpCpu.Slti( 2, 3, 92, (uint)c.V0, (uint)pre_val2 );
         // Keys below 92 other than 91 are compared with 84 at 0x80101D24. For example, key 84
         // leads to no call, while key 10 has its record passed on.
         if ( c.V0 != 0u ) {
            c.V0 = 84;
            if ( Pgxp.CpuTracking ) PgxpCpu.Const( 2, c.V0 );
            Dispatcher.Call( c, m, 0x80101D24 );
            return;
         }
         // Keys 92 and above reach here. The 84 is overwritten with 100, so in this range only key
         // 100 is skipped.
         c.V0 = 84;
         if ( Pgxp.CpuTracking ) PgxpCpu.Const( 2, c.V0 );
         c.V0 = 100;
         if ( Pgxp.CpuTracking ) PgxpCpu.Const( 2, c.V0 );
         Dispatcher.Call( c, m, 0x80101D24 );
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static void func_80101D24_stage4( CpuContext c, IMemory m )
      {
         PSMemory mem = (PSMemory)m;
         // V1 holds the record key and V0 holds the value chosen by func_80101D08. They are equal
         // only for key 84 or 100; in every other case the record address goes in A0 for
         // func_80029720.
         if ( c.V1 != c.V0 ) {
            c.A0 = c.S0;
            if ( Pgxp.CpuTracking ) PgxpCpu.Move( 4, 16, c.A0 );
            // RA is set to 0x80101D34, the return address the MIPS call would leave. After the C#
            // call returns, execution simply continues below.
            c.RA = 0x80101D34;
            if ( Pgxp.CpuTracking ) PgxpCpu.Const( 31, c.RA );
            CastlevaniaChronicles_main.func_80029720( c, m );
         }
         uint pre_val = c.S0;
         // Advances to the next 180-byte record. For example, if S0 was S1 - 180 it now equals S1,
         // the test fails and the walk ends.
         c.S0 = c.S0 + 180;
         if ( Pgxp.CpuTracking ) PgxpCpu.Addi( 16, 16, 180, c.S0, pre_val );
         uint pre_val2 = c.S0;
         uint pre_val3 = c.S1;
         c.V0 = (uint)(((int)c.S0 < (int)c.S1) ? 1 : 0);
         if ( Pgxp.CpuTracking ) PgxpCpu.Slt( 2, 16, 17, (uint)c.V0, pre_val2, pre_val3 );
         // More records remain, so V1 is loaded with the upper half used by the store further
         // down, and the next record is classified by calling func_80101D08 again.
         if ( c.V0 != 0u ) {
            c.V1 = (uint)(2147876864uL);
            if ( Pgxp.CpuTracking ) PgxpCpu.Lui( 3, c.V1 );
            func_80101D08( c, m );
            return;
         }
         c.V1 = (uint)(2147876864uL);
         if ( Pgxp.CpuTracking ) PgxpCpu.Lui( 3, c.V1 );
         c.V0 = 256;
         if ( Pgxp.CpuTracking ) PgxpCpu.Const( 2, c.V0 );
         // After the last record, 256 is stored as a word at V1 - 27896 before func_80015984 runs.
         mem.WriteU32( c.V1 - 27896, c.V0 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Sw( 2, c.V1 - 27896, c.V0 );
         c.RA = 0x80101D50;
         if ( Pgxp.CpuTracking ) PgxpCpu.Const( 31, c.RA );
         CastlevaniaChronicles_main.func_80015984( c, m );
         // The byte at S2 + 5 is read before the halfword at S2 + 86 is set to 96, and the read
         // value plus one is written back. A value of 255 becomes 256, which wraps to 0 when
         // narrowed to a byte.
         c.V0 = mem.ReadU8( c.S2 + 5 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Invalidate( 2 );
         c.V1 = 96;
         if ( Pgxp.CpuTracking ) PgxpCpu.Const( 3, c.V1 );
         mem.WriteU16( c.S2 + 86, (ushort)(c.V1) );
         if ( Pgxp.CpuTracking ) PgxpCpu.Sh( 3, c.S2 + 86, c.V1 );
         uint pre_val4 = c.V0;
         c.V0 = c.V0 + 1;
         if ( Pgxp.CpuTracking ) PgxpCpu.Addi( 2, 2, 1, c.V0, pre_val4 );
         mem.WriteU8( c.S2 + 5, (byte)(c.V0) );
         if ( Pgxp.CpuTracking ) PgxpCpu.InvalidateMem( c.S2 + 5, c.V0 );
         // Restores RA and S3 to S0 from the slots at SP + 32 down to SP + 16 and releases the
         // 40-byte frame, matching func_80101E58.
         c.RA = mem.ReadU32( c.SP + 32 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 31, c.SP + 32, c.RA );
         c.S3 = mem.ReadU32( c.SP + 28 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 19, c.SP + 28, c.S3 );
         c.S2 = mem.ReadU32( c.SP + 24 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 18, c.SP + 24, c.S2 );
         c.S1 = mem.ReadU32( c.SP + 20 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 17, c.SP + 20, c.S1 );
         c.S0 = mem.ReadU32( c.SP + 16 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 16, c.SP + 16, c.S0 );
         uint pre_val5 = c.SP;
         c.SP = c.SP + 40;
         if ( Pgxp.CpuTracking ) PgxpCpu.Addi( 29, 29, 40, c.SP, pre_val5 );
      }

      /// <summary>
      /// Does the same stepping and end-of-list work as the code after the call in
      /// func_80101D24_stage4. It is reached for key 91, and 0x80101D34 is the return address given
      /// to func_80029720. The counter increment and epilogue are handed to func_80101DFC.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static void func_80101D34( CpuContext c, IMemory m )
      {
         PSMemory mem = (PSMemory)m;
         uint pre_val = c.S0;
         c.S0 = c.S0 + 180;
         if ( Pgxp.CpuTracking ) PgxpCpu.Addi( 16, 16, 180, c.S0, pre_val );
         uint pre_val2 = c.S0;
         uint pre_val3 = c.S1;
         c.V0 = (uint)(((int)c.S0 < (int)c.S1) ? 1 : 0);
         if ( Pgxp.CpuTracking ) PgxpCpu.Slt( 2, 16, 17, (uint)c.V0, pre_val2, pre_val3 );
         if ( c.V0 != 0u ) {
            c.V1 = (uint)(2147876864uL);
            if ( Pgxp.CpuTracking ) PgxpCpu.Lui( 3, c.V1 );
            func_80101D08( c, m );
            return;
         }
         c.V1 = (uint)(2147876864uL);
         if ( Pgxp.CpuTracking ) PgxpCpu.Lui( 3, c.V1 );
         c.V0 = 256;
         if ( Pgxp.CpuTracking ) PgxpCpu.Const( 2, c.V0 );
         mem.WriteU32( c.V1 - 27896, c.V0 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Sw( 2, c.V1 - 27896, c.V0 );
         c.RA = 0x80101D50;
         if ( Pgxp.CpuTracking ) PgxpCpu.Const( 31, c.RA );
         CastlevaniaChronicles_main.func_80015984( c, m );
         c.V0 = mem.ReadU8( c.S2 + 5 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Invalidate( 2 );
         c.V1 = 96;
         if ( Pgxp.CpuTracking ) PgxpCpu.Const( 3, c.V1 );
         mem.WriteU16( c.S2 + 86, (ushort)(c.V1) );
         if ( Pgxp.CpuTracking ) PgxpCpu.Sh( 3, c.S2 + 86, c.V1 );
         // V0 still holds the byte read from S2 + 5, which func_80101DFC increments and stores
         // back.
         func_80101DFC( c, m );
      }

      /// <summary>
      /// Passes A0 = 2149122048 | 33796 and A1 = 3 to func_80016498, then advances the byte at S2 +
      /// 5 by one and releases the 40-byte frame.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static void func_80101DA4_stage4( CpuContext c, IMemory m )
      {
         PSMemory mem = (PSMemory)m;
         c.A0 = 2149122048u;
         if ( Pgxp.CpuTracking ) PgxpCpu.Lui( 4, c.A0 );
         uint pre_val = c.A0;
         c.A0 = c.A0 | 33796u;
         if ( Pgxp.CpuTracking ) PgxpCpu.Ori( 4, 4, 33796, c.A0, pre_val );
         c.A1 = 3;
         if ( Pgxp.CpuTracking ) PgxpCpu.Const( 5, c.A1 );
         c.RA = 0x80101DB8;
         if ( Pgxp.CpuTracking ) PgxpCpu.Const( 31, c.RA );
         CastlevaniaChronicles_main.func_80016498( c, m );
         c.V0 = mem.ReadU8( c.S2 + 5 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Invalidate( 2 );
         uint pre_val2 = c.V0;
         c.V0 = c.V0 + 1;
         if ( Pgxp.CpuTracking ) PgxpCpu.Addi( 2, 2, 1, c.V0, pre_val2 );
         mem.WriteU8( c.S2 + 5, (byte)(c.V0) );
         if ( Pgxp.CpuTracking ) PgxpCpu.InvalidateMem( c.S2 + 5, c.V0 );
         c.RA = mem.ReadU32( c.SP + 32 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 31, c.SP + 32, c.RA );
         c.S3 = mem.ReadU32( c.SP + 28 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 19, c.SP + 28, c.S3 );
         c.S2 = mem.ReadU32( c.SP + 24 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 18, c.SP + 24, c.S2 );
         c.S1 = mem.ReadU32( c.SP + 20 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 17, c.SP + 20, c.S1 );
         c.S0 = mem.ReadU32( c.SP + 16 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 16, c.SP + 16, c.S0 );
         uint pre_val3 = c.SP;
         c.SP = c.SP + 40;
         if ( Pgxp.CpuTracking ) PgxpCpu.Addi( 29, 29, 40, c.SP, pre_val3 );
      }

      /// <summary>
      /// Reads, increments and rewrites the byte at S2 + 5, so 255 becomes 0, then releases the
      /// frame through func_80101E58.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static void func_80101DF8( CpuContext c, IMemory m )
      {
         PSMemory mem = (PSMemory)m;
         c.V0 = mem.ReadU8( c.S2 + 5 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Invalidate( 2 );
         uint pre_val = c.V0;
         c.V0 = c.V0 + 1;
         if ( Pgxp.CpuTracking ) PgxpCpu.Addi( 2, 2, 1, c.V0, pre_val );
         mem.WriteU8( c.S2 + 5, (byte)(c.V0) );
         if ( Pgxp.CpuTracking ) PgxpCpu.InvalidateMem( c.S2 + 5, c.V0 );
         func_80101E58( c, m );
      }

      /// <summary>
      /// Unlike func_80101DF8, it reads no memory. It expects V0 to already hold the byte from S2 +
      /// 5, as func_80101D34 leaves it.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static void func_80101DFC( CpuContext c, IMemory m )
      {
         PSMemory mem = (PSMemory)m;
         uint pre_val = c.V0;
         c.V0 = c.V0 + 1;
         if ( Pgxp.CpuTracking ) PgxpCpu.Addi( 2, 2, 1, c.V0, pre_val );
         mem.WriteU8( c.S2 + 5, (byte)(c.V0) );
         if ( Pgxp.CpuTracking ) PgxpCpu.InvalidateMem( c.S2 + 5, c.V0 );
         func_80101E58( c, m );
      }

      /// <summary>
      /// Resets state instead of advancing it. The halfword at S2 + 86 becomes 144, the byte at S2
      /// + 5 becomes 0, and the bytes at V1 - 28012 and S0 - 28026 become 1 and 20, before the
      /// usual epilogue.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static void func_80101E38_stage4( CpuContext c, IMemory m )
      {
         PSMemory mem = (PSMemory)m;
         c.V0 = 144;
         if ( Pgxp.CpuTracking ) PgxpCpu.Const( 2, c.V0 );
         c.V1 = (uint)(2147876864uL);
         if ( Pgxp.CpuTracking ) PgxpCpu.Lui( 3, c.V1 );
         mem.WriteU16( c.S2 + 86, (ushort)(c.V0) );
         if ( Pgxp.CpuTracking ) PgxpCpu.Sh( 2, c.S2 + 86, c.V0 );
         c.V0 = 1;
         if ( Pgxp.CpuTracking ) PgxpCpu.Const( 2, c.V0 );
         mem.WriteU8( c.S2 + 5, (byte)(0) );
         if ( Pgxp.CpuTracking ) PgxpCpu.InvalidateMem( c.S2 + 5, 0u );
         mem.WriteU8( c.V1 - 28012, (byte)(c.V0) );
         if ( Pgxp.CpuTracking ) PgxpCpu.InvalidateMem( c.V1 - 28012, c.V0 );
         c.V0 = 20;
         if ( Pgxp.CpuTracking ) PgxpCpu.Const( 2, c.V0 );
         // S0 is used as it stands on entry. This method does not load it, and it is restored from
         // the stack only afterwards.
         mem.WriteU8( c.S0 - 28026, (byte)(c.V0) );
         if ( Pgxp.CpuTracking ) PgxpCpu.InvalidateMem( c.S0 - 28026, c.V0 );
         c.RA = mem.ReadU32( c.SP + 32 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 31, c.SP + 32, c.RA );
         c.S3 = mem.ReadU32( c.SP + 28 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 19, c.SP + 28, c.S3 );
         c.S2 = mem.ReadU32( c.SP + 24 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 18, c.SP + 24, c.S2 );
         c.S1 = mem.ReadU32( c.SP + 20 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 17, c.SP + 20, c.S1 );
         c.S0 = mem.ReadU32( c.SP + 16 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 16, c.SP + 16, c.S0 );
         uint pre_val = c.SP;
         c.SP = c.SP + 40;
         if ( Pgxp.CpuTracking ) PgxpCpu.Addi( 29, 29, 40, c.SP, pre_val );
      }

      /// <summary>
      /// Reloads RA, S3, S2, S1 and S0 from SP + 32, 28, 24, 20 and 16 and pops 40 bytes. SP must
      /// therefore still point at the frame those slots were saved in.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static void func_80101E58( CpuContext c, IMemory m )
      {
         PSMemory mem = (PSMemory)m;
         c.RA = mem.ReadU32( c.SP + 32 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 31, c.SP + 32, c.RA );
         c.S3 = mem.ReadU32( c.SP + 28 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 19, c.SP + 28, c.S3 );
         c.S2 = mem.ReadU32( c.SP + 24 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 18, c.SP + 24, c.S2 );
         c.S1 = mem.ReadU32( c.SP + 20 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 17, c.SP + 20, c.S1 );
         c.S0 = mem.ReadU32( c.SP + 16 );
         if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 16, c.SP + 16, c.S0 );
         uint pre_val = c.SP;
         c.SP = c.SP + 40;
         if ( Pgxp.CpuTracking ) PgxpCpu.Addi( 29, 29, 40, c.SP, pre_val );
      }

   }
}
