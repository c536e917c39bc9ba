using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled;

/// <summary>
/// Each routine takes the emulated registers and memory. Arguments arrive in A0 to A3 and results
/// leave in V0, as after a jal. Every Pgxp line mirrors the operation just before it into the
/// precision tracker, using MIPS register numbers (2 = v0, 3 = v1, 4 = a0, 29 = sp, 31 = ra), and
/// must stay paired with that operation.
/// </summary>
public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// Writes fixed values into the block at A0: -8 to the halfwords at 0x12 and 0x14, 16 to those
    /// at 0x16 and 0x18, and 0 to bytes 2 and 3. It leaves V0 = 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102AB4(CpuContext c, IMemory m)
    {
        // The cast throws unless the memory passed in is a PSMemory.
        PSMemory ms = (PSMemory)m;
        // li v0, -8
        c.V0 = 4294967288u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // sh v0, 0x12 (a0)
        ms.WriteU16(c.A0 + 18u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 18u, c.V0); }
        // sh v0, 0x14 (a0)
        ms.WriteU16(c.A0 + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 20u, c.V0); }
        // li v0, 0x10
        c.V0 = 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // sh v0, 0x16 (a0)
        ms.WriteU16(c.A0 + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 22u, c.V0); }
        // sh v0, 0x18 (a0)
        ms.WriteU16(c.A0 + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 24u, c.V0); }
        // sb zero, 0x2 (a0)
        ms.WriteU8(c.A0 + 2u, (byte)0);
        // The tracker has no value for byte stores, so it only forgets what it held for that
        // address.
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 2u, 0u); }
        // sb zero, 0x3 (a0)
        ms.WriteU8(c.A0 + 3u, (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 3u, 0u); }
    }

    /// <summary>
    /// Reads the words at 0x8005A808 and at 0x8005A808 + 4, and the object word at A0 + 0x58. It
    /// may add or subtract 256 on the first shared word. V0 returns 2, a 0/1 comparison, or the
    /// newly stored word, depending on the path taken.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102AD8(CpuContext c, IMemory m)
    {
        PSMemory ms = (PSMemory)m;
        // lui a1, 0x8006
        c.A1 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        uint tmp;
        // addiu v1, a1, -0x57f8
        c.V1 = c.A1 - 22520u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 5, (short)-22520, c.V1, c.A1); }
        // lw v0, 0x4 (v1)
        c.V0 = ms.ReadU32(c.V1 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 4u, c.V0); }
        // bgez v0, L_80102B08
        if ((int)c.V0 < 0) {
            // addiu v0, v0, 0x7ff
            tmp = c.V0;
            // Adding 2047 to negative values before the shift makes the division by 2048 round
            // toward zero. For example, -1 gives 0 instead of -1.
            c.V0 = c.V0 + 2047u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)2047, c.V0, tmp); }
        }
        // sra v0, v0, 11
        tmp = c.V0;
        c.V0 = (uint)((int)c.V0 >> 11);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 11, c.V0, tmp); }
        // slti v0, v0, 0x80
        tmp = c.V0;
        c.V0 = (uint)((int)c.V0 < 128 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)128, c.V0, tmp); }
        // The routine goes on only when the word at +4 is at least 128 * 2048 = 0x40000. Smaller
        // or negative values return 2 at once.
        if (c.V0 != 0)
        {
            // nop
            // li v0, 0x2
            c.V0 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // jr ra
            return;
        }
        else
        {
            // li v0, 0x2
            c.V0 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // lh v1, 0x18 (v1)
            uint address1 = c.V1 + 24u;
            c.V1 = ms.ReadU16(address1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, address1, c.V1); }
            // nop
            // beq v1, v0, L_80102B98
            if (c.V1 != c.V0)
            {
                // lw v1, -0x57f8 (a1)
                c.V1 = ms.ReadU32(c.A1 - 22520u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1 - 22520u, c.V1); }
                // lw a0, 0x58 (a0)
                uint address2 = c.A0 + 88u;
                c.A0 = ms.ReadU32(address2);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, address2, c.A0); }
                uint t1;
                uint t2;
                // subu v0, v1, a0
                t1 = c.V1;
                t2 = c.A0;
                // This is the shared word minus the object word. It is divided by 256 toward zero,
                // then made absolute, so the near branch runs only for differences from -4095 to
                // 4095.
                c.V0 = t1 - t2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 4, c.V0, t1, t2); }
                // bgez v0, L_80102B2C
                if ((int)c.V0 < 0)
                {
                    // addiu v0, v0, 0xff
                    tmp = c.V0;
                    c.V0 = c.V0 + 255u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)255, c.V0, tmp); }
                }
                // sra v0, v0, 8
                tmp = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, tmp); }
                // bgez v0, L_80102B3C
                if ((int)c.V0 < 0)
                {
                    // subu v0, zero, v0
                    uint t3 = 0u;
                    uint t4 = c.V0;
                    c.V0 = t3 - t4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, t3, t4); }
                }
                // slti v0, v0, 0x10
                tmp = c.V0;
                c.V0 = (uint)((int)c.V0 < 16 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)16, c.V0, tmp); }
                // Far case: nothing is written. V0 is 1 when the shared word is below the object
                // word, otherwise 0.
                if (c.V0 == 0)
                {
                    // slt v0, v1, a0
                    uint t5 = c.V1;
                    uint t6 = c.A0;
                    c.V0 = (uint)((int)t5 < (int)t6 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, t5, t6); }
                    // jr ra
                    // nop
                    return;
                }
                else
                {
                    // slt v0, v1, a0
                    uint t7 = c.V1;
                    uint t8 = c.A0;
                    c.V0 = (uint)((int)t7 < (int)t8 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, t7, t8); }
                    // nop
                    // beq v0, zero, L_80102B88
                    if (c.V0 == 0)
                    {
                        // addiu v0, v1, 0x100
                        uint tmp2 = c.V1;
                        // When the shared word is not below the object word, it grows by 256 and
                        // V0 returns the stored value.
                        c.V0 = c.V1 + 256u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)256, c.V0, tmp2); }
                    }
                    else
                    {
                        // addiu v0, v1, 0x100
                        uint tmp3 = c.V1;
                        // This sum is replaced on the next line, so only the minus-256 result is
                        // stored. Example: shared 0x1000 and object 0x1800 give a difference of -8
                        // after the shift, so 0x0F00 is stored.
                        c.V0 = c.V1 + 256u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)256, c.V0, tmp3); }
                        // addiu v0, v1, -0x100
                        uint tmp4 = c.V1;
                        c.V0 = c.V1 - 256u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)-256, c.V0, tmp4); }
                        // sw v0, -0x57f8 (a1)
                        ms.WriteU32(c.A1 - 22520u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 - 22520u, c.V0); }
                        // jr ra
                        // nop
                        return;
                    }
                    // sw v0, -0x57f8 (a1)
                    ms.WriteU32(c.A1 - 22520u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 - 22520u, c.V0); }
                    // jr ra
                    // nop
                    return;
                }
            }
        }
        // jr ra
        // nop
        return;
    }

    /// <summary>
    /// Writes -8, -64, 16 and 128 to the halfwords at 0x12 to 0x18, 0x10000 to the word at 0x74, 1
    /// to bytes 3 and 4, 0xFF to byte 2, and 0 to bytes 5 and 0xB.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102B6C(CpuContext c, IMemory m)
    {
        PSMemory ms = (PSMemory)m;
        // li v0, -8
        c.V0 = 4294967288u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // sh v0, 0x12 (a0)
        ms.WriteU16(c.A0 + 18u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 18u, c.V0); }
        // li v0, -64
        c.V0 = 4294967232u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // sh v0, 0x14 (a0)
        ms.WriteU16(c.A0 + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 20u, c.V0); }
        // li v0, 0x10
        c.V0 = 16u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // sh v0, 0x16 (a0)
        ms.WriteU16(c.A0 + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 22u, c.V0); }
        // li v0, 0x80
        c.V0 = 128u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // sh v0, 0x18 (a0)
        ms.WriteU16(c.A0 + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 24u, c.V0); }
        // lui v0, 0x1
        c.V0 = 65536u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // li v1, 0x1
        c.V1 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        // sw v0, 0x74 (a0)
        ms.WriteU32(c.A0 + 116u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 116u, c.V0); }
        // li v0, 0xff
        c.V0 = 255u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // sb v1, 0x4 (a0)
        ms.WriteU8(c.A0 + 4u, (byte)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 4u, c.V1); }
        // sb v0, 0x2 (a0)
        ms.WriteU8(c.A0 + 2u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 2u, c.V0); }
        // sb zero, 0x5 (a0)
        ms.WriteU8(c.A0 + 5u, (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 5u, 0u); }
        // sb v1, 0x3 (a0)
        ms.WriteU8(c.A0 + 3u, (byte)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 3u, c.V1); }
        // sb zero, 0xb (a0)
        ms.WriteU8(c.A0 + 11u, (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 11u, 0u); }
    }

    /// <summary>
    /// Writes -24, -32, 48 and 32 to the halfwords at 0x12 to 0x18, 1 to byte 3, and 0xFF to byte
    /// 2. It clears the words at 0x60, 0x64 and 0x74 and byte 5.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102BB4(CpuContext c, IMemory m)
    {
        PSMemory ms = (PSMemory)m;
        // li v0, -24
        c.V0 = 4294967272u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // sh v0, 0x12 (a0)
        ms.WriteU16(c.A0 + 18u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 18u, c.V0); }
        // li v0, -32
        c.V0 = 4294967264u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // sh v0, 0x14 (a0)
        ms.WriteU16(c.A0 + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 20u, c.V0); }
        // li v0, 0x30
        c.V0 = 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // sh v0, 0x16 (a0)
        ms.WriteU16(c.A0 + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 22u, c.V0); }
        // li v0, 0x20
        c.V0 = 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // sh v0, 0x18 (a0)
        ms.WriteU16(c.A0 + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 24u, c.V0); }
        // li v0, 0x1
        c.V0 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // sb v0, 0x3 (a0)
        ms.WriteU8(c.A0 + 3u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 3u, c.V0); }
        // li v0, 0xff
        c.V0 = 255u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // sb v0, 0x2 (a0)
        ms.WriteU8(c.A0 + 2u, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 2u, c.V0); }
        // sw zero, 0x60 (a0)
        ms.WriteU32(c.A0 + 96u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 96u, 0u); }
        // sw zero, 0x64 (a0)
        ms.WriteU32(c.A0 + 100u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 100u, 0u); }
        // sb zero, 0x5 (a0)
        ms.WriteU8(c.A0 + 5u, (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 5u, 0u); }
        // sw zero, 0x74 (a0)
        ms.WriteU32(c.A0 + 116u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 116u, 0u); }
    }

    /// <summary>
    /// Copies a 12-byte block onto the stack and calls func_80027134 on the block passed in A1.
    /// Unless that returns -1, it calls func_80011E9C twice at positions 16 apart.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102BF8(CpuContext c, IMemory m)
    {
        PSMemory ms = (PSMemory)m;
        uint tmp;
        uint t1;
        uint t2;
        uint t3;
        // addiu sp, sp, -0x30
        tmp = c.SP;
        // Frame layout (48 bytes): copied block at sp+16, two words at sp+32 and sp+36, saved S0
        // at +40, saved RA at +44.
        c.SP = c.SP - 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-48, c.SP, tmp); }
        // sw s0, 0x28 (sp)
        ms.WriteU32(c.SP + 40u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 40u, c.S0); }
        // or s0, a1, zero
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
        // lui v0, 0x8010
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // sw ra, 0x2c (sp)
        ms.WriteU32(c.SP + 44u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 44u, c.RA); }
        // addiu t3, v0, 0x210
        t1 = c.V0;
        // 0x80100000 + 0x210 = 0x80100210 is the source of the 12 bytes.
        c.T3 = c.V0 + 528u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, (short)528, c.T3, t1); }
        // lwl t0, 0x3 (t3)
        c.T0 = ms.ReadWordLeft(c.T0, c.T3 + 3u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        // lwr t0, 0x0 (t3)
        c.T0 = ms.ReadWordRight(c.T0, c.T3 + 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        // lwl t1, 0x7 (t3)
        c.T1 = ms.ReadWordLeft(c.T1, c.T3 + 7u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        // lwr t1, 0x4 (t3)
        c.T1 = ms.ReadWordRight(c.T1, c.T3 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        // lwl t2, 0xb (t3)
        c.T2 = ms.ReadWordLeft(c.T2, c.T3 + 11u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        // lwr t2, 0x8 (t3)
        c.T2 = ms.ReadWordRight(c.T2, c.T3 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        // swl t0, 0x13 (sp)
        ms.WriteWordLeft(c.SP + 19u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 19u, c.T0); }
        // swr t0, 0x10 (sp)
        ms.WriteWordRight(c.SP + 16u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 16u, c.T0); }
        // swl t1, 0x17 (sp)
        ms.WriteWordLeft(c.SP + 23u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 23u, c.T1); }
        // swr t1, 0x14 (sp)
        ms.WriteWordRight(c.SP + 20u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 20u, c.T1); }
        // swl t2, 0x1b (sp)
        ms.WriteWordLeft(c.SP + 27u, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 27u, c.T2); }
        // swr t2, 0x18 (sp)
        ms.WriteWordRight(c.SP + 24u, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 24u, c.T2); }
        // or a0, s0, zero
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        // RA holds the address a jal here would store (0x80102C48), so a callee that saves or
        // returns through ra sees the expected value.
        c.RA = 2148543560u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // jal func_80027134
        func_80027134(c, m);
        // li v1, 0xffffffff
        c.V1 = uint.MaxValue;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        // beq v0, v1, L_80102CE8
        if (c.V0 == c.V1)
        {
            // addiu a3, sp, 0x24
            t1 = c.SP;
            c.A3 = c.SP + 36u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)36, c.A3, t1); }
        }
        else
        {
            // addiu a3, sp, 0x24
            t2 = c.SP;
            c.A3 = c.SP + 36u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)36, c.A3, t2); }
            // addiu a2, sp, 0x20
            t3 = c.SP;
            c.A2 = c.SP + 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)32, c.A2, t3); }
            // lw a0, 0x58 (s0)
            c.A0 = ms.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 88u, c.A0); }
            // lw a1, 0x5c (s0)
            c.A1 = ms.ReadU32(c.S0 + 92u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 92u, c.A1); }
            // or s0, zero, zero
            c.S0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            c.RA = 2148543592u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // jal func_80028638
            func_80028638(c, m);
            // addiu a0, sp, 0x10
            t1 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, t1); }
            while (true)
            {
                // Polling on each pass lets pending emulated interrupts run while the loop
                // repeats.
                Interrupts.Poll(c, m);
                // li a3, 0xf
                c.A3 = 15u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                // lw a1, 0x20 (sp)
                c.A1 = ms.ReadU32(c.SP + 32u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 32u, c.A1); }
                // lw a2, 0x24 (sp)
                c.A2 = ms.ReadU32(c.SP + 36u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP + 36u, c.A2); }
                // addiu a1, a1, -0x8
                uint tmp2 = c.A1;
                // Each call gets the two stack words offset by -8 and -24, with A0 pointing at the
                // copied block and A3 = 15.
                c.A1 = c.A1 - 8u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)-8, c.A1, tmp2); }
                // addiu a2, a2, -0x18
                uint tmp3 = c.A2;
                c.A2 = c.A2 - 24u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)-24, c.A2, tmp3); }
                c.RA = 2148543620u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // jal func_80011E9C
                func_80011E9C(c, m);
                // lw v0, 0x20 (sp)
                c.V0 = ms.ReadU32(c.SP + 32u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 32u, c.V0); }
                // addiu s0, s0, 0x1
                uint tmp8 = c.S0;
                c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, tmp8); }
                // addiu v0, v0, 0x10
                uint tmp9 = c.V0;
                // The next pass uses the first stack word plus 16. Example: a stored 100 yields
                // calls with 92 and then 108.
                c.V0 = c.V0 + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)16, c.V0, tmp9); }
                // sw v0, 0x20 (sp)
                ms.WriteU32(c.SP + 32u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 32u, c.V0); }
                // slti v0, s0, 0x2
                tmp = c.S0;
                // The loop exits once S0 reaches 2, so func_80011E9C runs exactly twice.
                c.V0 = (uint)((int)c.S0 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, (short)2, c.V0, tmp); }
                // nop
                if (c.V0 == 0)
                {
                    break;
                }
                // addiu a0, sp, 0x10
                t2 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, t2); }
            }
            // addiu a0, sp, 0x10
            t3 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, t3); }
        }
        // lw ra, 0x2c (sp)
        c.RA = ms.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 44u, c.RA); }
        // nop
        // lw s0, 0x28 (sp)
        c.S0 = ms.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 40u, c.S0); }
        // addiu sp, sp, 0x30
        c.SP = c.SP + 48u;
        // SP is already restored at this point, so SP - 48 rebuilds the pre-add value for the
        // tracker.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)48, c.SP, c.SP - 48u); }
        // jr ra
        // nop
        return;
    }
}
