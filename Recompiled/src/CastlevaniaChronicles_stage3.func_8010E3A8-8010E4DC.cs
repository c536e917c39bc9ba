/*
 * Two routines that work on one object whose address arrives in A0. They act on the CpuContext
 * registers and on memory through PSMemory, and each step is mirrored to PgxpCpu when
 * Pgxp.CpuTracking is on. func_8010E4DC_stage3 resets the object's fields unless a global halfword
 * equals 9. The fields it resets are the ones func_8010E3A8 later reads: the counter at +84, the
 * step word at +120, and +88 and +92. func_8010E3A8 sets flag +5 from a call result and a distance
 * check, and then counts down +84. When the counter runs out, it stores a table entry at +92,
 * calls func_8010D278, advances +120 and reloads the counter.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


namespace Recompiled
{
public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Keeps the object address from A0 in S0 so field accesses after each call still hit the same
    /// object. S1 holds the constant 1 stored into flags +4 and +5.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010E3A8(CpuContext c, IMemory m)
    {
        var e = (PSMemory)m;
        uint temp_at;
        uint temp_v0;
        uint temp_v0_2;
        uint temp_v1;
        uint temp_v1_2;
        uint temp_v1_3;
        uint temp_v1_4;
        uint var_v0;
        uint temp_v0_3;
        uint temp_v0_4;
        uint temp_v0_5;
        uint temp_v0_6;
        uint temp_v0_7;
        bool reload;
        // Opens a 48-byte frame: S0, S1 and RA are saved at +32..+40, and +16..+28 holds a local
        // copy of a four-word table.
        c.SP -= 0x30;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, c.SP + 48);
        e.WriteU32((c.SP + 32), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.V0 = 0x8010U << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        e.WriteU32((c.SP + 36), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
        c.S1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        e.WriteU32((c.SP + 40), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
        temp_v0 = c.V0;
        // T0 points at the four-word table at 0x80100998. Copying it onto the stack lets the
        // reload step index it relative to SP.
        c.T0 = c.V0 + 0x998;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, unchecked((short)2456U), c.T0, temp_v0);
        c.A1 = e.ReadU32((c.T0));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.T0 + 0U), c.A1);
        c.A2 = e.ReadU32((c.T0 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.T0 + 4U, c.A2);
        c.A3 = e.ReadU32((c.T0 + 8));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T0 + 8U, c.A3);
        e.WriteU32((c.SP + 16), c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 16, c.A1);
        e.WriteU32((c.SP + 20), c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 20, c.A2);
        e.WriteU32((c.SP + 24), c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 24, c.A3);
        c.A1 = e.ReadU32((c.T0 + 12));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T0 + 12U, c.A1);
        e.WriteU32((c.SP + 28), c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 28, c.A1);
        // Flag +4 is set to 1 on every call, before func_80027134 runs and regardless of its
        // result.
        e.WriteU8((c.S0 + 4), unchecked((byte)c.S1));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4U, c.S1);
        c.RA = 0x8010E000U + 0x03F4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80027134(c, e);
        // A result of 0xFFFFFFFF (-1) from func_80027134 forces flag +5 to 0; any other result
        // leads to the distance test.
        c.V1 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

        // Branch /////////////////////////
        if (c.V0 != c.V1)
        {
        c.V0 = 0x8006U << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = e.ReadU32((c.S0 + 88));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88U, c.V1);
        // The global word at 0x8005A808 is subtracted from the object's word at +88, and the sign
        // is dropped below so only the distance counts.
        var address1 = c.V0 - 0x57F8;
        c.V0 = e.ReadU32(address1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
        temp_v1 = c.V1;
        temp_v0_2 = c.V0;
        c.V1 = temp_v1 - temp_v0_2;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1, temp_v0_2);

        // Branch /////////////////////////
        if (unchecked((int)c.V1) < 0)
        {
        temp_v1 = c.V1;
        c.V1 = 0U - temp_v1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0U, temp_v1);
        }
        // Flag +5 is set to 1 only when the distance is at most 0x9FFF; otherwise it keeps its old
        // value. For example, a distance of 0xA000 makes slt yield 1 and skips the store.
        c.V0 = 0x9FFF;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)40959), c.V0, 0U);
        temp_v1 = c.V0;
        temp_v0_3 = c.V1;
        c.V0 = unchecked((int)temp_v1) < unchecked((int)temp_v0_3) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, temp_v1, temp_v0_3);
        if (c.V0 == 0) { e.WriteU8((c.S0 + 5), unchecked((byte)c.S1));if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5U, c.S1); };
        }
        else
        {
        c.V0 = 0x8006U << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        e.WriteU8((c.S0 + 5), unchecked((byte)0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5U, 0U);
        }
        // Everything from here runs only when flag +5 equals 1, whichever branch last set it.
        c.V1 = e.ReadU8((c.S0 + 5));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // Branch /////////////////////////
        if (c.V1 == c.V0)
        {
        // The counter at +84 is read zero-extended from 16 bits, so only an exact 0 counts as
        // empty.
        c.V0 = e.ReadU16((c.S0 + 84));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84U, c.V0);

        // Branch /////////////////////////
        if (c.V0 == 0)
        {
        // An already-empty counter is not stored back after the decrement; the reload below
        // overwrites +84 anyway.
        temp_at = c.V0;
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, temp_at);
        reload = true;
        }
        else
        {
        // A nonzero counter is decremented and stored, and only the step that reaches 0 reloads.
        // For example, 3 becomes 2 with no reload, while 1 becomes 0 and reloads.
        temp_v1_2 = c.V0;
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, temp_v1_2);
        e.WriteU16((c.S0 + 84), unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84U, c.V0);
        temp_v1_3 = c.V0;
        c.V0 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)65535U), c.V0, temp_v1_3);

        // Branch /////////////////////////
        reload = c.V0 == 0;
        }

        if (reload)
        {
        // The low two bits of +120 pick one of the four stack-table entries, so the choice cycles
        // 0, 1, 2, 3, 0 as +120 advances. The entry is shifted left by 8 into +92 before
        // func_8010D278 is called with the object in A0.
        c.V0 = e.ReadU32((c.S0 + 120));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 120U, c.V0);
        temp_v1_4 = c.V0;
        c.V0 = c.V0 & 3;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)3), c.V0, temp_v1_4);
        temp_v1 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v1);
        temp_v1 = c.SP;
        temp_v0_2 = c.V0;
        c.V0 = temp_v1 + temp_v0_2;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, temp_v1, temp_v0_2);
        var address2 = c.V0 + 16;
        c.V0 = e.ReadU32(address2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        temp_v1 = c.V0;
        c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, temp_v1);
        e.WriteU32((c.S0 + 92), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92U, c.V0);
        c.RA = 0x8010E000U + 0x0490;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010D278(c, m);
        // The step word is re-read from memory after func_8010D278 returns, then incremented and
        // stored.
        c.V0 = e.ReadU32((c.S0 + 120));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 120U, c.V0);
        temp_v1 = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, temp_v1);
        e.WriteU32((c.S0 + 120), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120U, c.V0);
        c.RA = 0x8010E000U + 0x04A4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014754(c, e);
        // The next lines take func_80014754's result modulo 32, truncating toward zero. Negative
        // values get 31 added before the arithmetic shift so the quotient rounds toward zero.
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        if (unchecked((int)c.V1) >= 0)
        {
        temp_v0_3 = c.V0;
        c.V0 = unchecked((uint)((int)c.V0 >> 5));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, temp_v0_3);
        }
        else
        {
        temp_v0_3 = c.V0;
        c.V0 = unchecked((uint)((int)c.V0 >> 5));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, temp_v0_3);
        temp_v0_4 = c.V1;
        c.V0 = c.V1 + 0x1F;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)31), c.V0, temp_v0_4);
        temp_v0_5 = c.V0;
        c.V0 = unchecked((uint)((int)c.V0 >> 5));
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, temp_v0_5);
        }
        // Subtracting quotient*32 leaves -31..31, and adding 0x60 gives a new count of 65..127.
        // For example, 100 gives 3*32=96, remainder 4, count 100; -5 gives (26>>5)=0, remainder
        // -5, count 91.
        temp_v0_3 = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, temp_v0_3);
        temp_v0_4 = c.V1;
        temp_v0_6 = c.V0;
        c.V0 = temp_v0_4 - temp_v0_6;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, temp_v0_4, temp_v0_6);
        temp_v0_7 = c.V0;
        c.V0 = c.V0 + 0x60;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)96), c.V0, temp_v0_7);
        e.WriteU16((c.S0 + 84), unchecked((ushort)c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84U, c.V0);
        }
        }
        // Restores S0, S1 and RA and releases the frame on every path, including when flag +5 is
        // not 1.
        c.RA = e.ReadU32((c.SP + 40));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40U, c.RA);
        c.S1 = e.ReadU32((c.SP + 36));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36U, c.S1);
        c.S0 = e.ReadU32((c.SP + 32));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32U, c.S0);
        var_v0 = c.SP + 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)48), var_v0, c.SP);
        c.SP = var_v0;
        return;
    }

    /// <summary>
    /// Uses A0 as the object address directly, and A0 still holds it when func_8010DA9C is called.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010E4DC_stage3(CpuContext c, IMemory m)
    {
        var e = (PSMemory)m;
        uint temp_v0;
        uint temp_v1_2;
        uint var_v0;
        c.SP -= 0x18;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, c.SP + 24);
        c.V0 = 0x8011U << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The sign-extended halfword at 0x801126E4 is compared with 9. When it equals 9, only
        // bytes +2 and +4 are cleared and nothing is called.
        c.V1 = unchecked((uint)(short)e.ReadU16((c.V0 + 0x26E4)));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 0x26E4U, c.V1);
        c.V0 = 9;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

        // Branch /////////////////////////
        if (c.V1 == c.V0)
        {
        e.WriteU32((c.SP + 16), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        e.WriteU8((c.A0 + 2), unchecked((byte)0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2U, 0U);
        e.WriteU8((c.A0 + 4), unchecked((byte)0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4U, 0U);
        }
        else
        {
        e.WriteU32((c.SP + 16), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // Byte +8 is read before the field writes and decides the direction of the 0x4000 offset
        // applied to word +104 below.
        c.V1 = e.ReadU8((c.A0 + 8));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The reset leaves flags +2 and +4 at 1 and the +84 counter at 0, with +120 through +128
        // zeroed. func_8010E3A8 therefore starts again at table entry 0 and reloads on its first
        // update that sees flag +5 set.
        e.WriteU8((c.A0 + 5), unchecked((byte)0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5U, 0U);
        e.WriteU8((c.A0 + 2), unchecked((byte)c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2U, c.V0);
        e.WriteU16((c.A0 + 84), unchecked((ushort)0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 84U, (uint)(0));
        e.WriteU16((c.A0 + 82), unchecked((ushort)0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 82U, (uint)(0));
        e.WriteU8((c.A0 + 6), unchecked((byte)0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 6U, 0U);
        e.WriteU8((c.A0 + 4), unchecked((byte)c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4U, c.V0);
        e.WriteU8((c.A0 + 3), unchecked((byte)0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3U, 0U);
        e.WriteU8((c.A0 + 16), unchecked((byte)0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 16U, 0U);
        e.WriteU32((c.A0 + 120), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 120U, 0U);
        e.WriteU32((c.A0 + 124), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 124U, 0U);
        e.WriteU32((c.A0 + 128), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 128U, 0U);

        // Branch /////////////////////////
        if (c.V1 != 0)
        {
        e.WriteU32((c.A0 + 116), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 116U, 0U);
        c.V0 = e.ReadU32((c.A0 + 104));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 104U, c.V0);
        temp_v1_2 = c.V0;
        c.V0 = c.V0 - 0x4000;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-16384)), c.V0, temp_v1_2);
        }
        else
        {
        e.WriteU32((c.A0 + 116), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 116U, 0U);
        c.V0 = e.ReadU32((c.A0 + 104));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 104U, c.V0);
        temp_v0 = c.V0;
        c.V0 = c.V0 + 0x4000;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)16384), c.V0, temp_v0);
        }
        e.WriteU32((c.A0 + 88), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 88U, c.V0);
        // Word +108 is copied to +92, the field func_8010E3A8 later overwrites with a shifted
        // table entry.
        c.V0 = e.ReadU32((c.A0 + 108));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 108U, c.V0);
        c.V1 = 0x8012U << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        e.WriteU32((c.A0 + 92), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 92U, c.V0);
        temp_v1_2 = c.V1;
        // The halfwords at 0x8011AD10 and 0x8011AD12 are cleared before func_8010DA9C runs.
        c.V0 = c.V1 - 0x52F0;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(-21264)), c.V0, temp_v1_2);
        e.WriteU16((c.V0 + 2), unchecked((ushort)0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 2U, (uint)(0));
        e.WriteU16(((c.V1 - 0x52F0)), unchecked((ushort)0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 - 21264U, (uint)(0));
        c.RA = 0x8010E000U + 0x0568;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8010DA9C(c, m);
        }
        // Both paths saved RA at SP+16, so this restore holds whether or not func_8010DA9C was
        // called.
        c.RA = e.ReadU32((c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16U, c.RA);
        var_v0 = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), var_v0, c.SP);
        c.SP = var_v0;
        return;
    }

}
}
