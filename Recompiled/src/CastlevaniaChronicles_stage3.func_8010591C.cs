/*
 * Updates one object record, whose address arrives in A0, according to its type byte at offset 8,
 * running a MIPS routine on the CpuContext registers and PSMemory. The byte selects one of six
 * paths: 128, 129, 130, 134, 141 and 142 together, and every other value. Each path writes its own
 * mix of fields between offsets 2 and 116 of the record. Paths 128 and 141/142 call func_80014754
 * twice and turn the low bits of its V0 result into signed offsets. Path 134 gives func_8001468C
 * two stack slots and reads them back, and paths 129 and 130 compare the record's word at offset
 * 88 with a fixed global word. When Pgxp.CpuTracking is set, each register and memory step is also
 * reported to PgxpCpu, using MIPS register numbers (29 is SP, 16 is S0, 31 is RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// The only result is a set of writes to the record; nothing is returned in V0 on purpose.
    /// A0–A2, V0 and V1 are overwritten, while S0 and RA are saved in a 32-byte frame and restored
    /// before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010591C(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless the IMemory passed in is a PSMemory.
        var mem = (PSMemory)m;
        uint sp_old;

        // The frame holds S0 at SP+24 and RA at SP+28. The halfwords at SP+16 and SP+18 are
        // scratch space, used only on the 134 path.
        sp_old = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, sp_old);
        mem.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        // S0 keeps the record pointer for the whole routine, including after each call. This
        // relies on callees preserving S0, as the MIPS calling convention requires.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // A2 = 1 is reused as the constant 1 stored at offsets 4, 2 and 6 on several paths.
        c.A2 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        mem.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
        // ReadU8 yields 0..255, so the mask below leaves the value unchanged. A1 keeps the raw
        // byte for the 141/142 range test.
        c.A1 = mem.ReadU8(c.S0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        // V1 = 128 is both a comparison value and the byte stored at +5 on the 128 path and the
        // halfword stored at +86 on the 141/142 path.
        c.V1 = 128;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        c.A0 = c.A1 & 255;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 5, 255, c.A0, c.A1);
        if (c.A0 != c.V1)
        {
            // Offset 4 is set to 1 on every path; the 128 path does this on its own branch.
            mem.WriteU8(c.S0 + 4, (byte)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, c.A2);
            c.V0 = 129;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.A0 != c.V0)
            {
                c.V0 = 130;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.A0 != c.V0)
                {
                    c.V0 = 134;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A0 != c.V0)
                    {
                        // Range test in one comparison: (b + 115) & 255 is below 2 only for b =
                        // 141 (gives 0) and b = 142 (gives 1). For example, b = 140 gives 255 and
                        // b = 143 gives 2, and both fail.
                        var t20 = c.A1;
                        c.V0 = c.A1 + 115;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 115, c.V0, t20);
                        var t21 = c.V0;
                        c.V0 = c.V0 & 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, t21);
                        var t22 = c.V0;
                        c.V0 = c.V0 < 2u ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, t22);
                        // Default path, for any type byte other than the six handled values.
                        if (c.V0 == 0)
                        {
                            // The constants are stored as halfwords, so -8 becomes 0xFFF8. Offsets
                            // 18, 20, 22 and 24 end up holding -8, -16, 16 and 48.
                            c.V0 = 4294967288u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU16(c.S0 + 18, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18, c.V0);
                            c.V0 = 4294967280u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU16(c.S0 + 20, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20, c.V0);
                            c.V0 = 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU16(c.S0 + 22, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22, c.V0);
                            c.V0 = 48;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU16(c.S0 + 24, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24, c.V0);
                            c.V0 = 32;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Offset 3 becomes 0, offset 2 becomes 32, the halfword at 84 becomes
                            // 0 and offset 5 becomes 0.
                            mem.WriteU8(c.S0 + 3, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                            mem.WriteU8(c.S0 + 2, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, c.V0);
                            mem.WriteU16(c.S0 + 84, (ushort)0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 84, 0u);
                            mem.WriteU8(c.S0 + 5, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, 0);
                        }
                        else
                        {
                            c.V0 = 4294967288u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // The type byte (141 or 142) is read again so it can be copied into
                            // offset 5.
                            c.V0 = mem.ReadU8(c.S0 + 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            mem.WriteU8(c.S0 + 3, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                            // The halfword at 86 takes 128 from V1.
                            mem.WriteU16(c.S0 + 86, (ushort)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86, c.V1);
                            mem.WriteU8(c.S0 + 5, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                            // RA is loaded with the return address a MIPS call from this point
                            // would leave.
                            c.RA = 2148555520u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // The low byte of the result minus 127 lies in -127..128 and goes to
                            // +96. For example, a return of 0x1FF gives 255 and then 128.
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            var t23 = c.V0;
                            c.V0 = c.V0 & 255;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, t23);
                            var t24 = c.V0;
                            c.V0 = c.V0 - 127;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -127, c.V0, t24);
                            mem.WriteU32(c.S0 + 96, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                            c.RA = 2148555536u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // The low byte of the second result minus 512 lies in -512..-257 and
                            // goes to +100.
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            var t25 = c.V0;
                            c.V0 = c.V0 & 255;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, t25);
                            var t26 = c.V0;
                            c.V0 = c.V0 - 512;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -512, c.V0, t26);
                            mem.WriteU32(c.S0 + 100, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                        }
                    }
                    else
                    {
                        // Path for type 134.
                        var t10 = c.A1;
                        c.V0 = c.A1 + 115;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 115, c.V0, t10);
                        // 655360 | 32768 = 688128, which is stored into the word at +88 below.
                        c.V1 = 655360u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        var t11 = c.V1;
                        c.V1 = c.V1 | 32768;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 32768, c.V1, t11);
                        c.V0 = 4294967288u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Offsets 18 and 20 get -8, and offsets 22 and 24 get 16. The 129 path
                        // writes the same values.
                        mem.WriteU16(c.S0 + 18, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18, c.V0);
                        mem.WriteU16(c.S0 + 20, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20, c.V0);
                        c.V0 = 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.S0 + 22, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22, c.V0);
                        mem.WriteU16(c.S0 + 24, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24, c.V0);
                        c.V0 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Offset 3 becomes 2, offset 2 becomes 1 from A2, and offset 5 becomes
                        // 134.
                        mem.WriteU8(c.S0 + 3, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
                        // V0 is the base of a fixed global halfword, which is loaded sign-extended
                        // into A0.
                        c.V0 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // This store must come before A2 is reused as a stack pointer a few lines
                        // later, or offset 2 would get a pointer's low byte instead of 1.
                        mem.WriteU8(c.S0 + 2, (byte)c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, c.A2);
                        mem.WriteU8(c.S0 + 5, (byte)c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.A0);
                        c.A0 = (uint)(short)mem.ReadU16(c.V0 - 21272);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 - 21272, c.A0);
                        // V0 = 0x8000 is built with ori from register zero and then stored at +92.
                        c.V0 = 32768;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 32768, c.V0, 0u);
                        var t12 = c.SP;
                        // A1 and A2 point to the scratch halfwords at SP+16 and SP+18, which are
                        // read back after func_8001468C returns.
                        c.A1 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, t12);
                        var t13 = c.SP;
                        c.A2 = c.SP + 18;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 18, c.A2, t13);
                        mem.WriteU32(c.S0 + 88, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 88, c.V1);
                        mem.WriteU32(c.S0 + 92, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);
                        var t14 = c.A0;
                        // The argument is (h + 128) & 255. For example, h = -128 gives 0 and h = 5
                        // gives 133.
                        c.A0 = c.A0 + 128;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 128, c.A0, t14);
                        var t15 = c.A0;
                        c.A0 = c.A0 & 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 255, c.A0, t15);
                        c.RA = 2148555440u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001468C(c, m);
                        // ReadU16 zero-extends the value, but the shift pair below makes it
                        // signed. Offsets 86 and 116 are cleared between the two reads.
                        c.V1 = mem.ReadU16(c.SP + 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 16, c.V1);
                        mem.WriteU16(c.S0 + 86, (ushort)0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 86, 0u);
                        mem.WriteU32(c.S0 + 116, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 116, 0u);
                        c.V0 = mem.ReadU16(c.SP + 18);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 18, c.V0);
                        var t16 = c.V1;
                        // Shifting left by 16 and then arithmetically right by 19 sign-extends the
                        // 16-bit value and divides it by 8, rounding down. For example, 0xFFF0
                        // (-16) gives -2, 0xFFF1 (-15) gives -2, and 80 gives 10.
                        c.V1 = c.V1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, t16);
                        var t17 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 19);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 19, c.V1, t17);
                        var t18 = c.V0;
                        c.V0 = c.V0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t18);
                        var t19 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 19);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 19, c.V0, t19);
                        // Offset 96 gets the scaled SP+16 value and offset 100 gets the scaled
                        // SP+18 value.
                        mem.WriteU32(c.S0 + 96, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 96, c.V1);
                        mem.WriteU32(c.S0 + 100, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                    }
                }
                else
                {
                    c.V0 = 134;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // V0 becomes the base of a fixed global word. The 129 path reads the same
                    // word.
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Offset 2 becomes 0, offset 5 becomes 130, the halfword at 86 becomes 0 and
                    // offset 3 becomes 0.
                    mem.WriteU8(c.S0 + 2, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, 0);
                    mem.WriteU8(c.S0 + 5, (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.A0);
                    mem.WriteU16(c.S0 + 86, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 86, 0u);
                    mem.WriteU8(c.S0 + 3, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                    var address1 = c.V0 - 22520;
                    c.V0 = mem.ReadU32(address1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
                    c.V1 = mem.ReadU32(c.S0 + 88);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88, c.V1);
                    var t4 = c.V0;
                    var t5 = c.V1;
                    // Signed comparison: is the global less than the record's word at +88?
                    c.V0 = (int)t4 < (int)t5 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, t4, t5);
                    // If the global is below the field, the field grows by 1280; otherwise,
                    // including when they are equal, it shrinks by 1280. For example, with a
                    // global of 0, a field of 100 becomes 1380 and a field of -50 becomes -1330.
                    if (c.V0 != 0)
                    {
                        var t6 = c.V1;
                        c.V0 = c.V1 + 1280;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1280, c.V0, t6);
                    }
                    else
                    {
                        var t7 = c.V1;
                        c.V0 = c.V1 + 1280;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1280, c.V0, t7);
                        var t8 = c.V1;
                        c.V0 = c.V1 - 1280;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -1280, c.V0, t8);
                    }
                    mem.WriteU32(c.S0 + 88, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
                    c.V0 = mem.ReadU32(c.S0 + 92);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                    var t9 = c.V0;
                    // The word at +92 drops by 8448 each time this path runs, wrapping as a 32-bit
                    // value.
                    c.V0 = c.V0 - 8448;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8448, c.V0, t9);
                    mem.WriteU32(c.S0 + 92, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);
                }
            }
            else
            {
                // Path for type 129.
                c.V0 = 130;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 4294967288u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.S0 + 18, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18, c.V0);
                mem.WriteU16(c.S0 + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20, c.V0);
                c.V0 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.S0 + 22, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22, c.V0);
                mem.WriteU16(c.S0 + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24, c.V0);
                // 4294966272 is -1024 as a 32-bit value, written to +100.
                c.V0 = 4294966272u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S0 + 100, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Offset 3 becomes 3, offset 2 becomes 1, offset 5 becomes 129, +96 becomes 0 and
                // the halfword at 86 becomes 0.
                mem.WriteU8(c.S0 + 3, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
                // The field at +88 is read before V1 is reused as the global's base.
                c.V0 = mem.ReadU32(c.S0 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                mem.WriteU8(c.S0 + 2, (byte)c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, c.A2);
                mem.WriteU8(c.S0 + 5, (byte)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.A0);
                mem.WriteU32(c.S0 + 96, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96, 0u);
                mem.WriteU16(c.S0 + 86, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 86, 0u);
                var address2 = c.V1 - 22520;
                c.V1 = mem.ReadU32(address2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address2, c.V1);
                var t2 = c.V0;
                var t3 = c.V1;
                // Offset 6 becomes 1 when the field at +88 is below the global (signed), and 0
                // otherwise, including when they are equal.
                c.V0 = (int)t2 < (int)t3 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, t2, t3);
                if (c.V0 != 0)
                {
                    mem.WriteU8(c.S0 + 6, (byte)c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, c.A2);
                }
                else
                {
                    mem.WriteU8(c.S0 + 6, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, 0);
                }
            }
        }
        else
        {
            // Path for type 128: offset 4 becomes 1, offset 5 becomes 128, and offsets 3 and 2
            // become 0.
            mem.WriteU8(c.S0 + 4, (byte)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, c.A2);
            mem.WriteU8(c.S0 + 5, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V1);
            mem.WriteU8(c.S0 + 3, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
            mem.WriteU8(c.S0 + 2, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, 0);
            c.RA = 2148555092u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The low 5 bits minus 16 lie in -16..15. Shifted left by 8, that is -4096..3840,
            // which is added to the word at +92. For example, a result of 0x23 gives 3, then -13,
            // then -3328.
            CastlevaniaChronicles_main.func_80014754(c, m);
            var t0 = c.V0;
            c.V0 = c.V0 & 31;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 31, c.V0, t0);
            var t1 = c.V0;
            c.V0 = c.V0 - 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, t1);
            c.V1 = mem.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92, c.V1);
            var t2 = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, t2);
            var t3 = c.V1;
            var t4 = c.V0;
            c.V1 = t3 + t4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t3, t4);
            mem.WriteU32(c.S0 + 92, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 92, c.V1);
            c.RA = 2148555120u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The low byte minus 128, in -128..127, goes to +96.
            CastlevaniaChronicles_main.func_80014754(c, m);
            var t5 = c.V0;
            c.V0 = c.V0 & 255;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, t5);
            var t6 = c.V0;
            c.V0 = c.V0 - 128;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -128, c.V0, t6);
            mem.WriteU32(c.S0 + 96, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
            // Offset 100 becomes -1 and the halfword at 86 becomes 64.
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.S0 + 100, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);
            c.V0 = 64;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 86, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
        }
        // The epilogue reads the same offsets the prologue wrote, then releases the 32-byte frame.
        c.RA = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S0 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        sp_old = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, sp_old);
    }
}
