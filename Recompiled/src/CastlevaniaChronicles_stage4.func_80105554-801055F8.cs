/*
 * Three routines work on the emulated CPU state in CpuContext and on memory through PSMemory. Each
 * register change is mirrored into the Pgxp tracker when CpuTracking is on. func_80105554 restores
 * RA and S0–S4 from a 0x28-byte stack frame and then pops the frame. func_80105574_stage4 builds a
 * signed offset from a byte-indexed halfword table and a direction byte in the record at A0, then
 * rewrites twelve 36-byte records as two running sums. func_801055F8 moves a signed step toward a
 * target and advances an 11-bit phase by that step; when the phase's top three bits change, it
 * fills slots of an eight-column table from the object at A0 and from those same records.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    /// <summary>
    /// Frame teardown. The saved registers sit from SP+0x10 (S0) up to SP+0x24 (RA), so SP must
    /// still point at the frame base. SP is raised only after every load has used the old value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80105554(CpuContext c, IMemory m)
    {
        var psMem = (PSMemory)m;
        c.RA = psMem.ReadU32(c.SP + 0x24);
        // The register numbers given to PgxpCpu are MIPS numbers: 31 for RA, then 20 down to 16
        // for S4 down to S0.
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x24, c.RA); }
        c.S4 = psMem.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 0x20, c.S4); }
        c.S3 = psMem.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x1C, c.S3); }
        c.S2 = psMem.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x18, c.S2); }
        c.S1 = psMem.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x14, c.S1); }
        c.S0 = psMem.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x10, c.S0); }
        // The value of SP before the add is kept so the tracker gets both the old and the new
        // value.
        var tmp_80105554 = c.SP;
        c.SP = c.SP + 0x28;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, tmp_80105554); }
    }

    /// <summary>
    /// A0 must point at a record whose byte at +6 picks the direction. V0, V1, A0, A1 and A2 are
    /// overwritten.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80105574_stage4(CpuContext c, IMemory m)
    {
        var psMem = (PSMemory)m;
        // 32784 is 0x8010, so V1 becomes 0x80100000, and 0x80100998 once 2456 is added. Each
        // address here is an upper half plus a sign-extended 16-bit offset.
        c.V1 = unchecked((uint)((int)(32784 & 0xFFFF) << 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V0 = unchecked((uint)((int)(32786 & 0xFFFF) << 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // The negative offset is sign-extended before the add, so this byte is read below
        // 0x80120000. It then serves as an index into a table of 4-byte entries.
        c.V0 = psMem.ReadU8(c.V0 + unchecked((uint)((short)(-19008))));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        var tmp_80105590 = c.V1;
        c.V1 = c.V1 + unchecked((uint)((short)(2456)));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)2456), c.V1, tmp_80105590); }
        var tmp_80105598 = c.V0;
        // The index is scaled by 4: index 3 lands at table+12, and the signed halfword stored
        // there is read.
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, tmp_80105598); }
        var tmp_801055A4 = c.V0;
        var tmp_801055A8_r3 = c.V1;
        c.V0 = tmp_801055A4 + tmp_801055A8_r3;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tmp_801055A4, tmp_801055A8_r3); }
        var address1 = c.V0 + 0x0;
        c.V0 = unchecked((uint)unchecked((short)(psMem.ReadU16(address1))));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address1, c.V0); }
        c.V1 = psMem.ReadU8(c.A0 + 0x6);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        var tmp_801055BC = c.V0;
        // Shifting left by 16 moves the halfword into the upper half. A halfword of -2 becomes
        // 0xFFFE0000, so the later add or subtract changes only the base's upper half and keeps
        // its low half.
        c.A1 = c.V0 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 2, 16, c.A1, tmp_801055BC); }
        c.V0 = unchecked((uint)((int)(32786 & 0xFFFF) << 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var address2 = c.V0 + unchecked((uint)((short)(-18560)));
        c.V0 = psMem.ReadU32(address2);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address2, c.V0); }
        // A nonzero byte at A0+6 gives A2 = base - offset. A zero byte gives base + offset,
        // because the else branch overwrites its own difference with the sum.
        if (c.V1 != 0)
        {
            var tmp_801055E0 = c.V0;
            var tmp_801055E4_r5 = c.A1;
            c.A2 = tmp_801055E0 - tmp_801055E4_r5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 2, 5, c.A2, tmp_801055E0, tmp_801055E4_r5); }
        }
        else
        {
            var tmp_801055EC = c.V0;
            var tmp_801055F0_r5 = c.A1;
            c.A2 = tmp_801055EC - tmp_801055F0_r5;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 2, 5, c.A2, tmp_801055EC, tmp_801055F0_r5); }
            var tmp_801055FC = c.V0;
            var tmp_80105600_r5 = c.A1;
            c.A2 = tmp_801055FC + tmp_80105600_r5;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 2, 5, c.A2, tmp_801055FC, tmp_80105600_r5); }
        }
        c.V0 = unchecked((uint)((int)(32786 & 0xFFFF) << 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // The seed for the second running sum is the word 4 bytes after the base word read above.
        c.A1 = psMem.ReadU32(c.V0 + unchecked((uint)((short)(-18556))));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + unchecked((uint)((short)(-18556))), c.A1); }
        // A0 counts records, while V1 walks the table at 0x80120000-18992 in 36-byte steps.
        c.A0 = unchecked((uint)((ushort)(0 & 0xFFFF)));
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        c.V0 = unchecked((uint)((int)(32786 & 0xFFFF) << 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var tmp_80105618 = c.V0;
        c.V1 = c.V0 + unchecked((uint)((short)(-18992)));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)-18992), c.V1, tmp_80105618); }
        // On each pass, field +0 becomes field +8 plus the previous A2, and field +4 becomes field
        // +0xC plus the previous A1. Example: seed 100 and +8 fields of 5 then 7 give +0 fields of
        // 105, then 112.
        do
        {
            // Polling once per pass lets the runtime deliver pending interrupts while the loop
            // runs.
            Interrupts.Poll(c, m);
            c.V0 = psMem.ReadU32(c.V1 + 0x8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 0x8, c.V0); }
            var tmp_80105620 = c.A0;
            c.A0 = c.A0 + unchecked((uint)((short)(1)));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, tmp_80105620); }
            var tmp_80105624 = c.V0;
            var tmp_80105628_r2 = c.A2;
            c.V0 = tmp_80105624 + tmp_80105628_r2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, tmp_80105624, tmp_80105628_r2); }
            psMem.WriteU32(c.V1 + 0x0, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1, c.V0); }
            c.V0 = psMem.ReadU32(c.V1 + 0xC);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 0xC, c.V0); }
            // Reading back the stored word carries the new running value on to the next record.
            c.A2 = psMem.ReadU32(c.V1 + 0x0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V1, c.A2); }
            var tmp_80105640 = c.V0;
            var tmp_80105644_r5 = c.A1;
            c.V0 = tmp_80105640 + tmp_80105644_r5;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, tmp_80105640, tmp_80105644_r5); }
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
            psMem.WriteU32(c.V1 + 0x4, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.V1 + 0x4, c.A1); }
            var tmp_80105648 = c.A0;
            // A0 is raised before the test, so it ends passes at 1 through 12. That makes exactly
            // twelve records, and the twelfth pass exits before stepping V1.
            c.V0 = (int)c.A0 < unchecked((int)(12)) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, unchecked((short)12), c.V0, tmp_80105648); }
            if (c.V0 == 0)
            {
                break;
            }
            var tmp_8010564C = c.V1;
            c.V1 = c.V1 + unchecked((uint)((short)(36)));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)36), c.V1, tmp_8010564C); }
        } while (true);
        // This extra step leaves V1 36 bytes past the twelfth record on return.
        var tmp2_8010564C = c.V1;
        c.V1 = c.V1 + unchecked((uint)((short)(36)));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)36), c.V1, tmp2_8010564C); }
    }

    /// <summary>
    /// T2 keeps the object pointer for the whole routine, because A0 is reused. The object's
    /// halfwords at +0x7C and +0x8C are copied out.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801055F8(CpuContext c, IMemory m)
    {
        var psMem = (PSMemory)m;
        c.T2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(10, 4, c.T2); }
        c.V0 = unchecked((uint)((int)(32786 & 0xFFFF) << 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.A2 = unchecked((uint)((int)(32786 & 0xFFFF) << 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        // A1 is the target and A0 the current step, both sign-extended. V1 holds the same step
        // zero-extended; it feeds the +64 and -128 sums, and only their low 16 bits are stored.
        c.A1 = unchecked((uint)((short)(psMem.ReadU16(c.V0 + unchecked((uint)((short)(-19130)))))));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.V0 + unchecked((uint)((short)(-19130))), c.A1); }
        c.A0 = unchecked((uint)((short)(psMem.ReadU16(c.A2 + unchecked((uint)((short)(-19132)))))));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.A2 + unchecked((uint)((short)(-19132))), c.A0); }
        c.V1 = psMem.ReadU16(c.A2 + unchecked((uint)((short)(-19132))));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A2 + unchecked((uint)((short)(-19132))), c.V1); }
        var tmp_80105648_r42 = c.A0;
        var tmp_8010564C_sltr5 = c.A1;
        c.V0 = (int)tmp_80105648_r42 < (int)(int)tmp_8010564C_sltr5 ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 5, c.V0, tmp_80105648_r42, tmp_8010564C_sltr5); }
        // A step below the target rises by 64, a step above it falls by 128, and an equal step is
        // left as stored. With target 256, a step of 200 becomes 264 and a step of 300 becomes
        // 172.
        if (c.V0 != 0)
        {
            var tmp_8010565C = c.V1;
            c.V0 = c.V1 + unchecked((uint)((short)(64)));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)64), c.V0, tmp_8010565C); }
            psMem.WriteU16(c.A2 + unchecked((uint)((short)(-19132))), unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + unchecked((uint)((short)(-19132))), c.V0); }
        }
        else
        {
            var tmp_80105664 = c.V1;
            // This sum is overwritten on both paths below before it is used.
            c.V0 = c.V1 + unchecked((uint)((short)(64)));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)64), c.V0, tmp_80105664); }
            var tmp_80105668 = c.A1;
            var tmp_8010566C_r4 = c.A0;
            c.V0 = (int)tmp_80105668 < (int)tmp_8010566C_r4 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 4, c.V0, tmp_80105668, tmp_8010566C_r4); }
            // A result of 0 means the target is not below the step. Since the step is not below
            // the target either, the two are equal, and nothing is written.
            if (c.V0 == 0)
            {
                var tmp_801056A0 = c.V1;
                c.V0 = c.V1 - unchecked(128u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)-128), c.V0, tmp_801056A0); }
            }
            else
            {
                var tmp2_801056A0 = c.V1;
                c.V0 = c.V1 - unchecked(128u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)-128), c.V0, tmp2_801056A0); }
                psMem.WriteU16(c.A2 + unchecked((uint)((short)(-19132))), unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + unchecked((uint)((short)(-19132))), c.V0); }
            }
        }
        c.A0 = unchecked((uint)((int)(32786 & 0xFFFF) << 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        c.V1 = unchecked((uint)((int)(32786 & 0xFFFF) << 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // V0 is the phase and V1 the step just updated. A2 takes the phase's bits 8 and up before
        // the add, which is the old slot.
        c.V0 = psMem.ReadU16(c.A0 + unchecked((uint)((short)(-19128))));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + unchecked((uint)((short)(-19128))), c.V0); }
        var address3 = c.V1 + unchecked((uint)((short)(-19132)));
        c.V1 = psMem.ReadU16(address3);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, address3, c.V1); }
        c.A2 = c.V0 >> 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(6, 2, 8, c.A2, c.V0); }
        var tmp_80105720 = c.V0;
        var tmp_80105724_r3 = c.V1;
        c.V0 = tmp_80105720 + tmp_80105724_r3;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tmp_80105720, tmp_80105724_r3); }
        var tmp_80105730 = c.V0;
        // The mask wraps the phase to 0..2047, so A3, the new slot, is 0..7. Phase 496 (slot 1)
        // plus step 64 gives 560 (slot 2). Phase 100 plus step -128 (65408 unsigned) gives 2020
        // (slot 7).
        c.V0 = c.V0 & unchecked(2047);
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)2047), c.V0, tmp_80105730); }
        c.A3 = c.V0 >> 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(7, 2, 8, c.A3, c.V0); }
        var tmp_80105738 = c.V1;
        // A shift up followed by an arithmetic shift down sign-extends the step for the signed
        // compare.
        c.V1 = c.V1 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, tmp_80105738); }
        var tmp_8010573C = c.V1;
        c.V1 = unchecked((uint)(unchecked((int)c.V1) >> 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, tmp_8010573C); }
        var tmp_80105748 = c.V1;
        c.V1 = (int)c.V1 < unchecked((int)(2049)) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(3, 3, unchecked((short)2049), c.V1, tmp_80105748); }
        if (c.V1 == 0)
        {
            // Both branches store the new phase before any slot is filled.
            psMem.WriteU16(c.A0 + unchecked((uint)((short)(-19128))), unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + unchecked((uint)((short)(-19128))), c.V0); }
        }
        else
        {
            psMem.WriteU16(c.A0 + unchecked((uint)((short)(-19128))), unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + unchecked((uint)((short)(-19128))), c.V0); }
            // Only a signed step below 2049 returns early on an unchanged slot. With a step of
            // 2049 or more and equal slots, the copy loop below runs through all eight slots
            // before (A2+1)&7 comes back to A3.
            if (c.A3 == c.A2) return;
        }
        c.V0 = unchecked((uint)((int)(32786 & 0xFFFF) << 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var tmp_80105780 = c.V0;
        // Entry s of row r in the table at T0 lies at T0 + 4*(s + 16*r) and holds two halfwords.
        // T1 is the base of the twelve-record table that func_80105574_stage4 rewrites.
        c.T0 = c.V0 + unchecked((uint)((short)(-20088)));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 2, unchecked((short)-20088), c.T0, tmp_80105780); }
        c.V0 = unchecked((uint)((int)(32786 & 0xFFFF) << 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var tmp_80105790 = c.V0;
        c.T1 = c.V0 + unchecked((uint)((short)(-18992)));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 2, unchecked((short)-18992), c.T1, tmp_80105790); }
        var tmp_80105798 = c.A2;
        c.V0 = c.A2 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 2, c.V0, tmp_80105798); }
        // Slot A2 is filled, then A2 advances modulo 8, stopping when it reaches A3. The old slot
        // through the slot before the new one are written: old 6 and new 1 fill 6, 7 and 0.
        do
        {
            Interrupts.Poll(c, m);
            // Row 0 of the slot takes the object's halfwords at +0x7C and +0x8C.
            c.V1 = psMem.ReadU16(c.T2 + 0x7C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.T2 + 124, c.V1); }
            var tmp_801057A8 = c.V0;
            var tmp_801057AC_r8 = c.T0;
            c.V0 = tmp_801057A8 + tmp_801057AC_r8;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 8, c.V0, tmp_801057A8, tmp_801057AC_r8); }
            psMem.WriteU16(c.V0 + 0x0, unchecked((ushort)c.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0, c.V1); }
            c.V1 = psMem.ReadU16(c.T2 + 0x8C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.T2 + 140, c.V1); }
            c.A0 = unchecked((uint)((ushort)(0 & 0xFFFF)));
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            psMem.WriteU16(c.V0 + 0x2, unchecked((ushort)c.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 + 0x2, c.V1); }
            // Record A0's halfwords at +18 and +22 go to row A0+1 of the slot, for records 0
            // through 11.
            do
            {
                Interrupts.Poll(c, m);
                var tmp_801057C4 = c.A0;
                c.A1 = c.A0 + unchecked((uint)((short)(1)));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 4, unchecked((short)1), c.A1, tmp_801057C4); }
                var tmp_801057CC = c.A1;
                // For slot 3 and record 0, the destination index is 3 + 16 = 19, which is byte 76
                // from T0. The source is the record at T1.
                c.V1 = c.A1 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 4, c.V1, tmp_801057CC); }
                var tmp_801057D4 = c.A2;
                var tmp_801057D8_r3 = c.V1;
                c.V1 = tmp_801057D4 + tmp_801057D8_r3;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 6, 3, c.V1, tmp_801057D4, tmp_801057D8_r3); }
                var tmp_801057DC = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, tmp_801057DC); }
                var tmp_801057E4 = c.A0;
                c.V0 = c.A0 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 3, c.V0, tmp_801057E4); }
                var tmp_801057EC = c.V0;
                var tmp_801057F0_r4 = c.A0;
                // A0*8 + A0, then times 4, gives 36*A0, the record stride.
                c.V0 = tmp_801057EC + tmp_801057F0_r4;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, tmp_801057EC, tmp_801057F0_r4); }
                var tmp_801057F8 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, tmp_801057F8); }
                var tmp_80105800 = c.V0;
                var tmp_80105804_r9 = c.T1;
                c.V0 = tmp_80105800 + tmp_80105804_r9;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 9, c.V0, tmp_80105800, tmp_80105804_r9); }
                c.A0 = psMem.ReadU16(c.V0 + 18);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 18, c.A0); }
                var tmp_8010580C = c.V1;
                var tmp_80105810_r8 = c.T0;
                c.V1 = tmp_8010580C + tmp_80105810_r8;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 8, c.V1, tmp_8010580C, tmp_80105810_r8); }
                psMem.WriteU16(c.V1 + 0x0, unchecked((ushort)c.A0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.V1, c.A0); }
                var address4 = c.V0 + unchecked((uint)((short)(22)));
                c.V0 = psMem.ReadU16(address4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address4, c.V0); }
                c.A0 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 5, c.A0); }
                psMem.WriteU16(c.V1 + 0x2, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 0x2, c.V0); }
                var tmp_80105814 = c.A0;
                // This uses the same count-then-test as the record loop: twelve passes, with A0
                // ending at 12.
                c.V0 = (int)c.A0 < unchecked((int)(12)) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, unchecked((short)12), c.V0, tmp_80105814); }
                if (c.V0 == 0)
                {
                    break;
                }
                var tmp_80105818 = c.A2;
                c.V0 = c.A2 + unchecked((uint)((short)(1)));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, unchecked((short)1), c.V0, tmp_80105818); }
            } while (true);
            var tmp_80105818_break = c.A2;
            c.V0 = c.A2 + unchecked((uint)((short)(1)));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, unchecked((short)1), c.V0, tmp_80105818_break); }
            var tmp_8010581C = c.V0;
            // The mask keeps eight slots, so slot 7 advances to 0.
            c.A2 = c.V0 & unchecked((uint)(7));
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(6, 2, unchecked((ushort)7), c.A2, tmp_8010581C); }
            if (c.A3 == c.A2)
            {
                break;
            }
            var tmp_80105824 = c.A2;
            c.V0 = c.A2 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 2, c.V0, tmp_80105824); }
        } while (true);
        var tmp_80105824_exit = c.A2;
        // This leaves V0 = A2*4 on return, the same value an outer pass would start with.
        c.V0 = c.A2 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 2, c.V0, tmp_80105824_exit); }
    }
}
