/*
 * Three routines act on one object whose address is in A0, and share its fields and a global block
 * at 2147876864 − 22520. func_80113BEC sets the object up: it loads the 26-step countdown at +86
 * and the offset 4 at +124, zeroes +120 and +128, clears bit 4096 of +136, and marks a 180-byte
 * record chosen by the object's byte +9. func_80113B28 ticks that countdown. When the countdown
 * ends or a global flag is set, it zeroes bytes +1 to +4; otherwise it rebuilds the words at +88
 * and +92 from global words. func_80113C70 sets bit 4096 of +136 when +88 lies within 30720 of a
 * global word, or when one of three 24-byte records is flagged.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled
{
	public static partial class CastlevaniaChronicles_stage8 {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80113B28(CpuContext c, IMemory m) {
			PSMemory e = (PSMemory)m;
			c.A2 = 2147876864u/* 2147876864 */;
			// When CpuTracking is on, each step is followed by a call that records the same
			// register or memory effect.
			if (CpuTracking) Lui(6, c.A2);
			uint t16 = c.A2;
			// A1 is the global block base; its fields +0, +4, +24 and +36 are read below.
			c.A1 = c.A2 - 22520u;
			if (CpuTracking) Addi(5, 6, -22520, c.A1, t16);
			c.V0 = e.ReadU16(c.A1 + 24u);
			if (CpuTracking) Lh(2, c.A1 + 24u, c.V0);
			uint t17 = c.V0;
			// If bit 256 of the global flags at +24 is set, the countdown is not decremented and
			// the object is shut down at once.
			c.V0 = c.V0 & 256u;
			if (CpuTracking) Andi(2, 2, 256, c.V0, t17);
			bool active = false;
			if (c.V0 == 0u) {
				c.V0 = e.ReadU16(c.A0 + 86u);
				if (CpuTracking) Lh(2, c.A0 + 86u, c.V0);
				uint t18 = c.V0;
				// Only the low 16 bits are tested. Starting from the 26 set by func_80113BEC, the
				// 26th call reaches 0 and shuts down. A value of 0 wraps to 65535 and stays
				// active.
				c.V0 = c.V0 - 1u;
				if (CpuTracking) Addi(2, 2, -1, c.V0, t18);
				e.WriteU16(c.A0 + 86u, (ushort)c.V0);
				if (CpuTracking) Sh(2, c.A0 + 86u, c.V0);
				uint t19 = c.V0;
				c.V0 = c.V0 & 65535u;
				if (CpuTracking) Andi(2, 2, 65535, c.V0, t19);
				active = c.V0 != 0u;
			}
			if (!active) {
				// Shutdown zeroes bytes +1 to +4 and returns, leaving +88, +92 and +128 unchanged.
				e.WriteU8(c.A0 + 1u, (byte)(0u/* 0 */));
				if (CpuTracking) InvalidateMem(c.A0 + 1u, 0u/* 0 */);
				e.WriteU8(c.A0 + 2u, (byte)(0u/* 0 */));
				if (CpuTracking) InvalidateMem(c.A0 + 2u, 0u/* 0 */);
				e.WriteU8(c.A0 + 4u, (byte)(0u/* 0 */));
				if (CpuTracking) InvalidateMem(c.A0 + 4u, 0u/* 0 */);
				e.WriteU8(c.A0 + 3u, (byte)(0u/* 0 */));
				if (CpuTracking) InvalidateMem(c.A0 + 3u, 0u/* 0 */);
				return;
			}
			c.V1 = e.ReadU8(c.A1 + 36u);
			if (CpuTracking) Invalidate(3);
			c.V0 = e.ReadU32(c.A0 + 128u);
			if (CpuTracking) Lw(2, c.A0 + 128u, c.V0);
			// +128 holds the global byte +36 seen on the previous call. When that byte has
			// changed, +120 is negated and bit 0 of +6 is flipped. The first call after setup
			// compares against 0.
			if (c.V0 != c.V1) {
				c.V0 = e.ReadU32(c.A0 + 120u);
				if (CpuTracking) Lw(2, c.A0 + 120u, c.V0);
				c.V1 = e.ReadU8(c.A0 + 6u);
				if (CpuTracking) Invalidate(3);
				uint t20 = 0u/* 0 */;
				uint t21 = c.V0;
				c.V0 = t20 - t21;
				if (CpuTracking) Sub(2, 0, 2, c.V0, t20, t21);
				uint t22 = c.V1;
				c.V1 = c.V1 ^ 1u;
				if (CpuTracking) Ori(3, 3, 1, c.V1, t22);
				e.WriteU32(c.A0 + 120u, c.V0);
				if (CpuTracking) Sw(2, c.A0 + 120u, c.V0);
				e.WriteU8(c.A0 + 6u, (byte)c.V1);
				if (CpuTracking) InvalidateMem(c.A0 + 6u, c.V1);
			}
			c.V0 = e.ReadU32(c.A0 + 120u);
			if (CpuTracking) Lw(2, c.A0 + 120u, c.V0);
			c.V1 = e.ReadU32(c.A2 - 22520u);
			if (CpuTracking) Lw(3, c.A2 - 22520u, c.V1);
			uint t23 = c.V0;
			// For example, +120 = 3 adds 768 to the global word +0, and the sum is stored at +88.
			c.V0 = c.V0 << 8;
			if (CpuTracking) Sll(2, 2, 8, c.V0, t23);
			uint t24 = c.V1;
			uint t25 = c.V0;
			c.V1 = t24 + t25;
			if (CpuTracking) Add(3, 3, 2, c.V1, t24, t25);
			e.WriteU32(c.A0 + 88u, c.V1);
			if (CpuTracking) Sw(3, c.A0 + 88u, c.V1);
			c.V0 = e.ReadU16(c.A1 + 24u);
			if (CpuTracking) Lh(2, c.A1 + 24u, c.V0);
			c.V1 = e.ReadU32(c.A0 + 124u);
			if (CpuTracking) Lw(3, c.A0 + 124u, c.V1);
			uint t26 = c.V0;
			c.V0 = c.V0 & 2u;
			if (CpuTracking) Andi(2, 2, 2, c.V0, t26);
			// With bit 2 of the flags clear, +124 is used as is. With it set, the value is halved
			// toward zero: adding the sign bit before the arithmetic shift turns −5 into −2 and 5
			// into 2.
			if (c.V0 == 0u) {
				uint t27 = c.V1;
				c.V0 = c.V1 >> 31;
				if (CpuTracking) Srl(2, 3, 31, c.V0, t27);
			} else {
				uint t28 = c.V1;
				c.V0 = c.V1 >> 31;
				if (CpuTracking) Srl(2, 3, 31, c.V0, t28);
				uint t29 = c.V1;
				uint t30 = c.V0;
				c.V0 = t29 + t30;
				if (CpuTracking) Add(2, 3, 2, c.V0, t29, t30);
				uint t31 = c.V0;
				c.V1 = (uint)((int)c.V0 >> 1);
				if (CpuTracking) Sra(3, 2, 1, c.V1, t31);
			}
			c.V0 = e.ReadU32(c.A1 + 4u);
			if (CpuTracking) Lw(2, c.A1 + 4u, c.V0);
			uint t32 = c.V1;
			// The shifted value is added to the global word +4. The 4 set by func_80113BEC becomes
			// 1024, or 512 when halved.
			c.V1 = c.V1 << 8;
			if (CpuTracking) Sll(3, 3, 8, c.V1, t32);
			uint t33 = c.V0;
			uint t34 = c.V1;
			c.V0 = t33 + t34;
			if (CpuTracking) Add(2, 2, 3, c.V0, t33, t34);
			e.WriteU32(c.A0 + 92u, c.V0);
			if (CpuTracking) Sw(2, c.A0 + 92u, c.V0);
			c.V0 = e.ReadU8(c.A1 + 36u);
			if (CpuTracking) Invalidate(2);
			// The current byte is kept for the change test on the next call.
			e.WriteU32(c.A0 + 128u, c.V0);
			if (CpuTracking) Sw(2, c.A0 + 128u, c.V0);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80113BEC(CpuContext c, IMemory m) {
			PSMemory e = (PSMemory)m;
			// The 26 stored at +86 is the countdown func_80113B28 decrements, and the 4 at +124 is
			// the offset it scales.
			c.V0 = 3u;
			if (CpuTracking) Const(2, c.V0);
			e.WriteU8(c.A0 + 5u, (byte)c.V0);
			if (CpuTracking) InvalidateMem(c.A0 + 5u, c.V0);
			c.V0 = 2u;
			if (CpuTracking) Const(2, c.V0);
			e.WriteU32(c.A0 + 156u, c.V0);
			if (CpuTracking) Sw(2, c.A0 + 156u, c.V0);
			c.V0 = 26u;
			if (CpuTracking) Const(2, c.V0);
			e.WriteU16(c.A0 + 86u, (ushort)c.V0);
			if (CpuTracking) Sh(2, c.A0 + 86u, c.V0);
			c.V0 = 4u;
			if (CpuTracking) Const(2, c.V0);
			e.WriteU32(c.A0 + 124u, c.V0);
			if (CpuTracking) Sw(2, c.A0 + 124u, c.V0);
			c.V0 = 8u;
			if (CpuTracking) Const(2, c.V0);
			e.WriteU32(c.A0 + 132u, c.V0);
			if (CpuTracking) Sw(2, c.A0 + 132u, c.V0);
			c.V0 = e.ReadU32(c.A0 + 136u);
			if (CpuTracking) Lw(2, c.A0 + 136u, c.V0);
			c.V1 = e.ReadU8(c.A0 + 9u);
			if (CpuTracking) Invalidate(3);
			e.WriteU32(c.A0 + 96u, 0u/* 0 */);
			if (CpuTracking) Sw(0, c.A0 + 96u, 0u/* 0 */);
			e.WriteU8(c.A0 + 3u, (byte)(0u/* 0 */));
			if (CpuTracking) InvalidateMem(c.A0 + 3u, 0u/* 0 */);
			e.WriteU32(c.A0 + 116u, 0u/* 0 */);
			if (CpuTracking) Sw(0, c.A0 + 116u, 0u/* 0 */);
			e.WriteU32(c.A0 + 120u, 0u/* 0 */);
			if (CpuTracking) Sw(0, c.A0 + 120u, 0u/* 0 */);
			// Zeroing +128 makes the next func_80113B28 compare the global byte +36 against 0.
			e.WriteU32(c.A0 + 128u, 0u/* 0 */);
			if (CpuTracking) Sw(0, c.A0 + 128u, 0u/* 0 */);
			uint t35 = c.V0;
			// Mask 12287 keeps bits 0–11 and bit 13. Among the bits it clears is the 4096 bit that
			// func_80113C70 sets.
			c.V0 = c.V0 & 12287u;
			if (CpuTracking) Andi(2, 2, 12287, c.V0, t35);
			e.WriteU32(c.A0 + 136u, c.V0);
			if (CpuTracking) Sw(2, c.A0 + 136u, c.V0);
			uint t36 = c.V1;
			// These steps give n·3, then ·16 minus one copy gives 45n, then ·4 gives 180n. This
			// picks record n of 180 bytes; for n = 2 the offset is 360.
			c.V0 = c.V1 << 1;
			if (CpuTracking) Sll(2, 3, 1, c.V0, t36);
			uint t37 = c.V0;
			uint t38 = c.V1;
			c.V0 = t37 + t38;
			if (CpuTracking) Add(2, 2, 3, c.V0, t37, t38);
			uint t39 = c.V0;
			c.V1 = c.V0 << 4;
			if (CpuTracking) Sll(3, 2, 4, c.V1, t39);
			uint t40 = c.V1;
			uint t41 = c.V0;
			c.V1 = t40 - t41;
			if (CpuTracking) Sub(3, 3, 2, c.V1, t40, t41);
			uint t42 = c.V1;
			c.V1 = c.V1 << 2;
			if (CpuTracking) Sll(3, 3, 2, c.V1, t42);
			c.V0 = 2147876864u/* 2147876864 */;
			if (CpuTracking) Lui(2, c.V0);
			uint t43 = c.V0;
			c.V0 = c.V0 - 22456u;
			if (CpuTracking) Addi(2, 2, -22456, c.V0, t43);
			uint t44 = c.V1;
			uint t45 = c.V0;
			c.V1 = t44 + t45;
			if (CpuTracking) Add(3, 3, 2, c.V1, t44, t45);
			// A0 is reused to hold 1, so the caller's object address in A0 is not kept on return.
			c.A0 = 1u;
			if (CpuTracking) Const(4, c.A0);
			c.V0 = 19u;
			if (CpuTracking) Const(2, c.V0);
			e.WriteU8(c.V1 + 4u, (byte)c.A0);
			if (CpuTracking) InvalidateMem(c.V1 + 4u, c.A0);
			e.WriteU8(c.V1 + 3u, (byte)c.V0);
			if (CpuTracking) InvalidateMem(c.V1 + 3u, c.V0);
			e.WriteU8(c.V1 + 16u, (byte)c.A0);
			if (CpuTracking) InvalidateMem(c.V1 + 16u, c.A0);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80113C70(CpuContext c, IMemory m) {
			PSMemory e = (PSMemory)m;
			c.V1 = 2147876864u/* 2147876864 */;
			if (CpuTracking) Lui(3, c.V1);
			uint t16 = c.V1;
			c.V0 = c.V1 - 22520u;
			if (CpuTracking) Addi(2, 3, -22520, c.V0, t16);
			// A zero in byte +45 of the global block skips the distance test and counts as not
			// nearby.
			c.V0 = e.ReadU8(c.V0 + 45u);
			if (CpuTracking) Invalidate(2);
			bool nearby = false;
			if (c.V0 == 0u) {
				c.A1 = 0u/* 0 */;
				if (CpuTracking) Move(5, 0, c.A1);
			} else {
				c.A1 = 0u/* 0 */;
				if (CpuTracking) Move(5, 0, c.A1);
				// func_80113B28 stored this same global word plus (+120 << 8) at +88. So, while
				// the global word is unchanged, the distance is just the shifted +120.
				c.V0 = e.ReadU32(c.A0 + 88u);
				if (CpuTracking) Lw(2, c.A0 + 88u, c.V0);
				uint address = c.V1 - 22520u;
				c.V1 = e.ReadU32(address);
				if (CpuTracking) Lw(3, address, c.V1);
				uint t17 = c.V0;
				uint t18 = c.V1;
				c.V0 = t17 - t18;
				if (CpuTracking) Sub(2, 2, 3, c.V0, t17, t18);
				// The code takes the absolute value and then compares signed. For example, 1000 −
				// 40000 = −39000 becomes 39000, which is not below 30720.
				if ((int)c.V0 < 0) {
					uint t19 = 0u/* 0 */;
					uint t20 = c.V0;
					c.V0 = t19 - t20;
					if (CpuTracking) Sub(2, 0, 2, c.V0, t19, t20);
				}
				uint t21 = c.V0;
				c.V0 = (uint)((int)c.V0 < 30720 ? 1 : 0);
				if (CpuTracking) Slti(2, 2, 30720, c.V0, t21);
				nearby = c.V0 != 0u;
			}
			c.A2 = 1u/* 1 */;
			if (CpuTracking) Const(6, c.A2);
			if (!nearby) {
				c.V0 = 2147876864u/* 2147876864 */;
				if (CpuTracking) Lui(2, c.V0);
				uint t24 = c.V0;
				// V1 walks records 24 bytes apart, starting at 2147876864 − 7200, and tests byte
				// +1 of each for the value 1.
				c.V1 = c.V0 - 7200u;
				if (CpuTracking) Addi(3, 2, -7200, c.V1, t24);
				while (true) {
					// Interrupts are polled on every pass and once more before the final store.
					Interrupts.Poll(c, m);
					c.V0 = e.ReadU8(c.V1 + 1u);
					if (CpuTracking) Invalidate(2);
					if (c.V0 == c.A2) {
						uint t25 = c.A1;
						c.A1 = c.A1 + 1u;
						if (CpuTracking) Addi(5, 5, 1, c.A1, t25);
						break;
					}
					uint t26 = c.A1;
					c.A1 = c.A1 + 1u;
					if (CpuTracking) Addi(5, 5, 1, c.A1, t26);
					uint t27 = c.A1;
					c.V0 = (uint)((int)c.A1 < 3 ? 1 : 0);
					if (CpuTracking) Slti(2, 5, 3, c.V0, t27);
					// After three records with no match, the method returns without setting the
					// bit. A match in the second record leaves A1 at 2 and falls through.
					if (c.V0 == 0u) {
						uint t29 = c.V1;
						c.V1 = c.V1 + 24u;
						if (CpuTracking) Addi(3, 3, 24, c.V1, t29);
						return;
					}
					uint t28 = c.V1;
					c.V1 = c.V1 + 24u;
					if (CpuTracking) Addi(3, 3, 24, c.V1, t28);
				}
			}
			Interrupts.Poll(c, m);
			c.V0 = e.ReadU32(c.A0 + 136u);
			if (CpuTracking) Lw(2, c.A0 + 136u, c.V0);
			uint t23 = c.V0;
			// This bit stays set until func_80113BEC masks it off again.
			c.V0 = c.V0 | 4096u;
			if (CpuTracking) Ori(2, 2, 4096, c.V0, t23);
			e.WriteU32(c.A0 + 136u, c.V0);
			if (CpuTracking) Sw(2, c.A0 + 136u, c.V0);
		}
	}
}
