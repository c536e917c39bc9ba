/*
 * Fills one sprite record at SP+16 four times and passes it to
 * CastlevaniaChronicles_main.GsSortFastSprite after each fill, then restores saved registers and
 * releases a 136-byte stack frame. Each pass rewrites only some fields, so any field a pass skips
 * keeps its value from the previous call or from entry. The 16-bit field at SP+20 is always a word
 * shifted arithmetically right by 8 plus a constant. When Pgxp.CpuTracking is on, each register
 * and memory write is mirrored to the Pgxp tracker under the register number it affects.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_ending {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801054A0_ending(CpuContext c, IMemory m) {
            // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
            // here.
            PSMemory psMem = (PSMemory)m;
            // First pass: A0 and A1 are not set before this call, so it uses them as they hold on
            // entry; SP+22 and SP+28 also keep whatever they held on entry.
            psMem.WriteU16(c.SP + 24, (ushort)c.S3);
            if (Pgxp.CpuTracking) Sh(19, c.SP + 24, c.S3);
            psMem.WriteU16(c.SP + 26, (ushort)c.S2);
            if (Pgxp.CpuTracking) Sh(18, c.SP + 26, c.S2);
            uint old43 = c.V1;
            // The arithmetic shift keeps the sign. For example, V1 = 0x5000 becomes 80, then 104
            // after adding 24, and only the low 16 bits are stored at SP+20.
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) Sra(3, 3, 8, c.V1, old43);
            uint old44 = c.V1;
            c.V1 = c.V1 + 24;
            if (Pgxp.CpuTracking) Addi(3, 3, (short)24, c.V1, old44);
            psMem.WriteU16(c.SP + 20, (ushort)c.V1);
            if (Pgxp.CpuTracking) Sh(3, c.SP + 20, c.V1);
            // The word at S6+132 is a base address indexed by S0; the byte read from there becomes
            // the byte field at SP+30.
            c.V0 = psMem.ReadU32((uint)(c.S6 + 132));
            if (Pgxp.CpuTracking) Lw(2, c.S6 + 132, c.V0);
            c.A2 = 11;
            if (Pgxp.CpuTracking) Const(6, c.A2);
            uint old45 = c.S0;
            uint old46 = c.V0;
            c.V0 = old45 + old46;
            if (Pgxp.CpuTracking) Add(2, 16, 2, c.V0, old45, old46);
            c.V1 = psMem.ReadU8(c.V0);
            // A byte load carries no tracked value, so register 3 is marked untracked instead of
            // copied.
            if (Pgxp.CpuTracking) Invalidate(3);
            c.V0 = 9;
            if (Pgxp.CpuTracking) Const(2, c.V0);
            psMem.WriteU8(c.SP + 31, 0);
            if (Pgxp.CpuTracking) InvalidateMem(c.SP + 31, 0);
            psMem.WriteU16(c.SP + 32, (ushort)c.S1);
            if (Pgxp.CpuTracking) Sh(17, c.SP + 32, c.S1);
            psMem.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking) Sh(2, c.SP + 34, c.V0);
            psMem.WriteU8(c.SP + 30, (byte)c.V1);
            if (Pgxp.CpuTracking) InvalidateMem(c.SP + 30, c.V1);
            // RA is loaded with a constant before each call; the caller's own RA is restored from
            // SP+132 at the end.
            c.RA = 2148553948;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);

            // Second pass: from here on, A0 points at the record at SP+16 and A1 is copied from
            // S7, with A2 = 11.
            uint old47 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) Addi(4, 29, (short)16, c.A0, old47);
            c.A1 = c.S7;
            if (Pgxp.CpuTracking) Move(5, 23, c.A1);
            c.A2 = 11;
            if (Pgxp.CpuTracking) Const(6, c.A2);
            c.V0 = 96;
            if (Pgxp.CpuTracking) Const(2, c.V0);
            // S2 = 112 and S4 = 7 are held in saved registers because later passes reuse them: 112
            // becomes the byte at SP+31 in the third pass and 7 goes to SP+28 in the fourth.
            c.S2 = 112;
            if (Pgxp.CpuTracking) Const(18, c.S2);
            c.V1 = psMem.ReadU32((uint)(c.S6 + 88));
            if (Pgxp.CpuTracking) Lw(3, c.S6 + 88, c.V1);
            c.S4 = 7;
            if (Pgxp.CpuTracking) Const(20, c.S4);
            psMem.WriteU16(c.SP + 22, (ushort)c.V0);
            if (Pgxp.CpuTracking) Sh(2, c.SP + 22, c.V0);
            psMem.WriteU16(c.SP + 24, (ushort)c.S5);
            if (Pgxp.CpuTracking) Sh(21, c.SP + 24, c.S5);
            psMem.WriteU16(c.SP + 26, (ushort)c.S2);
            if (Pgxp.CpuTracking) Sh(18, c.SP + 26, c.S2);
            psMem.WriteU8(c.SP + 30, 0);
            if (Pgxp.CpuTracking) InvalidateMem(c.SP + 30, 0);
            psMem.WriteU8(c.SP + 31, 0);
            if (Pgxp.CpuTracking) InvalidateMem(c.SP + 31, 0);
            psMem.WriteU16(c.SP + 32, (ushort)c.S1);
            if (Pgxp.CpuTracking) Sh(17, c.SP + 32, c.S1);
            psMem.WriteU16(c.SP + 34, (ushort)c.S4);
            if (Pgxp.CpuTracking) Sh(20, c.SP + 34, c.S4);
            uint old48 = c.V1;
            // Same shift, but minus 32. A word of 0x1000 gives 16 - 32 = -16, stored as 0xFFF0, so
            // this field can wrap to a negative 16-bit value.
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) Sra(3, 3, 8, c.V1, old48);
            uint old49 = c.V1;
            c.V1 = c.V1 - 32;
            if (Pgxp.CpuTracking) Addi(3, 3, (short)-32, c.V1, old49);
            psMem.WriteU16(c.SP + 20, (ushort)c.V1);
            if (Pgxp.CpuTracking) Sh(3, c.SP + 20, c.V1);
            c.RA = 2148554020;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);

            // Third pass reads the S6+88 word again with the same -32 offset, so SP+20 matches the
            // second pass unless that word changed during the call.
            uint old50 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) Addi(4, 29, (short)16, c.A0, old50);
            c.A1 = c.S7;
            if (Pgxp.CpuTracking) Move(5, 23, c.A1);
            c.A2 = 11;
            if (Pgxp.CpuTracking) Const(6, c.A2);
            c.V0 = psMem.ReadU32((uint)(c.S6 + 88));
            if (Pgxp.CpuTracking) Lw(2, c.S6 + 88, c.V0);
            // S0 = 208 replaces the index used by the first pass; the fourth pass reuses it for
            // SP+22.
            c.S0 = 208;
            if (Pgxp.CpuTracking) Const(16, c.S0);
            psMem.WriteU16(c.SP + 22, (ushort)c.S0);
            if (Pgxp.CpuTracking) Sh(16, c.SP + 22, c.S0);
            psMem.WriteU16(c.SP + 24, (ushort)c.S5);
            if (Pgxp.CpuTracking) Sh(21, c.SP + 24, c.S5);
            psMem.WriteU16(c.SP + 26, (ushort)c.S3);
            if (Pgxp.CpuTracking) Sh(19, c.SP + 26, c.S3);
            psMem.WriteU8(c.SP + 30, 0);
            if (Pgxp.CpuTracking) InvalidateMem(c.SP + 30, 0);
            // Storing S2 as a byte writes 112, the value set in the second pass.
            psMem.WriteU8(c.SP + 31, (byte)c.S2);
            if (Pgxp.CpuTracking) InvalidateMem(c.SP + 31, c.S2);
            psMem.WriteU16(c.SP + 32, (ushort)c.S1);
            if (Pgxp.CpuTracking) Sh(17, c.SP + 32, c.S1);
            // Only the low 16 bits of FP reach SP+34.
            psMem.WriteU16(c.SP + 34, (ushort)c.FP);
            if (Pgxp.CpuTracking) Sh(30, c.SP + 34, c.FP);
            uint old51 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) Sra(2, 2, 8, c.V0, old51);
            uint old52 = c.V0;
            c.V0 = c.V0 - 32;
            if (Pgxp.CpuTracking) Addi(2, 2, (short)-32, c.V0, old52);
            psMem.WriteU16(c.SP + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking) Sh(2, c.SP + 20, c.V0);
            c.RA = 2148554084;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);

            // Fourth pass: SP+28 is written only in this pass, using the 7 still held in S4.
            uint old53 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) Addi(4, 29, (short)16, c.A0, old53);
            c.A1 = c.S7;
            if (Pgxp.CpuTracking) Move(5, 23, c.A1);
            c.A2 = 11;
            if (Pgxp.CpuTracking) Const(6, c.A2);
            psMem.WriteU16(c.SP + 28, (ushort)c.S4);
            if (Pgxp.CpuTracking) Sh(20, c.SP + 28, c.S4);
            c.V1 = psMem.ReadU32((uint)(c.S6 + 88));
            if (Pgxp.CpuTracking) Lw(3, c.S6 + 88, c.V1);
            // V0 = 128 is stored both as the 16-bit field at SP+24 and as the byte at SP+31,
            // before V0 is reused for the 3 written to SP+34.
            c.V0 = 128;
            if (Pgxp.CpuTracking) Const(2, c.V0);
            psMem.WriteU16(c.SP + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) Sh(2, c.SP + 24, c.V0);
            psMem.WriteU8(c.SP + 31, (byte)c.V0);
            if (Pgxp.CpuTracking) InvalidateMem(c.SP + 31, c.V0);
            c.V0 = 3;
            if (Pgxp.CpuTracking) Const(2, c.V0);
            psMem.WriteU16(c.SP + 22, (ushort)c.S0);
            if (Pgxp.CpuTracking) Sh(16, c.SP + 22, c.S0);
            psMem.WriteU16(c.SP + 26, (ushort)c.S3);
            if (Pgxp.CpuTracking) Sh(19, c.SP + 26, c.S3);
            psMem.WriteU8(c.SP + 30, 0);
            if (Pgxp.CpuTracking) InvalidateMem(c.SP + 30, 0);
            psMem.WriteU16(c.SP + 32, (ushort)c.S1);
            if (Pgxp.CpuTracking) Sh(17, c.SP + 32, c.S1);
            psMem.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking) Sh(2, c.SP + 34, c.V0);
            uint old54 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) Sra(3, 3, 8, c.V1, old54);
            uint old55 = c.V1;
            // The offset here is -64, so a word of 0x1000 gives 16 - 64 = -48.
            c.V1 = c.V1 - 64;
            if (Pgxp.CpuTracking) Addi(3, 3, (short)-64, c.V1, old55);
            psMem.WriteU16(c.SP + 20, (ushort)c.V1);
            if (Pgxp.CpuTracking) Sh(3, c.SP + 20, c.V1);
            c.RA = 2148554156;
            if (Pgxp.CpuTracking) Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);

            // The epilogue reloads RA, FP and S7 down to S0 from SP+132 down to SP+96. The frame
            // must already hold those saved values on entry, because this method never writes
            // them.
            c.RA = psMem.ReadU32((uint)(c.SP + 132));
            if (Pgxp.CpuTracking) Lw(31, c.SP + 132, c.RA);
            c.FP = psMem.ReadU32((uint)(c.SP + 128));
            if (Pgxp.CpuTracking) Lw(30, c.SP + 128, c.FP);
            c.S7 = psMem.ReadU32((uint)(c.SP + 124));
            if (Pgxp.CpuTracking) Lw(23, c.SP + 124, c.S7);
            c.S6 = psMem.ReadU32((uint)(c.SP + 120));
            if (Pgxp.CpuTracking) Lw(22, c.SP + 120, c.S6);
            c.S5 = psMem.ReadU32((uint)(c.SP + 116));
            if (Pgxp.CpuTracking) Lw(21, c.SP + 116, c.S5);
            c.S4 = psMem.ReadU32((uint)(c.SP + 112));
            if (Pgxp.CpuTracking) Lw(20, c.SP + 112, c.S4);
            c.S3 = psMem.ReadU32((uint)(c.SP + 108));
            if (Pgxp.CpuTracking) Lw(19, c.SP + 108, c.S3);
            c.S2 = psMem.ReadU32((uint)(c.SP + 104));
            if (Pgxp.CpuTracking) Lw(18, c.SP + 104, c.S2);
            c.S1 = psMem.ReadU32((uint)(c.SP + 100));
            if (Pgxp.CpuTracking) Lw(17, c.SP + 100, c.S1);
            c.S0 = psMem.ReadU32((uint)(c.SP + 96));
            if (Pgxp.CpuTracking) Lw(16, c.SP + 96, c.S0);
            uint old56 = c.SP;
            // Adding 136 releases the frame and returns SP to its value before the frame was
            // allocated.
            c.SP = c.SP + 136;
            if (Pgxp.CpuTracking) Addi(29, 29, (short)136, c.SP, old56);
        }
    }
}
