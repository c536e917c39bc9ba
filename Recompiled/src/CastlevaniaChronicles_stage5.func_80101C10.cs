/*
 * Draws a fixed set of sprites by filling one record on the emulated stack and passing it to the
 * sort routines in CastlevaniaChronicles_main fourteen times: three times to GsSortFlipSprite,
 * then eleven times to GsSortFastSprite. It is written as a step-by-step translation of MIPS code
 * onto CpuContext registers and PSMemory. Each call rewrites only some fields of the record at
 * SP+16, and the other fields keep their values from the call before, so the order of the steps
 * matters. After the first call, every position pair is taken from halfwords at SP+72 and SP+76
 * minus fixed offsets. The word at S7+92 supplies three derived bytes at SP+30. When
 * Pgxp.CpuTracking is set, each register and memory step is also reported to PgxpCpu using MIPS
 * register numbers (2 = V0, 3 = V1, 16 = S0, 29 = SP, 31 = RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
    /// <summary>
    /// Works on the CpuContext and memory it is given. The IMemory argument must be a PSMemory,
    /// because the explicit cast below throws InvalidCastException for any other implementation.
    /// The caller must set V0 and V1 (the first position pair's bases), S0 (a size value), S6
    /// (passed on in A1), S7 (base of the word at +92) and SP (the frame used throughout).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80101C10_stage5(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        {
            // Halfword SP+26 first takes the entry S0. It is overwritten with 32 before the second
            // call.
            uint vAddr = (uint)(c.SP + 26);
            mem.WriteU16(vAddr, (ushort)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, vAddr, c.S0);
        }
        {
            // The first pair at SP+20/SP+22 comes from the incoming V0 and V1, not from
            // SP+72/SP+76: V0 minus 8 and V1 minus 768, each cut to 16 bits when stored. For
            // example, V0 = 200 and V1 = 900 store 192 and 132.
            var prevVal = c.V0;
            c.V0 = c.V0 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, prevVal);
        }
        {
            var prevVal = c.V1;
            c.V1 = c.V1 - 768u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -768, c.V1, prevVal);
        }
        {
            uint vAddr = (uint)(c.SP + 20);
            mem.WriteU16(vAddr, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, vAddr, c.V0);
        }
        {
            uint vAddr = (uint)(c.SP + 22);
            mem.WriteU16(vAddr, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, vAddr, c.V1);
        }
        // RA is loaded with a fixed guest return address before every call, so the callee sees the
        // value that address register would hold. Each call site uses its own constant.
        c.RA = 2148539432u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, mem);
        // These lines build 0x66666667 (the upper half here, the OR below). The high word of a
        // signed product with it, shifted right by 3, is floor(n / 20).
        c.V1 = 1717960704u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // S1 = 64 becomes both the 32-bit word at SP+16 and, cut to one byte, the byte at SP+31.
        c.S1 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        // Halfwords SP+32 and SP+34 are set to 48 and 481 here. They keep these values through
        // every later call until the last record sets them to 48 and 480.
        c.V0 = 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        {
            uint vAddr = (uint)(c.SP + 32);
            mem.WriteU16(vAddr, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, vAddr, c.V0);
        }
        c.V0 = 481u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        {
            uint vAddr = (uint)(c.SP + 16);
            mem.WriteU32(vAddr, (uint)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, vAddr, c.S1);
        }
        {
            uint vAddr = (uint)(c.SP + 34);
            mem.WriteU16(vAddr, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, vAddr, c.V0);
        }
        // The word n at S7+92 is the dividend for SP+30. This multiply and the steps below compute
        // 48 + 16 * ((n / 20) mod 3), using truncating division and remainder.
        c.V0 = mem.ReadU32((uint)(c.S7 + 92));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S7 + 92), c.V0);
        {
            var prevVal = c.V1;
            c.V1 = c.V1 | 26215u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 26215, c.V1, prevVal);
        }
        {
            // This emulates MIPS MULT: it forms the full signed 64-bit product, then stores the
            // low 32 bits in LO and the high 32 bits in HI. Only HI is read afterwards.
            ulong lo = (ulong)((long)(int)c.V0 * (long)(int)c.V1);
            c.LO = (uint)lo;
            c.HI = (uint)(lo >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true);
        }
        // The loop counter S3, the offset step S4 and the size value S5 are set up long before the
        // loop. They are callee-saved registers, so under the MIPS convention they keep their
        // values across the sort calls.
        c.S3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        // S5 keeps a copy of the entry S0, because S0 itself is overwritten with 64 later and the
        // loop still needs the entry size.
        c.S5 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 16, c.S5);
        c.S4 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
        {
            // A0 points at the record at SP+16, A1 passes S6 unchanged and A2 is 15. Every later
            // call passes the same A0 and A1, with A2 set to 15 or 16.
            var prevVal = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prevVal);
        }
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        c.A2 = 15u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // This builds 0x55555556. The high word of a signed product with it, minus the factor's
        // sign bit, is the factor divided by 3 with truncation.
        c.V1 = 1431633920u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        {
            var prevVal = c.V1;
            c.V1 = c.V1 | 21846u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 21846, c.V1, prevVal);
        }
        {
            var prevVal = c.V0;
            // An arithmetic shift by 31 gives 0 for non-negative n and -1 for negative n.
            // Subtracting it from the floored quotient adds 1 for a negative dividend, so the
            // quotient truncates toward zero.
            c.V0 = (uint)((int)c.V0 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, prevVal);
        }
        // This reads the high word of n * 0x66666667 and shifts it right by 3. For n = 45, HI = 18
        // and A3 = 2, matching 45 / 20 = 2.
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        {
            var prevVal = c.T0;
            c.A3 = (uint)((int)c.T0 >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 8, 3, c.A3, prevVal);
        }
        {
            var prevVal = c.A3;
            c.A3 = c.A3 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, prevVal, c.V0);
        }
        {
            // A3 holds q = trunc(n / 20). Multiplying it by 0x55555556 starts q / 3.
            ulong lo = (ulong)((long)(int)c.A3 * (long)(int)c.V1);
            c.LO = (uint)lo;
            c.HI = (uint)(lo >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 3, c.HI, c.LO, c.A3, c.V1, true);
        }
        // S2 = 32 is the second size halfword for the next two flipped calls. It stays 32 until it
        // is replaced by 16 before the sixth fast call.
        c.S2 = 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        {
            // Byte stores are not tracked as values. PgxpCpu.InvalidateMem is called for the
            // written address instead.
            uint vAddr = (uint)(c.SP + 31);
            mem.WriteU8(vAddr, (byte)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(vAddr, c.S1);
        }
        {
            uint vAddr = (uint)(c.SP + 24);
            // The size halfwords become the entry S0 (SP+24) and 32 (SP+26), replacing the entry
            // S0 stored earlier at SP+26.
            mem.WriteU16(vAddr, (ushort)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, vAddr, c.S0);
        }
        {
            uint vAddr = (uint)(c.SP + 26);
            mem.WriteU16(vAddr, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, vAddr, c.S2);
        }
        // The base halfwords are read again before every later call. Under the MIPS convention V0
        // and V1 do not survive a call, and they serve here as scratch registers.
        c.V0 = mem.ReadU16((uint)(c.SP + 72));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 72), c.V0);
        c.V1 = mem.ReadU16((uint)(c.SP + 76));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 76), c.V1);
        {
            var prevVal = c.V0;
            c.V0 = c.V0 - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -32, c.V0, prevVal);
        }
        {
            var prevVal = c.V1;
            // The offsets for this call are -32 and -772, against -8 and -768 for the first pair.
            c.V1 = c.V1 - 772u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -772, c.V1, prevVal);
        }
        {
            uint vAddr = (uint)(c.SP + 22);
            mem.WriteU16(vAddr, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, vAddr, c.V1);
        }
        {
            var prevVal = c.A3;
            // The sign of q (0 or -1) corrects the divide-by-3 quotient below.
            c.V1 = (uint)((int)c.A3 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 31, c.V1, prevVal);
        }
        {
            uint vAddr = (uint)(c.SP + 20);
            mem.WriteU16(vAddr, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, vAddr, c.V0);
        }
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        {
            var prevVal = c.T0;
            var prevVal2 = c.V1;
            // V1 = trunc(q / 3). V0 = 3 times V1, computed as (V1 << 1) + V1. Subtracting that
            // from A3 leaves q mod 3, which is 0, 1 or 2 when n is non-negative.
            c.V1 = c.T0 - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 3, c.V1, prevVal, prevVal2);
        }
        {
            var prevVal = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, prevVal);
        }
        {
            var prevVal = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prevVal, c.V1);
        }
        {
            var prevVal = c.A3;
            c.A3 = c.A3 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, prevVal, c.V0);
        }
        {
            var prevVal = c.A3;
            // The remainder is scaled to 0, 16 or 32 and 48 is added, so SP+30 holds 48, 64 or 80.
            // For n = 45, q = 2 and the remainder is 2, giving 80.
            c.A3 = c.A3 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 4, c.A3, prevVal);
        }
        {
            var prevVal = c.A3;
            c.A3 = c.A3 + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 48, c.A3, prevVal);
        }
        {
            uint vAddr = (uint)(c.SP + 30);
            mem.WriteU8(vAddr, (byte)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(vAddr, c.A3);
        }
        c.RA = 2148539604u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Second flipped call: word 64, bytes SP+30 (derived) and SP+31 = 64, sizes entry S0 by
        // 32, pair (base72 - 32, base76 - 772).
        CastlevaniaChronicles_main.GsSortFlipSprite(c, mem);
        {
            // The third flipped call reuses every field it does not rewrite, including the word
            // and both bytes. Only the sizes (set to the same values again) and the pair change;
            // the pair becomes (base72 - 32, base76 - 68).
            var prevVal = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prevVal);
        }
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        c.V0 = mem.ReadU16((uint)(c.SP + 72));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 72), c.V0);
        c.V1 = mem.ReadU16((uint)(c.SP + 76));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 76), c.V1);
        c.A2 = 15u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        {
            uint vAddr = (uint)(c.SP + 24);
            mem.WriteU16(vAddr, (ushort)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, vAddr, c.S0);
        }
        {
            uint vAddr = (uint)(c.SP + 26);
            mem.WriteU16(vAddr, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, vAddr, c.S2);
        }
        {
            var prevVal = c.V0;
            c.V0 = c.V0 - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -32, c.V0, prevVal);
        }
        {
            var prevVal = c.V1;
            c.V1 = c.V1 - 68u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -68, c.V1, prevVal);
        }
        {
            uint vAddr = (uint)(c.SP + 20);
            mem.WriteU16(vAddr, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, vAddr, c.V0);
        }
        {
            uint vAddr = (uint)(c.SP + 22);
            mem.WriteU16(vAddr, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, vAddr, c.V1);
        }
        c.RA = 2148539652u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, mem);
        {
            var prevVal = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prevVal);
        }
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        c.V0 = mem.ReadU16((uint)(c.SP + 72));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 72), c.V0);
        c.V1 = mem.ReadU16((uint)(c.SP + 76));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 76), c.V1);
        // From here A2 is 16 and the fast routine is used. SP+30 is cleared to 0, SP+31 is set
        // back to 64, and both size halfwords take the entry S0, which S0 still holds.
        c.A2 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        {
            uint vAddr = (uint)(c.SP + 16);
            mem.WriteU32(vAddr, (uint)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, vAddr, c.S1);
        }
        {
            uint vAddr = (uint)(c.SP + 30);
            mem.WriteU8(vAddr, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(vAddr, 0);
        }
        {
            uint vAddr = (uint)(c.SP + 31);
            mem.WriteU8(vAddr, (byte)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(vAddr, c.S1);
        }
        {
            uint vAddr = (uint)(c.SP + 24);
            mem.WriteU16(vAddr, (ushort)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, vAddr, c.S0);
        }
        {
            uint vAddr = (uint)(c.SP + 26);
            mem.WriteU16(vAddr, (ushort)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, vAddr, c.S0);
        }
        {
            var prevVal = c.V0;
            c.V0 = c.V0 - 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -48, c.V0, prevVal);
        }
        {
            var prevVal = c.V1;
            c.V1 = c.V1 - 756u;
            // The pair is (base72 - 48, base76 - 756). The next call keeps -756 and moves the
            // first offset to -24.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -756, c.V1, prevVal);
        }
        {
            uint vAddr = (uint)(c.SP + 20);
            mem.WriteU16(vAddr, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, vAddr, c.V0);
        }
        {
            uint vAddr = (uint)(c.SP + 22);
            mem.WriteU16(vAddr, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, vAddr, c.V1);
        }
        c.RA = 2148539712u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, mem);
        {
            // This call changes only the first offset, to -24. A0, A1 and A2 are set again because
            // the previous call may have changed them.
            var prevVal = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prevVal);
        }
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        c.V0 = mem.ReadU16((uint)(c.SP + 72));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 72), c.V0);
        c.V1 = mem.ReadU16((uint)(c.SP + 76));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 76), c.V1);
        c.A2 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        {
            uint vAddr = (uint)(c.SP + 24);
            mem.WriteU16(vAddr, (ushort)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, vAddr, c.S0);
        }
        {
            uint vAddr = (uint)(c.SP + 26);
            mem.WriteU16(vAddr, (ushort)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, vAddr, c.S0);
        }
        {
            var prevVal = c.V0;
            c.V0 = c.V0 - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -24, c.V0, prevVal);
        }
        {
            var prevVal = c.V1;
            c.V1 = c.V1 - 756u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -756, c.V1, prevVal);
        }
        {
            uint vAddr = (uint)(c.SP + 20);
            mem.WriteU16(vAddr, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, vAddr, c.V0);
        }
        {
            uint vAddr = (uint)(c.SP + 22);
            mem.WriteU16(vAddr, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, vAddr, c.V1);
        }
        c.RA = 2148539760u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, mem);
        // The loop submits three records. S3 counts 1, 2, 3, and the exit test comes after each
        // call. The first offsets are S4 = 8, 24 and 40, the second offset is always -756, and
        // both sizes use S5, the entry S0. With the -48 and -24 calls before it, this gives five
        // records in one row, 16 apart.
        while (true)
        {
            // Interrupts.Poll is called at the start of each pass, before any register is set for
            // that pass's call.
            Interrupts.Poll(c, mem);
            {
                var prevVal = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prevVal);
            }
            c.A1 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
            c.A2 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = mem.ReadU16((uint)(c.SP + 72));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 72), c.V0);
            c.V1 = mem.ReadU16((uint)(c.SP + 76));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 76), c.V1);
            {
                var prevVal = c.S3;
                c.S3 = c.S3 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, prevVal);
            }
            {
                uint vAddr = (uint)(c.SP + 24);
                mem.WriteU16(vAddr, (ushort)c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(21, vAddr, c.S5);
            }
            {
                uint vAddr = (uint)(c.SP + 26);
                mem.WriteU16(vAddr, (ushort)c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(21, vAddr, c.S5);
            }
            {
                var prevVal = c.V0;
                // Here the step value is added to base72 instead of being subtracted as a fixed
                // offset.
                c.V0 = c.V0 + c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, prevVal, c.S4);
            }
            {
                var prevVal = c.V1;
                c.V1 = c.V1 - 756u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -756, c.V1, prevVal);
            }
            {
                uint vAddr = (uint)(c.SP + 20);
                mem.WriteU16(vAddr, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, vAddr, c.V0);
            }
            {
                uint vAddr = (uint)(c.SP + 22);
                mem.WriteU16(vAddr, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, vAddr, c.V1);
            }
            c.RA = 2148539812u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, mem);
            // This is a signed set-less-than: V0 is 1 while S3 < 3. The loop breaks after the
            // third call without stepping S4, which stays at 40.
            c.V0 = (uint)((int)c.S3 < 3 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 3, c.V0, c.S3);
            if (c.V0 == 0u) break;
            {
                var prevVal = c.S4;
                c.S4 = c.S4 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 16, c.S4, prevVal);
            }
        }
        {
            var prevVal = c.S4;
            // S4 is stepped once more after the loop exits, reaching 56.
            c.S4 = c.S4 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 16, c.S4, prevVal);
        }
        {
            var prevVal = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prevVal);
        }
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        c.A2 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.V0 = mem.ReadU16((uint)(c.SP + 72));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 72), c.V0);
        c.V1 = mem.ReadU16((uint)(c.SP + 76));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 76), c.V1);
        // S2 takes 16 from A2. From here on S2 stands for 16 in the size halfwords, giving 16 by
        // 16 records.
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
        {
            uint vAddr = (uint)(c.SP + 24);
            mem.WriteU16(vAddr, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, vAddr, c.S2);
        }
        {
            uint vAddr = (uint)(c.SP + 26);
            mem.WriteU16(vAddr, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, vAddr, c.S2);
        }
        {
            var prevVal = c.V0;
            // The pair is (base72 - 48, base76 - 52). The next call keeps -52 and uses -24 for the
            // first offset.
            c.V0 = c.V0 - 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -48, c.V0, prevVal);
        }
        {
            var prevVal = c.V1;
            c.V1 = c.V1 - 52u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -52, c.V1, prevVal);
        }
        {
            uint vAddr = (uint)(c.SP + 20);
            mem.WriteU16(vAddr, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, vAddr, c.V0);
        }
        {
            uint vAddr = (uint)(c.SP + 22);
            mem.WriteU16(vAddr, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, vAddr, c.V1);
        }
        c.RA = 2148539876u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, mem);
        {
            var prevVal = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prevVal);
        }
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        // This call changes only the first offset, to -24. The bytes and the word carry over from
        // the calls before.
        c.V0 = mem.ReadU16((uint)(c.SP + 72));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 72), c.V0);
        c.V1 = mem.ReadU16((uint)(c.SP + 76));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 76), c.V1);
        c.A2 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        {
            uint vAddr = (uint)(c.SP + 24);
            mem.WriteU16(vAddr, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, vAddr, c.S2);
        }
        {
            uint vAddr = (uint)(c.SP + 26);
            mem.WriteU16(vAddr, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, vAddr, c.S2);
        }
        {
            var prevVal = c.V0;
            c.V0 = c.V0 - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -24, c.V0, prevVal);
        }
        {
            var prevVal = c.V1;
            c.V1 = c.V1 - 52u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -52, c.V1, prevVal);
        }
        {
            uint vAddr = (uint)(c.SP + 20);
            mem.WriteU16(vAddr, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, vAddr, c.V0);
        }
        {
            uint vAddr = (uint)(c.SP + 22);
            mem.WriteU16(vAddr, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, vAddr, c.V1);
        }
        c.RA = 2148539924u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, mem);
        // 0x66666667 is built again for a second divide-by-20 of n. The word at S7+92 is also read
        // again, because no earlier copy survives the calls.
        c.V0 = 1717960704u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        {
            var prevVal = c.V0;
            c.V0 = c.V0 | 26215u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 26215, c.V0, prevVal);
        }
        {
            var prevVal = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prevVal);
        }
        // S0 is overwritten with 64. After this point the entry S0 is only available through S5.
        c.S0 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        {
            uint vAddr = (uint)(c.SP + 16);
            mem.WriteU32(vAddr, (uint)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, vAddr, c.S0);
        }
        c.A3 = mem.ReadU32((uint)(c.S7 + 92));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.S7 + 92), c.A3);
        c.A2 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        {
            ulong lo = (ulong)((long)(int)c.A3 * (long)(int)c.V0);
            c.LO = (uint)lo;
            c.HI = (uint)(lo >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 2, c.HI, c.LO, c.A3, c.V0, true);
        }
        c.V1 = mem.ReadU16((uint)(c.SP + 76));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 76), c.V1);
        // S1 becomes 32 and supplies the second size halfword, so the next two calls submit 16 by
        // 32 records.
        c.S1 = 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        {
            uint vAddr = (uint)(c.SP + 31);
            mem.WriteU8(vAddr, (byte)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(vAddr, c.S0);
        }
        {
            uint vAddr = (uint)(c.SP + 24);
            mem.WriteU16(vAddr, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, vAddr, c.S2);
        }
        {
            uint vAddr = (uint)(c.SP + 26);
            mem.WriteU16(vAddr, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, vAddr, c.S1);
        }
        {
            var prevVal = c.V1;
            c.V1 = c.V1 - 768u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -768, c.V1, prevVal);
        }
        c.V0 = mem.ReadU16((uint)(c.SP + 72));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 72), c.V0);
        {
            var prevVal = c.A3;
            // While the product is in progress, A3 is reduced to the sign of n (0 or -1). It
            // corrects the quotient below so that it truncates toward zero.
            c.A3 = (uint)((int)c.A3 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 31, c.A3, prevVal);
        }
        {
            uint vAddr = (uint)(c.SP + 22);
            mem.WriteU16(vAddr, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, vAddr, c.V1);
        }
        {
            var prevVal = c.V0;
            c.V0 = c.V0 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, prevVal);
        }
        {
            uint vAddr = (uint)(c.SP + 20);
            mem.WriteU16(vAddr, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, vAddr, c.V0);
        }
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        {
            var prevVal = c.T0;
            c.V1 = (uint)((int)c.T0 >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 3, c.V1, prevVal);
        }
        {
            var prevVal = c.V1;
            c.V1 = c.V1 - c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 7, c.V1, prevVal, c.A3);
        }
        {
            var prevVal = c.V1;
            // This computes q mod 2. V0 = q + (q >>> 31); shifting it right and then left by 1
            // rounds q toward zero to an even number. For example, q = -3 gives V0 = -2, so the
            // remainder is -1. For non-negative q the remainder is 0 or 1.
            c.V0 = c.V1 >> 31;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, prevVal);
        }
        {
            var prevVal = c.V1;
            var prevVal2 = c.V0;
            c.V0 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, prevVal, prevVal2);
        }
        {
            var prevVal = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, prevVal);
        }
        {
            var prevVal = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prevVal);
        }
        {
            var prevVal = c.V1;
            c.V1 = c.V1 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, prevVal, c.V0);
        }
        {
            var prevVal = c.V1;
            // A2 = 16 is the addend, so SP+30 becomes 16 + 16 * (q mod 2). For n = 45, q = 2 and
            // the byte is 16; for n = 25, q = 1 and the byte is 32.
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, prevVal);
        }
        {
            var prevVal = c.V1;
            c.V1 = c.V1 + c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, prevVal, c.A2);
        }
        {
            uint vAddr = (uint)(c.SP + 30);
            mem.WriteU8(vAddr, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(vAddr, c.V1);
        }
        c.RA = 2148540052u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, mem);
        {
            // The byte values and the 16 by 32 size are reused. Only the pair changes, to (base72
            // - 8, base76 - 64).
            var prevVal = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prevVal);
        }
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        c.V0 = mem.ReadU16((uint)(c.SP + 72));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 72), c.V0);
        c.V1 = mem.ReadU16((uint)(c.SP + 76));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 76), c.V1);
        c.A2 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        {
            uint vAddr = (uint)(c.SP + 24);
            mem.WriteU16(vAddr, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, vAddr, c.S2);
        }
        {
            uint vAddr = (uint)(c.SP + 26);
            mem.WriteU16(vAddr, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, vAddr, c.S1);
        }
        {
            var prevVal = c.V0;
            c.V0 = c.V0 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, prevVal);
        }
        {
            var prevVal = c.V1;
            c.V1 = c.V1 - 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -64, c.V1, prevVal);
        }
        {
            uint vAddr = (uint)(c.SP + 20);
            mem.WriteU16(vAddr, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, vAddr, c.V0);
        }
        {
            uint vAddr = (uint)(c.SP + 22);
            mem.WriteU16(vAddr, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, vAddr, c.V1);
        }
        c.RA = 2148540100u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, mem);
        // The last record sets SP+32 to 48 and SP+34 to 480, and the word at SP+16 to 64 from S0.
        c.V0 = 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        {
            uint vAddr = (uint)(c.SP + 32);
            mem.WriteU16(vAddr, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, vAddr, c.V0);
        }
        c.V0 = 480u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        {
            uint vAddr = (uint)(c.SP + 16);
            mem.WriteU32(vAddr, (uint)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, vAddr, c.S0);
        }
        {
            uint vAddr = (uint)(c.SP + 34);
            mem.WriteU16(vAddr, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, vAddr, c.V0);
        }
        c.V0 = mem.ReadU32((uint)(c.S7 + 92));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S7 + 92), c.V0);
        // This divides n by 512, truncating toward zero. For a negative n, 511 is added before the
        // arithmetic shift by 9, because the shift alone rounds toward negative infinity. For
        // example, n = -1 gives 0 instead of -1.
        if ((int)c.V0 >= 0)
        {
            {
                var prevVal = c.V0;
                c.V1 = (uint)((int)c.V0 >> 9);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 9, c.V1, prevVal);
            }
        }
        else
        {
            {
                var prevVal = c.V0;
                c.V1 = (uint)((int)c.V0 >> 9);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 9, c.V1, prevVal);
            }
            {
                var prevVal = c.V0;
                c.V0 = c.V0 + 511u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 511, c.V0, prevVal);
            }
            {
                var prevVal = c.V0;
                c.V1 = (uint)((int)c.V0 >> 9);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 9, c.V1, prevVal);
            }
        }
        // The same bias method is used for 8 with a bias of 7. (V0 >> 3) << 3 is the multiple of 8
        // nearest zero, and V1 minus it is the truncating remainder of the quotient by 8.
        if ((int)c.V1 >= 0)
        {
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
        }
        else
        {
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            {
                var prevVal = c.V1;
                c.V0 = c.V1 + 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 7, c.V0, prevVal);
            }
        }
        {
            var prevVal = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prevVal);
        }
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        {
            var prevVal = c.V0;
            c.V0 = (uint)((int)c.V0 >> 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, prevVal);
        }
        {
            var prevVal = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prevVal);
        }
        {
            var prevVal = c.V1;
            var prevVal2 = c.V0;
            c.V0 = c.V1 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, prevVal, prevVal2);
        }
        {
            var prevVal = c.V0;
            // The remainder is scaled by 16. For n = 1500 the quotient is 2 and SP+30 holds 32. A
            // non-negative n gives values from 0 to 112; a negative n gives a negative remainder,
            // and only its low byte is stored.
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prevVal);
        }
        {
            uint vAddr = (uint)(c.SP + 30);
            mem.WriteU8(vAddr, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(vAddr, c.V0);
        }
        // SP+31 is set to 96 for this final record only.
        c.V0 = 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        {
            uint vAddr = (uint)(c.SP + 31);
            mem.WriteU8(vAddr, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(vAddr, c.V0);
        }
        c.V0 = mem.ReadU16((uint)(c.SP + 72));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 72), c.V0);
        c.V1 = mem.ReadU16((uint)(c.SP + 76));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.SP + 76), c.V1);
        c.A2 = 15u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        {
            uint vAddr = (uint)(c.SP + 24);
            mem.WriteU16(vAddr, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, vAddr, c.S2);
        }
        {
            uint vAddr = (uint)(c.SP + 26);
            mem.WriteU16(vAddr, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, vAddr, c.S2);
        }
        {
            var prevVal = c.V0;
            c.V0 = c.V0 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, prevVal);
        }
        {
            var prevVal = c.V1;
            c.V1 = c.V1 - 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -48, c.V1, prevVal);
        }
        {
            uint vAddr = (uint)(c.SP + 20);
            mem.WriteU16(vAddr, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, vAddr, c.V0);
        }
        {
            uint vAddr = (uint)(c.SP + 22);
            mem.WriteU16(vAddr, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, vAddr, c.V1);
        }
        c.RA = 2148540232u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The final call uses A2 = 15, a 16 by 16 size and the pair (base72 - 8, base76 - 48).
        CastlevaniaChronicles_main.GsSortFastSprite(c, mem);
        // RA and S7 through S0 are reloaded from SP+112 down to SP+80, restoring the values the
        // caller expects to find after the call. The SP adjustment comes last because every reload
        // is addressed from the current SP.
        c.RA = mem.ReadU32((uint)(c.SP + 112));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 112), c.RA);
        c.S7 = mem.ReadU32((uint)(c.SP + 108));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (uint)(c.SP + 108), c.S7);
        c.S6 = mem.ReadU32((uint)(c.SP + 104));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (uint)(c.SP + 104), c.S6);
        c.S5 = mem.ReadU32((uint)(c.SP + 100));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.SP + 100), c.S5);
        c.S4 = mem.ReadU32((uint)(c.SP + 96));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 96), c.S4);
        c.S3 = mem.ReadU32((uint)(c.SP + 92));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 92), c.S3);
        c.S2 = mem.ReadU32((uint)(c.SP + 88));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 88), c.S2);
        c.S1 = mem.ReadU32((uint)(c.SP + 84));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 84), c.S1);
        c.S0 = mem.ReadU32((uint)(c.SP + 80));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 80), c.S0);
        {
            var prevVal = c.SP;
            // This releases the 120-byte frame, which includes the record at SP+16 and the bases
            // at SP+72 and SP+76.
            c.SP = c.SP + 120u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 120, c.SP, prevVal);
        }
    }
}
