/*
 * Walks a table of 84 fixed-size 180-byte records that starts at the guest address in A1, and
 * hands selected records to type-specific handlers. For each record whose byte at offset 4 equals
 * 1, it reads the byte at offset 1 as a type code. Codes 14, 15, 16, 36, 43 and 142 each call one
 * handler, with A0 set to this method's own A0 and A1 set to that record's address. Any other
 * code, or a flag other than 1, leaves the record untouched. S0–S3 and RA are spilled to a 40-byte
 * stack frame and restored before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D7FC_stage7(CpuContext ctx, IMemory mem)
        {
			// The cast assumes the memory object is a PSMemory; any other IMemory implementation
			// throws InvalidCastException here.
			PSMemory psmem = (PSMemory)mem;
			uint sp = ctx.SP;
			// Frame layout: S0 at +16, S1 at +20, S2 at +24, S3 at +28, RA at +32; the lowest 16
			// bytes are not written by this method.
			ctx.SP -= 40;

			// Each Pgxp block repeats the preceding register or memory operation for the precision
			// tracker, using MIPS register numbers (29 = SP, 16–19 = S0–S3, 31 = RA).
			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(29, 29, -40, ctx.SP, sp);
			}

			psmem.WriteU32(ctx.SP + 24, ctx.S2);

			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(18, ctx.SP + 24, ctx.S2);
			}

			// S2 keeps the caller's A0 for the whole loop so that every handler receives the same
			// first argument.
			ctx.S2 = ctx.A0;

			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Move(18, 4, ctx.S2);
			}

			psmem.WriteU32(ctx.SP + 16, ctx.S0);

			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(16, ctx.SP + 16, ctx.S0);
			}

			// S0 is the current record's base address; it is passed as A1 to whichever handler
			// runs.
			ctx.S0 = ctx.A1;

			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Move(16, 5, ctx.S0);
			}

			psmem.WriteU32(ctx.SP + 28, ctx.S3);

			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(19, ctx.SP + 28, ctx.S3);
			}

			// S3 counts the records visited so far and bounds the loop.
			ctx.S3 = 0u;

			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Move(19, 0, ctx.S3);
			}

			psmem.WriteU32(ctx.SP + 20, ctx.S1);

			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(17, ctx.SP + 20, ctx.S1);
			}

			uint cur_s0 = ctx.S0;
			// S1 points at byte 1 of the record, so S1 + 3 below addresses the flag byte at offset
			// 4. For record 2, S0 = A1 + 360, the code byte is at A1 + 361 and the flag byte at A1
			// + 364.
			ctx.S1 = ctx.S0 + 1u;

			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(17, 16, 1, ctx.S1, cur_s0);
			}

			// RA is spilled because each handler call overwrites it.
			psmem.WriteU32(ctx.SP + 32, ctx.RA);

			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Sw(31, ctx.SP + 32, ctx.RA);
			}

			uint cur_v1;
			uint cur_s1;
			uint cur_a0;
			uint cur_s3;
			while (true) {
				// Gives pending guest interrupts a chance to run once per record during this
				// 84-step loop.
				Interrupts.Poll(ctx, mem);
				ctx.V1 = psmem.ReadU8(ctx.S1 + 3);

				if (Pgxp.CpuTracking)
				{
					// A byte read from memory has no tracked precision, so V1 (register 3) is
					// marked invalid.
					PgxpCpu.Invalidate(3);
				}

				ctx.V0 = 1u;

				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Const(2, ctx.V0);
				}

				// Only a flag value of exactly 1 selects the record; V0 is loaded with 16 on both
				// paths, ready for the first code comparison.
				if (ctx.V1 != ctx.V0) {
					ctx.V0 = 16u;

					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(2, ctx.V0);
					}
				}
				else {
					ctx.V0 = 16u;

					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Const(2, ctx.V0);
					}

					ctx.V1 = psmem.ReadU8(ctx.S1);

					if (Pgxp.CpuTracking)
					{
						PgxpCpu.Invalidate(3);
					}

					// The codes are split by range before testing for equality. 16 is tested
					// first, then values of 17 or more go to the 43/36/142 checks and values below
					// 17 go to the 14/15 checks.
					if (ctx.V1 == ctx.V0) {
						cur_v1 = ctx.V1;
						ctx.V0 = (uint)((int)ctx.V1 < 17 ? 1 : 0);

						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Slti(2, 3, 17, ctx.V0, cur_v1);
						}

						ctx.A0 = ctx.S2;

						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Move(4, 18, ctx.A0);
						}

						ctx.A1 = ctx.S0;

						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Move(5, 16, ctx.A1);
						}

						// RA receives the guest return address of this call site before the
						// handler runs.
						ctx.RA = 0x8010D900u;

						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Const(31, ctx.RA);
						}

						CastlevaniaChronicles_main.func_80026204(ctx, mem);
					}
					else {
						cur_v1 = ctx.V1;
						ctx.V0 = (uint)((int)ctx.V1 < 17 ? 1 : 0);

						if (Pgxp.CpuTracking)
						{
							PgxpCpu.Slti(2, 3, 17, ctx.V0, cur_v1);
						}

						// V0 == 0 means the code is 17 or more. For example, code 36 gives V0 = 0,
						// fails the test for 43, is below 44, and matches 36.
						if (ctx.V0 == 0u) {
							ctx.V0 = 14u;

							if (Pgxp.CpuTracking)
							{
								PgxpCpu.Const(2, ctx.V0);
							}

							ctx.V0 = 43u;

							if (Pgxp.CpuTracking)
							{
								PgxpCpu.Const(2, ctx.V0);
							}

							if (ctx.V1 == ctx.V0) {
								cur_v1 = ctx.V1;
								ctx.V0 = (uint)((int)ctx.V1 < 44 ? 1 : 0);

								if (Pgxp.CpuTracking)
								{
									PgxpCpu.Slti(2, 3, 44, ctx.V0, cur_v1);
								}

								ctx.A0 = ctx.S2;

								if (Pgxp.CpuTracking)
								{
									PgxpCpu.Move(4, 18, ctx.A0);
								}

								ctx.A1 = ctx.S0;

								if (Pgxp.CpuTracking)
								{
									PgxpCpu.Move(5, 16, ctx.A1);
								}

								ctx.RA = 0x8010D8ECu;

								if (Pgxp.CpuTracking)
								{
									PgxpCpu.Const(31, ctx.RA);
								}

								// Handler for code 43.
								CastlevaniaChronicles_main.func_80028154(ctx, mem);
							}
							else {
								cur_v1 = ctx.V1;
								ctx.V0 = (uint)((int)ctx.V1 < 44 ? 1 : 0);

								if (Pgxp.CpuTracking)
								{
									PgxpCpu.Slti(2, 3, 44, ctx.V0, cur_v1);
								}

								if (ctx.V0 == 0u) {
									ctx.V0 = 36u;

									if (Pgxp.CpuTracking)
									{
										PgxpCpu.Const(2, ctx.V0);
									}

									ctx.V0 = 142u;

									if (Pgxp.CpuTracking)
									{
										PgxpCpu.Const(2, ctx.V0);
									}

									// Code 142 is the only case here that calls a method of this
									// same class.
									if (ctx.V1 == ctx.V0) {
										ctx.A0 = ctx.S2;

										if (Pgxp.CpuTracking)
										{
											PgxpCpu.Move(4, 18, ctx.A0);
										}

										ctx.A1 = ctx.S0;

										if (Pgxp.CpuTracking)
										{
											PgxpCpu.Move(5, 16, ctx.A1);
										}

										ctx.RA = 0x8010D8D8u;

										if (Pgxp.CpuTracking)
										{
											PgxpCpu.Const(31, ctx.RA);
										}

										func_8010BEAC(ctx, mem);
									}
									else {
										// A code of 44 or more other than 142 has no handler; A0
										// is set, but no call is made.
										ctx.A0 = ctx.S2;

										if (Pgxp.CpuTracking)
										{
											PgxpCpu.Move(4, 18, ctx.A0);
										}
									}
								}
								else {
									ctx.V0 = 36u;

									if (Pgxp.CpuTracking)
									{
										PgxpCpu.Const(2, ctx.V0);
									}

									if (ctx.V1 == ctx.V0) {
										ctx.A0 = ctx.S2;

										if (Pgxp.CpuTracking)
										{
											PgxpCpu.Move(4, 18, ctx.A0);
										}

										ctx.A1 = ctx.S0;

										if (Pgxp.CpuTracking)
										{
											PgxpCpu.Move(5, 16, ctx.A1);
										}

										ctx.RA = 0x8010D8C8u;

										if (Pgxp.CpuTracking)
										{
											PgxpCpu.Const(31, ctx.RA);
										}

										// Handler for code 36.
										CastlevaniaChronicles_main.func_800241A4(ctx, mem);
									}
									else {
										ctx.A0 = ctx.S2;

										if (Pgxp.CpuTracking)
										{
											PgxpCpu.Move(4, 18, ctx.A0);
										}
									}
								}
							}
						}
						else {
							ctx.V0 = 14u;

							if (Pgxp.CpuTracking)
							{
								PgxpCpu.Const(2, ctx.V0);
							}

							if (ctx.V1 == ctx.V0) {
								ctx.V0 = 15u;

								if (Pgxp.CpuTracking)
								{
									PgxpCpu.Const(2, ctx.V0);
								}

								ctx.A0 = ctx.S2;

								if (Pgxp.CpuTracking)
								{
									PgxpCpu.Move(4, 18, ctx.A0);
								}

								ctx.A1 = ctx.S0;

								if (Pgxp.CpuTracking)
								{
									PgxpCpu.Move(5, 16, ctx.A1);
								}

								ctx.RA = 0x8010D8B8u;

								if (Pgxp.CpuTracking)
								{
									PgxpCpu.Const(31, ctx.RA);
								}

								// Handler for code 14.
								CastlevaniaChronicles_main.func_80025568(ctx, mem);
							}
							else {
								ctx.V0 = 15u;

								if (Pgxp.CpuTracking)
								{
									PgxpCpu.Const(2, ctx.V0);
								}

								if (ctx.V1 == ctx.V0) {
									ctx.A0 = ctx.S2;

									if (Pgxp.CpuTracking)
									{
										PgxpCpu.Move(4, 18, ctx.A0);
									}

									ctx.A1 = ctx.S0;

									if (Pgxp.CpuTracking)
									{
										PgxpCpu.Move(5, 16, ctx.A1);
									}

									ctx.RA = 0x8010D8A4u;

									if (Pgxp.CpuTracking)
									{
										PgxpCpu.Const(31, ctx.RA);
									}

									// Handler for code 15.
									CastlevaniaChronicles_main.func_80026AC8(ctx, mem);
								}
								else {
									ctx.A0 = ctx.S2;

									if (Pgxp.CpuTracking)
									{
										PgxpCpu.Move(4, 18, ctx.A0);
									}
								}
							}
						}
					}
				}

				cur_s1 = ctx.S1;
				// S1 moves to the next record's code byte. S3 is then incremented and compared
				// with 84, so the loop body runs for S3 = 0 through 83 and covers 84 × 180 = 15120
				// bytes.
				ctx.S1 = ctx.S1 + 180u;

				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(17, 17, 180, ctx.S1, cur_s1);
				}

				cur_s3 = ctx.S3;
				ctx.S3 = ctx.S3 + 1u;

				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(19, 19, 1, ctx.S3, cur_s3);
				}

				cur_a0 = ctx.S3;
				ctx.V0 = (uint)((int)ctx.S3 < 84 ? 1 : 0);

				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Slti(2, 19, 84, ctx.V0, cur_a0);
				}

				if (ctx.V0 == 0u) {
					break;
				}

				cur_a0 = ctx.S0;
				// S0 advances only when another record follows, which keeps it in step with S1.
				ctx.S0 = ctx.S0 + 180u;

				if (Pgxp.CpuTracking)
				{
					PgxpCpu.Addi(16, 16, 180, ctx.S0, cur_a0);
				}
			}

			cur_a0 = ctx.S0;
			// S0 is advanced once more after the last record, but it is reloaded from the stack
			// just below, so the caller never sees this value.
			ctx.S0 = ctx.S0 + 180u;

			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(16, 16, 180, ctx.S0, cur_a0);
			}

			// The saved registers are reloaded from the same offsets they were stored at, so the
			// caller gets its S0–S3 and RA back.
			ctx.RA = psmem.ReadU32(ctx.SP + 32);

			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(31, ctx.SP + 32, ctx.RA);
			}
			ctx.S3 = psmem.ReadU32(ctx.SP + 28);

			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(19, ctx.SP + 28, ctx.S3);
			}
			ctx.S2 = psmem.ReadU32(ctx.SP + 24);

			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(18, ctx.SP + 24, ctx.S2);
			}
			ctx.S1 = psmem.ReadU32(ctx.SP + 20);

			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(17, ctx.SP + 20, ctx.S1);
			}
			ctx.S0 = psmem.ReadU32(ctx.SP + 16);

			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Lw(16, ctx.SP + 16, ctx.S0);
			}

			cur_a0 = ctx.SP;
			// Popping the 40-byte frame returns SP to its value on entry.
			ctx.SP = ctx.SP + 40u;

			if (Pgxp.CpuTracking)
			{
				PgxpCpu.Addi(29, 29, 40, ctx.SP, cur_a0);
			}

			return;
        }
    }
}
