/*
 * Initializes the object whose address arrives in A0, choosing by the byte at offset 8. Zero runs
 * a full setup, one only writes three status bytes, and any other value changes nothing. The full
 * setup fills object fields with constants and with values derived from its words at +104 and
 * +108, and sets globals just below 0x80120000. It then calls func_801070D8 with the object,
 * clears a 12-byte table at 0x8011FB30 and fills 14 records of 40 bytes at 0x8011FBA0. Next it
 * builds a small block on the stack from the object's +88 and +92 words and passes its address to
 * func_8002921C. Unless that call returns -1, the result picks a 180-byte entry at 0x8005A848,
 * which receives those two words.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Follows MIPS register conventions on the CpuContext: A0 is the argument, V0 carries results
    /// and S0 and RA are saved and restored around a 40-byte stack frame. When Pgxp.CpuTracking is
    /// set, each step is mirrored to PgxpCpu with MIPS register numbers (29 SP, 16 S0, 31 RA, 2
    /// V0).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103990_stage7(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory, or it throws InvalidCastException. mw serves every
        // load and store here, while m is what gets passed on to callees.
        var mw = (PSMemory)m;

        // SP0 keeps the old SP so the tracker sees both values. Both return paths undo the 40-byte
        // drop.
        uint SP0 = c.SP;
        c.SP -= 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, SP0);
        // S0 is saved at SP+32 before it takes the object pointer, and RA is saved at SP+36. Both
        // are reloaded before each return.
        mw.WriteU32(c.SP + 32, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mw.WriteU32(c.SP + 36, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
        // The byte at object+8 selects the path. For example, 0 reaches the setup at the first
        // halfword store below, 1 takes the short status write, and 2 returns at once.
        c.V1 = mw.ReadU8((uint)(c.S0 + 8)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // In the zero case this 1 in V0 is overwritten straight away by the setup path.
        if (c.V1 == 0) { c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); }
        else {
            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // V1 is compared with the 1 just loaded into V0. Both nonzero paths return with V0 =
            // 3.
            if (c.V1 != c.V0) {
                c.V0 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                // Only for mode 1: +3 gets 3, +4 gets the mode byte (1) and +2 gets 255.
                c.V0 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mw.WriteU8((uint)(c.S0 + 3), (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 3), c.V0);
                c.V0 = 255; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mw.WriteU8((uint)(c.S0 + 4), (byte)(c.V1)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 4), c.V1);
                mw.WriteU8((uint)(c.S0 + 2), (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 2), c.V0);
            }
            // Early return: this restores RA and S0 and frees the frame exactly as the final
            // epilogue does.
            c.RA = mw.ReadU32((uint)(c.SP + 36)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S0 = mw.ReadU32((uint)(c.SP + 32)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            uint SPr = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, SPr);
            return;
        }
        // The 16-bit fields get signed values: +18 = -10, +20 = -40, +22 = 20 and +24 = 80.
        c.V0 = unchecked(0xFFFFFFF6); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mw.WriteU16((uint)(c.S0 + 18), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18, c.V0);
        c.V0 = unchecked(0xFFFFFFD8); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mw.WriteU16((uint)(c.S0 + 20), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20, c.V0);
        c.V0 = 20; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mw.WriteU16((uint)(c.S0 + 22), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22, c.V0);
        c.V0 = 80; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mw.WriteU16((uint)(c.S0 + 24), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24, c.V0);
        c.V0 = 96; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mw.WriteU8((uint)(c.S0 + 2), (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 2), c.V0);
        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mw.WriteU8((uint)(c.S0 + 4), (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 4), c.V0);
        // V0 = 0x80120000 serves as a base, and globals are reached at negative offsets from it.
        // Here 0x8011FB3C (base - 1220) is cleared to 0.
        c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mw.WriteU8((uint)(c.S0 + 16), (byte)(0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 16), 0);
        mw.WriteU8((uint)(c.S0 + 3), (byte)(0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 3), 0);
        mw.WriteU16((uint)(c.V0 - 1220), (ushort)(0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 1220, 0);

        uint I0 = 0;
        // V0 = 0 | 0xA000. I0 is the zero source value reported to the tracker.
        c.V0 = 40960; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 40960, c.V0, I0); // 0xA000
        mw.WriteU32((uint)(c.S0 + 116), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
        c.V0 = 512; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mw.WriteU32((uint)(c.S0 + 132), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 132, c.V0);
        c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A1 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint A5 = c.A1;
        // A2 = 0x8011749C. It is used below as an address stored in a global and as the source of
        // two bytes.
        c.A2 = c.A1 + 29852u; // 0x8011749C
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, 29852, c.A2, A5);
        mw.WriteU8((uint)(c.S0 + 5), (byte)(0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 5), 0);
        mw.WriteU8((uint)c.S0, (byte)(0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)c.S0, 0);
        // The word at 0x8011FB44 (base - 1212) receives the address 0x8011749C.
        mw.WriteU32((uint)(c.V0 - 1212), c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 - 1212, c.A2);

        c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Sets the halfword at 0x8011FB14 to 0 and the halfword at 0x8011FB20 (via V1) to 3.
        mw.WriteU16((uint)(c.V0 - 1260), (ushort)(0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 1260, 0);
        c.V0 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mw.WriteU16((uint)(c.V1 - 1248), (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 1248, c.V0);
        // The object's +104 and +108 words are read before the nearby fields are cleared. +108
        // goes to +92, and +104 minus 13568 goes to +88.
        c.V0 = mw.ReadU32((uint)(c.S0 + 104)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 104, c.V0);
        c.V1 = mw.ReadU32((uint)(c.S0 + 108)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 108, c.V1);
        // A0 = S0 makes the object the argument of the func_801070D8 call below.
        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        mw.WriteU16((uint)(c.S0 + 86), (ushort)(0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 86, 0);
        mw.WriteU32((uint)(c.S0 + 100), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100, 0);
        mw.WriteU32((uint)(c.S0 + 96), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96, 0);
        mw.WriteU32((uint)(c.S0 + 172), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 172, 0);
        mw.WriteU32((uint)(c.S0 + 92), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 92, c.V1);
        c.V1 = mw.ReadU8((uint)(c.A1 + 29852)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint V0s = c.V0;
        // Example: if +104 holds 32768, then +88 gets 32768 - 13568 = 19200.
        c.V0 = c.V0 - 13568;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-13568), c.V0, V0s);
        mw.WriteU32((uint)(c.S0 + 88), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);

        c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The byte at 0x8011749C, widened to 16 bits, is stored at 0x8011FB1A.
        mw.WriteU16((uint)(c.V0 - 1254), (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 1254, c.V1);

        // The next byte, at 0x8011749D, is stored the same way at 0x8011FB9A.
        c.V1 = mw.ReadU8((uint)(c.A2 + 1)); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mw.WriteU16((uint)(c.V0 - 1126), (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 1126, c.V1);

        // RA holds the address this call returns to, as a jal would set it. At the call, A1 still
        // holds 0x80110000 and A2 still holds 0x8011749C.
        c.RA = 0x80103A8Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801070D8(c, m);

        c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // A0 = 0x8011FB30 is the start of the byte table cleared below, and A1 = 0 is its counter.
        c.A0 = (uint)(c.V0 - 1232); // 0x8011FB30
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)(-1232), c.A0, c.V0);
        c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = 128; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // V1 = 128 is stored at both 0x8011FB12 and 0x8011FB10.
        mw.WriteU16((uint)(c.V0 - 1262), (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 1262, c.V1);
        c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mw.WriteU16((uint)(c.V0 - 1264), (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 1264, c.V1);
        c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // V1 = 13 is stored at both 0x8011FB18 and 0x8011FB16.
        c.V1 = 13; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        mw.WriteU16((uint)(c.V0 - 1256), (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 1256, c.V1);
        c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mw.WriteU16((uint)(c.V0 - 1258), (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 1258, c.V1);
        c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Clears the words at 0x8011FB2C and 0x8011FB1C and, further down, the halfwords at
        // 0x8011FB98 and 0x8011FB9C.
        mw.WriteU32((uint)(c.V0 - 1236), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 1236, 0);
        c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mw.WriteU32((uint)(c.V0 - 1252), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 1252, 0);
        c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mw.WriteU16((uint)(c.V0 - 1128), (ushort)(0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 1128, 0);
        c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mw.WriteU16((uint)(c.V0 - 1124), (ushort)(0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 1124, 0);
        // Each pass zeroes three bytes at A0 and then counts A1 from 1 to 4. That makes 4 passes
        // clearing 0x8011FB30 through 0x8011FB3B, and A0 steps by 3 only when another pass
        // follows.
        while (true)
        {
            Interrupts.Poll(c, m);
            mw.WriteU8((uint)c.A0, (byte)(0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)c.A0, 0);
            mw.WriteU8((uint)(c.A0 + 2), (byte)(0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 2), 0);
            mw.WriteU8((uint)(c.A0 + 1), (byte)(0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 1), 0);
            uint A1s = c.A1;
            c.A1 = c.A1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, A1s);
            uint A1s2 = c.A1;
            // This is a signed compare, the same as slti.
            c.V0 = (int)c.A1 < 4 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)4, c.V0, A1s2);
            if (c.V0 == 0) break;
            uint A0s1 = c.A0;
            c.A0 = c.A0 + 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)3, c.A0, A0s1);
        }
        uint A0s2 = c.A0;
        c.A0 = c.A0 + 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)3, c.A0, A0s2);
        c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // Constants for the records: T1 = 0x10000 goes to +12, T0 = 14 to +16 and A3 = 0xFFE00000
        // to +36. A2 starts at 0x00900000 and changes per record.
        c.T1 = 65536u; if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        c.T0 = 14; if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        c.A3 = 0xFFE00000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.A2 = 0x00900000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint V0s2 = c.V0;
        // The records start at 0x8011FBA0, each is 40 bytes long, and A1 counts them from 0.
        c.A0 = c.V0 - 1120; // 0x8011FBA0
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)(-1120), c.A0, V0s2);

        // Fills one 40-byte record per pass. The object's +88 word is reread on each pass and
        // stored shifted left by 8 (times 256) at both +0 and +24.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = mw.ReadU32((uint)(c.S0 + 88)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
            // The index is stored before A1 is incremented, so the records hold 0 through 13 at
            // +18.
            mw.WriteU16((uint)(c.A0 + 18), (ushort)c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A0 + 18, c.A1);
            uint A1s3 = c.A1;
            c.A1 = c.A1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, A1s3);
            mw.WriteU32((uint)(c.A0 + 4), c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 4, c.A2);
            mw.WriteU32((uint)(c.A0 + 8), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 8, 0);
            mw.WriteU32((uint)(c.A0 + 12), c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0 + 12, c.T1);
            mw.WriteU16((uint)(c.A0 + 16), (ushort)c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.A0 + 16, c.T0);
            mw.WriteU16((uint)(c.A0 + 20), (ushort)(0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 20, 0);
            uint V0shift = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, V0shift);
            mw.WriteU32((uint)c.A0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
            c.V1 = mw.ReadU32((uint)(c.S0 + 88)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88, c.V1);
            c.V0 = 0xFFF40000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mw.WriteU32((uint)(c.A0 + 28), c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 28, c.A2);
            uint A2s = c.A2;
            uint V0save = c.V0;
            // +4 and +28 get the current A2, and then A2 += 0xFFF40000, which subtracts 0xC0000
            // modulo 2^32. Record 0 gets 0x00900000, record 1 gets 0x00840000, and record 13 gets
            // 0xFFF40000.
            c.A2 = A2s + V0save;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, A2s, V0save);
            uint A1s4 = c.A1;
            // A1 has already been incremented, so the loop exits after index 13. Its 14 records
            // fill 560 bytes, up to 0x8011FDD0.
            c.V0 = (int)c.A1 < 14 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)14, c.V0, A1s4);
            mw.WriteU32((uint)(c.A0 + 32), 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 32, 0);
            mw.WriteU32((uint)(c.A0 + 36), c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A0 + 36, c.A3);
            uint V1s = c.V1;
            c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, V1s);
            mw.WriteU32((uint)(c.A0 + 24), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 24, c.V1);
            if (c.V0 == 0) break;
            uint A0s3 = c.A0;
            c.A0 = c.A0 + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)40, c.A0, A0s3);
        }
        uint A0s4 = c.A0;
        c.A0 = c.A0 + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)40, c.A0, A0s4);

        // Builds a block at SP+16: a word from +88, the word 134 at +20, a byte from +92 at +24
        // and the byte 1 at +25. A0 points at SP+16 when func_8002921C is called.
        c.V0 = 134; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mw.WriteU32((uint)(c.SP + 20), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
        c.V0 = mw.ReadU32((uint)(c.S0 + 88)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
        // Adding 255 before the arithmetic shift gives signed division by 256 that rounds toward
        // zero. For example, -300 becomes -45 >> 8 = -1 rather than -2, so the stored word is -13.
        // A value of 4660 gives 18 - 12 = 6.
        if ((int)c.V0 < 0) {
            uint V0s3 = c.V0;
            c.V0 = c.V0 + 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, V0s3);
        }
        uint V0s4 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, V0s4);
        uint V0s5 = c.V0;
        c.V0 = c.V0 - 12u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-12), c.V0, V0s5);
        mw.WriteU32((uint)(c.SP + 16), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.V0 = mw.ReadU32((uint)(c.S0 + 92)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
        // Both branches point A0 at SP+16, and only a negative +92 gets the 255 adjustment for
        // division toward zero.
        if ((int)c.V0 >= 0) {
            uint SPs1 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, SPs1);
        } else {
            uint SPs2 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, SPs2);
            uint V0s6 = c.V0;
            c.V0 = c.V0 + 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, V0s6);
        }
        uint V0s7 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, V0s7);
        uint V0s8 = c.V0;
        c.V0 = c.V0 - 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-4), c.V0, V0s8);
        uint V0s9 = c.V0;
        // Adding the sign bit before the shift by 1 halves toward zero. Example: +92 = 2560 gives
        // 10, then 6, then 3. A value of -512 gives -2, then -6, then -3. Only the low 8 bits are
        // stored at SP+24.
        c.V1 = c.V0 >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, V0s9);
        uint V0sa = c.V0; uint V1sa = c.V1;
        c.V0 = V0sa + V1sa;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, V0sa, V1sa);
        uint V0sb = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, V0sb);
        mw.WriteU8((uint)(c.SP + 24), (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 24), c.V0);
        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mw.WriteU8((uint)(c.SP + 25), (byte)(c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 25), c.V0);
        // The block handed to func_8002921C lives in this frame, which stays allocated until the
        // epilogue.
        c.RA = 0x80103BCCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8002921C(c, m);
        c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        c.V0 = 0xFFFFFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The result -1 skips the table update. Either way the low 16 bits of the result are
        // stored at 0x8011FB28, so a result of -1 leaves 0xFFFF there.
        if (c.V1 != c.V0) {
            c.A1 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint A0sa = c.A0;
            c.A0 = c.A0 - 22456u; // 0x8005A848
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-22456), c.A0, A0sa);
            uint V1saa = c.V1;
            // Sign-extends the low 16 bits of the result into n. The shifts and adds then form 3n,
            // 48n - 3n = 45n, and times 4, 180n. Example: n = 2 gives entry 0x8005A848 + 360 =
            // 0x8005A9B0.
            c.V0 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, V1saa);
            uint V0sc = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, V0sc);
            mw.WriteU16((uint)(c.A1 - 1240), (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A1 - 1240, c.V1);
            uint V0sd = c.V0;
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, V0sd);
            uint V1sb = c.V1; uint V0se = c.V0;
            c.V1 = V1sb + V0se;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, V1sb, V0se);
            uint V1sc = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, V1sc);
            uint V0sf = c.V0; uint V1sd = c.V1;
            c.V0 = V0sf - V1sd;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, V0sf, V1sd);
            uint V0sg = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, V0sg);
            uint V0sh = c.V0; uint A0sb = c.A0;
            c.V0 = V0sh + A0sb;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, V0sh, A0sb);
            // Clears byte +16 of the selected entry.
            mw.WriteU8((uint)(c.V0 + 16), (byte)(0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.V0 + 16), 0);
            // Rebuilds the same entry address from the halfword just stored, since V0 has been
            // used for the address.
            c.V0 = (uint)(short)mw.ReadU16((uint)(c.A1 - 1240)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 - 1240, c.V0);
            uint V0si = c.V0;
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, V0si);
            uint V1se = c.V1; uint V0sj = c.V0;
            c.V1 = V1se + V0sj;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, V1se, V0sj);
            uint V1sf = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, V1sf);
            uint V0sk = c.V0; uint V1sg = c.V1;
            c.V0 = V0sk - V1sg;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, V0sk, V1sg);
            uint V0sl = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, V0sl);
            c.V1 = mw.ReadU32((uint)(c.S0 + 88)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88, c.V1);
            uint V0sm = c.V0; uint A0sc = c.A0;
            c.V0 = V0sm + A0sc;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, V0sm, A0sc);
            // Copies the object's +88 word into entry+88 and its +92 word into entry+92.
            mw.WriteU32((uint)(c.V0 + 88), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 88, c.V1);
            c.V1 = mw.ReadU32((uint)(c.S0 + 92)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92, c.V1);
            mw.WriteU32((uint)(c.V0 + 92), c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 92, c.V1);
        } else {
            c.A1 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mw.WriteU16((uint)(c.V0 - 1240), (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 1240, c.V1);
        }
        // Final epilogue: reloads RA and S0 from the frame and releases the 40 bytes.
        c.RA = mw.ReadU32((uint)(c.SP + 36)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S0 = mw.ReadU32((uint)(c.SP + 32)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
        uint SPf = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, SPf);
    }
}
