/*
 * Draws four sprite pieces with GsSortFastSprite into the ordering table passed in A0, placing
 * them around a base position that func_80028638 leaves in two stack words. It first copies a
 * 16-byte table of per-piece bytes and an 8-byte table of signed per-piece offsets from fixed
 * addresses onto the stack. A global byte flag, when nonzero, lowers the vertical base by 3. The
 * loop then fills one sprite record on the stack for each piece and submits it with priority 13.
 * S0, S1 and RA are saved in the 104-byte frame and restored before returning.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106F74(CpuContext c, IMemory m) {
            // The cast requires the memory passed in to be a PSMemory, which supplies the
            // unaligned word reads and writes used in the table copies.
            PSMemory mem = (PSMemory)m;
            uint loc_80106F74 = c.SP;
            // Frame layout: sprite record at SP+16..35, piece table copy at SP+56..71, offset
            // table copy at SP+72..79, the two results read back from func_80028638 at SP+80 and
            // SP+84, and saved S0, S1, RA at 88, 92 and 96.
            c.SP = c.SP - 104u;
            // When tracking is on, each PgxpCpu call mirrors the operation just performed on the
            // named register or address. Byte and unaligned accesses only invalidate the tracked
            // value.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, -104, c.SP, loc_80106F74);
            }
            mem.WriteU32(c.SP + 92u, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 92u, c.S1);
            }
            // A0 is reused for call arguments, so the ordering table pointer is kept in S1 for
            // every GsSortFastSprite call in the loop.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 4, c.S1);
            }
            uint loc_80106F7C = c.SP;
            // Third argument to func_80028638. Its low halfword is read later as the x base.
            c.A2 = c.SP + 80u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 29, 80, c.A2, loc_80106F7C);
            }
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            mem.WriteU32(c.SP + 96u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 96u, c.RA);
            }
            mem.WriteU32(c.SP + 88u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 88u, c.S0);
            }
            uint loc_80106F8C = c.V0;
            // Source of the piece table. Each entry is 4 bytes: texture u, v, then width and
            // height.
            c.T3 = c.V0 + 0x924;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(11, 2, 0x924, c.T3, loc_80106F8C);
            }
            // Each ReadWordLeft at +3 paired with ReadWordRight at +0 assembles one 32-bit word,
            // whatever the address alignment. Four such pairs read 16 bytes.
            c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(8);
            }
            c.T0 = mem.ReadWordRight(c.T0, c.T3 + 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(8);
            }
            c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(9);
            }
            c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(9);
            }
            c.T2 = mem.ReadWordLeft(c.T2, c.T3 + 11u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(10);
            }
            c.T2 = mem.ReadWordRight(c.T2, c.T3 + 8u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(10);
            }
            // Matching WriteWordLeft/WriteWordRight pairs store the words at SP+56..67. The fourth
            // word follows at SP+68, so the stack copy is indexed as SP+56 + piece*4.
            mem.WriteWordLeft(c.SP + 59u, c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 59u, c.T0);
            }
            mem.WriteWordRight(c.SP + 56u, c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 56u, c.T0);
            }
            mem.WriteWordLeft(c.SP + 63u, c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 63u, c.T1);
            }
            mem.WriteWordRight(c.SP + 60u, c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 60u, c.T1);
            }
            mem.WriteWordLeft(c.SP + 67u, c.T2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 67u, c.T2);
            }
            mem.WriteWordRight(c.SP + 64u, c.T2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 64u, c.T2);
            }
            c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 15u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(8);
            }
            c.T0 = mem.ReadWordRight(c.T0, c.T3 + 12u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(8);
            }
            mem.WriteWordLeft(c.SP + 71u, c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 71u, c.T0);
            }
            mem.WriteWordRight(c.SP + 68u, c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 68u, c.T0);
            }
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint loc_80106FF0 = c.V0;
            // The offset table starts right after the piece table (0x924 + 16 = 0x934). It holds
            // four pairs of signed bytes, a dx and a dy per piece.
            c.T3 = c.V0 + 0x934;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(11, 2, 0x934, c.T3, loc_80106FF0);
            }
            c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(8);
            }
            c.T0 = mem.ReadWordRight(c.T0, c.T3 + 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(8);
            }
            c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(9);
            }
            c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(9);
            }
            // The two offset words land at SP+72..79, so a piece's pair is at SP+72 + piece*2.
            mem.WriteWordLeft(c.SP + 75u, c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 75u, c.T0);
            }
            mem.WriteWordRight(c.SP + 72u, c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 72u, c.T0);
            }
            mem.WriteWordLeft(c.SP + 79u, c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 79u, c.T1);
            }
            mem.WriteWordRight(c.SP + 76u, c.T1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 76u, c.T1);
            }
            // The first two arguments for func_80028638 come from the words at offsets 88 and 92
            // of the structure A1 points to.
            c.A0 = mem.ReadU32(c.A1 + 88u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.A1 + 88u, c.A0);
            }
            // The address is taken before the load because A1 is both the base and the
            // destination. After this line the structure pointer is no longer held anywhere.
            uint address = c.A1 + 92u;
            c.A1 = mem.ReadU32(address);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, address, c.A1);
            }
            uint loc_80107040 = c.SP;
            // Fourth argument. Its low halfword is read later as the y base.
            c.A3 = c.SP + 84u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(7, 29, 84, c.A3, loc_80107040);
            }
            // RA is loaded with a guest address before each call, as a call instruction would set
            // it.
            c.RA = 0x80107010u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // Called as (word 88, word 92, SP+80, SP+84). This function then uses only the
            // halfwords found at SP+80 and SP+84.
            CastlevaniaChronicles_main.func_80028638(c, m);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // The byte at 0x80060000 - 0x6DBD = 0x80059243. Only whether it is zero matters.
            c.V0 = mem.ReadU8(c.V0 - 0x6DBD);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            // Both paths start the piece counter S0 at 0.
            if (c.V0 == 0u) {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
            } else {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(16, 0, c.S0);
                }
                // For a nonzero flag, the full word at SP+84 drops by 3 (for example 100 becomes
                // 97). Every piece's y then comes out 3 less.
                c.V0 = mem.ReadU32(c.SP + 84u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, c.SP + 84u, c.V0);
                }
                uint loc_80106FC4 = c.V0;
                c.V0 = c.V0 - 3u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, -3, c.V0, loc_80106FC4);
                }
                mem.WriteU32(c.SP + 84u, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.SP + 84u, c.V0);
                }
            }
            // The attribute word (0x40) and the halfword at SP+28 (0x1A) are written once, before
            // the loop. Each pass rewrites only the other fields of the record.
            c.V0 = 0x40u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            }
            c.V0 = 0x1Au;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.SP + 28u, (ushort)(c.V0 & 0xFFFF));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 28u, c.V0);
            }
            do {
                // Runs pending interrupt work once per piece.
                Interrupts.Poll(c, m);
                c.V0 = 992u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // Fixed 992 at SP+32. The next field, at SP+34, varies with the piece.
                mem.WriteU16(c.SP + 32u, (ushort)(c.V0 & 0xFFFF));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                }
                uint loc_80107388 = c.S0;
                // Adding the sign bit before the arithmetic shift makes this a signed divide by 2
                // rounding toward zero. With S0 only 0..3, pieces 0 and 1 store 0 and pieces 2 and
                // 3 store 1.
                c.V0 = c.S0 >> 31;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(2, 16, 31, c.V0, loc_80107388);
                }
                uint loc_80107394 = c.S0;
                uint loc_80107398 = c.V0;
                c.V0 = loc_80107394 + loc_80107398;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 16, 2, c.V0, loc_80107394, loc_80107398);
                }
                uint loc_8010739C = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 1));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 1, c.V0, loc_8010739C);
                }
                mem.WriteU16(c.SP + 34u, (ushort)(c.V0 & 0xFFFF));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                }
                uint loc_801073B4 = c.S0;
                // A3 points at this piece's 4-byte entry. For S0 = 2 that is SP+56 + 8 = SP+64.
                c.V0 = c.S0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 16, 2, c.V0, loc_801073B4);
                }
                uint loc_801073B8 = c.SP;
                c.A3 = c.SP + 56u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(7, 29, 56, c.A3, loc_801073B8);
                }
                uint loc_801073BC = c.A3;
                uint loc_801073C0 = c.V0;
                c.A3 = loc_801073BC + loc_801073C0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(7, 7, 2, c.A3, loc_801073BC, loc_801073C0);
                }
                uint loc_801073C4 = c.SP;
                c.A1 = c.SP + 72u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 29, 72, c.A1, loc_801073C4);
                }
                c.V0 = mem.ReadU8(c.A3 + 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                uint loc_801073CC = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, 16, c.A0, loc_801073CC);
                }
                // Entry bytes 0 and 1 go to SP+30 and SP+31 as single bytes.
                mem.WriteU8(c.SP + 30u, (byte)(c.V0 & 0xFF));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                }
                c.V0 = mem.ReadU8(c.A3 + 1u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                // Priority argument for GsSortFastSprite, the same for every piece.
                c.A2 = 0xDu;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                mem.WriteU8(c.SP + 31u, (byte)(c.V0 & 0xFF));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                }
                uint loc_801073E0 = c.S0;
                // A1 points at this piece's offset pair. For S0 = 3 that is SP+72 + 6 = SP+78.
                c.V0 = c.S0 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 16, 1, c.V0, loc_801073E0);
                }
                uint loc_801073E4 = c.A1;
                uint loc_801073E8 = c.V0;
                c.A1 = loc_801073E4 + loc_801073E8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(5, 5, 2, c.A1, loc_801073E4, loc_801073E8);
                }
                c.V0 = mem.ReadU8(c.A1 + 0u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                c.V1 = mem.ReadU16(c.SP + 80u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 80u, c.V1);
                }
                uint loc_801073F0 = c.V0;
                // Shifting left 24 and then arithmetically right 24 sign-extends the byte. For
                // example, 0xF0 becomes -16 and 0x05 stays 5.
                c.V0 = c.V0 << 24;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 24, c.V0, loc_801073F0);
                }
                uint loc_801073F4 = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 24));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 24, c.V0, loc_801073F4);
                }
                uint loc_801073F8 = c.V0;
                // x = x base + dx - 12, stored as 16 bits. With base 160 and dx -16 that gives
                // 132.
                c.V0 = c.V0 - 12u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, -12, c.V0, loc_801073F8);
                }
                uint loc_801073FC = c.V1;
                uint loc_80107400 = c.V0;
                c.V1 = loc_801073FC + loc_80107400;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, loc_801073FC, loc_80107400);
                }
                mem.WriteU16(c.SP + 20u, (ushort)(c.V1 & 0xFFFF));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                }
                c.V0 = mem.ReadU8(c.A1 + 1u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                c.V1 = mem.ReadU16(c.SP + 84u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 84u, c.V1);
                }
                uint loc_80107420 = c.V0;
                c.V0 = c.V0 << 24;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2, 2, 24, c.V0, loc_80107420);
                }
                uint loc_80107424 = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 24));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 24, c.V0, loc_80107424);
                }
                uint loc_80107428 = c.V0;
                // y = y base + dy + 168. With base 40 and dy 2 that gives 210.
                c.V0 = c.V0 + 168u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 168, c.V0, loc_80107428);
                }
                uint loc_8010742C = c.V1;
                uint loc_80107430 = c.V0;
                c.V1 = loc_8010742C + loc_80107430;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, loc_8010742C, loc_80107430);
                }
                mem.WriteU16(c.SP + 22u, (ushort)(c.V1 & 0xFFFF));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                }
                c.V0 = mem.ReadU8(c.A3 + 2u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                uint loc_8010743C = c.S0;
                // S0 advances here, after its last use as an index for this piece. The loop test
                // below sees the next piece number.
                c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(16, 16, 1, c.S0, loc_8010743C);
                }
                // Entry bytes 2 and 3 are zero-extended into the halfwords at SP+24 and SP+26,
                // width and height.
                mem.WriteU16(c.SP + 24u, (ushort)(c.V0 & 0xFFFF));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                }
                c.V0 = mem.ReadU8(c.A3 + 3u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 17, c.A1);
                }
                mem.WriteU16(c.SP + 26u, (ushort)(c.V0 & 0xFFFF));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                }
                c.RA = 0x801070E0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // Submits the record at SP+16 to the ordering table in S1 with priority 13.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                uint loc_80107558 = c.S0;
                // Signed test S0 < 4 repeats the body for pieces 0 through 3, so exactly four
                // sprites are submitted.
                c.V0 = unchecked((uint)((int)c.S0 < 4 ? 1 : 0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 16, 4, c.V0, loc_80107558);
                }
            } while (c.V0 != 0u);
            // Restores the registers saved on entry, in the same slots, before the frame is
            // released.
            c.RA = mem.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 96u, c.RA);
            }
            c.S1 = mem.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 92u, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 88u, c.S0);
            }
            uint loc_801076D0 = c.SP;
            c.SP = c.SP + 104u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 104, c.SP, loc_801076D0);
            }
        }
    }
}
