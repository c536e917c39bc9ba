/*
 * Runs one step of a state machine for a guest object whose record starts at the address in c.S0.
 * It reads and writes that record through PSMemory and, when PGXP tracking is on, mirrors register
 * and memory operations into it. The caller's v1 becomes the state byte at +5 and its v0 the flag
 * byte at +9. The code then handles states 1, 2, 3 and 5; each counts down a 16-bit timer at +84
 * or +86 and can switch the record to another state. The locals toMove and toEpilogue decide
 * whether the final step, which adds +96 and +100 (divided by 256) to +88 and +92, runs. It ends
 * by restoring ra and s0–s3 from the stack and popping the 40-byte frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
/// <summary>
/// Expects c.SP to address a 40-byte frame whose slots at +16 to +32 hold saved s0–s3 and ra, and
/// c.S0 to address the object record. In state 3, c.S2 and c.S3 are read as inputs that this method
/// does not set.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010B72C_stage4(CpuContext c, IMemory m)
{
   // Casts to the concrete PSMemory, so any other IMemory implementation throws
   // InvalidCastException here. The callees still receive the original m argument.
   var mm = (PSMemory)m;
   // The low byte of the caller's v0 becomes the flag byte at +9. Its bit 0 gates the state-2
   // handler and its bit 1 gates the state-3 and state-5 handlers.
   mm.WriteU8(c.S0+9, (byte)c.V0);
   // Each Pgxp.CpuTracking line mirrors the operation before it into PGXP tracking, using MIPS
   // register numbers (2 = v0, 3 = v1, 4 = a0, 5 = a1, 17 = s1, 18 = s2). Byte stores and byte
   // loads invalidate the tracked value rather than tracking it.
   if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+9, c.V0);
   c.V0 = 96;
   if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
   // +86 is reset to 96 on every entry, before any state reads it. Any decrement of +86 later in
   // the same call therefore starts from 96, e.g. 96 → 95.
   mm.WriteU16(c.S0+86, (ushort)c.V0);
   if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0+86, c.V0);
   // The caller's v1 becomes the state byte at +5 and is read straight back, so the tests below
   // work from the stored byte.
   mm.WriteU8(c.S0+5, (byte)c.V1);
   if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+5, c.V1);
   c.V1 = mm.ReadU8(c.S0+5);
   if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
   c.V0 = 1;
   if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
   // toMove means a handler has finished and only the +88/+92 update remains. toEpilogue means
   // that update is skipped too. With both false, the later state tests still run.
   bool toMove = false;
   bool toEpilogue = false;
   // State 1 handler. v0 is set to 2 on every branch, so the state-2 test that follows compares v1
   // against 2 whichever branch ran.
   if (c.V1 != c.V0)
   {
      c.V0 = 2;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
   }
   else
   {
      c.V0 = 2;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      // Flag bit 0 set leaves state 1 untouched. v1 is still 1 then, so the state-2 test below
      // fails.
      c.V0 = mm.ReadU8(c.S0+9);
      if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
      var a_from_lbu = c.V0;
      c.V0 = c.V0 & 1;
      if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, a_from_lbu);
      if (c.V0 != 0)
      {
         c.V0 = 2;
         if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      }
      else
      {
         c.V0 = 2;
         if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
         c.V0 = mm.ReadU32(c.S0+176);
         if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+176, c.V0);
         // A nonzero +176 (set to 1 when state 1 hands over to state 2) makes +10 start from v1,
         // which is 1 here. Otherwise +10 starts from 0. +3 is cleared either way.
         if (c.V0 != 0)
         {
            mm.WriteU8(c.S0+3, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+3, 0);
            mm.WriteU8(c.S0+10, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+10, c.V1);
         }
         else
         {
            mm.WriteU8(c.S0+3, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+3, 0);
            mm.WriteU8(c.S0+10, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+10, 0);
         }
         c.V0 = mm.ReadU16(c.S0+86);
         if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0+86, c.V0);
         var a_from_lh = c.V0;
         // A stored count of 97 or more is put back to 96. +96 is zeroed on both paths.
         c.V0 = (uint)(c.V0 < 97 ? 1 : 0);
         if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 97, c.V0, a_from_lh);
         if (c.V0 != 0)
         {
            mm.WriteU32(c.S0+96, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0+96, 0);
         }
         else
         {
            mm.WriteU32(c.S0+96, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0+96, 0);
            c.V0 = 96;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mm.WriteU16(c.S0+86, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0+86, c.V0);
         }
         c.V0 = mm.ReadU16(c.S0+86);
         if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0+86, c.V0);
         var a_from_lh2 = c.V0;
         // Decrements +86 and stores it. The & 65535 tests only the stored 16 bits, so a count of
         // 0 would become 65535 rather than zero. With the 96 stored on entry this yields 95,
         // which is nonzero.
         c.V0 = c.V0 - 1;
         if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, a_from_lh2);
         mm.WriteU16(c.S0+86, (ushort)c.V0);
         if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0+86, c.V0);
         var a_from_lh3 = c.V0;
         c.V0 = c.V0 & 65535;
         if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, a_from_lh3);
         // When the count reaches zero, state 1 hands over to state 2: +84 gets 6, +176 gets 1 and
         // +5 gets 2.
         if (c.V0 != 0)
         {
            c.V0 = 6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
         }
         else
         {
            c.V0 = 6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mm.WriteU16(c.S0+84, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0+84, c.V0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mm.WriteU32(c.S0+176, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+176, c.V0);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mm.WriteU8(c.S0+5, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+5, c.V0);
         }
         // Rereads the state byte, so a handover to 2 just above runs the state-2 handler in this
         // same call.
         c.V1 = mm.ReadU8(c.S0+5);
         if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
         c.V0 = 2;
         if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      }
   }
   // State 2 handler, which runs only while flag bit 0 is clear. With the bit set, control falls
   // through to the later tests, which fail for state 2, and then to the position step.
   if (c.V1 == c.V0)
   {
      c.V0 = mm.ReadU8(c.S0+9);
      if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
      var a_from_lbu2 = c.V0;
      c.V0 = c.V0 & 1;
      if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, a_from_lbu2);
      if (c.V0 == 0)
      {
         // Each pass through state 2 takes one off +84 and clears +3.
         c.V0 = mm.ReadU16(c.S0+84);
         if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0+84, c.V0);
         mm.WriteU8(c.S0+3, (byte)0);
         if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+3, 0);
         var a_from_lh4 = c.V0;
         c.V0 = c.V0 - 1;
         if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, a_from_lh4);
         mm.WriteU16(c.S0+84, (ushort)c.V0);
         if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0+84, c.V0);
         var a_from_lh5 = c.V0;
         c.V0 = c.V0 & 65535;
         if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, a_from_lh5);
         if (c.V0 == 0)
         {
            var a_from_andi = c.V0;
            c.V0 = (uint)(c.V0 < 8 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 8, c.V0, a_from_andi);
            // When +84 reaches zero, it is reloaded with 7 and the byte counter at +10 advances by
            // one.
            c.V0 = mm.ReadU8(c.S0+10);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = 7;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mm.WriteU16(c.S0+84, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0+84, c.V1);
            var a_from_lbu3 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, a_from_lbu3);
            var a_from_addi = c.V0;
            // s1 holds the new +10 masked to a byte (e.g. 255 + 1 → 0), and the byte store gives
            // the same value. Only a count of exactly 8 leaves state 2. Other counts fall through
            // to the later tests, which fail for state 2, and then to the position step.
            c.S1 = c.V0 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 2, 255, c.S1, a_from_addi);
            mm.WriteU8(c.S0+10, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+10, c.V0);
            c.V0 = 8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.S1 != c.V0)
            {
               c.V0 = 48;
               if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
               c.V0 = 48;
               if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
               // Leaving state 2 for 3: s2 is 3 and is written to both +3 and +5. +124 is reloaded
               // from +128, +86 gets 48, and +96 starts at 0xFFFF0000, which is -65536 as a signed
               // word.
               c.S2 = 3;
               if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
               c.V1 = mm.ReadU32(c.S0+128);
               if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0+128, c.V1);
               mm.WriteU16(c.S0+86, (ushort)c.V0);
               if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0+86, c.V0);
               c.V0 = 4294901760;
               if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
               mm.WriteU8(c.S0+3, (byte)c.S2);
               if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+3, c.S2);
               mm.WriteU32(c.S0+96, c.V0);
               if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+96, c.V0);
               mm.WriteU32(c.S0+124, c.V1);
               if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0+124, c.V1);
               // ra is given this call site's return address, so code in the callee that reads or
               // saves ra sees the expected value. The same is done before each call below.
               c.RA = 2148579480;
               if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
               // The value returned in v0 is added to +96 after a signed divide by 4.
               CastlevaniaChronicles_main.func_80014754(c,m);
               c.V1 = c.V0;
               if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
               // Adding 3 to a negative value before the arithmetic shift by 2 rounds toward zero:
               // -5 becomes -2 >> 2 = -1, whereas -5 >> 2 alone gives -2.
               if ((int)c.V1 < 0)
               {
                  var a_from_rand = c.V1;
                  c.V1 = c.V1 + 3;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 3, c.V1, a_from_rand);
               }
               c.V0 = mm.ReadU32(c.S0+96);
               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+96, c.V0);
               var a_from_rand2 = c.V1;
               c.V1 = (uint)((int)c.V1 >> 2);
               if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, a_from_rand2);
               mm.WriteU8(c.S0+10, (byte)c.S1);
               if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+10, c.S1);
               var a_from_lw = c.V0;
               var a_from_sra = c.V1;
               // Computes +96 = -65536 + result / 4. For example, a result of 400 gives -65436.
               c.V0 = a_from_lw + a_from_sra;
               if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, a_from_lw, a_from_sra);
               c.V1 = 2147876864;
               if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
               mm.WriteU32(c.S0+96, c.V0);
               if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+96, c.V0);
               c.V0 = mm.ReadU32(c.S0+88);
               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+88, c.V0);
               // Reads the signed global word at 0x80060000 - 22520 and compares +88 against it.
               // When +88 is lower, +6 is set to 1 and +96 is made non-negative; otherwise both
               // are left as they are.
               var address1 = c.V1-22520;
               c.V1 = mm.ReadU32(address1);
               if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address1, c.V1);
               var a_from_lw2 = c.V0;
               var a_from_lw3 = c.V1;
               c.V0 = (uint)((int)a_from_lw2 < (int)a_from_lw3 ? 1 : 0);
               if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, a_from_lw2, a_from_lw3);
               if (c.V0 == 0)
               {
                  c.V1 = 1;
                  if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
               }
               else
               {
                  c.V1 = 1;
                  if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                  c.V0 = mm.ReadU32(c.S0+96);
                  if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+96, c.V0);
                  mm.WriteU8(c.S0+6, (byte)c.V1);
                  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+6, c.V1);
                  // Takes the absolute value by negation. In uint arithmetic, 0 - 0x80000000 wraps
                  // back to 0x80000000, which stays negative.
                  if ((int)c.V0 < 0)
                  {
                     var a_from_lw4 = c.V0;
                     c.V0 = 0 - a_from_lw4;
                     if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, a_from_lw4);
                  }
                  mm.WriteU32(c.S0+96, c.V0);
                  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+96, c.V0);
               }
               // Commits state 3 and sets toMove, so this call skips the remaining state tests and
               // goes straight to the +88/+92 update.
               mm.WriteU8(c.S0+5, (byte)c.S2);
               if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+5, c.S2);
               toMove = true;
            }
         }
         else
         {
            // Here +84 is still nonzero after the decrement. Any value of 8 or more (for example
            // 65535 after wrapping from 0) is clamped to 7. toEpilogue then skips the position
            // update for this call.
            var a_from_andi2 = c.V0;
            c.V0 = (uint)(c.V0 < 8 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 8, c.V0, a_from_andi2);
            if (c.V0 != 0)
            {
               c.V0 = 7;
               if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
               c.V0 = 7;
               if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
               mm.WriteU16(c.S0+84, (ushort)c.V0);
               if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0+84, c.V0);
            }
            toEpilogue = true;
         }
      }
   }
   // Reached when no handler above set a flag: an unfinished state 1 or 2 call, or any other state
   // value.
   if (!toMove && !toEpilogue)
   {
      c.V1 = mm.ReadU8(c.S0+5);
      if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
      c.V0 = 3;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      // State 3 handler, which runs only while flag bit 1 is clear. With the bit set, v0 ends as
      // 5, so the state-5 test below compares the stored 3 with 5 and fails.
      if (c.V1 != c.V0)
      {
         c.V0 = 5;
         if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      }
      else
      {
         c.V0 = 5;
         if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
         c.V0 = mm.ReadU8(c.S0+9);
         if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
         var a_from_lbu4 = c.V0;
         c.V0 = c.V0 & 2;
         if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2, c.V0, a_from_lbu4);
         if (c.V0 != 0)
         {
            c.V0 = 5;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
         }
         else
         {
            c.V0 = 5;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = mm.ReadU8(c.S0+6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // The first argument is s2 + 1 when +6 is 0 and s2 + 2 otherwise. The second is s3 +
            // 3, which s1 keeps for the later calls in this handler.
            if (c.V0 == 0)
            {
               c.A0 = 1;
               if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            else
            {
               c.A0 = 1;
               if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
               c.A0 = 2;
               if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            }
            var a_from_a0 = c.A0;
            var a_from_s2 = c.S2;
            c.A0 = a_from_a0 + a_from_s2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 18, c.A0, a_from_a0, a_from_s2);
            var a_from_s3 = c.S3;
            c.S1 = c.S3 + 3;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 19, 3, c.S1, a_from_s3);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 2148579648;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028780(c,m);
            // A zero result from func_80028780 lets the +148 countdown run; a nonzero result skips
            // it.
            if (c.V0 == 0)
            {
               c.V0 = mm.ReadU32(c.S0+148);
               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+148, c.V0);
               // +148 is decremented and stored. If it drops below zero (e.g. 0 → -1), more probes
               // run; otherwise (e.g. 3 → 2), +96 is negated.
               var a_from_lw5 = c.V0;
               c.V0 = c.V0 - 1;
               if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, a_from_lw5);
               if ((int)c.V0 < 0)
               {
                  mm.WriteU32(c.S0+148, c.V0);
                  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+148, c.V0);
                  c.V0 = mm.ReadU8(c.S0+6);
                  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                  // With +6 zero, the v0 just loaded is 0, so the probe at s2 + 2 runs without the
                  // call at s2. With +6 nonzero, the call at s2 runs first and its result decides.
                  if (c.V0 == 0)
                  {
                     c.A0 = c.S2;
                     if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                  }
                  else
                  {
                     c.A0 = c.S2;
                     if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                     c.A1 = c.S1;
                     if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                     c.RA = 2148579720;
                     if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                     CastlevaniaChronicles_main.func_80028780(c,m);
                  }
                  if (c.V0 == 0)
                  {
                     var a_from_s2b = c.S2;
                     c.A0 = c.S2 + 2;
                     if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 2, c.A0, a_from_s2b);
                     c.A1 = c.S1;
                     if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                     c.RA = 2148579740;
                     if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                     CastlevaniaChronicles_main.func_80028780(c,m);
                     // The record is reset only when the s2 + 2 probe also returns zero. Then +148
                     // = 4, +96 = 0 and +84 = 7, and flag bit 1 is set in +9; this handler's body
                     // is skipped while that bit stays set.
                     if (c.V0 != 0)
                     {
                        c.V0 = 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                     }
                     else
                     {
                        c.V0 = 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mm.WriteU32(c.S0+148, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+148, c.V0);
                        c.V0 = mm.ReadU8(c.S0+9);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = 7;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        mm.WriteU32(c.S0+96, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0+96, 0);
                        mm.WriteU16(c.S0+84, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0+84, c.V1);
                        var a_from_lbu5 = c.V0;
                        c.V0 = c.V0 | 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 2, c.V0, a_from_lbu5);
                        mm.WriteU8(c.S0+9, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+9, c.V0);
                     }
                  }
               }
               else
               {
                  mm.WriteU32(c.S0+148, c.V0);
                  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+148, c.V0);
                  c.V0 = mm.ReadU32(c.S0+96);
                  if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+96, c.V0);
                  var a_from_lw6 = c.V0;
                  c.V0 = 0 - a_from_lw6;
                  if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, a_from_lw6);
                  mm.WriteU32(c.S0+96, c.V0);
                  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+96, c.V0);
               }
            }
            // Makes one side probe chosen by +6. When it reads 0, the probe is at (s2 - 1, s3 + 2)
            // and a result of 1 flips. When it reads 1, the probe is at (s2 + 3, s3 + 2) and a
            // result equal to +6, also 1, flips. Any other +6 value makes no call and does not
            // flip.
            c.V0 = mm.ReadU8(c.S0+6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            bool flip = false;
            if (c.V0 != 0)
            {
               var a_from_s2c = c.S2;
               c.A0 = c.S2 - 1;
               if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, -1, c.A0, a_from_s2c);
            }
            else
            {
               var a_from_s2d = c.S2;
               c.A0 = c.S2 - 1;
               if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, -1, c.A0, a_from_s2d);
               var a_from_s3b = c.S3;
               c.A1 = c.S3 + 2;
               if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, 2, c.A1, a_from_s3b);
               c.RA = 2148579800;
               if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
               CastlevaniaChronicles_main.func_80028780(c,m);
               c.V1 = 1;
               if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
               flip = c.V0 == c.V1;
            }
            if (!flip)
            {
               c.S1 = mm.ReadU8(c.S0+6);
               if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
               c.V0 = 1;
               if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
               if (c.S1 != c.V0)
               {
                  var a_from_s2e = c.S2;
                  c.A0 = c.S2 + 3;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 3, c.A0, a_from_s2e);
               }
               else
               {
                  var a_from_s2f = c.S2;
                  c.A0 = c.S2 + 3;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 3, c.A0, a_from_s2f);
                  var a_from_s3c = c.S3;
                  c.A1 = c.S3 + 2;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, 2, c.A1, a_from_s3c);
                  c.RA = 2148579836;
                  if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                  CastlevaniaChronicles_main.func_80028780(c,m);
                  flip = c.V0 == c.S1;
               }
            }
            // A flip negates +96.
            if (flip)
            {
               c.V0 = mm.ReadU32(c.S0+96);
               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+96, c.V0);
               var a_from_lw7 = c.V0;
               c.V0 = 0 - a_from_lw7;
               if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, a_from_lw7);
               mm.WriteU32(c.S0+96, c.V0);
               if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+96, c.V0);
            }
            c.V0 = mm.ReadU8(c.S0+9);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var a_from_lbu6 = c.V0;
            c.V0 = c.V0 & 2;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2, c.V0, a_from_lbu6);
            // +6 records the sign of +96: 1 for zero or positive, 0 for negative.
            if (c.V0 == 0)
            {
               c.V0 = mm.ReadU32(c.S0+96);
               if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+96, c.V0);
               if ((int)c.V0 >= 0)
               {
                  c.V0 = 1;
                  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                  mm.WriteU8(c.S0+6, (byte)c.V0);
                  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+6, c.V0);
               }
               else
               {
                  c.V0 = 1;
                  if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                  mm.WriteU8(c.S0+6, (byte)0);
                  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+6, 0);
               }
               c.V0 = mm.ReadU8(c.S0+9);
               if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
               var a_from_lbu8 = c.V0;
               c.V0 = c.V0 & 2;
               if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2, c.V0, a_from_lbu8);
               if (c.V0 == 0)
               {
                  c.V0 = mm.ReadU16(c.S0+86);
                  if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0+86, c.V0);
                  var a_from_lh12 = c.V0;
                  // Decrements +86. +10 advances when the low three bits of the new count are 0,
                  // i.e. once per 8 decrements. With the 96 stored on entry this gives 95, whose
                  // low bits are 7, so there is no advance.
                  c.V0 = c.V0 - 1;
                  if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, a_from_lh12);
                  mm.WriteU16(c.S0+86, (ushort)c.V0);
                  if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0+86, c.V0);
                  var a_from_lh13 = c.V0;
                  c.V0 = c.V0 & 7;
                  if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, a_from_lh13);
                  if (c.V0 == 0)
                  {
                     c.V0 = mm.ReadU8(c.S0+10);
                     if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                     var a_from_lbu9 = c.V0;
                     c.V0 = c.V0 + 1;
                     if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, a_from_lbu9);
                     mm.WriteU8(c.S0+10, (byte)c.V0);
                     if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+10, c.V0);
                  }
                  c.V0 = mm.ReadU8(c.S0+10);
                  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                  var a_from_lbu11 = c.V0;
                  // Once +10 reaches 12 or more, state 3 hands over to state 5: +10 = 8, +86 = 16
                  // and +5 = 5. The current +96 is saved to +132 and +96 is zeroed. toMove then
                  // skips the state-5 test.
                  c.V0 = (uint)(c.V0 < 12 ? 1 : 0);
                  if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 12, c.V0, a_from_lbu11);
                  if (c.V0 != 0)
                  {
                     c.V0 = 8;
                     if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                  }
                  else
                  {
                     c.V0 = 8;
                     if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                     c.V1 = mm.ReadU32(c.S0+96);
                     if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0+96, c.V1);
                     mm.WriteU8(c.S0+10, (byte)c.V0);
                     if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+10, c.V0);
                     c.V0 = 16;
                     if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                     mm.WriteU16(c.S0+86, (ushort)c.V0);
                     if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0+86, c.V0);
                     c.V0 = 5;
                     if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                     mm.WriteU32(c.S0+96, 0);
                     if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0+96, 0);
                     mm.WriteU8(c.S0+5, (byte)c.V0);
                     if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+5, c.V0);
                     mm.WriteU32(c.S0+132, c.V1);
                     if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0+132, c.V1);
                     toMove = true;
                  }
               }
            }
            if (!toMove)
            {
               // With no handover, the stored state is reread and compared with 5 below.
               c.V1 = mm.ReadU8(c.S0+5);
               if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
               c.V0 = 5;
               if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
         }
      }
      // State 5 handler, which runs only while flag bit 1 is clear. toMove is checked because
      // after a handover from state 3, v1 and v0 no longer hold the state test's operands.
      if (!toMove && c.V1 == c.V0)
      {
         c.V0 = mm.ReadU8(c.S0+9);
         if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
         var a_from_lbu13 = c.V0;
         c.V0 = c.V0 & 2;
         if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2, c.V0, a_from_lbu13);
         if (c.V0 == 0)
         {
            c.V0 = mm.ReadU16(c.S0+86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0+86, c.V0);
            var a_from_lh14 = c.V0;
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, a_from_lh14);
            mm.WriteU16(c.S0+86, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0+86, c.V0);
            var a_from_lh15 = c.V0;
            c.V0 = c.V0 & 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, a_from_lh15);
            // While +86 is still counting down, nothing else changes. At zero, the record returns
            // to state 3 with +86 = 48, +96 restored from +132 and +124 decremented.
            if (c.V0 != 0)
            {
               c.V0 = 48;
               if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
               c.V0 = 48;
               if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
               c.A0 = mm.ReadU32(c.S0+132);
               if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0+132, c.A0);
               c.V1 = mm.ReadU32(c.S0+124);
               if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0+124, c.V1);
               mm.WriteU16(c.S0+86, (ushort)c.V0);
               if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0+86, c.V0);
               c.V0 = 3;
               if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
               mm.WriteU8(c.S0+5, (byte)c.V0);
               if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+5, c.V0);
               var a_from_lw8 = c.V1;
               c.V1 = c.V1 - 1;
               if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, a_from_lw8);
               mm.WriteU32(c.S0+96, c.A0);
               if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0+96, c.A0);
               // A nonzero +124 is just stored. At zero, +124 is reloaded from +128, +6 is
               // recomputed and the sign of +96 may change.
               if (c.V1 != 0)
               {
                  mm.WriteU32(c.S0+124, c.V1);
                  if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0+124, c.V1);
               }
               else
               {
                  mm.WriteU32(c.S0+124, c.V1);
                  if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0+124, c.V1);
                  c.V0 = mm.ReadU32(c.S0+128);
                  if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+128, c.V0);
                  c.V1 = mm.ReadU32(c.S0+88);
                  if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0+88, c.V1);
                  mm.WriteU8(c.S0+6, (byte)0);
                  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+6, 0);
                  mm.WriteU32(c.S0+124, c.V0);
                  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+124, c.V0);
                  c.V0 = 2147876864;
                  if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                  var address2 = c.V0-22520;
                  c.V0 = mm.ReadU32(address2);
                  if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
                  var a_from_lw9 = c.V0;
                  var a_from_lw10 = c.V1;
                  // +6 becomes 0 when the global word is below +88, else 1.
                  c.V0 = (uint)((int)a_from_lw9 < (int)a_from_lw10 ? 1 : 0);
                  if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, a_from_lw9, a_from_lw10);
                  if (c.V0 != 0)
                  {
                     c.V0 = 1;
                     if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                  }
                  else
                  {
                     c.V0 = 1;
                     if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                     mm.WriteU8(c.S0+6, (byte)c.V0);
                     if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+6, c.V0);
                  }
                  c.V0 = mm.ReadU8(c.S0+6);
                  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                  c.V1 = mm.ReadU32(c.S0+132);
                  if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0+132, c.V1);
                  var a_from_lbu14 = c.V0;
                  // +6 << 31 moves bit 0 of +6 into the sign bit; the result is stored at +172 and
                  // XORed with +132. A non-negative XOR means the two sign bits match, so +96 is
                  // negated. It ends non-negative when +6 is 1 and non-positive when +6 is 0, e.g.
                  // +6 = 1 with +132 = -512 gives +96 = 512.
                  c.V0 = c.V0 << 31;
                  if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 31, c.V0, a_from_lbu14);
                  mm.WriteU32(c.S0+172, c.V0);
                  if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+172, c.V0);
                  var a_from_sll = c.V0;
                  var a_from_lw11 = c.V1;
                  c.V0 = a_from_sll ^ a_from_lw11;
                  if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, a_from_sll, a_from_lw11);
                  if ((int)c.V0 >= 0)
                  {
                     c.V0 = mm.ReadU32(c.S0+96);
                     if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+96, c.V0);
                     var a_from_lw12 = c.V0;
                     c.V0 = 0 - a_from_lw12;
                     if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, a_from_lw12);
                     mm.WriteU32(c.S0+96, c.V0);
                     if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+96, c.V0);
                  }
               }
            }
         }
      }
   }
   if (!toEpilogue)
   {
      // Position step, skipped only by toEpilogue. +96 and +100 are divided by 256, rounding
      // toward zero by adding 255 to a negative value before the arithmetic shift, and then added
      // to +88 and +92. For example, -300 becomes -45 >> 8 = -1 rather than -2, and 0xFFFF0000
      // gives -256.
      c.V1 = mm.ReadU32(c.S0+96);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0+96, c.V1);
      if ((int)c.V1 < 0)
      {
         var a_from_lw16 = c.V1;
         c.V1 = c.V1 + 255;
         if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, a_from_lw16);
      }
      var a_from_speed = c.V1;
      c.V1 = (uint)((int)c.V1 >> 8);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, a_from_speed);
      c.V0 = mm.ReadU32(c.S0+88);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+88, c.V0);
      c.A0 = mm.ReadU32(c.S0+100);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0+100, c.A0);
      var a_from_lw17 = c.V0;
      var a_from_lw18 = c.V1;
      c.V0 = a_from_lw17 + a_from_lw18;
      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, a_from_lw17, a_from_lw18);
      // +88 is stored on both branches; only the rounding adjustment of +100 depends on its sign.
      if ((int)c.A0 >= 0)
      {
         mm.WriteU32(c.S0+88, c.V0);
         if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+88, c.V0);
      }
      else
      {
         mm.WriteU32(c.S0+88, c.V0);
         if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+88, c.V0);
         var a_from_lw19 = c.A0;
         c.A0 = c.A0 + 255;
         if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 255, c.A0, a_from_lw19);
      }
      c.V0 = mm.ReadU32(c.S0+92);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+92, c.V0);
      var a_from_speedy = c.A0;
      c.V1 = (uint)((int)c.A0 >> 8);
      if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 8, c.V1, a_from_speedy);
      var a_from_lw20 = c.V0;
      var a_from_lw21 = c.V1;
      c.V0 = a_from_lw20 + a_from_lw21;
      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, a_from_lw20, a_from_lw21);
      mm.WriteU32(c.S0+92, c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+92, c.V0);
   }
   // Restores ra and s0–s3 from the frame slots at sp+16 to sp+32, which undoes the changes to s1
   // and s2 made above. It then pops the 40-byte frame.
   c.RA = mm.ReadU32(c.SP+32);
   if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+32, c.RA);
   c.S3 = mm.ReadU32(c.SP+28);
   if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP+28, c.S3);
   c.S2 = mm.ReadU32(c.SP+24);
   if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP+24, c.S2);
   c.S1 = mm.ReadU32(c.SP+20);
   if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP+20, c.S1);
   c.S0 = mm.ReadU32(c.SP+16);
   if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+16, c.S0);
   var a_from_s8 = c.SP;
   c.SP = c.SP + 40;
   if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, a_from_s8);
}
}
