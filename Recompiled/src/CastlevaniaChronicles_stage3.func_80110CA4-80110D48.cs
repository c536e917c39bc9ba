/*
 * Three routines fill in fields of a record whose base address is in register A0, writing through
 * the emulated memory. Each routine also copies the two 32-bit words at offsets 0x68 and 0x6C into
 * offsets 0x58 and 0x5C. After every register load or memory write, a tracker call runs when
 * Pgxp.CpuTracking is on, so that its shadow copy of registers and memory matches. Only
 * func_80110D48 checks a field first, and it can return without writing anything.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage3 {
        /// <summary>
        /// Sets bytes 0x2, 0x4 and 0x10 to 1 and byte 0x3 to 3. Sets halfwords 0x12 and 0x14 to -8
        /// and halfwords 0x16 and 0x18 to 16. Clears halfword 0x54 and byte 0x5, then copies the
        /// 0x68/0x6C words. It reads no field first, so every call overwrites the same set of
        /// fields.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80110CA4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
                // The cast throws InvalidCastException if m is any other IMemory implementation.
                PSMemory mem = (PSMemory)m;
    			  c.V1 = 0x00000001u;
    			  // The first argument of the tracker calls is the MIPS register number: 2 is V0,
    			  // 3 is V1, 4 is A0 and 5 is A1. Byte stores only invalidate the tracked memory,
    			  // while halfword and word stores pass on the stored value.
    			  if (Pgxp.CpuTracking) PgxpCpu.Const(3,@c.V1);
    			  mem.WriteU8(c.A0 + 0x00000010,(byte)c.V1);
    			  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x00000010,c.V1);
    			  mem.WriteU8(c.A0 + 0x00000002,(byte)c.V1);
    			  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x00000002,c.V1);
    			  mem.WriteU8(c.A0 + 0x00000004,(byte)c.V1);
    			  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x00000004,c.V1);
    			  // The two words are loaded early and stored at the end. None of the writes in
    			  // between touch offsets 0x68 to 0x6F, so the copied values are the same as if
    			  // they were copied directly.
    			  c.V1 = mem.ReadU32(c.A0 + 0x00000068);
    			  if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.A0 + 0x00000068,c.V1);
    			  c.A1 = mem.ReadU32(c.A0 + 0x0000006C);
    			  if (Pgxp.CpuTracking) PgxpCpu.Lw(5,c.A0 + 0x0000006C,c.A1);
    			  c.V0 = 0x00000003u;
    			  if (Pgxp.CpuTracking) PgxpCpu.Const(2,@c.V0);
    			  mem.WriteU8(c.A0 + 0x00000003,(byte)c.V0);
    			  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x00000003,c.V0);
    			  // Truncated to ushort, 0xfffffff8 becomes 0xFFF8, which is -8 as a signed 16-bit
    			  // value.
    			  c.V0 = 0xfffffff8u;
    			  if (Pgxp.CpuTracking) PgxpCpu.Const(2,@c.V0);
    			  mem.WriteU16(c.A0 + 0x00000012,(ushort)c.V0);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.A0 + 0x00000012,@c.V0);
    			  mem.WriteU16(c.A0 + 0x00000014,(ushort)c.V0);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.A0 + 0x00000014,@c.V0);
    			  // V0 keeps 16 while the two clears below store the literal zero. That same 16
    			  // then goes to both 0x16 and 0x18.
    			  c.V0 = 0x00000010u;
    			  if (Pgxp.CpuTracking) PgxpCpu.Const(2,@c.V0);
    			  mem.WriteU16(c.A0 + 0x00000054,(ushort)0);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sh(0,c.A0 + 0x00000054,0u);
    			  mem.WriteU8(c.A0 + 0x00000005,(byte)0);
    			  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x00000005,0u);
    			  mem.WriteU16(c.A0 + 0x00000016,(ushort)c.V0);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.A0 + 0x00000016,@c.V0);
    			  mem.WriteU16(c.A0 + 0x00000018,(ushort)c.V0);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.A0 + 0x00000018,@c.V0);
    			  mem.WriteU32(c.A0 + 0x00000058,c.V1);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sw(3,c.A0 + 0x00000058,@c.V1);
    			  mem.WriteU32(c.A0 + 0x0000005C,c.A1);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sw(5,c.A0 + 0x0000005C,@c.A1);
        }

        /// <summary>
        /// Writes the same fields as func_80110CA4, with different values. 0x12 gets -20, 0x14 gets
        /// -12, 0x16 gets 16 and 0x18 gets 20. It also clears byte 0x6.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80110CF0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
                PSMemory mem = (PSMemory)m;
    			  c.V1 = 0x00000001u;
    			  if (Pgxp.CpuTracking) PgxpCpu.Const(3,@c.V1);
    			  mem.WriteU8(c.A0 + 0x00000002,(byte)c.V1);
    			  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x00000002,c.V1);
    			  mem.WriteU8(c.A0 + 0x00000004,(byte)c.V1);
    			  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x00000004,c.V1);
    			  mem.WriteU8(c.A0 + 0x00000010,(byte)c.V1);
    			  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x00000010,c.V1);
    			  c.V1 = mem.ReadU32(c.A0 + 0x00000068);
    			  if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.A0 + 0x00000068,c.V1);
    			  c.A1 = mem.ReadU32(c.A0 + 0x0000006C);
    			  if (Pgxp.CpuTracking) PgxpCpu.Lw(5,c.A0 + 0x0000006C,c.A1);
    			  c.V0 = 0x00000003u;
    			  if (Pgxp.CpuTracking) PgxpCpu.Const(2,@c.V0);
    			  mem.WriteU8(c.A0 + 0x00000003,(byte)c.V0);
    			  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x00000003,c.V0);
    			  // 0xffffffec truncates to 0xFFEC (-20), and 0xfffffff4 below truncates to 0xFFF4
    			  // (-12).
    			  c.V0 = 0xffffffecu;
    			  if (Pgxp.CpuTracking) PgxpCpu.Const(2,@c.V0);
    			  mem.WriteU16(c.A0 + 0x00000012,(ushort)c.V0);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.A0 + 0x00000012,@c.V0);
    			  c.V0 = 0xfffffff4u;
    			  if (Pgxp.CpuTracking) PgxpCpu.Const(2,@c.V0);
    			  mem.WriteU16(c.A0 + 0x00000014,(ushort)c.V0);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.A0 + 0x00000014,@c.V0);
    			  c.V0 = 0x00000010u;
    			  if (Pgxp.CpuTracking) PgxpCpu.Const(2,@c.V0);
    			  mem.WriteU16(c.A0 + 0x00000016,(ushort)c.V0);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.A0 + 0x00000016,@c.V0);
    			  c.V0 = 0x00000014u;
    			  if (Pgxp.CpuTracking) PgxpCpu.Const(2,@c.V0);
    			  mem.WriteU16(c.A0 + 0x00000054,(ushort)0);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sh(0,c.A0 + 0x00000054,0u);
    			  mem.WriteU8(c.A0 + 0x00000005,(byte)0);
    			  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x00000005,0u);
    			  mem.WriteU8(c.A0 + 0x00000006,(byte)0);
    			  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x00000006,0u);
    			  mem.WriteU16(c.A0 + 0x00000018,(ushort)c.V0);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.A0 + 0x00000018,@c.V0);
    			  mem.WriteU32(c.A0 + 0x00000058,c.V1);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sw(3,c.A0 + 0x00000058,@c.V1);
    			  mem.WriteU32(c.A0 + 0x0000005C,c.A1);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sw(5,c.A0 + 0x0000005C,@c.A1);
        }

        /// <summary>
        /// Initializes the record only when byte 0x8 is below 2. It sets bytes 0x10 and 0x4 to 1
        /// and byte 0x2 to 127. Halfword 0x14 gets -24, 0x16 gets 12 and 0x18 gets 50. It clears
        /// 0x3, 0x5, 0x9, 0x12, 0x54 and the word at 0x9C, then copies the 0x68/0x6C words.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80110D48(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
                PSMemory mem = (PSMemory)m;
    			  // The base address is kept in A1 because A0 is overwritten later with the word
    			  // read from 0x6C.
    			  c.A1 = c.A0;
    			  if (Pgxp.CpuTracking) PgxpCpu.Move(5,4,@c.A1);
    			  c.V0 = mem.ReadU8(c.A1 + 0x00000008);
    			  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    			  {
    			      uint p=@c.V0;
    			      // This is an unsigned compare. A byte of 0 or 1 gives 1 and the routine
    			      // continues, while 2 through 255 give 0.
    			      @c.V0 = @c.V0 < 0x00000002u ? 1u : 0u;
    			      if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2,2,(ushort)0x2,@c.V0,p);
    			  }
    			  if (@c.V0 == 0x00000000u) {
    				  // On this path nothing is written and the routine returns with V1 = 1 and V0
    				  // = 0.
    				  c.V1 = 0x00000001u;
    				  if (Pgxp.CpuTracking) PgxpCpu.Const(3,@c.V1);
    				  return;
    			  }
    			  c.V1 = 0x00000001u;
    			  if (Pgxp.CpuTracking) PgxpCpu.Const(3,@c.V1);
    			  mem.WriteU8(c.A1 + 0x00000010,(byte)c.V1);
    			  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x00000010,c.V1);
    			  mem.WriteU8(c.A1 + 0x00000004,(byte)c.V1);
    			  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x00000004,c.V1);
    			  c.V1 = mem.ReadU32(c.A1 + 0x00000068);
    			  if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.A1 + 0x00000068,c.V1);
    			  c.A0 = mem.ReadU32(c.A1 + 0x0000006C);
    			  if (Pgxp.CpuTracking) PgxpCpu.Lw(4,c.A1 + 0x0000006C,c.A0);
    			  c.V0 = 0x0000007fu;
    			  if (Pgxp.CpuTracking) PgxpCpu.Const(2,@c.V0);
    			  mem.WriteU8(c.A1 + 0x00000002,(byte)c.V0);
    			  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x00000002,c.V0);
    			  // 0xffffffe8 truncates to 0xFFE8, which is -24 as a signed halfword.
    			  c.V0 = 0xffffffe8u;
    			  if (Pgxp.CpuTracking) PgxpCpu.Const(2,@c.V0);
    			  mem.WriteU16(c.A1 + 0x00000014,(ushort)c.V0);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.A1 + 0x00000014,@c.V0);
    			  c.V0 = 0x0000000cu;
    			  if (Pgxp.CpuTracking) PgxpCpu.Const(2,@c.V0);
    			  mem.WriteU16(c.A1 + 0x00000016,(ushort)c.V0);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.A1 + 0x00000016,@c.V0);
    			  c.V0 = 0x00000032u;
    			  if (Pgxp.CpuTracking) PgxpCpu.Const(2,@c.V0);
    			  mem.WriteU16(c.A1 + 0x00000054,(ushort)0);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sh(0,c.A1 + 0x00000054,0u);
    			  mem.WriteU8(c.A1 + 0x00000003,(byte)0);
    			  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x00000003,0u);
    			  mem.WriteU8(c.A1 + 0x00000005,(byte)0);
    			  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x00000005,0u);
    			  mem.WriteU32(c.A1 + 0x0000009C,0x00000000u);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sw(0,c.A1 + 0x0000009C,0u);
    			  mem.WriteU8(c.A1 + 0x00000009,(byte)0);
    			  if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 0x00000009,0u);
    			  mem.WriteU16(c.A1 + 0x00000012,(ushort)0);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sh(0,c.A1 + 0x00000012,0u);
    			  mem.WriteU16(c.A1 + 0x00000018,(ushort)c.V0);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.A1 + 0x00000018,@c.V0);
    			  mem.WriteU32(c.A1 + 0x00000058,c.V1);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sw(3,c.A1 + 0x00000058,@c.V1);
    			  // A0 here holds the word read from offset 0x6C, not the base address.
    			  mem.WriteU32(c.A1 + 0x0000005C,c.A0);
    			  if (Pgxp.CpuTracking) PgxpCpu.Sw(4,c.A1 + 0x0000005C,@c.A0);
        }
    }
}
