/*
 * Animates a 256×256 image of 16-bit values held at 0x80130000, uploads it to VRAM and queues a
 * full-screen sprite that draws it. The work is driven by 1024 three-byte records starting at
 * 0x80150000; each record holds a countdown byte followed by a little-endian 16-bit pixel index.
 * On every call, each record writes two pixels from a source table, whose pointer is read from a
 * global word, into the image. Records whose countdown hits zero are reseeded from two calls to
 * func_80014754. LoadImage then sends the buffer to VRAM, GsSortFastSprite adds the sprite to the
 * ordering table, and the callee-saved registers are restored from the current frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Interrupts;
using PGXP = RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
	/// <summary>
	/// Runs on an existing 656-byte frame: the epilogue restores RA, FP and S0–S7 from its top and
	/// pops it, and the ordering-table pointer is read from just above it.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_801014F8_stage8(CpuContext c, IMemory m) {
		PSMemory mem = (PSMemory)m;
		c.FP = 0;
		// When CpuTracking is on, each PgxpCpu call repeats the preceding register or memory
		// operation by register number (30 is FP, 10 is T2, and so on). Byte loads and stores only
		// invalidate the tracked value.
		if (CpuTracking) {
			PgxpCpu.Move(30, 0, c.FP);
		}
		c.T2 = 1024u;
		if (CpuTracking) {
			PgxpCpu.Const(10, c.T2);
		}
		// The loop bound of 1024 records is kept at SP+608 and reloaded from there on every
		// iteration.
		mem.WriteU32((uint)(c.SP + 608), c.T2);
		if (CpuTracking) {
			PgxpCpu.Sw(10, (uint)(c.SP + 608), c.T2);
		}
		uint tmp_1295 = c.FP;
		c.V0 = c.FP << 1;
		if (CpuTracking) {
			PgxpCpu.Sll(2, 30, 1, c.V0, tmp_1295);
		}
		uint tmp_1298 = c.V0;
		uint tmp_1299 = c.FP;
		c.V0 = tmp_1298 + tmp_1299;
		if (CpuTracking) {
			PgxpCpu.Add(2, 2, 30, c.V0, tmp_1298, tmp_1299);
		}
		// S3 = 0x80150000 + FP*3 is the first record. FP is 0 here, so the walk starts at the
		// table base.
		c.T2 = 2148859904u;
		if (CpuTracking) {
			PgxpCpu.Lui(10, c.T2);
		}
		uint tmp_1304 = c.T2;
		uint tmp_1305 = c.V0;
		c.S3 = tmp_1304 + tmp_1305;
		if (CpuTracking) {
			PgxpCpu.Add(19, 10, 2, c.S3, tmp_1304, tmp_1305);
		}
		c.V0 = 2147876864u;
		if (CpuTracking) {
			PgxpCpu.Lui(2, c.V0);
		}
		c.S2 = c.FP;
		if (CpuTracking) {
			PgxpCpu.Move(18, 30, c.S2);
		}
		c.T2 = mem.ReadU32((uint)(c.SP + 608));
		if (CpuTracking) {
			PgxpCpu.Lw(10, (uint)(c.SP + 608), c.T2);
		}
		// S4 is the source pixel table, loaded through a pointer stored at 0x80060000-28068.
		c.S4 = mem.ReadU32((uint)(c.V0 - 28068));
		if (CpuTracking) {
			PgxpCpu.Lw(20, (uint)(c.V0 - 28068), c.S4);
		}
		uint tmp_1322 = c.S2;
		uint tmp_1323 = c.T2;
		c.V0 = ((int)tmp_1322 < (int)tmp_1323) ? 1u : 0u;
		if (CpuTracking) {
			PgxpCpu.Slt(2, 18, 10, c.V0, tmp_1322, tmp_1323);
		}
		// S2 starts at 0 and the bound is 1024, so the comparison gives 1 and the else branch with
		// the loop is the one that runs.
		if (c.V0 == 0) {
			uint tmp_1326 = c.S3;
			c.S1 = c.S3 + 2u;
			if (CpuTracking) {
				PgxpCpu.Addi(17, 19, 2, c.S1, tmp_1326);
			}
		} else {
			uint tmp_1331 = c.S3;
			c.S1 = c.S3 + 2u;
			if (CpuTracking) {
				PgxpCpu.Addi(17, 19, 2, c.S1, tmp_1331);
			}
			while (true) {
				// Poll is called once per record, giving the interrupts layer a chance to run
				// during this long loop.
				Poll(c, m);
				// The countdown byte is decremented and stored as a byte, so a count of 0 wraps to
				// 255.
				c.V0 = mem.ReadU8(c.S3);
				if (CpuTracking) {
					PgxpCpu.Invalidate(2);
				}
				c.T2 = 2148728832u;
				if (CpuTracking) {
					PgxpCpu.Lui(10, c.T2);
				}
				uint tmp_1341 = c.V0;
				c.V0 = c.V0 - 1;
				if (CpuTracking) {
					PgxpCpu.Addi(2, 2, -1, c.V0, tmp_1341);
				}
				mem.WriteU8(c.S3, (byte)(c.V0));
				if (CpuTracking) {
					PgxpCpu.InvalidateMem(c.S3, c.V0);
				}
				// The index is byte S1 (high) * 256 + byte S1-1 (low), doubled into a byte offset
				// into the image. For example, bytes 0x34 and 0x12 give index 0x1234, offset
				// 0x2468 and pixel 0x80132468.
				c.V0 = mem.ReadU8(c.S1);
				if (CpuTracking) {
					PgxpCpu.Invalidate(2);
				}
				c.V1 = mem.ReadU8(c.S1 - 1);
				if (CpuTracking) {
					PgxpCpu.Invalidate(3);
				}
				uint tmp_1358 = c.V0;
				c.V0 = c.V0 << 8;
				if (CpuTracking) {
					PgxpCpu.Sll(2, 2, 8, c.V0, tmp_1358);
				}
				uint tmp_1361 = c.V0;
				uint tmp_1362 = c.V1;
				c.V0 = tmp_1361 + tmp_1362;
				if (CpuTracking) {
					PgxpCpu.Add(2, 2, 3, c.V0, tmp_1361, tmp_1362);
				}
				uint tmp_1365 = c.V0;
				c.V0 = c.V0 << 1;
				if (CpuTracking) {
					PgxpCpu.Sll(2, 2, 1, c.V0, tmp_1365);
				}
				uint tmp_1368 = c.V0;
				uint tmp_1369 = c.T2;
				c.V0 = tmp_1368 + tmp_1369;
				if (CpuTracking) {
					PgxpCpu.Add(2, 2, 10, c.V0, tmp_1368, tmp_1369);
				}
				c.V1 = mem.ReadU16((uint)(c.V0));
				if (CpuTracking) {
					PgxpCpu.Lh(3, (uint)(c.V0), c.V1);
				}
				// The image's current pixel is copied 1024 bytes further on (two 256-pixel rows
				// down) before it is overwritten.
				mem.WriteU16((uint)(c.V0 + 1024), (ushort)(c.V1));
				if (CpuTracking) {
					PgxpCpu.Sh(3, (uint)(c.V0 + 1024), c.V1);
				}
				c.V0 = mem.ReadU8(c.S1);
				if (CpuTracking) {
					PgxpCpu.Invalidate(2);
				}
				c.V1 = mem.ReadU8(c.S1 - 1);
				if (CpuTracking) {
					PgxpCpu.Invalidate(3);
				}
				uint tmp_1387 = c.V0;
				c.V0 = c.V0 << 8;
				if (CpuTracking) {
					PgxpCpu.Sll(2, 2, 8, c.V0, tmp_1387);
				}
				uint tmp_1390 = c.V0;
				uint tmp_1391 = c.V1;
				c.V0 = tmp_1390 + tmp_1391;
				if (CpuTracking) {
					PgxpCpu.Add(2, 2, 3, c.V0, tmp_1390, tmp_1391);
				}
				uint tmp_1394 = c.V0;
				c.V0 = c.V0 << 1;
				if (CpuTracking) {
					PgxpCpu.Sll(2, 2, 1, c.V0, tmp_1394);
				}
				// The pixel at the same offset in the source table S4 replaces the image pixel.
				uint tmp_1397 = c.V0;
				uint tmp_1398 = c.S4;
				c.V1 = tmp_1397 + tmp_1398;
				if (CpuTracking) {
					PgxpCpu.Add(3, 2, 20, c.V1, tmp_1397, tmp_1398);
				}
				uint address1 = (uint)(c.V1);
				c.V1 = mem.ReadU16(address1);
				if (CpuTracking) {
					PgxpCpu.Lh(3, address1, c.V1);
				}
				uint tmp_1403 = c.V0;
				uint tmp_1404 = c.T2;
				c.V0 = tmp_1403 + tmp_1404;
				if (CpuTracking) {
					PgxpCpu.Add(2, 2, 10, c.V0, tmp_1403, tmp_1404);
				}
				mem.WriteU16((uint)(c.V0), (ushort)(c.V1));
				if (CpuTracking) {
					PgxpCpu.Sh(3, (uint)(c.V0), c.V1);
				}
				c.V0 = mem.ReadU8(c.S3);
				if (CpuTracking) {
					PgxpCpu.Invalidate(2);
				}
				// When the countdown has reached zero, a second pixel is copied and the record is
				// reseeded.
				if (c.V0 == 0) {
					c.V0 = mem.ReadU8(c.S1);
					if (CpuTracking) {
						PgxpCpu.Invalidate(2);
					}
					c.V1 = mem.ReadU8(c.S1 - 1);
					if (CpuTracking) {
						PgxpCpu.Invalidate(3);
					}
					uint tmp_1433 = c.V0;
					c.V0 = c.V0 << 8;
					if (CpuTracking) {
						PgxpCpu.Sll(2, 2, 8, c.V0, tmp_1433);
					}
					uint tmp_1436 = c.V0;
					uint tmp_1437 = c.V1;
					c.V0 = tmp_1436 + tmp_1437;
					if (CpuTracking) {
						PgxpCpu.Add(2, 2, 3, c.V0, tmp_1436, tmp_1437);
					}
					uint tmp_1440 = c.V0;
					c.V0 = c.V0 << 1;
					if (CpuTracking) {
						PgxpCpu.Sll(2, 2, 1, c.V0, tmp_1440);
					}
					uint tmp_1443 = c.V0;
					uint tmp_1444 = c.S4;
					c.V1 = tmp_1443 + tmp_1444;
					if (CpuTracking) {
						PgxpCpu.Add(3, 2, 20, c.V1, tmp_1443, tmp_1444);
					}
					// Source pixel at offset+1024 goes to image offset+1024, replacing the value
					// saved there earlier in this same iteration.
					uint address2 = (uint)(c.V1 + 1024);
					c.V1 = mem.ReadU16(address2);
					if (CpuTracking) {
						PgxpCpu.Lh(3, address2, c.V1);
					}
					uint tmp_1449 = c.V0;
					uint tmp_1450 = c.T2;
					c.V0 = tmp_1449 + tmp_1450;
					if (CpuTracking) {
						PgxpCpu.Add(2, 2, 10, c.V0, tmp_1449, tmp_1450);
					}
					mem.WriteU16((uint)(c.V0 + 1024), (ushort)(c.V1));
					if (CpuTracking) {
						PgxpCpu.Sh(3, (uint)(c.V0 + 1024), c.V1);
					}
					c.RA = 0x80101618;
					if (CpuTracking) {
						PgxpCpu.Const(31, c.RA);
					}
					// The first result is kept in S0 for the new index. The second call's result
					// supplies the new countdown.
					CastlevaniaChronicles_main.func_80014754(c, m);
					c.S0 = c.V0;
					if (CpuTracking) {
						PgxpCpu.Move(16, 2, c.S0);
					}
					c.RA = 0x80101620;
					if (CpuTracking) {
						PgxpCpu.Const(31, c.RA);
					}
					CastlevaniaChronicles_main.func_80014754(c, m);
					uint tmp_1469 = c.V0;
					// The countdown is set to (result & 15) + 16, always in 16..31. For example, a
					// result of 0x2B gives 11 + 16 = 27.
					c.V0 = c.V0 & 15;
					if (CpuTracking) {
						PgxpCpu.Andi(2, 2, 15, c.V0, tmp_1469);
					}
					uint tmp_1472 = c.V0;
					c.V0 = c.V0 + 16;
					if (CpuTracking) {
						PgxpCpu.Addi(2, 2, 16, c.V0, tmp_1472);
					}
					mem.WriteU8(c.S3, (byte)(c.V0));
					if (CpuTracking) {
						PgxpCpu.InvalidateMem(c.S3, c.V0);
					}
					uint tmp_1477 = c.S0;
					// The new index bytes come from S0: bits 8–15 go to the low-byte slot S1-1,
					// and bits 0–7 go to the high-byte slot S1.
					c.V0 = c.S0 >> 8;
					if (CpuTracking) {
						PgxpCpu.Srl(2, 16, 8, c.V0, tmp_1477);
					}
					mem.WriteU8(c.S1 - 1, (byte)(c.V0));
					if (CpuTracking) {
						PgxpCpu.InvalidateMem(c.S1 - 1, c.V0);
					}
					mem.WriteU8(c.S1, (byte)(c.S0));
					if (CpuTracking) {
						PgxpCpu.InvalidateMem(c.S1, c.S0);
					}
				}
				uint tmp_1494 = c.S3;
				// S3 advances to the next 3-byte record.
				c.S3 = c.S3 + 3u;
				if (CpuTracking) {
					PgxpCpu.Addi(19, 19, 3, c.S3, tmp_1494);
				}
				// The high index byte is raised by 2 on every record, including a freshly reseeded
				// one, so the index moves 512 pixels (two rows) per call. For example, 0x1234
				// becomes 0x1434, and a high byte of 0xFF becomes 0x01.
				c.V0 = mem.ReadU8(c.S1);
				if (CpuTracking) {
					PgxpCpu.Invalidate(2);
				}
				uint tmp_1499 = c.S2;
				c.S2 = c.S2 + 1u;
				if (CpuTracking) {
					PgxpCpu.Addi(18, 18, 1, c.S2, tmp_1499);
				}
				uint tmp_1502 = c.V0;
				c.V0 = c.V0 + 2u;
				if (CpuTracking) {
					PgxpCpu.Addi(2, 2, 2, c.V0, tmp_1502);
				}
				mem.WriteU8(c.S1, (byte)(c.V0));
				if (CpuTracking) {
					PgxpCpu.InvalidateMem(c.S1, c.V0);
				}
				// The loop exits once S2 reaches the stored bound. Otherwise S1 moves to the next
				// record's high byte.
				c.T2 = mem.ReadU32((uint)(c.SP + 608));
				if (CpuTracking) {
					PgxpCpu.Lw(10, (uint)(c.SP + 608), c.T2);
				}
				uint tmp_1508 = c.S2;
				uint tmp_1509 = c.T2;
				c.V0 = ((int)tmp_1508 < (int)tmp_1509) ? 1u : 0u;
				if (CpuTracking) {
					PgxpCpu.Slt(2, 18, 10, c.V0, tmp_1508, tmp_1509);
				}
				if (c.V0 == 0) {
					break;
				}
				uint tmp_1511 = c.S1;
				c.S1 = c.S1 + 3u;
				if (CpuTracking) {
					PgxpCpu.Addi(17, 17, 3, c.S1, tmp_1511);
				}
			}
			uint tmp_1512 = c.S1;
			c.S1 = c.S1 + 3u;
			if (CpuTracking) {
				PgxpCpu.Addi(17, 17, 3, c.S1, tmp_1512);
			}
		}
		uint tmp_1514 = c.SP;
		// A RECT is built at SP+16 (x 448, y 256, w 256, h 256) for uploading the 256×256 16-bit
		// buffer at 0x80130000. 256*256*2 = 0x20000 bytes, which matches the offset range
		// reachable from a 16-bit index.
		c.A0 = c.SP + 16u;
		if (CpuTracking) {
			PgxpCpu.Addi(4, 29, 16, c.A0, tmp_1514);
		}
		c.A1 = 2148728832u;
		if (CpuTracking) {
			PgxpCpu.Lui(5, c.A1);
		}
		c.V0 = 448u;
		if (CpuTracking) {
			PgxpCpu.Const(2, c.V0);
		}
		mem.WriteU16((uint)(c.SP + 16), (ushort)(c.V0));
		if (CpuTracking) {
			PgxpCpu.Sh(2, (uint)(c.SP + 16), c.V0);
		}
		c.V0 = 256u;
		if (CpuTracking) {
			PgxpCpu.Const(2, c.V0);
		}
		mem.WriteU16((uint)(c.SP + 18), (ushort)(c.V0));
		if (CpuTracking) {
			PgxpCpu.Sh(2, (uint)(c.SP + 18), c.V0);
		}
		mem.WriteU16((uint)(c.SP + 20), (ushort)(c.V0));
		if (CpuTracking) {
			PgxpCpu.Sh(2, (uint)(c.SP + 20), c.V0);
		}
		mem.WriteU16((uint)(c.SP + 22), (ushort)(c.V0));
		if (CpuTracking) {
			PgxpCpu.Sh(2, (uint)(c.SP + 22), c.V0);
		}
		c.RA = 0x80101684;
		if (CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		// LoadImage takes the RECT in A0 and the source buffer in A1.
		CastlevaniaChronicles_main.LoadImage(c, m);
		// A sprite structure is filled at SP+568. The attribute word 0x02000040 goes at +0, and
		// the following halfwords and bytes at +4..+15 are set below.
		c.V0 = 33554432u;
		if (CpuTracking) {
			PgxpCpu.Lui(2, c.V0);
		}
		uint tmp_1543 = c.V0;
		c.V0 = c.V0 | 64;
		if (CpuTracking) {
			PgxpCpu.Ori(2, 2, 0x40, c.V0, tmp_1543);
		}
		c.A2 = 8u;
		if (CpuTracking) {
			PgxpCpu.Const(6, c.A2);
		}
		mem.WriteU32((uint)(c.SP + 568), c.V0);
		if (CpuTracking) {
			PgxpCpu.Sw(2, (uint)(c.SP + 568), c.V0);
		}
		c.V0 = 2147876864u;
		if (CpuTracking) {
			PgxpCpu.Lui(2, c.V0);
		}
		// The byte at 0x80060000-28080 selects the sprite's second coordinate at SP+574: 8 when it
		// is nonzero, 16 when it is zero. The first coordinate at SP+572 is 0 either way.
		c.V1 = mem.ReadU8(c.V0 - 28080);
		if (CpuTracking) {
			PgxpCpu.Invalidate(3);
		}
		c.V0 = 23u;
		if (CpuTracking) {
			PgxpCpu.Const(2, c.V0);
		}
		mem.WriteU16((uint)(c.SP + 580), (ushort)(c.V0));
		if (CpuTracking) {
			PgxpCpu.Sh(2, (uint)(c.SP + 580), c.V0);
		}
		mem.WriteU8((uint)(c.SP + 582), (byte)0);
		if (CpuTracking) {
			PgxpCpu.InvalidateMem(c.SP + 582, 0u);
		}
		mem.WriteU8((uint)(c.SP + 583), (byte)0);
		if (CpuTracking) {
			PgxpCpu.InvalidateMem(c.SP + 583, 0u);
		}
		if (c.V1 != 0) {
			mem.WriteU16((uint)(c.SP + 572), (ushort)0);
			if (CpuTracking) {
				PgxpCpu.Sh(0, (uint)(c.SP + 572), 0);
			}
		} else {
			mem.WriteU16((uint)(c.SP + 572), (ushort)0);
			if (CpuTracking) {
				PgxpCpu.Sh(0, (uint)(c.SP + 572), 0);
			}
			c.A2 = 16u;
			if (CpuTracking) {
				PgxpCpu.Const(6, c.A2);
			}
		}
		uint tmp_1571 = c.SP;
		c.A0 = c.SP + 568u;
		if (CpuTracking) {
			PgxpCpu.Addi(4, 29, 568, c.A0, tmp_1571);
		}
		// A1, the ordering-table argument for GsSortFastSprite, is the word at SP+656, immediately
		// above this frame.
		c.A1 = mem.ReadU32((uint)(c.SP + 656));
		if (CpuTracking) {
			PgxpCpu.Lw(5, (uint)(c.SP + 656), c.A1);
		}
		c.V0 = 255u;
		if (CpuTracking) {
			PgxpCpu.Const(2, c.V0);
		}
		// Width 255 and height 240 go at +8 and +10. Earlier stores put 23 at +12 and zeros in the
		// two bytes at +14 and +15.
		mem.WriteU16((uint)(c.SP + 576), (ushort)(c.V0));
		if (CpuTracking) {
			PgxpCpu.Sh(2, (uint)(c.SP + 576), c.V0);
		}
		c.V0 = 240u;
		if (CpuTracking) {
			PgxpCpu.Const(2, c.V0);
		}
		mem.WriteU16((uint)(c.SP + 574), (ushort)(c.A2));
		if (CpuTracking) {
			PgxpCpu.Sh(6, (uint)(c.SP + 574), c.A2);
		}
		// A2 is reused: it was the stored coordinate, and it now carries 31 as the third argument.
		c.A2 = 31u;
		if (CpuTracking) {
			PgxpCpu.Const(6, c.A2);
		}
		mem.WriteU16((uint)(c.SP + 578), (ushort)(c.V0));
		if (CpuTracking) {
			PgxpCpu.Sh(2, (uint)(c.SP + 578), c.V0);
		}
		c.RA = 0x801016DC;
		if (CpuTracking) {
			PgxpCpu.Const(31, c.RA);
		}
		// GsSortFastSprite receives the sprite at SP+568, the ordering table and 31.
		CastlevaniaChronicles_main.GsSortFastSprite(c, m);
		// The epilogue reloads RA, FP and S7..S0 from SP+652 down to SP+616, then releases the
		// 656-byte frame.
		c.RA = mem.ReadU32((uint)(c.SP + 652));
		if (CpuTracking) {
			PgxpCpu.Lw(31, (uint)(c.SP + 652), c.RA);
		}
		c.FP = mem.ReadU32((uint)(c.SP + 648));
		if (CpuTracking) {
			PgxpCpu.Lw(30, (uint)(c.SP + 648), c.FP);
		}
		c.S7 = mem.ReadU32((uint)(c.SP + 644));
		if (CpuTracking) {
			PgxpCpu.Lw(23, (uint)(c.SP + 644), c.S7);
		}
		c.S6 = mem.ReadU32((uint)(c.SP + 640));
		if (CpuTracking) {
			PgxpCpu.Lw(22, (uint)(c.SP + 640), c.S6);
		}
		c.S5 = mem.ReadU32((uint)(c.SP + 636));
		if (CpuTracking) {
			PgxpCpu.Lw(21, (uint)(c.SP + 636), c.S5);
		}
		c.S4 = mem.ReadU32((uint)(c.SP + 632));
		if (CpuTracking) {
			PgxpCpu.Lw(20, (uint)(c.SP + 632), c.S4);
		}
		c.S3 = mem.ReadU32((uint)(c.SP + 628));
		if (CpuTracking) {
			PgxpCpu.Lw(19, (uint)(c.SP + 628), c.S3);
		}
		c.S2 = mem.ReadU32((uint)(c.SP + 624));
		if (CpuTracking) {
			PgxpCpu.Lw(18, (uint)(c.SP + 624), c.S2);
		}
		c.S1 = mem.ReadU32((uint)(c.SP + 620));
		if (CpuTracking) {
			PgxpCpu.Lw(17, (uint)(c.SP + 620), c.S1);
		}
		c.S0 = mem.ReadU32((uint)(c.SP + 616));
		if (CpuTracking) {
			PgxpCpu.Lw(16, (uint)(c.SP + 616), c.S0);
		}
		uint tmp_1630 = c.SP;
		c.SP = c.SP + 656u;
		if (CpuTracking) {
			PgxpCpu.Addi(29, 29, 656, c.SP, tmp_1630);
		}
		return;
	}
}
