/*
 * Asks func_80029658 for a record index and, when it returns something other than -1, fills the
 * 180-byte record at that index in a global table from the source record passed in A0. The call
 * gets A0 = 161, the source words at +88 and +92, and A3 = 255. The table fill clears sixteen
 * words, writes fixed halfword and byte fields, and copies source fields, some moved by 1024
 * depending on the source byte at +6. It also copies two bytes from a second global block and
 * stores a pointer back to the source record. Each step is followed by a PgxpCpu call that runs
 * only while Pgxp.CpuTracking is set, using MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

/// <summary>
/// CastlevaniaChronicles - func_80116730 (VRAM 0x80116730)
/// Calls : func_80029658
/// </summary>
public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>
    /// VRAM 0x80116730
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80116730(CpuContext c, IMemory m)
    {
        // The concrete PSMemory does the loads and stores here, while the callee and
        // Interrupts.Poll still receive the interface m.
        var mm = (PSMemory)m;
        uint tmp;
        // Opens a 40-byte frame: S0 is saved at SP+32 and RA at SP+36, and both are restored
        // before SP is raised by 40 at the end, on both paths.
        c.SP -= 40;
        // Register numbers in the PgxpCpu calls follow MIPS numbering: 29 is SP, 16 is S0, 4 is
        // A0, 5 to 7 are A1 to A3, 31 is RA.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, c.SP + 40);
        mm.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        // S0 keeps the source record pointer across the call, because A0 is then reused as an
        // argument, a loop counter and a record address.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.A0 = 161;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        mm.WriteU32(c.SP + 36, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
        // Call arguments are A0 = 161, A1 = source word +88, A2 = source word +92 and A3 = 255.
        c.A1 = mm.ReadU32(c.S0 + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 88, c.A1);
        c.A2 = mm.ReadU32(c.S0 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 92, c.A2);
        c.A3 = 255;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        // 2148624212 is 0x80116754, 36 bytes past this routine's start, set as the return address
        // of the call.
        c.RA = 2148624212;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80029658(c, m); // jal func_80029658
        // The callee's V0 becomes A2, the record index; 0xFFFFFFFF (-1) skips every table write
        // and goes straight to the frame teardown.
        c.A2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
        c.V0 = 4294967295;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // A0 = 0 starts the clearing loop's counter.
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        if (c.A2 != c.V0)
        {
            // A1 = 0x80060000 - 22456, the base address of the record table.
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            tmp = c.V0;
            c.A1 = c.V0 - 22456u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)-22456), c.A1, tmp);
            uint rs = c.A2;
            // Computes index*180 with shifts and adds: 2i+i = 3i, 3i<<4 = 48i, 48i-3i = 45i,
            // 45i<<2 = 180i; index 2 gives 360.
            c.V1 = c.A2 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 1, c.V1, rs);
            uint rs2 = c.V1, rt1 = c.A2;
            c.V1 = rs2 + rt1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, rs2, rt1);
            uint rt2 = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, rt2);
            uint rs3 = c.V0, rt3 = c.V1;
            c.V0 = rs3 - rt3;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, rs3, rt3);
            uint rt4 = c.V0;
            c.V1 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, rt4);
            // Clears 16 words from record+116 to record+176 inclusive; the exit test comes before
            // the step of 4, so the last store lands at 116+60.
            while (true)
            {
                // Interrupts are polled once per iteration, before that iteration's store.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                uint rs4 = c.V1, rt5 = c.A1;
                c.V0 = rs4 + rt5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 5, c.V0, rs4, rt5);
                mm.WriteU32(c.V0 + 116, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 116, 0);
                uint rs5 = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, rs5);
                uint rs6 = c.A0;
                // Signed compare: the loop ends once the counter reaches 16, after 16 stores.
                c.V0 = ((int)c.A0 < 16) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)16), c.V0, rs6);
                if (c.V0 == 0) break;
                uint rs7 = c.V1;
                c.V1 = c.V1 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)4), c.V1, rs7);
            }
            uint rs8 = c.V1;
            c.V1 = c.V1 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)4), c.V1, rs8);
            // A1 = table base + 18 (22456 - 22438), so V1 below is the address of the record's
            // offset 18.
            c.A1 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint tmp3 = c.A1;
            c.A1 = c.A1 - 22438u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)-22438), c.A1, tmp3);
            uint rs9 = c.A2;
            // Same 180*index computation as before the loop, now kept in A0 for reuse.
            c.V0 = c.A2 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, rs9);
            uint rs10 = c.V0, rt6 = c.A2;
            c.V0 = rs10 + rt6;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, rs10, rt6);
            uint rt7 = c.V0;
            c.A0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 4, c.A0, rt7);
            uint rs11 = c.A0, rt8 = c.V0;
            c.A0 = rs11 - rt8;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, rs11, rt8);
            uint rt9 = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, rt9);
            uint rs12 = c.A0, rt10 = c.A1;
            c.V1 = rs12 + rt10;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 5, c.V1, rs12, rt10);
            // Halfwords at record+18, +20, +22 and +24 get 0xFFF8 (-8), 0xFFF0 (-16), 16 and 16;
            // only the low 16 bits of V0 are stored.
            c.V0 = 4294967288;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mm.WriteU16(c.V1 + 0, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 0, c.V0);
            c.V0 = 4294967280;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mm.WriteU16(c.V1 + 2, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 2, c.V0);
            c.V0 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            uint tmp6 = c.A1;
            // Subtracting 18 turns A1 back into the table base, so A0 becomes the record's own
            // address.
            c.A1 = c.A1 - 18u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)-18), c.A1, tmp6);
            uint rs13 = c.A0, rt11 = c.A1;
            c.A0 = rs13 + rt11;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 5, c.A0, rs13, rt11);
            mm.WriteU16(c.V1 + 4, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 4, c.V0);
            mm.WriteU16(c.V1 + 6, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 6, c.V0);
            c.V1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.V0 = 65;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Byte fields set here: +5 = 65, +4 = 1, +2 = 1, +3 = 3, +16 = 1 and +0 = 0; the
            // halfword at +84 is cleared.
            mm.WriteU8(c.A0 + 5, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5, c.V0);
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mm.WriteU8(c.A0 + 4, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4, c.V1);
            mm.WriteU8(c.A0 + 2, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2, c.V1);
            mm.WriteU16(c.A0 + 84, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 84, 0);
            mm.WriteU8(c.A0 + 3, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3, c.V0);
            mm.WriteU8(c.A0 + 16, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 16, c.V1);
            // The source byte at +6 is copied to record+6 and chooses the sign of the 1024 offset
            // below.
            c.V0 = mm.ReadU8(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            mm.WriteU8(c.A0 + 0, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0, 0);
            mm.WriteU8(c.A0 + 6, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 6, c.V0);
            uint rs17 = c.V0;
            c.V0 = c.V0 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)255), c.V0, rs17);
            // A nonzero source byte gives record+88 = source+88 - 1024, zero gives + 1024;
            // source+88 = 5000 yields 3976 or 6024, with 32-bit wraparound.
            if (c.V0 != 0)
            {
                c.V0 = mm.ReadU32(c.S0 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                uint tmp14 = c.V0;
                c.V0 = c.V0 - 1024u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-1024), c.V0, tmp14);
            }
            else
            {
                c.V0 = mm.ReadU32(c.S0 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                uint tmp15 = c.V0;
                c.V0 = c.V0 + 1024u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1024), c.V0, tmp15);
            }
            mm.WriteU32(c.A0 + 88, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 88, c.V0);
            // A0 is set again to table base + 180*index, the same record address used above.
            c.A0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint tmp16 = c.A0;
            c.A0 = c.A0 - 22456u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-22456), c.A0, tmp16);
            uint rs18 = c.A2;
            c.V1 = c.A2 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 1, c.V1, rs18);
            uint rs19 = c.V1, rt14 = c.A2;
            c.V1 = rs19 + rt14;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, rs19, rt14);
            uint rt15 = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, rt15);
            uint rs20 = c.V0, rt16 = c.V1;
            c.V0 = rs20 - rt16;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, rs20, rt16);
            uint rt17 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, rt17);
            uint rs21 = c.V0, rt18 = c.A0;
            c.A0 = rs21 + rt18;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, rs21, rt18);
            c.V0 = mm.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
            // 196608 is 0x30000 (3 << 16) and goes to both record+96 and record+100.
            c.V1 = 196608;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            mm.WriteU32(c.A0 + 100, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 100, c.V1);
            mm.WriteU32(c.A0 + 96, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 96, c.V1);
            uint tmp23 = c.V0;
            // record+92 = source+92 + 1024 on every path, whatever the source byte holds.
            c.V0 = c.V0 + 1024u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1024), c.V0, tmp23);
            mm.WriteU32(c.A0 + 92, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 92, c.V0);
            c.V1 = mm.ReadU8(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Only a source byte of exactly 1 replaces record+96 with 0xFFFD0000, the negation of
            // 0x30000; a byte of 2 still gets -1024 at +88 but keeps 0x30000. record+132 is 24 in
            // both branches.
            if (c.V1 != c.V0)
            {
                c.V0 = 24;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 24;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 4294770688;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mm.WriteU32(c.A0 + 96, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 96, c.V0);
                c.V0 = 24;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            mm.WriteU32(c.A0 + 132, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 132, c.V0);
            // V0 = 0x80120000 - 26372, a separate global block; its bytes at +48 and +49 are
            // zero-extended into the words record+136 and record+144.
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            tmp = c.V0;
            c.V0 = c.V0 - 26372u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-26372), c.V0, tmp);
            c.V1 = mm.ReadU8(c.V0 + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // record+140 is cleared to zero.
            mm.WriteU32(c.A0 + 140, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 140, 0);
            mm.WriteU32(c.A0 + 136, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 136, c.V1);
            c.V0 = mm.ReadU8(c.V0 + 49);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // record+176 gets the source pointer, replacing the zero the clearing loop stored
            // there.
            mm.WriteU32(c.A0 + 176, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.A0 + 176, c.S0);
            mm.WriteU32(c.A0 + 144, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 144, c.V0);
        }
        // Restores RA and S0 from the frame; this runs on both paths, including when the callee
        // returned -1.
        c.RA = mm.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S0 = mm.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
        uint rs22 = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, rs22);
    }
}
