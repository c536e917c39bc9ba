/*
 * Advances a 16-bit counter kept at offset 86 of the record that A0 points to, and acts on its new
 * value. While the counter stays below 128, a counter ending in binary 00 or 10 fills a 12-byte
 * record on the stack at SP+16, built from the object's words at offsets 88 and 92 and its byte at
 * offset 6, then calls func_8002921C with that record's address; counters ending in 01 or 11 do
 * nothing more. Once the counter reaches 128, it is set to 256 and the byte at offset 5 is
 * incremented. When CpuTracking is set, each step is mirrored to the Pgxp tracker using MIPS
 * register numbers (2 V0, 3 V1, 4 A0, 29 SP, 31 RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled {
    public static unsafe partial class CastlevaniaChronicles_stage8 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80105B5C(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // The old SP is kept only so the tracker receives both the old and new values of the
            // 40-byte frame allocation.
            uint sp_before = c.SP;
            c.SP -= 40u;
            if (CpuTracking) Addi(29, 29, unchecked((short)(-40)), c.SP, sp_before);
            // RA is saved because the calls to func_8002921C overwrite it; it is reloaded from
            // SP+32 in the shared epilogue.
            mem.WriteU32(c.SP + 32u, c.RA);
            if (CpuTracking) Sw(31, c.SP + 32u, c.RA);
            c.V0 = mem.ReadU16(c.A0 + 86u);
            if (CpuTracking) Lh(2, c.A0 + 86u, c.V0);
            uint _src2 = c.V0;
            c.V1 = c.V0 + 1u;
            if (CpuTracking) Addi(3, 2, 1, c.V1, _src2);
            uint _src3 = c.V1;
            // Masking to 16 bits makes the test see the value the halfword store keeps: a stored
            // 127 becomes 128, fails the test and takes the reset path.
            c.V0 = c.V1 & 65535u;
            if (CpuTracking) Andi(2, 3, 65535, c.V0, _src3);
            uint _src4 = c.V0;
            c.V0 = ((int)c.V0 < 128) ? 1u : 0u;
            if (CpuTracking) Sltiu(2, 2, 128, c.V0, _src4);
            // The incremented counter is stored before the branch, so the reset path first writes
            // it and then overwrites it with 256.
            mem.WriteU16(c.A0 + 86u, (ushort)(c.V1));
            if (CpuTracking) Sh(3, c.A0 + 86u, c.V1);
            if (c.V0 == 0) goto L_80105C40;
            uint _src5 = c.V1;
            // The low two bits choose the work: 0 goes to L_80105BCC, 2 falls through, and 1 or 3
            // return without calling anything.
            c.V1 = c.V1 & 3u;
            if (CpuTracking) Andi(3, 3, 3, c.V1, _src5);
            c.V0 = 0x00000002;
            if (CpuTracking) Const(2, c.V0);
            if (c.V1 == 0) goto L_80105BCC;
            if (c.V1 != c.V0) {
                c.V0 = 0x000000A8;
                if (CpuTracking) Const(2, c.V0);
                goto L_80105B64;
            }
            c.V0 = 0x000000A8;
            if (CpuTracking) Const(2, c.V0);
            // The record at SP+16 holds a word at +16 and the constant 0xA8 at +20; this pattern
            // also sets byte +25 to 6 and byte +26 to 0xF0.
            mem.WriteU32(c.SP + 20u, c.V0);
            if (CpuTracking) Sw(2, c.SP + 20u, c.V0);
            c.V0 = 0x00000006;
            if (CpuTracking) Const(2, c.V0);
            mem.WriteU8(c.SP + 25u, (byte)c.V0);
            if (CpuTracking) InvalidateMem(c.SP + 25u, c.V0);
            c.V0 = 0x000000F0;
            if (CpuTracking) Const(2, c.V0);
            mem.WriteU8(c.SP + 26u, (byte)c.V0);
            if (CpuTracking) InvalidateMem(c.SP + 26u, c.V0);
            c.V0 = mem.ReadU8(c.A0 + 6u);
            if (CpuTracking) Invalidate(2);
            c.V1 = mem.ReadU32(c.A0 + 88u);
            if (CpuTracking) Lw(3, c.A0 + 88u, c.V1);
            uint _src6 = c.V0;
            // The byte at offset 6 lands at bit 12 before the divide, e.g. word 0x1000 plus byte 2
            // gives 0x3000, and 0x3000 / 256 = 48.
            c.V0 <<= 12;
            if (CpuTracking) Sll(2, 2, 12, c.V0, _src6);
            uint _src7 = c.V1;
            uint _src8 = c.V0;
            c.V0 = unchecked(_src7 + _src8);
            if (CpuTracking) Add(2, 3, 2, c.V0, _src7, _src8);
            // Adding 255 to a negative sum before the arithmetic shift makes the divide by 256
            // round toward zero, not toward minus infinity.
            if ((int)(c.V0) < 0) {
                uint _src9 = c.V0;
                c.V0 = _src9 + 255u;
                if (CpuTracking) Addi(2, 2, 255, c.V0, _src9);
            }
            uint _src10 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (CpuTracking) Sra(2, 2, 8, c.V0, _src10);
            mem.WriteU32(c.SP + 16u, c.V0);
            if (CpuTracking) Sw(2, c.SP + 16u, c.V0);
            uint _address = c.A0 + 92u;
            // A0 now holds the word at offset 92, so the object pointer is lost for the rest of
            // this branch.
            c.A0 = mem.ReadU32(_address);
            if (CpuTracking) Lw(4, _address, c.A0);
            uint _src11 = c.A0;
            c.V0 = unchecked(_src11 + 0xFFFFD800u);
            if (CpuTracking) Addi(2, 4, unchecked((short)(0xD800)), c.V0, _src11);
            // Subtracting 0x2800 and dividing by 512: 0x2A00 gives 0x200, then 1.
            if ((int)(c.V0) < 0) goto L_80105BD8;
            uint _src12 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 9);
            if (CpuTracking) Sra(2, 2, 9, c.V0, _src12);
            goto L_80105B0C;
            L_80105BD8:;
            uint _src13 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 9);
            if (CpuTracking) Sra(2, 2, 9, c.V0, _src13);
            uint _src14 = c.A0;
            // For a negative difference the value becomes word - 0x2800 + 511 before the shift,
            // giving truncation toward zero: 0x2700 gives -256, then 255, then 0.
            c.V0 = unchecked(_src14 + 0xFFFFD9FFu);
            if (CpuTracking) Addi(2, 4, unchecked((short)(0xD9FF)), c.V0, _src14);
            uint _src15 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 9);
            if (CpuTracking) Sra(2, 2, 9, c.V0, _src15);
            L_80105B0C:;
            // Only the low byte of the quotient is kept at +24.
            mem.WriteU8(c.SP + 24u, (byte)c.V0);
            if (CpuTracking) InvalidateMem(c.SP + 24u, c.V0);
            uint _src16 = c.SP;
            // The record's address is passed as the only argument; after the call control goes to
            // the epilogue.
            c.A0 = c.SP + 16u;
            if (CpuTracking) Addi(4, 29, 16, c.A0, _src16);
            c.RA = 0x80105BF4;
            if (CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.func_8002921C(c, m);
            goto L_80105B64;
        L_80105BCC:;
            c.V0 = 0x000000A8;
            if (CpuTracking) Const(2, c.V0);
            mem.WriteU32(c.SP + 20u, c.V0);
            if (CpuTracking) Sw(2, c.SP + 20u, c.V0);
            // This pattern writes 7 at +25, leaves +26 unwritten and fills +27 from the counter.
            c.V0 = 0x00000007;
            if (CpuTracking) Const(2, c.V0);
            mem.WriteU8(c.SP + 25u, (byte)c.V0);
            if (CpuTracking) InvalidateMem(c.SP + 25u, c.V0);
            c.V0 = mem.ReadU8(c.A0 + 6u);
            if (CpuTracking) Invalidate(2);
            c.V1 = mem.ReadU32(c.A0 + 88u);
            if (CpuTracking) Lw(3, c.A0 + 88u, c.V1);
            uint _src17 = c.V0;
            c.V0 <<= 12;
            if (CpuTracking) Sll(2, 2, 12, c.V0, _src17);
            uint _src18 = c.V1;
            uint _src19 = c.V0;
            c.V0 = unchecked(_src18 + _src19);
            if (CpuTracking) Add(2, 3, 2, c.V0, _src18, _src19);
            if ((int)(c.V0) < 0) {
                uint _src20 = c.V0;
                c.V0 = _src20 + 255u;
                if (CpuTracking) Addi(2, 2, 255, c.V0, _src20);
            }
            uint _src21 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (CpuTracking) Sra(2, 2, 8, c.V0, _src21);
            mem.WriteU32(c.SP + 16u, c.V0);
            if (CpuTracking) Sw(2, c.SP + 16u, c.V0);
            // The word is loaded into V1 instead of A0, so A0 still points at the object when the
            // counter is read again below.
            c.V1 = mem.ReadU32(c.A0 + 92u);
            if (CpuTracking) Lw(3, c.A0 + 92u, c.V1);
            uint _src22 = c.V1;
            c.V0 = unchecked(_src22 + 0xFFFFD800u);
            if (CpuTracking) Addi(2, 3, unchecked((short)(0xD800)), c.V0, _src22);
            if ((int)(c.V0) < 0) goto L_80105BF8;
            uint _src23 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 9);
            if (CpuTracking) Sra(2, 2, 9, c.V0, _src23);
            goto L_80105C20;
            L_80105BF8:;
            uint _src24 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 9);
            if (CpuTracking) Sra(2, 2, 9, c.V0, _src24);
            uint _src25 = c.V1;
            c.V0 = unchecked(_src25 + 0xFFFFD9FFu);
            if (CpuTracking) Addi(2, 3, unchecked((short)(0xD9FF)), c.V0, _src25);
            uint _src26 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 9);
            if (CpuTracking) Sra(2, 2, 9, c.V0, _src26);
            L_80105C20:;
            mem.WriteU8(c.SP + 24u, (byte)c.V0);
            if (CpuTracking) InvalidateMem(c.SP + 24u, c.V0);
            c.V0 = mem.ReadU16(c.A0 + 86u);
            if (CpuTracking) Lh(2, c.A0 + 86u, c.V0);
            uint _src27 = c.SP;
            c.A0 = c.SP + 16u;
            if (CpuTracking) Addi(4, 29, 16, c.A0, _src27);
            uint _src28 = c.V0;
            // Byte +27 is the counter halved with bit 0 cleared: 36 gives 18. A counter below 128
            // that is a multiple of 4 keeps the byte even and within 0 to 62.
            c.V0 >>= 1;
            if (CpuTracking) Srl(2, 2, 1, c.V0, _src28);
            uint _src29 = c.V0;
            c.V0 = c.V0 & 62u;
            if (CpuTracking) Andi(2, 2, 62, c.V0, _src29);
            mem.WriteU8(c.SP + 27u, (byte)c.V0);
            if (CpuTracking) InvalidateMem(c.SP + 27u, c.V0);
            c.RA = 0x80105C68;
            if (CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.func_8002921C(c, m);
            goto L_80105B64;
        L_80105C40:;
            c.V0 = mem.ReadU8(c.A0 + 5u);
            if (CpuTracking) Invalidate(2);
            // Storing 256 keeps the counter at or above 128, so unless other code lowers it, each
            // later call comes back here and increments the byte at offset 5 again. That byte
            // wraps past 255.
            c.V1 = 0x00000100;
            if (CpuTracking) Const(3, c.V1);
            mem.WriteU16(c.A0 + 86u, (ushort)(c.V1));
            if (CpuTracking) Sh(3, c.A0 + 86u, c.V1);
            uint _src30 = c.V0;
            c.V0 = c.V0 + 1u;
            if (CpuTracking) Addi(2, 2, 1, c.V0, _src30);
            mem.WriteU8(c.A0 + 5u, (byte)c.V0);
            if (CpuTracking) InvalidateMem(c.A0 + 5u, c.V0);
        L_80105B64:;
            // Shared epilogue for every path: RA is restored and the 40-byte frame is released.
            c.RA = mem.ReadU32(c.SP + 32u);
            if (CpuTracking) Lw(31, c.SP + 32u, c.RA);
            uint _src31 = c.SP;
            c.SP = c.SP + 40u;
            if (CpuTracking) Addi(29, 29, 40, c.SP, _src31);
        }

    }
}
