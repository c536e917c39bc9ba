/*
 * Per-object routines for a record whose address arrives in A0. Each line mirrors one MIPS
 * instruction on CpuContext registers and PSMemory, and a matching PgxpCpu call runs only when
 * Pgxp.CpuTracking is set. func_80117ADC fills the record with fixed starting values and zeroes
 * the halfword countdown at offset 86. func_80117A88 and func_80117BCC each step that countdown
 * down and act when it reaches particular values. func_80117B24 compares the record's word at
 * offset 88 with a global word, both scaled down by 256, and updates several fields when the two
 * are close; bytes 52 and 53 of one fixed table feed offsets 136 and 144 there and in
 * func_80117BCC.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80117A88(CpuContext c, IMemory m)
{
    // The cast requires the memory object to be a PSMemory; any other IMemory throws
    // InvalidCastException here.
    PSMemory e = (PSMemory)m;
    uint _pgxp_t0 = c.SP;
    // Opens a 24-byte stack frame. RA is saved at SP+16 because the call below overwrites it, and
    // it is restored before the frame is popped.
    c.SP = c.SP - 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _pgxp_t0);
    c.V1 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
    e.WriteU32(c.SP + 16, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
    // The countdown at offset 86 is read zero-extended. A count of zero is not stored back, so the
    // counter stays at zero instead of wrapping; only V0 becomes 0xFFFFFFFF.
    c.V0 = e.ReadU16(c.V1 + 86);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 86, c.V0);
    if (c.V0 == 0)
    {
        uint _pgxp_t3 = c.V0;
        c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _pgxp_t3);
    }
    else
    {
        uint _pgxp_t4 = c.V0;
        c.V0 = c.V0 - 1;
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _pgxp_t4);
        e.WriteU16(c.V1 + 86, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 86, c.V0);
        uint _pgxp_t5 = c.V0;
        // The helper runs only when the decremented count is a multiple of 4. For example, 9 going
        // to 8 calls it, 8 going to 7 does not, and 1 going to 0 also calls it.
        c.V0 = c.V0 & 3;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, _pgxp_t5);
        if (c.V0 != 0)
        {
            c.A0 = 76;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        else
        {
            c.A0 = 76;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // Arguments for func_80029658 are A0=76, A1 = the word at +88, A2 = the word at +92
            // plus 1536, and A3 = bit 31 of the word at +96. The logical shift makes A3 either 0
            // or 1.
            c.A2 = e.ReadU32(c.V1 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 92, c.A2);
            c.A3 = e.ReadU32(c.V1 + 96);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 96, c.A3);
            c.A1 = e.ReadU32(c.V1 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 88, c.A1);
            uint _pgxp_t6 = c.A2;
            c.A2 = c.A2 + 1536;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 1536, c.A2, _pgxp_t6);
            uint _pgxp_t7 = c.A3;
            c.A3 = c.A3 >> 31;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 31, c.A3, _pgxp_t7);
            // RA is loaded with a fixed return address before the direct call, as a jal
            // instruction would do.
            c.RA = 2148629196u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80029658(c, m);
        }
    }
    // Restores the saved RA and pops the frame, so SP ends as it was on entry.
    c.RA = e.ReadU32(c.SP + 16);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
    uint _pgxp_t10 = c.SP;
    c.SP = c.SP + 24;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _pgxp_t10);
}

        /// <summary>
        /// Writes fixed starting values into the record at A0 and changes only V0, V1 and memory.
        /// It needs no stack frame because it calls nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80117ADC(CpuContext c, IMemory m)
{
    PSMemory e = (PSMemory)m;
    c.V1 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    // 4294967280 is 0xFFFFFFF0. Only its low 16 bits, 0xFFF0 (-16 as a signed halfword), are
    // stored at offsets 18 and 20.
    c.V0 = 4294967280u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    e.WriteU16(c.A0 + 18, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 18, c.V0);
    e.WriteU16(c.A0 + 20, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 20, c.V0);
    c.V0 = 24;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    e.WriteU16(c.A0 + 22, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 22, c.V0);
    e.WriteU16(c.A0 + 24, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 24, c.V0);
    c.V0 = 14;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    e.WriteU8(c.A0 + 5, (byte)c.V0);
	if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5, c.V0);
    // V0 is loaded with 64 here but is not stored until offset 148 below; the byte stores in
    // between use V1, which holds 1.
    c.V0 = 64;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    e.WriteU8(c.A0 + 4, (byte)c.V1);
	if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4, c.V1);
    e.WriteU32(c.A0 + 96, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 96, 0u);
    e.WriteU32(c.A0 + 100, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 100, 0u);
    e.WriteU8(c.A0 + 2, (byte)c.V1);
	if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2, c.V1);
    // Zeroing offset 86 means func_80117A88 skips its decrement and its call until the count
    // becomes non-zero.
    e.WriteU16(c.A0 + 86, 0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 86, 0u);
    e.WriteU32(c.A0 + 148, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 148, c.V0);
    e.WriteU32(c.A0 + 172, 0u);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 172, 0u);
}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80117B24(CpuContext c, IMemory m)
{
    PSMemory e = (PSMemory)m;
    // A global word is divided by 256 with truncation toward zero. A negative value gets 255 added
    // before the arithmetic shift, so -300 becomes -45 >> 8 = -1, not -2.
    c.V0 = 2147876864u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V1 = e.ReadU32(c.V0 - 22520);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 22520, c.V1);
    if ((int)c.V1 >= 0)
    {
        c.A1 = c.A0;
	    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
    }
    else
    {
        c.A1 = c.A0;
	    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        uint _pgxp_t0 = c.V1;
        c.V1 = c.V1 + 255;
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, _pgxp_t0);
    }
    // The record's word at +88 goes through the same truncating divide by 256. V1 then becomes the
    // global quotient minus the record quotient.
    c.V0 = e.ReadU32(c.A1 + 88);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 88, c.V0);
    if ((int)c.V0 >= 0)
    {
        uint _pgxp_t1 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 8);
	    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, _pgxp_t1);
    }
    else
    {
        uint _pgxp_t2 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 8);
	    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, _pgxp_t2);
        uint _pgxp_t3 = c.V0;
        c.V0 = c.V0 + 255;
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, _pgxp_t3);
    }
    uint _pgxp_t4 = c.V0;
    c.V0 = (uint)((int)c.V0 >> 8);
	if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _pgxp_t4);
    uint _pgxp_u5 = c.V1;
    uint _pgxp_u6 = c.V0;
    c.V1 = _pgxp_u5 - _pgxp_u6;
	if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _pgxp_u5, _pgxp_u6);
    // Offset 6 records the sign: 0 when the difference is zero or positive, and 1 when it is
    // negative, in which case ~d+1 negates it so V1 holds the absolute distance. For example, a
    // global value of 20480 (quotient 80) and a record value of 26624 (quotient 104) give -24, so
    // offset 6 becomes 1 and V1 becomes 24.
    if ((int)c.V1 >= 0)
    {
        e.WriteU8(c.A1 + 6, (byte)0);
	    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 6, 0);
    }
    else
    {
        e.WriteU8(c.A1 + 6, (byte)0);
	    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 6, 0);
        uint _pgxp_u7 = 0;
        uint _pgxp_u8 = c.V1;
        c.V0 = ~(_pgxp_u7 | _pgxp_u8);
	    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 3, c.V0, _pgxp_u7, _pgxp_u8);
        uint _pgxp_t9 = c.V0;
        c.V1 = c.V0 + 1;
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 1, c.V1, _pgxp_t9);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.A1 + 6, (byte)c.V0);
	    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 6, c.V0);
    }
    uint _pgxp_t10 = c.V1;
    // The compare with 88 is signed. Only a distance below 88 enters the branch that writes
    // offsets 4, 5, 92, 100 and 132 to 144; otherwise offset 6 is the only store.
    c.V0 = (uint)((int)c.V1 < 88 ? 1 : 0);
	if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 88, c.V0, _pgxp_t10);
    if (c.V0 == 0)
    {
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }
    else
    {
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.A1 + 4, (byte)c.V0);
	    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 4, c.V0);
        c.V0 = 15;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.A1 + 5, (byte)c.V0);
	    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 5, c.V0);
        c.V0 = 26;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // V1 points into a fixed table. Its bytes at +52 and +53 go to offsets 136 and 144, the
        // same sources func_80117BCC uses.
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint _pgxp_t11 = c.V1;
        c.V1 = c.V1 - 26372;
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -26372, c.V1, _pgxp_t11);
        e.WriteU32(c.A1 + 132, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 132, c.V0);
        c.V0 = e.ReadU8(c.V1 + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A0 = 65536u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        e.WriteU32(c.A1 + 140, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 140, 0u);
        e.WriteU32(c.A1 + 136, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 136, c.V0);
        c.V0 = e.ReadU32(c.A1 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 92, c.V0);
        c.V1 = e.ReadU8(c.V1 + 53);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint _pgxp_t12 = c.A0;
        // A0 ends as 0x10000 | 0x8000 = 0x18000 (98304), which is stored at offset 100.
        c.A0 = c.A0 | 32768;
	    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 32768, c.A0, _pgxp_t12);
        e.WriteU32(c.A1 + 100, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 100, c.A0);
        uint _pgxp_t13 = c.V0;
        // Offset 92 grows by 4096 each time this branch runs, so repeated calls while still within
        // range keep adding to it.
        c.V0 = c.V0 + 4096;
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4096, c.V0, _pgxp_t13);
        e.WriteU32(c.A1 + 92, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 92, c.V0);
        e.WriteU32(c.A1 + 144, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 144, c.V1);
    }
}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80117BCC(CpuContext c, IMemory m)
{
    PSMemory e = (PSMemory)m;
    // Unlike func_80117A88, this stores the decrement unconditionally, so a count of 0 wraps to
    // 0xFFFF. The mask with 65535 tests the 16-bit result: 1 becomes 0 and takes the branch that
    // writes offsets 100 and 132 to 144, while 0 becomes 65535 and does not.
    c.V0 = e.ReadU16(c.A0 + 86);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 86, c.V0);
    uint _pgxp_t0 = c.V0;
    c.V0 = c.V0 - 1;
	if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _pgxp_t0);
    e.WriteU16(c.A0 + 86, (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 86, c.V0);
    uint _pgxp_t1 = c.V0;
    c.V0 = c.V0 & 65535;
	if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, _pgxp_t1);
    if (c.V0 != 0)
    {
        c.V0 = 4294639616u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    }
    else
    {
        // 4294639616 is 0xFFFB0000. It is stored whole at offset 100, the same field func_80117B24
        // sets to 0x18000.
        c.V0 = 4294639616u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        e.WriteU32(c.A0 + 100, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 100, c.V0);
        c.V0 = 26;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU32(c.A0 + 132, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 132, c.V0);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint _pgxp_t2 = c.V0;
        c.V0 = c.V0 - 26372;
	    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -26372, c.V0, _pgxp_t2);
        c.V1 = e.ReadU8(c.V0 + 52);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // Offset 140 is written as 0 and then as 3 a few steps later, so it holds 3 once this
        // branch finishes.
        e.WriteU32(c.A0 + 140, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 140, 0u);
        e.WriteU32(c.A0 + 136, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 136, c.V1);
        c.V1 = e.ReadU8(c.V0 + 53);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU32(c.A0 + 140, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 140, c.V0);
        e.WriteU32(c.A0 + 144, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 144, c.V1);
    }
}

        /// <summary>
        /// Has an empty body, so calling it changes no register, memory or tracking state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80117C20(CpuContext c, IMemory m)
{
}

    }
}
