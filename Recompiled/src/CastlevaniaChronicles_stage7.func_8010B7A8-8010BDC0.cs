/*
 * Two entry points read and update fields of an object addressed through S2, then run the same
 * tail. The tail first tests byte 5, which may set byte 6 from a signed compare. It then
 * increments a counter at offset 176, makes three helper calls on S2, sets a global flag from bit
 * 0x1000 of offset 144, and restores RA and S0–S5 before popping 56 bytes of stack. Before that
 * tail, func_8010BDC0 reads two bytes through a pointer and stores them into the object and into a
 * global halfword at 0x80130000+3300. func_8010B7A8 instead tests a halfword at V0+3324 and then
 * that same global halfword, and may clear byte 3 of the S5 object. Both rely on V0, S2, S5 and SP
 * being set by the caller, and each mirrors every step into PgxpCpu when Pgxp.CpuTracking is on,
 * using MIPS register numbers (2 for V0, 3 for V1, 4 for A0, 18 for S2, 31 for RA).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7 {
    /// <summary>
    /// Needs V0 as the base of the halfword at +3324, S5 and S2 as object pointers, and SP at a
    /// 56-byte frame holding saved RA and S0–S5; it ends by releasing that frame, which it never
    /// allocates itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B7A8(CpuContext c, IMemory m)
	{
		// The cast requires m to be a PSMemory; any other IMemory implementation throws
		// InvalidCastException here.
		PSMemory ps = (PSMemory)m;

        // The halfword is sign-extended, so a stored 0xFFFF becomes 0xFFFFFFFF and can never equal
        // 3.
        c.V1 = (uint)(short)ps.ReadU16(c.V0 + 3324u);
        if(Pgxp.CpuTracking){ PgxpCpu.Lh(3, c.V0 + 3324u, c.V1); }
        c.V0 = 3u;
        if(Pgxp.CpuTracking){ PgxpCpu.Const(2, c.V0); }
        // Only the value 3 goes on to the second test; any other value falls straight through to
        // the byte-5 check with no write.
        if(c.V1 != c.V0)
        {
            c.V0 = 2148663296u;
            if(Pgxp.CpuTracking){ PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            c.V0 = 2148663296u;
            if(Pgxp.CpuTracking){ PgxpCpu.Lui(2, c.V0); }
            c.V1 = (uint)(short)ps.ReadU16(c.V0 + 3300u);
            if(Pgxp.CpuTracking){ PgxpCpu.Lh(3, c.V0 + 3300u, c.V1); }
            c.V0 = 8u;
            if(Pgxp.CpuTracking){ PgxpCpu.Const(2, c.V0); }
            // When the global halfword at 0x80130000+3300 is 8, byte 3 of the S5 object is
            // cleared; any other value leaves it untouched.
            if(c.V1 == c.V0)
            {
                ps.WriteU8(c.S5 + 3u, 0);
                if(Pgxp.CpuTracking){ PgxpCpu.InvalidateMem(c.S5 + 3u, 0); }
            }
        }
        // Byte loads are not tracked as values, so PGXP only invalidates V0 here.
        c.V0 = ps.ReadU8(c.S2 + 5u);
        if(Pgxp.CpuTracking){ PgxpCpu.Invalidate(2); }
        {
            uint _o = c.V0;
            // Subtracting 2 and then comparing unsigned against 2 tests for a byte of 2 or 3 in
            // one step: 3 gives 1 (true), 1 wraps to 0xFFFFFFFF (false), 4 gives 2 (false).
            c.V0 = c.V0 - 2u;
            if(Pgxp.CpuTracking){ PgxpCpu.Addi(2, 2, (short)-2, c.V0, _o); }
        }
        {
            uint _o = c.V0;
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if(Pgxp.CpuTracking){ PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, _o); }
        }
        // Set only when byte 5 is 2 or 3 and byte 10 is 1; in that case byte 6 keeps its old
        // value.
        bool skipRangeCheck = false;
        if(c.V0 == 0u)
        {
            c.V0 = 1u;
            if(Pgxp.CpuTracking){ PgxpCpu.Const(2, c.V0); }
        }
        else
        {
            c.V0 = 1u;
            if(Pgxp.CpuTracking){ PgxpCpu.Const(2, c.V0); }
            c.V1 = ps.ReadU8(c.S2 + 10u);
            if(Pgxp.CpuTracking){ PgxpCpu.Invalidate(3); }
            skipRangeCheck = c.V1 == c.V0;
        }
        if(!skipRangeCheck)
        {
            c.V0 = 2147876864u;
            if(Pgxp.CpuTracking){ PgxpCpu.Lui(2, c.V0); }
            // Compares the global word at 0x80070000-22520 with the object's word at offset 88 as
            // signed 32-bit values.
            c.V1 = ps.ReadU32(c.S2 + 88u);
            if(Pgxp.CpuTracking){ PgxpCpu.Lw(3, c.S2 + 88u, c.V1); }
            uint _address1 = c.V0 - 22520u;
            c.V0 = ps.ReadU32(_address1);
            if(Pgxp.CpuTracking){ PgxpCpu.Lw(2, _address1, c.V0); }
            {
                uint _a = c.V0;
                uint _b = c.V1;
                c.V0 = (uint)((int)_a < (int)_b ? 1 : 0);
                if(Pgxp.CpuTracking){ PgxpCpu.Slt(2, 2, 3, c.V0, _a, _b); }
            }
            // Byte 6 becomes 1 when the global is not below the field, otherwise 0: global 10 with
            // field 20 gives slt 1 and writes 0, while 20 with 20 gives 0 and writes 1.
            if(c.V0 == 0u)
            {
                c.V0 = 1u;
                if(Pgxp.CpuTracking){ PgxpCpu.Const(2, c.V0); }
                ps.WriteU8(c.S2 + 6u, (byte)c.V0);
                if(Pgxp.CpuTracking){ PgxpCpu.InvalidateMem(c.S2 + 6u, c.V0); }
            }
            else
            {
                c.V0 = 1u;
                if(Pgxp.CpuTracking){ PgxpCpu.Const(2, c.V0); }
                ps.WriteU8(c.S2 + 6u, 0);
                if(Pgxp.CpuTracking){ PgxpCpu.InvalidateMem(c.S2 + 6u, 0); }
            }
        }
        // The counter at offset 176 is incremented on every pass and wraps to 0 after 0xFFFFFFFF,
        // because the uint add is unchecked.
        c.V0 = ps.ReadU32(c.S2 + 176u);
        if(Pgxp.CpuTracking){ PgxpCpu.Lw(2, c.S2 + 176u, c.V0); }
        {
            uint _o = c.V0;
            c.V0 = c.V0 + 1u;
            if(Pgxp.CpuTracking){ PgxpCpu.Addi(2, 2, (short)1, c.V0, _o); }
        }
        ps.WriteU32(c.S2 + 176u, c.V0);
        if(Pgxp.CpuTracking){ PgxpCpu.Sw(2, c.S2 + 176u, c.V0); }
        // A0 is reloaded from S2 before each of the three calls because a callee can leave A0
        // changed; RA is set to a fixed value before each call.
        c.A0 = c.S2;
        if(Pgxp.CpuTracking){ PgxpCpu.Move(4, 18, c.A0); }
        c.RA = 0x8010be50u;
        if(Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }
        func_80109264(c, m);
        c.A0 = c.S2;
        if(Pgxp.CpuTracking){ PgxpCpu.Move(4, 18, c.A0); }
        c.RA = 0x8010be58u;
        if(Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }
        func_801090C0(c, m);
        c.A0 = c.S2;
        if(Pgxp.CpuTracking){ PgxpCpu.Move(4, 18, c.A0); }
        c.RA = 0x8010be60u;
        if(Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }
        func_8010A174(c, m);
        // Bit 0x1000 of the word at offset 144 is read after the three calls, so it reflects any
        // change they made to that word.
        c.V0 = ps.ReadU32(c.S2 + 144u);
        if(Pgxp.CpuTracking){ PgxpCpu.Lw(2, c.S2 + 144u, c.V0); }
        {
            uint _o = c.V0;
            c.V0 = c.V0 & 4096u;
            if(Pgxp.CpuTracking){ PgxpCpu.Andi(2, 2, (ushort)4096, c.V0, _o); }
        }
        // Writes 0 or 1 to the global byte at 0x80130000-532 to match that bit; V1 is loaded on
        // both branches, but only the set branch uses it as the address.
        if(c.V0 == 0u)
        {
            c.V1 = 2148663296u;
            if(Pgxp.CpuTracking){ PgxpCpu.Lui(3, c.V1); }
            c.V0 = 2148663296u;
            if(Pgxp.CpuTracking){ PgxpCpu.Lui(2, c.V0); }
            ps.WriteU8(c.V0 - 532u, 0);
            if(Pgxp.CpuTracking){ PgxpCpu.InvalidateMem(c.V0 - 532u, 0); }
        }
        else
        {
            c.V1 = 2148663296u;
            if(Pgxp.CpuTracking){ PgxpCpu.Lui(3, c.V1); }
            c.V0 = 1u;
            if(Pgxp.CpuTracking){ PgxpCpu.Const(2, c.V0); }
            ps.WriteU8(c.V1 - 532u, (byte)c.V0);
            if(Pgxp.CpuTracking){ PgxpCpu.InvalidateMem(c.V1 - 532u, c.V0); }
        }
        // Restores RA and S5 down to S0 from SP+48 down to SP+24, then pops 56 bytes; S2 is
        // overwritten here, so every use of the object pointer must come before this point.
        c.RA = ps.ReadU32(c.SP + 48u);
        if(Pgxp.CpuTracking){ PgxpCpu.Lw(31, c.SP + 48u, c.RA); }
        c.S5 = ps.ReadU32(c.SP + 44u);
        if(Pgxp.CpuTracking){ PgxpCpu.Lw(21, c.SP + 44u, c.S5); }
        c.S4 = ps.ReadU32(c.SP + 40u);
        if(Pgxp.CpuTracking){ PgxpCpu.Lw(20, c.SP + 40u, c.S4); }
        c.S3 = ps.ReadU32(c.SP + 36u);
        if(Pgxp.CpuTracking){ PgxpCpu.Lw(19, c.SP + 36u, c.S3); }
        c.S2 = ps.ReadU32(c.SP + 32u);
        if(Pgxp.CpuTracking){ PgxpCpu.Lw(18, c.SP + 32u, c.S2); }
        c.S1 = ps.ReadU32(c.SP + 28u);
        if(Pgxp.CpuTracking){ PgxpCpu.Lw(17, c.SP + 28u, c.S1); }
        c.S0 = ps.ReadU32(c.SP + 24u);
        if(Pgxp.CpuTracking){ PgxpCpu.Lw(16, c.SP + 24u, c.S0); }
        {
            uint _o = c.SP;
            c.SP = c.SP + 56u;
            if(Pgxp.CpuTracking){ PgxpCpu.Addi(29, 29, (short)56, c.SP, _o); }
        }
    }

    /// <summary>
    /// Needs V0 as the base of a pointer word at +31052 and S2 as the object pointer; after its own
    /// setup it runs the same tail as func_8010B7A8, including the frame restore.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010BDC0(CpuContext c, IMemory m)
	{
		PSMemory ps = (PSMemory)m;

        // V1 receives a pointer to at least two bytes, and both bytes are read from it as unsigned
        // values.
        c.V1 = ps.ReadU32(c.V0 + 31052u);
        if(Pgxp.CpuTracking){ PgxpCpu.Lw(3, c.V0 + 31052u, c.V1); }
        c.V0 = 2148663296u;
        if(Pgxp.CpuTracking){ PgxpCpu.Lui(2, c.V0); }
        // Clears the global halfword at 0x80130000+3324 before the two byte reads.
        ps.WriteU16(c.V0 + 3324u, 0);
        if(Pgxp.CpuTracking){ PgxpCpu.Sh(0, c.V0 + 3324u, 0); }
        c.V0 = ps.ReadU8(c.V1);
        if(Pgxp.CpuTracking){ PgxpCpu.Invalidate(2); }
        // The first byte is zero-extended and stored as a full word at offset 116; a byte 0xC8,
        // for example, is stored as 200.
        ps.WriteU32(c.S2 + 116u, c.V0);
        if(Pgxp.CpuTracking){ PgxpCpu.Sw(2, c.S2 + 116u, c.V0); }
        c.V1 = ps.ReadU8(c.V1 + 1u);
        if(Pgxp.CpuTracking){ PgxpCpu.Invalidate(3); }
        c.V0 = 2148663296u;
        if(Pgxp.CpuTracking){ PgxpCpu.Lui(2, c.V0); }
        ps.WriteU32(c.S2 + 148u, 0);
        if(Pgxp.CpuTracking){ PgxpCpu.Sw(0, c.S2 + 148u, 0); }
        // The second byte becomes the global halfword at 0x80130000+3300, the value func_8010B7A8
        // compares with 8; offset 148 of the object is cleared just before.
        ps.WriteU16(c.V0 + 3300u, (ushort)c.V1);
        if(Pgxp.CpuTracking){ PgxpCpu.Sh(3, c.V0 + 3300u, c.V1); }
        // From here the code matches func_8010B7A8 step for step, including the same RA values
        // passed to the three calls.
        c.V0 = ps.ReadU8(c.S2 + 5u);
        if(Pgxp.CpuTracking){ PgxpCpu.Invalidate(2); }
        {
            uint _o = c.V0;
            c.V0 = c.V0 - 2u;
            if(Pgxp.CpuTracking){ PgxpCpu.Addi(2, 2, (short)-2, c.V0, _o); }
        }
        {
            uint _o = c.V0;
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if(Pgxp.CpuTracking){ PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, _o); }
        }
        bool skipRangeCheck = false;
        if(c.V0 == 0u)
        {
            c.V0 = 1u;
            if(Pgxp.CpuTracking){ PgxpCpu.Const(2, c.V0); }
        }
        else
        {
            c.V0 = 1u;
            if(Pgxp.CpuTracking){ PgxpCpu.Const(2, c.V0); }
            c.V1 = ps.ReadU8(c.S2 + 10u);
            if(Pgxp.CpuTracking){ PgxpCpu.Invalidate(3); }
            skipRangeCheck = c.V1 == c.V0;
        }
        if(!skipRangeCheck)
        {
            c.V0 = 2147876864u;
            if(Pgxp.CpuTracking){ PgxpCpu.Lui(2, c.V0); }
            c.V1 = ps.ReadU32(c.S2 + 88u);
            if(Pgxp.CpuTracking){ PgxpCpu.Lw(3, c.S2 + 88u, c.V1); }
            uint _address2 = c.V0 - 22520u;
            c.V0 = ps.ReadU32(_address2);
            if(Pgxp.CpuTracking){ PgxpCpu.Lw(2, _address2, c.V0); }
            {
                uint _a = c.V0;
                uint _b = c.V1;
                c.V0 = (uint)((int)_a < (int)_b ? 1 : 0);
                if(Pgxp.CpuTracking){ PgxpCpu.Slt(2, 2, 3, c.V0, _a, _b); }
            }
            if(c.V0 == 0u)
            {
                c.V0 = 1u;
                if(Pgxp.CpuTracking){ PgxpCpu.Const(2, c.V0); }
                ps.WriteU8(c.S2 + 6u, (byte)c.V0);
                if(Pgxp.CpuTracking){ PgxpCpu.InvalidateMem(c.S2 + 6u, c.V0); }
            }
            else
            {
                c.V0 = 1u;
                if(Pgxp.CpuTracking){ PgxpCpu.Const(2, c.V0); }
                ps.WriteU8(c.S2 + 6u, 0);
                if(Pgxp.CpuTracking){ PgxpCpu.InvalidateMem(c.S2 + 6u, 0); }
            }
        }
        c.V0 = ps.ReadU32(c.S2 + 176u);
        if(Pgxp.CpuTracking){ PgxpCpu.Lw(2, c.S2 + 176u, c.V0); }
        {
            uint _o = c.V0;
            c.V0 = c.V0 + 1u;
            if(Pgxp.CpuTracking){ PgxpCpu.Addi(2, 2, (short)1, c.V0, _o); }
        }
        ps.WriteU32(c.S2 + 176u, c.V0);
        if(Pgxp.CpuTracking){ PgxpCpu.Sw(2, c.S2 + 176u, c.V0); }
        c.A0 = c.S2;
        if(Pgxp.CpuTracking){ PgxpCpu.Move(4, 18, c.A0); }
        c.RA = 0x8010be50u;
        if(Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }
        func_80109264(c, m);
        c.A0 = c.S2;
        if(Pgxp.CpuTracking){ PgxpCpu.Move(4, 18, c.A0); }
        c.RA = 0x8010be58u;
        if(Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }
        func_801090C0(c, m);
        c.A0 = c.S2;
        if(Pgxp.CpuTracking){ PgxpCpu.Move(4, 18, c.A0); }
        c.RA = 0x8010be60u;
        if(Pgxp.CpuTracking){ PgxpCpu.Const(31, c.RA); }
        func_8010A174(c, m);
        c.V0 = ps.ReadU32(c.S2 + 144u);
        if(Pgxp.CpuTracking){ PgxpCpu.Lw(2, c.S2 + 144u, c.V0); }
        {
            uint _o = c.V0;
            c.V0 = c.V0 & 4096u;
            if(Pgxp.CpuTracking){ PgxpCpu.Andi(2, 2, (ushort)4096, c.V0, _o); }
        }
        if(c.V0 == 0u)
        {
            c.V1 = 2148663296u;
            if(Pgxp.CpuTracking){ PgxpCpu.Lui(3, c.V1); }
            c.V0 = 2148663296u;
            if(Pgxp.CpuTracking){ PgxpCpu.Lui(2, c.V0); }
            ps.WriteU8(c.V0 - 532u, 0);
            if(Pgxp.CpuTracking){ PgxpCpu.InvalidateMem(c.V0 - 532u, 0); }
        }
        else
        {
            c.V1 = 2148663296u;
            if(Pgxp.CpuTracking){ PgxpCpu.Lui(3, c.V1); }
            c.V0 = 1u;
            if(Pgxp.CpuTracking){ PgxpCpu.Const(2, c.V0); }
            ps.WriteU8(c.V1 - 532u, (byte)c.V0);
            if(Pgxp.CpuTracking){ PgxpCpu.InvalidateMem(c.V1 - 532u, c.V0); }
        }
        // This is the same frame restore as in func_8010B7A8, so SP must point at a 56-byte frame
        // laid out the same way.
        c.RA = ps.ReadU32(c.SP + 48u);
        if(Pgxp.CpuTracking){ PgxpCpu.Lw(31, c.SP + 48u, c.RA); }
        c.S5 = ps.ReadU32(c.SP + 44u);
        if(Pgxp.CpuTracking){ PgxpCpu.Lw(21, c.SP + 44u, c.S5); }
        c.S4 = ps.ReadU32(c.SP + 40u);
        if(Pgxp.CpuTracking){ PgxpCpu.Lw(20, c.SP + 40u, c.S4); }
        c.S3 = ps.ReadU32(c.SP + 36u);
        if(Pgxp.CpuTracking){ PgxpCpu.Lw(19, c.SP + 36u, c.S3); }
        c.S2 = ps.ReadU32(c.SP + 32u);
        if(Pgxp.CpuTracking){ PgxpCpu.Lw(18, c.SP + 32u, c.S2); }
        c.S1 = ps.ReadU32(c.SP + 28u);
        if(Pgxp.CpuTracking){ PgxpCpu.Lw(17, c.SP + 28u, c.S1); }
        c.S0 = ps.ReadU32(c.SP + 24u);
        if(Pgxp.CpuTracking){ PgxpCpu.Lw(16, c.SP + 24u, c.S0); }
        {
            uint _o = c.SP;
            c.SP = c.SP + 56u;
            if(Pgxp.CpuTracking){ PgxpCpu.Addi(29, 29, (short)56, c.SP, _o); }
        }
    }
}
