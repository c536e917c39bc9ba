/*
 * Fills in one 180-byte record in a fixed-address table, working from a source record whose
 * address arrives in A0. A 32-byte stack frame saves RA and S0–S2. The slot index comes from
 * func_80029768, and a negative index skips all setup. Otherwise the record's last 64 bytes are
 * zeroed, and its fields are set from constants, two func_80014754 results, a global halfword and
 * the source record. func_801088FC then runs on the new record, and a flag is chosen by comparing
 * one field with a global word. When Pgxp.CpuTracking is set, each step is mirrored to PgxpCpu
 * under its MIPS register number (29 = SP, 31 = RA, 16–18 = S0–S2).
 */
namespace Recompiled;

using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime.Context;
using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class CastlevaniaChronicles_stage2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107C44(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
        // here.
        PSMemory mem = (PSMemory)m;
        uint addr;
        uint oldSP = c.SP;
        // Frame layout: S0 at SP+16, S1 at +20, S2 at +24 and RA at +28, all reloaded from the
        // same slots before returning.
        c.SP -= 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, oldSP);
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        // The source record pointer moves into S2 because callee-saved registers keep it intact
        // across the three calls below.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        mem.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.RA = 2148564064;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80029768(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        // A negative index skips all record setup: only V0 is set to twice the result, then the
        // saved registers are restored.
        if ((int)c.A0 < 0)
        {
            uint o0 = c.A0;
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, o0);
        }
        else
        {
            uint o0 = c.A0;
            // The next steps build the byte offset index*180 with shifts and adds: V0 = 3*index,
            // V1 = 48*index - 3*index = 45*index, then times 4. For index 2: 6, 96, 90, 360.
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, o0);
            uint oldV0 = c.V0;
            uint oldA0_5 = c.A0;
            c.V0 = oldV0 + oldA0_5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, oldV0, oldA0_5);
            c.A0 = 15;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            uint oldV0_1 = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, oldV0_1);
            uint oldV1 = c.V1;
            uint oldV0_2 = c.V0;
            c.V1 = oldV1 - oldV0_2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, oldV1, oldV0_2);
            uint oldV1_1 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, oldV1_1);
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint oldV0_0 = c.V0;
            c.V0 = c.V0 - 22456;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22456, c.V0, oldV0_0);
            uint oldV1_2 = c.V1;
            uint oldV0_3 = c.V0;
            // S0 points at the chosen record, which is the table base (Lui constant minus 22456)
            // plus index*180.
            c.S0 = oldV1_2 + oldV0_3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, oldV1_2, oldV0_3);
            uint oldS0 = c.S0;
            c.V0 = c.S0 + 60;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 60, c.V0, oldS0);
            // A0 counts from 15 down to 0, giving 16 word stores that start at S0+176 and step
            // down by 4 to S0+116. This zeroes bytes 116–179, the last 64 bytes of the record.
            while (true)
            {
                Interrupts.Poll(c, m);
                mem.WriteU32(c.V0 + 116, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 116, 0);
                uint oldA0 = c.A0;
                c.A0 = c.A0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -1, c.A0, oldA0);
                // The test comes after the store, so the pass with A0 = 0 still writes before A0
                // becomes -1 and ends the loop.
                if ((int)c.A0 < 0) break;
                uint oldV0_4 = c.V0;
                c.V0 = c.V0 - 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, oldV0_4);
            }
            uint oldV0_5 = c.V0;
            c.V0 = c.V0 - 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, oldV0_5);
            c.V0 = 155;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.S0 + 1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1, c.V0);
            c.RA = 2148564140;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint address1 = c.V1 - 28088;
            // A signed halfword is read from a fixed global address (Lui constant minus 28088).
            c.V1 = (uint)(short)mem.ReadU16(address1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address1, c.V1);
            uint oldV0_6 = c.V0;
            c.V0 = c.V0 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, oldV0_6);
            uint oldV0_7 = c.V0;
            uint oldV1_4 = c.V1;
            // Field +88 becomes (low byte of the func_80014754 result + global halfword) shifted
            // left 8. For a result of 0x20 and a halfword of 100, this is (32+100)<<8 = 33792.
            c.V0 = oldV0_7 + oldV1_4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, oldV0_7, oldV1_4);
            uint oldV0_8 = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, oldV0_8);
            mem.WriteU32(c.S0 + 88, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
            c.RA = 2148564168;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            // For a negative value, adding 255 before the arithmetic shift makes the divide by 256
            // round toward zero, so the following subtract gives a remainder with the sign of A0.
            if ((int)c.A0 >= 0)
            {
                c.V1 = 65536;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 65536;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint oldA0 = c.A0;
                c.V0 = c.A0 + 255;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, 255, c.V0, oldA0);
            }
            uint oldV1_5 = c.V1;
            c.V1 = c.V1 | 4096;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 4096, c.V1, oldV1_5);
            uint oldV0_9 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, oldV0_9);
            uint oldV0_10 = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, oldV0_10);
            uint oldA0_2 = c.A0;
            uint oldV0_11 = c.V0;
            // V0 = A0 minus A0 rounded toward zero to a multiple of 256, which lies in -255..255.
            // For 300 this is 300-256 = 44, and for -300 it is -300-(-256) = -44.
            c.V0 = oldA0_2 - oldV0_11;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, oldA0_2, oldV0_11);
            uint oldV0_12 = c.V0;
            uint oldV1_6 = c.V1;
            c.V0 = oldV0_12 + oldV1_6;
            // The remainder is added to 0x11000 (69632). For 300 the stored value is 69676, and
            // for -300 it is 69588.
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, oldV0_12, oldV1_6);
            c.S1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            mem.WriteU32(c.S0 + 92, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);
            // This constant is -192 as a 32-bit two's-complement word.
            c.V0 = 4294967104;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.S0 + 100, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);
            c.V0 = 6;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.S0 + 128, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 128, c.V0);
            mem.WriteU32(c.S0 + 132, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 132, c.V0);
            // V0 = 3 is written to byte +3 further down. S1 = 1 supplies bytes +2 and +4 and,
            // later, one value of the +6 flag.
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.S0 + 5, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, 0);
            mem.WriteU16(c.S0 + 84, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84, 0);
            mem.WriteU8(c.S0 + 2, (byte)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, c.S1);
            mem.WriteU16(c.S0 + 82, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 82, 0);
            mem.WriteU32(c.S0 + 144, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 144, 0);
            mem.WriteU32(c.S0 + 148, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 148, 0);
            mem.WriteU8(c.S0 + 4, (byte)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, c.S1);
            mem.WriteU8(c.S0 + 3, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
            // Byte +8 of the new record is copied from byte +8 of the source record.
            c.V0 = mem.ReadU8(c.S2 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            mem.WriteU8(c.S0 + 8, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8, c.V0);
            c.RA = 2148564284;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_801088FC gets the new record in A0. S0, S1 and S2 still hold the record, the
            // constant 1 and the source pointer after it returns.
            func_801088FC(c, m);
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Field +88 is re-read rather than reused from a register, so any change func_801088FC
            // made to it is what gets compared.
            c.V1 = mem.ReadU32(c.S0 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88, c.V1);
            uint address2 = c.V0 - 22520;
            c.V0 = mem.ReadU32(address2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
            uint orig_V0_v1 = c.V0;
            uint orig_V1_v1 = c.V1;
            // This is a signed compare. Byte +6 becomes 0 when the global word at the Lui constant
            // minus 22520 is less than field +88, and 1 otherwise.
            c.V0 = (uint)((int)orig_V0_v1 < (int)orig_V1_v1 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, orig_V0_v1, orig_V1_v1);
            if (c.V0 != 0)
            {
                mem.WriteU8(c.S0 + 6, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, 0);
            }
            else
            {
                mem.WriteU8(c.S0 + 6, (byte)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, c.S1);
            }
            // In the source record, the word at +120 is incremented and the halfword at +132 is
            // copied to +84.
            c.V0 = mem.ReadU32(c.S2 + 120);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 120, c.V0);
            c.V1 = mem.ReadU16(c.S2 + 132);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 132, c.V1);
            uint oldV0_19 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, oldV0_19);
            mem.WriteU32(c.S2 + 120, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 120, c.V0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S2 + 84, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S2 + 84, c.V1);
            mem.WriteU8(c.S0 + 16, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16, c.V0);
            // Only the low 16 bits are stored, so fields +18 and +20 receive -8 and -32 as signed
            // halfwords, and +22 and +24 receive 16 and 64.
            c.V0 = 4294967288;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 18, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18, c.V0);
            c.V0 = 4294967264;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20, c.V0);
            c.V0 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 22, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22, c.V0);
            c.V0 = 64;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24, c.V0);
        }
        // Both paths end here. RA, S2, S1 and S0 come back from their frame slots before SP is
        // raised by 32 again.
        c.RA = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S2 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint oldSP_1 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, oldSP_1);
        return;
    }
}
