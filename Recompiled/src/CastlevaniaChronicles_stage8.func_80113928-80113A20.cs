/*
 * Sets up fields of game objects in PlayStation memory through the CpuContext registers and a
 * PSMemory view, and mirrors every register or memory step to PgxpCpu while Pgxp.CpuTracking is
 * on. func_80113928 takes an object pointer in A0. It copies the object's words at +104 and +108
 * into +88 and +92 and writes fixed byte fields. It then picks one of two sets of signed 16-bit
 * values for +18..+32 by the byte at +8, and finally sets byte +6 from a signed compare against a
 * global word. func_80113A20 calls CastlevaniaChronicles_main.func_8002921C, and on a non-negative
 * result fills a record in a global table with a 180-byte stride, using fields of the object
 * passed in A0, including bytes +6 and +8.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80113928(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is not a PSMemory.
        PSMemory ps = (PSMemory)m;


        // A2 holds the object pointer for the rest of the routine, which frees A0 to carry the
        // word loaded from +108.
        c.A2 = c.A0;
        // PgxpCpu register arguments are MIPS register numbers: 2 is V0, 3 is V1, 4 is A0, 5 is
        // A1, 6 is A2, 16 is S0, 29 is SP and 31 is RA.
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        c.V1 = ps.ReadU32(c.A2 + 104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 104u, c.V1);
        c.A0 = ps.ReadU32(c.A2 + 108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 108u, c.A0);
        // A byte load gives no tracked value, so A1 is invalidated instead of recorded. This byte
        // at +8 chooses the branch taken below.
        c.A1 = ps.ReadU8(c.A2 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.V0 = 154u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU8(c.A2 + 1u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 1u, c.V0);
        c.V0 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU8(c.A2 + 2u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 2u, c.V0);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU8(c.A2 + 4u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 4u, c.V0);
        c.V0 = 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU8(c.A2 + 3u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 3u, c.V0);
        // The 2 loaded here is not the value stored at +5, which gets zero. It goes to +16 after
        // the two clears that follow.
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ps.WriteU8(c.A2 + 5u, (byte)0u);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 5u, 0u);
        ps.WriteU32(c.A2 + 124u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A2 + 124u, 0);
        ps.WriteU16(c.A2 + 84u, (ushort)0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A2 + 84u, 0);
        ps.WriteU8(c.A2 + 16u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 16u, c.V0);
        // +88 receives the word read from +104 at the start, and the compare below reads it back
        // from +88.
        ps.WriteU32(c.A2 + 88u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 + 88u, c.V1);
        // A non-zero byte at +8 takes this set of values. Both sets store the old +108 word at
        // +92.
        if (c.A1 != 0u) {
            ps.WriteU32(c.A2 + 92u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A2 + 92u, c.A0);
            // The constants are negative numbers held as uint, and the (ushort) casts keep only
            // the low 16 bits. For example 4294967288 (-8) is written as 0xFFF8, here to both +18
            // and +28.
            c.A0 = 4294967288u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.V0 = 4294967286u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            ps.WriteU16(c.A2 + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 20u, c.V0);
            c.V0 = 35u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.A2 + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 24u, c.V0);
            c.V0 = 4294967284u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.A2 + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 26u, c.V0);
            c.V0 = 25u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.A2 + 18u, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.A2 + 18u, c.A0);
            ps.WriteU16(c.A2 + 22u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A2 + 22u, c.V1);
            ps.WriteU16(c.A2 + 28u, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.A2 + 28u, c.A0);
            ps.WriteU16(c.A2 + 30u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 30u, c.V0);
            ps.WriteU16(c.A2 + 32u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A2 + 32u, c.V1);
        } else {
            // When the byte at +8 is zero, +18..+32 get -9, -25, 19, 50, -11, -8, 22 and 16 as
            // 16-bit values.
            ps.WriteU32(c.A2 + 92u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A2 + 92u, c.A0);
            c.V0 = 4294967287u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.A2 + 18u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 18u, c.V0);
            c.V0 = 4294967271u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.A2 + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 20u, c.V0);
            c.V0 = 19u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.A2 + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 22u, c.V0);
            c.V0 = 50u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.A2 + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 24u, c.V0);
            c.V0 = 4294967285u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.A2 + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 26u, c.V0);
            c.V0 = 4294967288u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.A2 + 28u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 28u, c.V0);
            c.V0 = 22u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.A2 + 30u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 30u, c.V0);
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.A2 + 32u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 + 32u, c.V0);
        }

        // 0x80060000 minus 22520 gives the global word address 0x8005A808.
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = ps.ReadU32(c.A2 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 88u, c.V1);
        uint address = c.V0 - 22520u;
        c.V0 = ps.ReadU32(address);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
        {
            uint a = c.V0;
            uint b = c.V1;
            // This is a signed compare. With the global at 100 and +88 at 200 the result is 1, so
            // +6 becomes 0 and the routine returns. With the global at 200, or equal to +88, the
            // result is 0 and +6 becomes 1.
            c.V0 = (int)a < (int)b ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, a, b);
        }
        if (c.V0 == 0u) {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            // Both paths leave V0 at 1; only the byte stored at +6 differs.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU8(c.A2 + 6u, (byte)0u);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 6u, 0u);
            return;
        }
        ps.WriteU8(c.A2 + 6u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 6u, c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80113A20(CpuContext c, IMemory m) {
        PSMemory ps = (PSMemory)m;


        {
            // Reserves a 40-byte frame. S0 is saved at +32 and RA at +36, and both are restored at
            // the end before the frame is released.
            uint sp_old = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, sp_old);
        }
        ps.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
        // S0 keeps the incoming object pointer across the call, because A0 is reused first as the
        // call argument and then as the record pointer.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.V0 = 154u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        {
            uint sp_old = c.SP;
            // A0 points the callee at the stack scratch area at SP+16. The word 154 is stored at
            // SP+20, that is A0+4, before the call.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, sp_old);
        }
        ps.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        ps.WriteU32(c.SP + 20u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
        // RA is set to 0x80113A40 before the call, since the emulated callee may read or save RA.
        // The caller's RA is already saved at SP+36.
        c.RA = 2148612672u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8002921C(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        // A negative result only shifts V1 into V0 and falls through to the epilogue, so no table
        // record is written.
        if (((int)c.V1) < 0) {
            {
                uint a = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, a);
            }
        } else {
            {
                // The shift, add and subtract steps compute 180 times the result: 2x, 3x, then
                // 48x, 45x and finally 180x. A result of 2 gives 360.
                uint a = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, a);
            }
            {
                uint a = c.V0;
                uint b = c.V1;
                c.V0 = a + b;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, a, b);
            }
            {
                uint a = c.V0;
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, a);
            }
            {
                uint a = c.V1;
                uint b = c.V0;
                c.V1 = a - b;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, a, b);
            }
            {
                uint a = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, a);
            }
            // The table base is 0x80060000 minus 22456, which is 0x8005A848. A0 becomes base plus
            // 180 times the result, so a result of 2 gives 0x8005A9B0.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                uint a = c.V0;
                c.V0 = ((a - 22456u) & 0xFFFFFFFFu);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22456, c.V0, a);
            }
            {
                uint a = c.V1;
                uint b = c.V0;
                c.A0 = a + b;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 2, c.A0, a, b);
            }
            c.V1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.V0 = 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU8(c.A0 + 5u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5u, c.V0);
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU8(c.A0 + 3u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.V0);
            // -8 and -4 are stored at +18 and +20 as the 16-bit values 0xFFF8 and 0xFFFC.
            c.V0 = 4294967288u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.A0 + 18u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 18u, c.V0);
            c.V0 = 4294967292u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.A0 + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 20u, c.V0);
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.A0 + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 22u, c.V0);
            // The 6 in V0 goes to +24 a few stores later. The 1 in V1 goes to +2, +4 and +16.
            c.V0 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU8(c.A0 + 2u, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2u, c.V1);
            ps.WriteU8(c.A0 + 4u, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.V1);
            ps.WriteU16(c.A0 + 86u, (ushort)0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 86u, 0);
            ps.WriteU8(c.A0 + 16u, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 16u, c.V1);
            ps.WriteU16(c.A0 + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 24u, c.V0);
            // The object's byte at +6, which func_80113928 sets to 0 or 1 at the same offset, is
            // copied into the record and chooses the sign of the values below.
            c.V0 = ps.ReadU8(c.S0 + 6u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            ps.WriteU8(c.A0 + 6u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 6u, c.V0);
            {
                uint a = c.V0;
                c.V0 = a & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, a);
            }
            // A non-zero byte stores 1024 at +96 and the object's +104 word plus 48 at +88. A zero
            // byte stores -1024 (0xFFFFFC00) and the word minus 48. For example, 1000 at +104
            // gives 1048 or 952.
            if (c.V0 != 0u) {
                c.V1 = 1024u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.V0 = ps.ReadU32(c.S0 + 104u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 104u, c.V0);
                ps.WriteU32(c.A0 + 96u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 96u, c.V1);
                {
                    uint a = c.V0;
                    c.V0 = a + 48u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 48, c.V0, a);
                }
            } else {
                c.V1 = 1024u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.V0 = ps.ReadU32(c.S0 + 104u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 104u, c.V0);
                c.V1 = 4294966272u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                ps.WriteU32(c.A0 + 96u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 96u, c.V1);
                {
                    uint a = c.V0;
                    c.V0 = ((a - 48u) & 0xFFFFFFFFu);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -48, c.V0, a);
                }
            }
            ps.WriteU32(c.A0 + 88u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 88u, c.V0);
            // Byte +8 of the object picks the +92 value. Zero gives the +108 word minus 3072, and
            // non-zero gives it plus 512, so 4096 becomes 1024 or 4608.
            c.V0 = ps.ReadU8(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0u) {
                c.V0 = ps.ReadU32(c.S0 + 108u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 108u, c.V0);
                {
                    uint a = c.V0;
                    c.V0 = ((a - 3072u) & 0xFFFFFFFFu);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -3072, c.V0, a);
                }
            } else {
                c.V0 = ps.ReadU32(c.S0 + 108u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 108u, c.V0);
                {
                    uint a = c.V0;
                    c.V0 = a + 512u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 512, c.V0, a);
                }
            }
            ps.WriteU32(c.A0 + 92u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 92u, c.V0);
            // +100 is cleared last. The stores from the +96 value onward all depend on reads from
            // the object held in S0.
            ps.WriteU32(c.A0 + 100u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 100u, 0);
        }
        // The epilogue runs on both the negative and the non-negative path, restoring RA and S0
        // from the frame and then releasing the 40 bytes.
        c.RA = ps.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S0 = ps.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
        {
            uint sp_old = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, sp_old);
        }
    }

}
